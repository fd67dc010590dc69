/*
 * Runs one scripted ingredient-mixing scene as a chain of timed steps. Each ingredient is tweened
 * in, and the iTween "oncomplete" callback adds a drag_scrip component to it. The matching public
 * *_draging method then plays its pour, and a coroutine waits, sends the ingredient off-screen and
 * tweens in the next one. The order is Flour, Sugar, butter1, butter, Cream, Baking_soda, egg_1,
 * egg_2, milk_btl, then the machine button and finally the bowl. All state lives in scene objects
 * that are looked up by name with GameObject.Find each time, so renaming an object, a sprite, a
 * callback or a coroutine breaks the chain with no compile error.
 */
using UnityEngine;
using System.Collections;

public class Scene3 : MonoBehaviour
{

    void Start()
    {
        // Particle renderers get explicit sorting orders so the two effects set to 15 draw above
        // sprites with lower orders.
        GameObject.Find("partical_1").GetComponent<Renderer>().sortingOrder = 1;
        GameObject.Find("partical_gd_job").GetComponent<Renderer>().sortingOrder=15;
        GameObject.Find("particle_mixing").GetComponent<Renderer>().sortingOrder = 15;
        // Starts the chain: Flour slides to the shared pickup spot (2.8, -1.7) over 1s, and only
        // then does open_machin make it draggable.
        iTween.MoveTo(GameObject.Find("Flour"), iTween.Hash("x", 2.8f, "y", -1.7f, "time", 1f, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "open_machin", "onCompleteTarget", gameObject));
        // Puts the blender at its raised local position; move_bowl returns it to this same (-2.34,
        // 1.1).
        iTween.MoveTo(GameObject.Find("blender"), iTween.Hash("x", -2.34f, "y", 1.1f,"islocal",true,"time", 1.5f, "easetype", iTween.EaseType.linear));

    }
	// Update is called once per frame
	void Update()
	{
		// GetKeyDown is true only on the frame the key goes down, so holding it toggles once.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Scene2");
			// Toggles the saved "Value" between 1 and 2: a stored 1 becomes 2, and anything else,
			// including the default 0 for an unset key, becomes 1.
			if(PlayerPrefs.GetInt("Value",0) == 1)
			{
				PlayerPrefs.SetInt("Value",2);
			}
			else
			{
				PlayerPrefs.SetInt("Value",1);
			}
		}
	}
    /// <summary>
    /// iTween calls this by name when Flour arrives, so it must keep this exact name. It opens the
    /// machine and starts a ping-pong pulse on the arrow; the negative x scale mirrors the arrow.
    /// </summary>
    void open_machin()
    {
        GameObject.Find("Flour").AddComponent<drag_scrip>();
        GameObject.Find("coming_scn_sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Machin_lower").GetComponent<tk2dSprite>().SetSprite("machine-lower-open");
        GameObject.Find("arrrow").transform.position = new Vector2(2.8f, -0.67f);
        iTween.ScaleTo(GameObject.Find("arrrow"), iTween.Hash("scale", new Vector3(-1.2f, 1.2f, 1f), "time", 0.5f, "looptype", iTween.LoopType.pingPong));
        Debug.Log("Open machin");

    }
	/// <summary>
	/// Runs as the "oncomplete" of egg_1_draging's 0.5s move. It swaps both egg sprites, then drops
	/// the inner part into the bowl. The scale tween lasts 1s and the move lasts 0.5s, so shrinking
	/// continues for half a second after move_egg_1 fires.
	/// </summary>
	void break_egg_1()
	{

		GameObject.Find("break_egg").GetComponent<AudioSource>().Play();
		GameObject.Find("egg_1").GetComponent<tk2dSprite>().SetSprite("egg-break");
		GameObject.Find("egg_iner_1").GetComponent<tk2dSprite>().SetSprite("egg-inner");

		iTween.MoveTo(GameObject.Find("egg_iner_1"), iTween.Hash("x", -0.121f, "y", -0.822f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "move_egg_1", "onCompleteTarget", gameObject));
		iTween.ScaleTo(GameObject.Find("egg_iner_1"), iTween.Hash("scale",new Vector3(0.6430146f, 0.6182781f,1f),"time",1f));
		Debug.Log("egg break");
	}
	void move_egg_1()
	{
		// Reparenting to blender_bowl makes the egg contents follow the bowl when it is shaken or
		// moved later.
		GameObject.Find("egg_iner_1").transform.parent = GameObject.Find("blender_bowl").transform;
		// The empty shell leaves to x 12.03 on the right, while egg_2 enters and becomes draggable
		// on arrival.
		iTween.MoveTo(GameObject.Find("egg_1"), iTween.Hash("x", 12.03f, "y", -0.59f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("egg_2"), iTween.Hash("x", 2.8f, "y", -2.16f, "time", 2f, "easetype", iTween.EaseType.easeInOutBack,"oncomplete", "add_drg_egg_2", "onCompleteTarget", gameObject));
	}
	/// <summary>
	/// Same as break_egg_1 for the second egg, with the inner part landing slightly left at x
	/// -0.509 so the two yolks don't overlap.
	/// </summary>
	void break_egg_2()
	{

		GameObject.Find("break_egg").GetComponent<AudioSource>().Play();
		GameObject.Find("egg_2").GetComponent<tk2dSprite>().SetSprite("egg-break");
		GameObject.Find("egg_iner_2").GetComponent<tk2dSprite>().SetSprite("egg-inner");

		iTween.MoveTo(GameObject.Find("egg_iner_2"), iTween.Hash("x", -0.509f, "y", -0.813f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "move_egg_2", "onCompleteTarget", gameObject));
		iTween.ScaleTo(GameObject.Find("egg_iner_2"), iTween.Hash("scale", new Vector3(0.6430146f, 0.6182781f, 1f), "time", 1f));
		Debug.Log("egg break");
	}
	void move_egg_2()
	{
		GameObject.Find("egg_iner_2").transform.parent = GameObject.Find("blender_bowl").transform;
		// This shell exits to the left (x about -12.64) instead of the right, and the milk bottle
		// is brought in next.
		iTween.MoveTo(GameObject.Find("egg_2"), iTween.Hash("x", -12.63758f, "y", -0.59f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("milk_btl"), iTween.Hash("x", 2.8f, "y", -1.5f, "time", 2f, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "add_drg_milk", "onCompleteTarget", gameObject));
	}
	void play_milk_anim()
	{
		GameObject.Find("milk_amim").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("milk_sound").GetComponent<AudioSource>().Play();
	}
    /// <summary>
    /// Pour step shared in shape by Sugar and Baking_soda. The item snaps to the pour point, tilts
    /// to 99 degrees in 0.5s, then play_particle starts. flour_rotat_position fires 2s after this
    /// call, so the pour effect runs about 1.5s.
    /// </summary>
    public void Flour_draging()
    {
        GameObject.Find("Flour").transform.position = new Vector2(0.37f, 0.4f);
        iTween.RotateTo(GameObject.Find("Flour"), iTween.Hash("z", 99f, "time", 0.5f, "oncomplete", "play_particle", "onCompleteTarget", gameObject));
        GameObject.Find("Flour").GetComponent<tk2dSprite>().SetSprite("flour3");
        // Started by string name, so the coroutine's method name must match exactly; StopCoroutine
        // would also need this string form.
        StartCoroutine("flour_rotat_position");
        Debug.Log("flour draged");
    }
    /// <summary>
    /// Shared "oncomplete" target for the flour, sugar and baking soda tilts. Each of their
    /// coroutines stops the same sound and particles after 2s.
    /// </summary>
    void play_particle()
    {
        GameObject.Find("itms_drp_sound").GetComponent<AudioSource>().Play();
        GameObject.Find("particle_mixing").GetComponent<ParticleSystem>().Play();
    }
    public void shugar_draging()
    {
        GameObject.Find("Sugar").transform.position = new Vector2(0.37f, 0.4f);
        iTween.RotateTo(GameObject.Find("Sugar"), iTween.Hash("z", 99f, "time", 0.5f, "oncomplete", "play_particle", "onCompleteTarget", gameObject));
        GameObject.Find("Sugar").GetComponent<tk2dSprite>().SetSprite("sugar3");
        StartCoroutine("Sugar_rotat_position");
        Debug.Log("Sugar draged");
    }
    /// <summary>
    /// Butter is not tilted: it slides and shrinks into the bowl over 1s. Butter_1_rotat_position
    /// waits that same 1s before fading it and calling the second butter.
    /// </summary>
    public void butter_1_draging()
    {
        GameObject.Find("butter1").transform.position = new Vector2(0.37f, 0.4f);
        iTween.MoveTo(GameObject.Find("butter1"), iTween.Hash("x", -0.34f, "y", -0.87f, "time", 1.0f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("butter1"), iTween.Hash("scale", new Vector3(0.4f, 0.4f, 1f), "time", 1f));
        StartCoroutine("Butter_1_rotat_position");
        Debug.Log("butter_1 draged");
    }
    public void butter_2_draging()
    {
        // Second butter lands at (-0.2, -0.77), a little right of the first at (-0.34, -0.87).
        GameObject.Find("butter").transform.position = new Vector2(0.37f, 0.4f);
        iTween.MoveTo(GameObject.Find("butter"), iTween.Hash("x", -0.2f, "y", -0.77f, "time", 1.0f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("butter"), iTween.Hash("scale", new Vector3(0.4f, 0.4f, 1f), "time", 1f));
        StartCoroutine("Butter_2_rotat_position");
        Debug.Log("butter2 draged");
    }
    /// <summary>
    /// The cream sound and pour animation start once the 0.5s tilt ends. Cream_Layer grows in the
    /// bowl from 1s to 3s. cream_rotat_position ends the pour at 4s.
    /// </summary>
    public void Cream_draging()
    {
        GameObject.Find("Cream").transform.position = new Vector2(0.37f, 0.31f);
        iTween.RotateTo(GameObject.Find("Cream"), iTween.Hash("z", 99f, "time", 0.5f, "oncomplete", "play_animation_cream", "onCompleteTarget", gameObject));
		GameObject.Find("Cream").GetComponent<tk2dSpriteAnimator>().Play("cream_anim");
        iTween.ScaleTo(GameObject.Find("Cream_Layer"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "delay", 1f, "time", 2f));
        StartCoroutine("cream_rotat_position");
        Debug.Log("cream draged");
    }
    void play_animation_cream()
    {
        GameObject.Find("cream_sound").GetComponent<AudioSource>().Play();
        GameObject.Find("cream_amim").GetComponent<tk2dSpriteAnimator>().Play();
    }

    public void baking_soda_draging()
    {
        // Unlike flour and sugar, baking soda keeps its sprite during and after the pour.
        GameObject.Find("Baking_soda").transform.position = new Vector2(0.37f, 0.4f);
        iTween.RotateTo(GameObject.Find("Baking_soda"), iTween.Hash("z", 99f, "time", 0.5f, "oncomplete", "play_particle", "onCompleteTarget", gameObject));
        StartCoroutine("Baking_rotat_position");
        Debug.Log("Baking_soda draged");
    }
	/// <summary>
	/// Moves the egg above the bowl; the break and the hand-off to egg_2 follow through
	/// "oncomplete" callbacks rather than a coroutine.
	/// </summary>
	public void egg_1_draging()
	{
		GameObject.Find("egg_1").transform.position = new Vector2(0.37f, 0.4f);
		iTween.MoveTo(GameObject.Find("egg_1"), iTween.Hash("x", -0.25f, "y", -0.2f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "break_egg_1", "onCompleteTarget", gameObject));

		Debug.Log("egg 1 draged");
	}
	public void egg_2_draging()
	{
		GameObject.Find("egg_2").transform.position = new Vector2(0.37f, 0.4f);
		iTween.MoveTo(GameObject.Find("egg_2"), iTween.Hash("x", -0.25f, "y", -0.2f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "break_egg_2", "onCompleteTarget", gameObject));

		Debug.Log("egg 2 draged");
	}
	public void milk_draging()
	{
		// The bottle uses its own pour point (about 1.25, 0.83) instead of the shared (0.37, 0.4).
		// Milk_Layer scales to x 0.88 between 1s and 3s, and milk_rotat_position ends the pour at
		// 3.5s.
		GameObject.Find("milk_btl").transform.position =new Vector2(1.252252f,0.8283799f);
        iTween.RotateTo(GameObject.Find("milk_btl"), iTween.Hash("z", 99f, "time", 0.5f, "oncomplete", "play_milk_anim", "onCompleteTarget", gameObject));
		GameObject.Find("milk_btl").GetComponent<tk2dSpriteAnimator>().Play();
		iTween.ScaleTo(GameObject.Find("Milk_Layer"), iTween.Hash("scale", new Vector3(0.88f, 1f, 1f), "delay", 1f, "time", 2f));
		StartCoroutine("milk_rotat_position");
		Debug.Log("milk draged");

	}
    /// <summary>
    /// Final step: the bowl is placed at local (0.37, -2), and the completion popup follows 1s
    /// later.
    /// </summary>
    public void blender_b_draging()
    {
            GameObject.Find("blender_bowl").transform.localPosition = new Vector2(0.37f, -2f);
            StartCoroutine("next_popUp");
    }
    /// <summary>
    /// Ends the flour pour 2s after the drag: it stops effects, tilts back to 0, restores the
    /// "flour1" sprite, sends the bag to x 12.8 and calls Sugar, whose arrival makes it draggable.
    /// </summary>
    IEnumerator flour_rotat_position()
    {
        yield return new WaitForSeconds(2f);
        GameObject.Find("itms_drp_sound").GetComponent<AudioSource>().Stop();
        GameObject.Find("particle_mixing").GetComponent<ParticleSystem>().Stop();
        iTween.RotateTo(GameObject.Find("Flour"), iTween.Hash("z", 0f, "time", 0.5f));
        GameObject.Find("Flour").GetComponent<tk2dSprite>().SetSprite("flour1");
        iTween.MoveTo(GameObject.Find("Flour"), iTween.Hash("x", 12.8f, "y", -1.7f, "time", 1.5f, "easetype", iTween.EaseType.easeInOutBack));
        iTween.MoveTo(GameObject.Find("Sugar"), iTween.Hash("x", 2.8f, "y", -1.7f, "time", 2f, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "add_drg_shugar", "onCompleteTarget", gameObject));
    }
    /// <summary>
    /// Same timing and steps as flour_rotat_position, then hands off to butter1.
    /// </summary>
    IEnumerator Sugar_rotat_position()
    {
        yield return new WaitForSeconds(2f);
        GameObject.Find("itms_drp_sound").GetComponent<AudioSource>().Stop();
        GameObject.Find("particle_mixing").GetComponent<ParticleSystem>().Stop();
        iTween.RotateTo(GameObject.Find("Sugar"), iTween.Hash("z", 0f, "time", 0.5f));
        GameObject.Find("Sugar").GetComponent<tk2dSprite>().SetSprite("sugar1");
        iTween.MoveTo(GameObject.Find("Sugar"), iTween.Hash("x", 12.8f, "y", -1.7f, "time", 1.5f, "easetype", iTween.EaseType.easeInOutBack));
        iTween.MoveTo(GameObject.Find("butter1"), iTween.Hash("x", 2.8f, "y", -2.16f, "time", 2f, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "add_drg_butter1", "onCompleteTarget", gameObject));
    }
    IEnumerator Butter_1_rotat_position()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("butter_soundd").GetComponent<AudioSource>().Play();
        // Keeps the current alpha minus 0.5 but forces RGB to white; at full opacity the butter
        // goes from alpha 1 to 0.5.
        GameObject.Find("butter1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("butter1").GetComponent<tk2dSprite>().color.a-0.5f);
        // The next butter arrives in 0.5s instead of the 2s used for most items.
        iTween.MoveTo(GameObject.Find("butter"), iTween.Hash("x", 2.8f, "y", -2.16f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "add_drg_butter", "onCompleteTarget", gameObject));
    }
    IEnumerator Butter_2_rotat_position()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("butter_soundd").GetComponent<AudioSource>().Play();
        GameObject.Find("butter").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("butter").GetComponent<tk2dSprite>().color.a - 0.5f);
        // Same fade as the first butter, then Cream is brought in.
        iTween.MoveTo(GameObject.Find("Cream"), iTween.Hash("x", 2.8f, "y", -2.16f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "add_drg_cream", "onCompleteTarget", gameObject));
    }
    IEnumerator cream_rotat_position()
    {
        // Waits 4s: 0.5s of tilt plus 3.5s of pouring. Afterwards cream_amim is blanked with the
        // "EmptyObj" sprite so no last animation frame stays visible.
        yield return new WaitForSeconds(4f);
        GameObject.Find("cream_sound").GetComponent<AudioSource>().Stop();
        GameObject.Find("cream_amim").GetComponent<tk2dSpriteAnimator>().Stop();
        iTween.RotateTo(GameObject.Find("Cream"), iTween.Hash("z", 0f, "time", 0.5f));
        GameObject.Find("Cream").GetComponent<tk2dSprite>().SetSprite("cream7");
        GameObject.Find("cream_amim").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
        iTween.MoveTo(GameObject.Find("Cream"), iTween.Hash("x", 12.8f, "y", -1.7f, "time", 1.5f, "easetype", iTween.EaseType.easeInOutBack));
        iTween.MoveTo(GameObject.Find("Baking_soda"), iTween.Hash("x", 2.8f, "y", -1.7f, "time", 2f, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "add_drg_baking_soda", "onCompleteTarget", gameObject));
    }
    IEnumerator Baking_rotat_position()
    {
        // Same 2s pour window as flour; the hand-off goes to egg_1.
        yield return new WaitForSeconds(2f);
        GameObject.Find("itms_drp_sound").GetComponent<AudioSource>().Stop();
        GameObject.Find("particle_mixing").GetComponent<ParticleSystem>().Stop();
        iTween.RotateTo(GameObject.Find("Baking_soda"), iTween.Hash("z", 0f, "time", 0.5f));
        iTween.MoveTo(GameObject.Find("Baking_soda"), iTween.Hash("x", 12.8f, "y", -1.7f, "time", 1.5f, "easetype", iTween.EaseType.easeInOutBack));
        iTween.MoveTo(GameObject.Find("egg_1"), iTween.Hash("x", 2.8f, "y", -2.16f, "time", 2f, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "add_drg_egg_1", "onCompleteTarget", gameObject));
    }
	IEnumerator milk_rotat_position()
	{
		// After the milk pour, the blender lowers from local y 1.1 to about -0.14 over 0.5s.
		yield return new WaitForSeconds(3.5f);
		GameObject.Find("milk_sound").GetComponent<AudioSource>().Stop();
		GameObject.Find("milk_amim").GetComponent<tk2dSpriteAnimator>().Stop();
		iTween.RotateTo(GameObject.Find("milk_btl"), iTween.Hash("z", 0f, "time", 0.5f));
		GameObject.Find("milk_btl").GetComponent<tk2dSprite>().SetSprite("milk-bottle6");
		GameObject.Find("milk_amim").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
		iTween.MoveTo(GameObject.Find("milk_btl"), iTween.Hash("x", 12.8f, "y", -1.7f, "time", 1.5f, "easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveTo(GameObject.Find("blender"), iTween.Hash("x", -2.34f, "y", -0.1414546f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		// change_m_lower waits 0.2s, so the machine closes and the button turns on before the
		// blender finishes lowering.
		StartCoroutine("change_m_lower");
	}
	/// <summary>
	/// Closes the machine and enables Machine_btn's collider, so the button only responds after
	/// every ingredient is in. It then shows arrow1 pulsing next to the button.
	/// </summary>
	IEnumerator change_m_lower()
	{
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("Machin_lower").GetComponent<tk2dSprite>().SetSprite("machine-lower");
        GameObject.Find("Machine_btn").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("arrrow1").transform.position = new Vector2(-3.1f, -0.62f);
        iTween.ScaleTo(GameObject.Find("arrrow1"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Started by play_machine; its 4s wait matches the 4s bowl shake. It raises the blender,
	/// reopens the machine, restores the bowl sprite, points arrow1 at the bowl and makes the bowl
	/// clickable for blender_b_draging.
	/// </summary>
	IEnumerator move_bowl()
	{
		yield return new WaitForSeconds(4f);
        iTween.MoveTo(GameObject.Find("blender"), iTween.Hash("x", -2.34f, "y", 1.1f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
        GameObject.Find("Machin_lower").GetComponent<tk2dSprite>().SetSprite("machine-lower-open");
        GameObject.Find("blender_bowl").GetComponent<tk2dSprite>().SetSprite("blender-bowl");
        GameObject.Find("arrrow1").transform.position = new Vector2(-1.64f, -1.27f);
        GameObject.Find("blender_bowl").GetComponent<BoxCollider>().enabled = true;
	}
    /// <summary>
    /// After a 1s delay, the popup grows over 2s while the "next" button pulses in a ping-pong
    /// loop.
    /// </summary>
    IEnumerator next_popUp()
    {
        yield return new WaitForSeconds(1f);
        iTween.ScaleTo(GameObject.Find("nxt_popup"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 2f));
        iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1f), "time", 0.5f, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("partical_gd_job").GetComponent<ParticleSystem>().Play();
        GameObject.Find("good_job_cmplt").GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Mixing: every ingredient layer inside the bowl is blanked with "EmptyObj" at once, and the
    /// bowl shakes for 4s.
    /// </summary>
    void play_machine()
    {
        GameObject.Find("click_snd").GetComponent<AudioSource>().Play();
        GameObject.Find("Machine_btn").GetComponent<tk2dSprite>().SetSprite("machine-button-on");
        GameObject.Find("butter1").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
        GameObject.Find("Milk_Layer").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
        GameObject.Find("egg_iner_1").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
        GameObject.Find("egg_iner_2").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
        GameObject.Find("Cream_Layer").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
        GameObject.Find("butter").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
        iTween.ShakeRotation(GameObject.Find("blender_bowl"), new Vector3(3f, 3f, 5f), 4f);
        // Disabling the button's collider stops a second press from restarting the shake and the
        // coroutines.
        GameObject.Find("Machine_btn").GetComponent<BoxCollider>().enabled = false;
        StartCoroutine("move_bowl");
        // x 13.1 moves the arrow off-screen while mixing; move_bowl brings it back.
        GameObject.Find("arrrow1").transform.position = new Vector2(13.1f,-0.62f);
        GameObject.Find("blendr_soubd").GetComponent<AudioSource>().Play();
		StartCoroutine("stop_blndr_sound");
    }
	/// <summary>
	/// Its 4s wait matches the shake duration so the blender sound ends with the motion.
	/// </summary>
	IEnumerator stop_blndr_sound()
	{
		yield return new WaitForSeconds(4f);
		GameObject.Find("blendr_soubd").GetComponent<AudioSource>().Stop();
	}
    void go_to_next()
    {
        GameObject.Find("click_snd").GetComponent<AudioSource>().Play();
        StartCoroutine("go_nxt");
    }
    /// <summary>
    /// SceneValue is set before the 1s wait, so it is already 4 when scene build index 1 loads.
    /// </summary>
    IEnumerator go_nxt()
    {
        GameManager.Instance.SceneValue = 4;
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(1);

    }
    /// <summary>
    /// Loads immediately after the click sound starts; Home_Btn instead waits 1s and plays no
    /// click.
    /// </summary>
    void go_to_home()
    {
        GameObject.Find("click_snd").GetComponent<AudioSource>().Play();
        Application.LoadLevel("scene1");

    }
    void Home_Btn()
    {
        StartCoroutine("go_home");
    }
    IEnumerator go_home()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel("scene1");
    }
    /// <summary>
    /// Each add_drg_* method is an iTween "oncomplete" target: the item becomes draggable only
    /// after its entry tween ends, so it can't be grabbed mid-flight. The arrival sound plays at
    /// the same moment.
    /// </summary>
    void add_drg_shugar()
    {
        GameObject.Find("Sugar").AddComponent<drag_scrip>();
        GameObject.Find("coming_scn_sound").GetComponent<AudioSource>().Play();
    }
    void add_drg_butter1()
    {
        GameObject.Find("butter1").AddComponent<drag_scrip>();
        GameObject.Find("coming_scn_sound").GetComponent<AudioSource>().Play();
    }
    void add_drg_butter()
    {
        GameObject.Find("butter").AddComponent<drag_scrip>();
        GameObject.Find("coming_scn_sound").GetComponent<AudioSource>().Play();
    }
    void add_drg_cream()
    {
        GameObject.Find("Cream").AddComponent<drag_scrip>();
        GameObject.Find("coming_scn_sound").GetComponent<AudioSource>().Play();
    }
    void add_drg_baking_soda()
    {
        GameObject.Find("Baking_soda").AddComponent<drag_scrip>();
        GameObject.Find("coming_scn_sound").GetComponent<AudioSource>().Play();
    }
	void add_drg_milk()
	{
		GameObject.Find("milk_btl").AddComponent<drag_scrip>();
		GameObject.Find("coming_scn_sound").GetComponent<AudioSource>().Play();
	}
	void add_drg_egg_1()
	{
		GameObject.Find("egg_1").AddComponent<drag_scrip>();
		GameObject.Find("coming_scn_sound").GetComponent<AudioSource>().Play();
	}
	void add_drg_egg_2()
	{
		GameObject.Find("egg_2").AddComponent<drag_scrip>();
		GameObject.Find("coming_scn_sound").GetComponent<AudioSource>().Play();
	}
    /// <summary>
    /// Shows the pause popup and enables its five colliders, then disables every ingredient
    /// collider so nothing can be dragged while paused.
    /// </summary>
    void pause_game()
    {
        GameObject.Find("p_home").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("p_back").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("p_rply").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("p_rsume").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("p_popup").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("p_home").GetComponent<tk2dSprite>().SetSprite("home");
        GameObject.Find("p_popup").GetComponent<tk2dSprite>().SetSprite("pause-popup-bg");
        GameObject.Find("p_rsume").GetComponent<tk2dSprite>().SetSprite("pause-button");
        GameObject.Find("p_rply").GetComponent<tk2dSprite>().SetSprite("pause-replay-button");
        GameObject.Find("p_back").GetComponent<tk2dSprite>().SetSprite("pause-back-button");
        GameObject.Find("Baking_soda").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("egg_1").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("egg_2").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("Flour").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("Sugar").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("milk_btl").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("butter1").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("butter").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("Cream").GetComponent<BoxCollider>().enabled = false;
        Debug.Log("paused");
    }
    void go_back()
    {
        GameObject.Find("click_snd").GetComponent<AudioSource>().Play();
        Application.LoadLevel("scene2");
    }
    /// <summary>
    /// Mirrors pause_game exactly: the popup is hidden with "EmptyObj" and all nine ingredient
    /// colliders are turned back on, whatever their state before the pause.
    /// </summary>
    void resume_game()
    {
        GameObject.Find("p_home").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("p_back").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("p_rply").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("p_rsume").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("p_popup").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("p_home").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
        GameObject.Find("p_popup").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
        GameObject.Find("p_rsume").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
        GameObject.Find("p_rply").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
        GameObject.Find("p_back").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
        GameObject.Find("Baking_soda").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("egg_1").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("egg_2").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("Flour").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("Sugar").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("milk_btl").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("butter1").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("butter").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("Cream").GetComponent<BoxCollider>().enabled = true;
        Debug.Log("Resume");
    }
    /// <summary>
    /// Restarts by reloading "scene3", which rebuilds the whole sequence from Start.
    /// </summary>
    void play_again()
    {
        Debug.Log("play again");
        GameObject.Find("click_snd").GetComponent<AudioSource>().Play();
        Application.LoadLevel("scene3");
    }


}
