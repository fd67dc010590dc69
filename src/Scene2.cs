/*
 * Runs a drag-the-ingredients cooking level. Start resets the shared drag counter and slides in a
 * hint popup, and iTween completion callbacks then chain coroutines by name: milk and flour are
 * shown on their paths, the popup slides out, and the ingredient objects start shaking in endless
 * loops. Each frame, Update polls GameManager.Instance.i_items_draged; when it holds an odd value
 * from 1 to 13, Update advances the progress display and moves the counter to the next even value.
 * The other methods pause and resume input by swapping colliders and sprites, and load other
 * scenes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Scene2 : MonoBehaviour {
    /// <summary>
    /// drag_items has its own parameter named number, which hides this field inside that method.
    /// </summary>
    public int number;

    void Start() {
        // Within a shared sorting layer, a higher sortingOrder draws on top, so partical_gd_job
        // (15) renders above partical_1 (1).
        GameObject.Find("partical_1").GetComponent<Renderer>().sortingOrder = 1;
        GameObject.Find("partical_gd_job").GetComponent<Renderer>().sortingOrder = 15;

        // The counter lives on the GameManager singleton, so it is reset here; otherwise the step
        // checks in Update would start from whatever value it last held.
        GameManager.Instance.i_items_draged = 0;
        // Moves Hint_Popup to (0,0) over 1s after a 1s delay, then calls Milk_Bottle_Sp on this
        // object by its string name. The callback chain depends on these method names exactly, so
        // renaming a coroutine breaks the chain without a compile error.
        iTween.MoveTo(GameObject.Find("Hint_Popup"), iTween.Hash("x", 0f, "y", 0f, "time", 1.0f, "delay", 1.0f, "easetype", iTween.EaseType.easeInOutBounce, "oncomplete", "Milk_Bottle_Sp", "onCompleteTarget", gameObject));
    }
    IEnumerator Milk_Bottle_Sp() {
        yield return new WaitForSeconds(0.5f);
        // With "speed" instead of "time", iTween derives the duration from the path length, so a
        // longer H_Milk_B_Path takes longer at the same speed of 7.
        iTween.MoveTo(GameObject.Find("H_Milk_B"), iTween.Hash("path", iTweenPath.GetPath("H_Milk_B_Path"), "speed", 7.0f, "delay", 0.0f, "easetype", iTween.EaseType.linear, "oncomplete", "Milk_Bottle_Ep", "onCompleteTarget", gameObject));
    }
    IEnumerator Milk_Bottle_Ep() {
        yield return new WaitForSeconds(0f);
        // easeOutBack overshoots the target scale of 1 before settling, which gives the bottle a
        // pop. When the scale finishes, Flour_Sp is called.
        iTween.ScaleTo(GameObject.Find("H_Milk_B"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.4f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "Flour_Sp", "onCompleteTarget", gameObject));
    }
    IEnumerator Flour_Sp() {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("H_Flour"), iTween.Hash("path", iTweenPath.GetPath("H_Flour_Path"), "speed", 7.0f, "delay", 0.0f, "easetype", iTween.EaseType.linear, "oncomplete", "Flour_Ep", "onCompleteTarget", gameObject));
    }
    IEnumerator Flour_Ep() {
        yield return new WaitForSeconds(0f);
        // This scale has no oncomplete callback. Instead, the 1s wait below outlasts the 0.4s
        // tween, so the flour finishes scaling before the popup leaves.
        iTween.ScaleTo(GameObject.Find("H_Flour"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.4f, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(1f);
        // Slides the popup off to x = -10. Scene_Start fires only after this 1s exit, so the
        // ingredients start shaking once the hint is gone.
        iTween.MoveTo(GameObject.Find("Hint_Popup"), iTween.Hash("x", -10f, "y", 0f, "time", 1.0f, "delay", 0f, "easetype", iTween.EaseType.easeInBounce, "oncomplete", "Scene_Start", "onCompleteTarget", gameObject));
    }
    IEnumerator Scene_Start() {
        yield return new WaitForSeconds(0f);
        // Each ingredient shakes by its own per-axis amounts over 3s and loops forever. Delays are
        // staggered from 1s to 3s so the items do not wobble in step.
        iTween.ShakeRotation(GameObject.Find("baking_soda_r"), iTween.Hash("amount", new Vector3(7f, 5f, 8f), "time", 3f, "delay", 2f, "looptype", iTween.LoopType.loop));
        iTween.ShakeRotation(GameObject.Find("egss_r"), iTween.Hash("amount", new Vector3(8f, 4f, 8f), "time", 3f, "delay", 1f, "looptype", iTween.LoopType.loop));
        iTween.ShakeRotation(GameObject.Find("butter_r"), iTween.Hash("amount", new Vector3(4f, 8f, 8f), "time", 3f, "delay", 1.5f, "looptype", iTween.LoopType.loop));
        iTween.ShakeRotation(GameObject.Find("cream_r"), iTween.Hash("amount", new Vector3(7f, 5f, 8f), "time", 3f, "delay", 3f, "looptype", iTween.LoopType.loop));
        iTween.ShakeRotation(GameObject.Find("flour_r"), iTween.Hash("amount", new Vector3(8f, 4f, 8f), "time", 3f, "delay", 2.5f, "looptype", iTween.LoopType.loop));
        iTween.ShakeRotation(GameObject.Find("milk_r"), iTween.Hash("amount", new Vector3(4f, 7f, 8f), "time", 3f, "delay", 1f, "looptype", iTween.LoopType.loop));
        iTween.ShakeRotation(GameObject.Find("sugar_r"), iTween.Hash("amount", new Vector3(7f, 5f, 8f), "time", 3f, "delay", 2f, "looptype", iTween.LoopType.loop));
    }
    void Update() {
        // GetKeyDown is true only on the frame the key goes down, so holding it toggles once.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.LoadLevel("Scene1");
            // Destroys the bg_snd object, so the background sound does not continue after the
            // scene change.
            Object.Destroy(GameObject.Find("bg_snd"));
            // Toggles the stored Value: 1 becomes 2, and anything else (0 by default, or 2)
            // becomes 1. From a fresh start, successive presses give 1, 2, 1.
            if (PlayerPrefs.GetInt("Value", 0) == 1) {

                PlayerPrefs.SetInt("Value", 2);
            } else {
                PlayerPrefs.SetInt("Value", 1);
            }

        }
        // Each step block fires on an odd count and writes the next even count, so it runs exactly
        // once. For example, 1 becomes 2, and the 3 block waits until the counter is raised to 3.
        if (GameManager.Instance.i_items_draged == 1) {
            // Across the seven steps, btn steps along x through -0.86, -0.38, 0.13, 0.56, 1.08,
            // 1.48 and 1.84, with y and z held fixed, while fill switches to the matching sprite.
            GameObject.Find("btn").transform.localPosition = new Vector3(-0.86f, -0.0809269f, 1f);

            // The first step uses sprite "s1", while later steps use the plain names "2" through
            // "7".
            GameObject.Find("fill").GetComponent<tk2dSprite>().SetSprite("s1");

            Debug.Log("1st done");
            GameManager.Instance.i_items_draged = 2;
            GameObject.Find("drag_sound").GetComponent<AudioSource>().Play();
        }
        if (GameManager.Instance.i_items_draged == 3) {

            GameObject.Find("fill").GetComponent<tk2dSprite>().SetSprite("2");

            GameObject.Find("btn").transform.localPosition = new Vector3(-0.38f, -0.0809269f, 1f);

            Debug.Log("2nd done");
            GameManager.Instance.i_items_draged = 4;
            GameObject.Find("drag_sound").GetComponent<AudioSource>().Play();
        }
        if (GameManager.Instance.i_items_draged == 5) {

            GameObject.Find("fill").GetComponent<tk2dSprite>().SetSprite("3");

            GameObject.Find("btn").transform.localPosition = new Vector3(0.13f, -0.0809269f, 1f);

            // The increment gives 6, and the assignment below sets 6 again, so this block ends at
            // 6 like the pattern in the others.
            GameManager.Instance.i_items_draged++;
            Debug.Log("3rd done");
            GameManager.Instance.i_items_draged = 6;
            GameObject.Find("drag_sound").GetComponent<AudioSource>().Play();
        }
        if (GameManager.Instance.i_items_draged == 7) {
            GameObject.Find("fill").GetComponent<tk2dSprite>().SetSprite("4");

            GameObject.Find("btn").transform.localPosition = new Vector3(0.56f, -0.0809269f, 1f);

            Debug.Log("4th done");
            GameManager.Instance.i_items_draged = 8;
            GameObject.Find("drag_sound").GetComponent<AudioSource>().Play();
        }
        if (GameManager.Instance.i_items_draged == 9) {
            GameObject.Find("fill").GetComponent<tk2dSprite>().SetSprite("5");

            GameObject.Find("btn").transform.localPosition = new Vector3(1.08f, -0.0809269f, 1f);

            Debug.Log("5th done");
            GameManager.Instance.i_items_draged = 10;
            GameObject.Find("drag_sound").GetComponent<AudioSource>().Play();
        }
        if (GameManager.Instance.i_items_draged == 11) {
            GameObject.Find("fill").GetComponent<tk2dSprite>().SetSprite("6");

            GameObject.Find("btn").transform.localPosition = new Vector3(1.48f, -0.0809269f, 1f);

            Debug.Log("6th done");
            GameManager.Instance.i_items_draged = 12;
            GameObject.Find("drag_sound").GetComponent<AudioSource>().Play();
        }
        // The final step shows the next-scene popup and finishes the level.
        if (GameManager.Instance.i_items_draged == 13) {
            GameObject.Find("fill").GetComponent<tk2dSprite>().SetSprite("7");

            GameObject.Find("btn").transform.localPosition = new Vector3(1.84f, -0.0809269f, 1f);

            Debug.Log("7th done");
            // nxt_popup grows to full scale over 2s, while next pulses between its current scale
            // and 1.1 in a ping-pong loop.
            iTween.ScaleTo(GameObject.Find("nxt_popup"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 2f));
            iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1f), "time", 0.5f, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("partical_gd_job").GetComponent<ParticleSystem>().Play();
            // No block matches 14, so after this Update stops changing the progress display.
            GameManager.Instance.i_items_draged = 14;
            GameObject.Find("drag_sound").GetComponent<AudioSource>().Play();
            GameObject.Find("good_job_cmplt").GetComponent<AudioSource>().Play();
        }

    }

    /// <summary>
    /// Only writes log output: values 1 through 7 each get a label, and any other value, including
    /// 0 or a negative, falls to default.
    /// </summary>
    public void drag_items(int number) {
        switch (number) {
            case 1:
                Debug.Log("Milk!"); Debug.Log("value is : " +number);
                break;
            case 2:
                Debug.Log("eggs!"); Debug.Log("value is : " + number);
                break;
            case 3:
                Debug.Log("powder?"); Debug.Log("value is : " + number);
                break;
            case 4:
                Debug.Log("Shugar!"); Debug.Log("value is : " + number);
                break;
            case 5:
                Debug.Log("Cream"); Debug.Log("value is : " + number);
                break;
            case 6:
                Debug.Log("Butter"); Debug.Log("value is : " + number);
                break;
            case 7:
                Debug.Log("Flour"); Debug.Log("value is : " + number);
                break;
            default:
                Debug.Log("default."); Debug.Log("value is : " + number);
                break;
        }
    }
    void go_to_next() {
        GameObject.Find("click_snd").GetComponent<AudioSource>().Play();
        // Starts go_nxt by its string name, so that coroutine's name must stay in step with this
        // string.
        StartCoroutine("go_nxt");
    }

    IEnumerator go_nxt() {
        // SceneValue is set before the 1s wait, so it is already 3 when build index 1 loads.
        GameManager.Instance.SceneValue = 3;
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(1);
    }
    void Home_Btn() {
        StartCoroutine("go_home");
    }
    /// <summary>
    /// Waits 1s before loading "scene1", unlike go_back, which loads at once.
    /// </summary>
    IEnumerator go_home() {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel("scene1");
    }
    /// <summary>
    /// Turns on the pause popup's colliders and sprites and turns off every ingredient collider, so
    /// ingredients cannot be dragged while paused. resume_game reverses each of these objects, so
    /// both lists must name the same objects.
    /// </summary>
    void pause_game() {
        GameObject.Find("p_home").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("p_back").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("p_rply").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("p_rsume").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("p_popup").GetComponent<BoxCollider>().enabled = true;

        GameObject.Find("p_popup").GetComponent<tk2dSprite>().SetSprite("pause-popup-bg");
        GameObject.Find("p_rsume").GetComponent<tk2dSprite>().SetSprite("pause-button");
        GameObject.Find("p_rply").GetComponent<tk2dSprite>().SetSprite("pause-replay-button");
        GameObject.Find("p_back").GetComponent<tk2dSprite>().SetSprite("pause-back-button");
        GameObject.Find("p_home").GetComponent<tk2dSprite>().SetSprite("home");

        GameObject.Find("baking_soda_r").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("egss_r").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("butter_r").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("cream_r").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("flour_r").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("milk_r").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("sugar_r").GetComponent<BoxCollider>().enabled = false;
        Debug.Log("paused");
    }
    void go_back() {
        GameObject.Find("click_snd").GetComponent<AudioSource>().Play();
        Application.LoadLevel("scene1");

    }
    void resume_game() {
        GameObject.Find("p_home").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("p_back").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("p_rply").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("p_rsume").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("p_popup").GetComponent<BoxCollider>().enabled = false;

        // Setting the sprite to "EmptyObj" hides each pause element while leaving its object in
        // place, so later Find calls can still locate it.
        GameObject.Find("p_popup").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
        GameObject.Find("p_rsume").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
        GameObject.Find("p_rply").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
        GameObject.Find("p_back").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
        GameObject.Find("p_home").GetComponent<tk2dSprite>().SetSprite("EmptyObj");

        GameObject.Find("baking_soda_r").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("egss_r").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("butter_r").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("cream_r").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("flour_r").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("milk_r").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("sugar_r").GetComponent<BoxCollider>().enabled = true;
        Debug.Log("Resume");
    }
    void play_again() {
        Debug.Log("play again");
        GameObject.Find("click_snd").GetComponent<AudioSource>().Play();
        // Reloading "scene2" runs Start again, which resets the drag counter and replays the intro
        // animation chain.
        Application.LoadLevel("scene2");
    }
}
