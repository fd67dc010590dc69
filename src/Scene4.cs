/*
 * Runs a cupcake-filling step: the player places eight cups into a mold one at a time, fills each
 * from a bowl with a spoon, then puts the mold in a microwave and moves on. Each step is a public
 * or by-name handler that moves objects found by name, swaps tk2d sprites and enables the
 * colliders the next step needs, so colliders set the order in which input is accepted. Timed
 * follow-ups run as coroutines and iTween oncomplete callbacks, both started by method name.
 * Progress is shared through GameManager.Instance fields, which Start resets and Update polls to
 * unlock the mold once eight items are counted.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Every object is looked up with GameObject.Find, which returns only active objects, so hidden
/// pieces are blanked with the "EmptyObj" sprite or parked off screen (x -14.45, -11.73 or 11.1)
/// instead of being deactivated. Coroutine and callback names are passed as strings, so renaming
/// any of these methods silently breaks the step that calls it.
/// </summary>
public class Scene4 : MonoBehaviour {
	
	void Start () {
		
		// Clears the shared progress state on entry: the item count and mold flag that Update
		// tests, the bowl value that each filled cup raises by two, and the per-cup flags that
		// each fill coroutine clears.
		GameManager.Instance.i_count_items_for_mold = 0;
		GameManager.Instance.b_mold = false;
		GameManager.Instance.i_rect_bowl_val_check = 0;
		
		GameManager.Instance.b_rect_cup_1_check = false;
		GameManager.Instance.b_rect_cup_2_check = false;
		GameManager.Instance.b_rect_cup_3_check = false;
		GameManager.Instance.b_rect_cup_4_check = false;
		GameManager.Instance.b_rect_cup_5_check = false;
		GameManager.Instance.b_rect_cup_6_check = false;
		GameManager.Instance.b_rect_cup_7_check = false;
		GameManager.Instance.b_rect_cup_8_check = false;
		
		// Intro tweens: the hand grows to full size after a 1.2 s delay, the cup stack slides in
		// over 1.5 s and on arrival calls scale_ind by name on this object, and the mold slides in
		// over 2 s.
		iTween.ScaleTo (GameObject.Find ("hand"), iTween.Hash("scale",new Vector3(1f,1f,1f), "delay",1.2f, "time",0.5f)); 
		iTween.MoveTo (GameObject.Find ("cupps"), iTween.Hash ("x", -4.27,"y", 0f,"time", 1.5f, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "scale_ind", "onCompleteTarget",gameObject));
		iTween.MoveTo (GameObject.Find ("mold"), iTween.Hash ("x", -1.465144f,"y", -1.42725f,"time", 2f, "easetype", iTween.EaseType.easeInOutBack));
	}
	
	void Update() {
		
		// GetKeyDown is true only on the frame the key goes down, so holding it toggles once.
		if(Input.GetKeyDown(KeyCode.Escape)){
			// The call returns, so the PlayerPrefs update below still runs in this frame.
			Application.LoadLevel("Scene3");
			
			// Toggles the stored value between 1 and 2: 1 becomes 2, while 0 (the default when
			// unset), 2 or any other value becomes 1.
			if (PlayerPrefs.GetInt ("Value", 0) == 1) {
				PlayerPrefs.SetInt ("Value", 2);
			} else {
				PlayerPrefs.SetInt ("Value", 1);
			}
		}
		
		// Runs once per arming: both conditions must hold, and clearing b_mold at the end stops it
		// repeating every frame. In this class this is the only place that turns the mold collider
		// on. resume_game sets b_mold back to true, so resuming with the count at 8 runs this
		// block again.
		if(GameManager.Instance.i_count_items_for_mold == 8 && GameManager.Instance.b_mold==true){
			
			GameObject.Find ("mold").GetComponent<BoxCollider> ().enabled = true;
			
			// Cup names run cup1 to cup8, so the loop bound must match the cup count.
			for(int i=1;i<=8;i++){
				GameObject.Find ("cup"+i).GetComponent<BoxCollider> ().enabled = false;				
			}
			GameManager.Instance.b_mold=false;
		}
		
		
	}
	
	void scale_ind(){
		// Loops the hand's scale up to 1.2 and back with pingPong, with no end set.
		iTween.ScaleTo (GameObject.Find ("hand"), iTween.Hash("scale",new Vector3(1.2f,1.2f,1f), "time",0.5f, "looptype", iTween.LoopType.pingPong)); 

	}
	
	// Cups Dragging Functions
	public void cup_1_dragging(){
		
		// Each cup_N_dragging snaps cup N into its slot, shows the in-mold sprite, parents it to
		// the mold and enables the collider of cup N+1, so cups can only be placed in order 1 to
		// 8. Slots form two rows of four: odd cups at y -0.8, even cups at about y -1.18, with
		// columns at x 0.8, 2.12, 3.49 and 4.88. The local position is assigned before the parent
		// changes; setting transform.parent keeps the world position, so these offsets are taken
		// under the cup's previous parent.
		GameObject.Find ("cup1").transform.localPosition = new Vector3(0.8f,-0.8f,1f);
		GameObject.Find ("cup1").GetComponent<tk2dSprite> ().SetSprite ("cup-in-mold");
		// Parenting to the mold is what resume_game tests to decide which cups are already placed,
		// and it makes the cups follow the mold when it is later moved and scaled.
		GameObject.Find ("cup1").transform.parent = GameObject.Find ("mold").transform;
		GameObject.Find ("cup2").GetComponent<BoxCollider> ().enabled = true;
	}
	
	public void cup_2_dragging(){
		GameObject.Find ("cup2").transform.localPosition = new Vector3(0.8f,-1.18f);
		GameObject.Find ("cup2").GetComponent<tk2dSprite> ().SetSprite ("cup-in-mold");
		GameObject.Find ("cup2").transform.parent = GameObject.Find ("mold").transform;
		GameObject.Find ("cup3").GetComponent<BoxCollider> ().enabled = true;
	}
	
	public void cup_3_dragging(){
		GameObject.Find ("cup3").transform.localPosition = new Vector3(2.12f,-0.8f);
		GameObject.Find ("cup3").GetComponent<tk2dSprite> ().SetSprite ("cup-in-mold");
		GameObject.Find ("cup3").transform.parent = GameObject.Find ("mold").transform;
		GameObject.Find ("cup4").GetComponent<BoxCollider> ().enabled = true;
	}
	
	public void cup_4_dragging(){
		GameObject.Find ("cup4").transform.localPosition = new Vector3(2.12f,-1.17f);
		GameObject.Find ("cup4").GetComponent<tk2dSprite> ().SetSprite ("cup-in-mold");
		GameObject.Find ("cup4").transform.parent = GameObject.Find ("mold").transform;
		GameObject.Find ("cup5").GetComponent<BoxCollider> ().enabled = true;
	}
	
	public void cup_5_dragging(){
		GameObject.Find ("cup5").transform.localPosition = new Vector3(3.49f,-0.8f);
		GameObject.Find ("cup5").GetComponent<tk2dSprite> ().SetSprite ("cup-in-mold");
		GameObject.Find ("cup5").transform.parent = GameObject.Find ("mold").transform;
		GameObject.Find ("cup6").GetComponent<BoxCollider> ().enabled = true;
	}
	
	public void cup_6_dragging(){
		GameObject.Find ("cup6").transform.localPosition = new Vector3(3.49f,-1.18f);
		GameObject.Find ("cup6").GetComponent<tk2dSprite> ().SetSprite ("cup-in-mold");
		GameObject.Find ("cup6").transform.parent = GameObject.Find ("mold").transform;
		GameObject.Find ("cup7").GetComponent<BoxCollider> ().enabled = true;
	}
	
	public void cup_7_dragging(){
		GameObject.Find ("cup7").transform.localPosition = new Vector3(4.88f,-0.8f,1f);
		GameObject.Find ("cup7").GetComponent<tk2dSprite> ().SetSprite ("cup-in-mold");
		GameObject.Find ("cup7").transform.parent = GameObject.Find ("mold").transform;
		GameObject.Find ("cup8").GetComponent<BoxCollider> ().enabled = true;
	}
	
	public void cup_8_dragging(){
		GameObject.Find ("cup8").transform.localPosition = new Vector3(4.88f,-1.18f);
		GameObject.Find ("cup8").GetComponent<tk2dSprite> ().SetSprite ("cup-in-mold");
		// Last cup: no further cup collider is enabled; instead the filling stage starts by
		// bringing bowl_cake and the first spoon on screen.
		GameObject.Find ("cup8").transform.parent = GameObject.Find ("mold").transform;
		
		iTween.MoveTo (GameObject.Find ("bowl_cake"), iTween.Hash ("x", 3.2f,"y", -1f,"time", 1.3f, "easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveTo (GameObject.Find ("Spoon_1"), iTween.Hash ("x", 0.26f,"y",-2.8f,"time", 1.3f, "easetype", iTween.EaseType.easeInOutBack));
	}
	
	
	
	
	//Spoon 1
	public void spoon_Dragging_step_1(){
		// Each spoon_Dragging_step_N puts spoon N at the bowl point (3, -0.59) and tilts it to 40
		// degrees after 0.2 s; its inner sprite shows the filling, and the bowl sprite advances
		// with each spoon, bowl-2 for spoon 1.
		iTween.RotateTo(GameObject.Find ("Spoon_1"), iTween.Hash("z", 40f,"time", 1f,"delay",0.2f)); 
		GameObject.Find("Spoon_1").transform.position = new Vector2(3f, -0.59f);
		
		GameObject.Find("Spoon_iners_1").GetComponent<tk2dSprite>().SetSprite("spoon-inner");
		GameObject.Find ("bowl_cake_mat").GetComponent<tk2dSprite> ().SetSprite ("bowl-2");
		
	}
	
	//Cup 1 drop
	public void spoon_Dragging_step_cup_1(){
		
		// Moves the spoon over cup 1's slot. Spoon drop points follow the cup grid: x -2.9, -1.5,
		// -0.1 and 1.35 for the four columns, y -0.6 for the top row and -0.98 for the bottom row,
		// so cup 4 gets (-1.5, -0.98).
		GameObject.Find("Spoon_1").transform.position = new Vector2(-2.9f,-0.6f);
		// The tilt to 79 degrees is the pouring pose; the stop coroutine turns it back to 0.
		iTween.RotateTo(GameObject.Find ("Spoon_1"), iTween.Hash("z", 79f,"time", 1f)); 
		
		GameObject.Find("Spoon_anm_1").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find ("cup1_anim").GetComponent<tk2dSpriteAnimator> ().Play ();
		
		// The cup's own sprite is blanked while cup1_anim plays in its place; open_oven later sets
		// every cupN_anim to the cupcake sprite.
		GameObject.Find("cup1").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
		// Started by name; it ends this pour after one second.
		StartCoroutine("stop_animation_cup_1");
		
		// Within one sorting layer, 30 draws the spoon's inner part above the spoon body at 29,
		// and both above lower orders such as the closed microwave at 15.
		GameObject.Find("Spoon_1").GetComponent<Renderer>().sortingOrder = 29;
		GameObject.Find("Spoon_iners_1").GetComponent<Renderer>().sortingOrder = 30;
		
		Debug.Log ("cup 1");
		// Started with the pour; the stop coroutine stops it when the wait ends.
		GameObject.Find("cream_sound").GetComponent<AudioSource>().Play();
		
	}
	

	
	
	
	IEnumerator stop_animation_cup_1(){
		// Waits one second, then undoes the pour: sound and animation stop, the spoon sprites are
		// blanked, the spoon rotates back to 0 and slides to local (-1.1, -2.6).
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("cream_sound").GetComponent<AudioSource>().Stop();
		
		GameObject.Find ("Spoon_anm_1").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("Spoon_anm_1").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		iTween.RotateTo(GameObject.Find ("Spoon_1"), iTween.Hash("z",0f,"time", 1f));
		GameObject.Find ("Spoon_iners_1").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		
		// After the 0.5 s delay and 0.5 s move, change_spoon is called by name; each spoon's
		// return tween names the next handler in the chain, change_spoon, change_spoon2 up to
		// change_spoon7.
		iTween.MoveTo (GameObject.Find ("Spoon_1"), iTween.Hash ("x", -1.1f,"y", -2.6f,"time", 0.5f,"Delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete", "change_spoon","onCompleteTarget",this.gameObject));
		
		// Records progress as twice the number of cups filled: 2 after cup 1, up to 16 after cup
		// 8. It is written one second after the pour starts, not when the spoon is dropped.
		GameManager.Instance.i_rect_bowl_val_check = 2;
		GameManager.Instance.b_rect_cup_1_check = false;
	}
	
	void change_spoon(){
		// Hands over to the next spoon: spoon 1 is parked off screen at x -14.45 and spoon 2 takes
		// the rest spot (-1.1, -2.6), so only one spoon is in play at a time.
		GameObject.Find("Spoon_1").transform.position = new Vector2(-14.45f,-1.02f);
		GameObject.Find("Spoon_2").transform.position = new Vector2(-1.1f,-2.6f);
	}
	
	
	
	//Spoon 2
	public void spoon_Dragging_step_2(){
		iTween.RotateTo(GameObject.Find ("Spoon_2"), iTween.Hash("z", 40f,"time", 1f,"delay",0.2f)); 
		// Every spoon uses the same bowl point, whichever cup it is for.
		GameObject.Find("Spoon_2").transform.position = new Vector2(3f, -0.59f);
		
		GameObject.Find("Spoon_iners_2").GetComponent<tk2dSprite>().SetSprite("spoon-inner");
		GameObject.Find ("bowl_cake_mat").GetComponent<tk2dSprite> ().SetSprite ("bowl-3");
		
	}
	
	//Cup 2 drop
	public void spoon_Dragging_step_cup_2(){
		
		// Cup 2 is the bottom slot of the first column, so the spoon keeps x -2.9 and drops to y
		// -0.98.
		GameObject.Find("Spoon_2").transform.position = new Vector2(-2.9f,-0.98f);
		iTween.RotateTo(GameObject.Find ("Spoon_2"), iTween.Hash("z", 79f,"time", 1f)); 
		
		GameObject.Find("Spoon_anm_2").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find ("cup2_anim").GetComponent<tk2dSpriteAnimator> ().Play ();
		
		GameObject.Find("cup2").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
		StartCoroutine("stop_animation_cup_2");
		
		GameObject.Find("Spoon_2").GetComponent<Renderer>().sortingOrder = 29;
		GameObject.Find("Spoon_iners_2").GetComponent<Renderer>().sortingOrder = 30;
		
		Debug.Log ("cup 2");
		GameObject.Find("cream_sound").GetComponent<AudioSource>().Play();
		
	}
	
	IEnumerator stop_animation_cup_2(){
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("cream_sound").GetComponent<AudioSource>().Stop();
		
		GameObject.Find ("Spoon_anm_2").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("Spoon_anm_2").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		iTween.RotateTo(GameObject.Find ("Spoon_2"), iTween.Hash("z",0f,"time", 1f));
		GameObject.Find ("Spoon_iners_2").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		
		iTween.MoveTo (GameObject.Find ("Spoon_2"), iTween.Hash ("x", -1.1f,"y", -2.6f,"time", 0.5f,"Delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete", "change_spoon2","onCompleteTarget",this.gameObject));
		
		// 4 after the second cup.
		GameManager.Instance.i_rect_bowl_val_check = 4;
		GameManager.Instance.b_rect_cup_2_check = false;
	}
	
	void change_spoon2(){
		GameObject.Find("Spoon_2").transform.position = new Vector2(-14.45f,-1.02f);
		GameObject.Find("Spoon_3").transform.position = new Vector2(-1.1f,-2.6f);
	}
	
	
	//Spoon 3
	public void spoon_Dragging_step_3(){
		iTween.RotateTo(GameObject.Find ("Spoon_3"), iTween.Hash("z", 40f,"time", 1f,"delay",0.2f)); 
		GameObject.Find("Spoon_3").transform.position = new Vector2(3f, -0.59f);
		
		GameObject.Find("Spoon_iners_3").GetComponent<tk2dSprite>().SetSprite("spoon-inner");
		GameObject.Find ("bowl_cake_mat").GetComponent<tk2dSprite> ().SetSprite ("bowl-4");
		
	}
	
	//Cup 3 drop
	public void spoon_Dragging_step_cup_3(){
		
		// Cup 3 opens the second column, so the spoon moves right to x -1.5 on the top row.
		GameObject.Find("Spoon_3").transform.position = new Vector2(-1.5f,-0.6f);
		iTween.RotateTo(GameObject.Find ("Spoon_3"), iTween.Hash("z", 79f,"time", 1f)); 
		
		GameObject.Find("Spoon_anm_3").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find ("cup3_anim").GetComponent<tk2dSpriteAnimator> ().Play ();
		
		GameObject.Find("cup3").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
		StartCoroutine("stop_animation_cup_3");
		
		GameObject.Find("Spoon_3").GetComponent<Renderer>().sortingOrder = 29;
		GameObject.Find("Spoon_iners_3").GetComponent<Renderer>().sortingOrder = 30;
		
		Debug.Log ("cup 3");
		GameObject.Find("cream_sound").GetComponent<AudioSource>().Play();
		
	}
	
	IEnumerator stop_animation_cup_3(){
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("cream_sound").GetComponent<AudioSource>().Stop();
		
		GameObject.Find ("Spoon_anm_3").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("Spoon_anm_3").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		iTween.RotateTo(GameObject.Find ("Spoon_3"), iTween.Hash("z",0f,"time", 1f));
		GameObject.Find ("Spoon_iners_3").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		
		iTween.MoveTo (GameObject.Find ("Spoon_3"), iTween.Hash ("x", -1.1f,"y", -2.6f,"time", 0.5f,"Delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete", "change_spoon3","onCompleteTarget",this.gameObject));
		
		GameManager.Instance.i_rect_bowl_val_check = 6;
		GameManager.Instance.b_rect_cup_3_check = false;
	}
	
	
	void change_spoon3(){
		GameObject.Find("Spoon_3").transform.position = new Vector2(-14.45f,-1.02f);
		GameObject.Find("Spoon_4").transform.position = new Vector2(-1.1f,-2.6f);
	}
	
	
	//Spoon 4
	public void spoon_Dragging_step_4(){
		iTween.RotateTo(GameObject.Find ("Spoon_4"), iTween.Hash("z", 40f,"time", 1f,"delay",0.2f)); 
		GameObject.Find("Spoon_4").transform.position = new Vector2(3f, -0.59f);
		
		GameObject.Find("Spoon_iners_4").GetComponent<tk2dSprite>().SetSprite("spoon-inner");
		GameObject.Find ("bowl_cake_mat").GetComponent<tk2dSprite> ().SetSprite ("bowl-5");
		
	}
	
	//Cup 4 drop
	public void spoon_Dragging_step_cup_4(){
		
		GameObject.Find("Spoon_4").transform.position = new Vector2(-1.5f,-0.98f);
		iTween.RotateTo(GameObject.Find ("Spoon_4"), iTween.Hash("z", 79f,"time", 1f)); 
		
		GameObject.Find("Spoon_anm_4").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find ("cup4_anim").GetComponent<tk2dSpriteAnimator> ().Play ();
		
		GameObject.Find("cup4").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
		StartCoroutine("stop_animation_cup_4");
		
		GameObject.Find("Spoon_4").GetComponent<Renderer>().sortingOrder = 29;
		GameObject.Find("Spoon_iners_4").GetComponent<Renderer>().sortingOrder = 30;
		
		Debug.Log ("cup 4");
		GameObject.Find("cream_sound").GetComponent<AudioSource>().Play();
		
	}
	
	IEnumerator stop_animation_cup_4(){
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("cream_sound").GetComponent<AudioSource>().Stop();
		
		GameObject.Find ("Spoon_anm_4").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("Spoon_anm_4").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		iTween.RotateTo(GameObject.Find ("Spoon_4"), iTween.Hash("z",0f,"time", 1f));
		GameObject.Find ("Spoon_iners_4").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		
		iTween.MoveTo (GameObject.Find ("Spoon_4"), iTween.Hash ("x", -1.1f,"y", -2.6f,"time", 0.5f,"Delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete", "change_spoon4","onCompleteTarget",this.gameObject));
		
		GameManager.Instance.i_rect_bowl_val_check = 8;
		GameManager.Instance.b_rect_cup_4_check = false;
	}
	
	
	void change_spoon4(){
		GameObject.Find("Spoon_4").transform.position = new Vector2(-14.45f,-1.02f);
		GameObject.Find("Spoon_5").transform.position = new Vector2(-1.1f,-2.6f);
	}
	
	//Spoon 5
	public void spoon_Dragging_step_5(){
		iTween.RotateTo(GameObject.Find ("Spoon_5"), iTween.Hash("z", 40f,"time", 1f,"delay",0.2f)); 
		GameObject.Find("Spoon_5").transform.position = new Vector2(3f, -0.59f);
		
		GameObject.Find("Spoon_iners_5").GetComponent<tk2dSprite>().SetSprite("spoon-inner");
		GameObject.Find ("bowl_cake_mat").GetComponent<tk2dSprite> ().SetSprite ("bowl-6");
		
	}
	
	//Cup 5 drop
	public void spoon_Dragging_step_cup_5(){
		
		// Third column, top row.
		GameObject.Find("Spoon_5").transform.position = new Vector2(-0.1f,-0.6f);
		iTween.RotateTo(GameObject.Find ("Spoon_5"), iTween.Hash("z", 79f,"time", 1f)); 
		
		GameObject.Find("Spoon_anm_5").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find ("cup5_anim").GetComponent<tk2dSpriteAnimator> ().Play ();
		
		GameObject.Find("cup5").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
		StartCoroutine("stop_animation_cup_5");
		
		GameObject.Find("Spoon_5").GetComponent<Renderer>().sortingOrder = 29;
		GameObject.Find("Spoon_iners_5").GetComponent<Renderer>().sortingOrder = 30;
		
		Debug.Log ("cup 5");
		GameObject.Find("cream_sound").GetComponent<AudioSource>().Play();
		
	}
	
	IEnumerator stop_animation_cup_5(){
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("cream_sound").GetComponent<AudioSource>().Stop();
		
		GameObject.Find ("Spoon_anm_5").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("Spoon_anm_5").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		iTween.RotateTo(GameObject.Find ("Spoon_5"), iTween.Hash("z",0f,"time", 1f));
		GameObject.Find ("Spoon_iners_5").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		
		iTween.MoveTo (GameObject.Find ("Spoon_5"), iTween.Hash ("x", -1.1f,"y", -2.6f,"time", 0.5f,"Delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete", "change_spoon5","onCompleteTarget",this.gameObject));
		
		GameManager.Instance.i_rect_bowl_val_check = 10;
		GameManager.Instance.b_rect_cup_5_check = false;
	}
	
	void change_spoon5(){
		GameObject.Find("Spoon_5").transform.position = new Vector2(-14.45f,-1.02f);
		GameObject.Find("Spoon_6").transform.position = new Vector2(-1.1f,-2.6f);
	}
	
	//Spoon 6
	public void spoon_Dragging_step_6(){
		iTween.RotateTo(GameObject.Find ("Spoon_6"), iTween.Hash("z", 40f,"time", 1f,"delay",0.2f)); 
		GameObject.Find("Spoon_6").transform.position = new Vector2(3f, -0.59f);
		
		GameObject.Find("Spoon_iners_6").GetComponent<tk2dSprite>().SetSprite("spoon-inner");
		GameObject.Find ("bowl_cake_mat").GetComponent<tk2dSprite> ().SetSprite ("bowl-7");
		
	}
	
	//Cup 6 drop
	public void spoon_Dragging_step_cup_6(){
		
		GameObject.Find("Spoon_6").transform.position = new Vector2(-0.1f,-0.98f);
		iTween.RotateTo(GameObject.Find ("Spoon_6"), iTween.Hash("z", 79f,"time", 1f)); 
		
		GameObject.Find("Spoon_anm_6").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find ("cup6_anim").GetComponent<tk2dSpriteAnimator> ().Play ();
		
		GameObject.Find("cup6").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
		StartCoroutine("stop_animation_cup_6");
		
		GameObject.Find("Spoon_6").GetComponent<Renderer>().sortingOrder = 29;
		GameObject.Find("Spoon_iners_6").GetComponent<Renderer>().sortingOrder = 30;
		
		Debug.Log ("cup 6");
		GameObject.Find("cream_sound").GetComponent<AudioSource>().Play();
		
	}
	
	IEnumerator stop_animation_cup_6(){
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("cream_sound").GetComponent<AudioSource>().Stop();
		
		GameObject.Find ("Spoon_anm_6").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("Spoon_anm_6").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		iTween.RotateTo(GameObject.Find ("Spoon_6"), iTween.Hash("z",0f,"time", 1f));
		GameObject.Find ("Spoon_iners_6").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		
		iTween.MoveTo (GameObject.Find ("Spoon_6"), iTween.Hash ("x", -1.1f,"y", -2.6f,"time", 0.5f,"Delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete", "change_spoon6","onCompleteTarget",this.gameObject));
		
		GameManager.Instance.i_rect_bowl_val_check = 12;
		GameManager.Instance.b_rect_cup_6_check = false;
	}
	
	void change_spoon6(){
		GameObject.Find("Spoon_6").transform.position = new Vector2(-14.45f,-1.02f);
		GameObject.Find("Spoon_7").transform.position = new Vector2(-1.1f,-2.6f);
	}
	
	//Spoon 7
	public void spoon_Dragging_step_7(){
		iTween.RotateTo(GameObject.Find ("Spoon_7"), iTween.Hash("z", 40f,"time", 1f,"delay",0.2f)); 
		GameObject.Find("Spoon_7").transform.position = new Vector2(3f, -0.59f);
		
		GameObject.Find("Spoon_iners_7").GetComponent<tk2dSprite>().SetSprite("spoon-inner");
		GameObject.Find ("bowl_cake_mat").GetComponent<tk2dSprite> ().SetSprite ("bowl-8");
		
	}
	
	//Cup 7 drop
	public void spoon_Dragging_step_cup_7(){
		
		// Fourth column, top row.
		GameObject.Find("Spoon_7").transform.position = new Vector2(1.35f,-0.6f);
		iTween.RotateTo(GameObject.Find ("Spoon_7"), iTween.Hash("z", 79f,"time", 1f)); 
		
		GameObject.Find("Spoon_anm_7").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find ("cup7_anim").GetComponent<tk2dSpriteAnimator> ().Play ();
		
		GameObject.Find("cup7").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
		StartCoroutine("stop_animation_cup_7");
		
		GameObject.Find("Spoon_7").GetComponent<Renderer>().sortingOrder = 29;
		GameObject.Find("Spoon_iners_7").GetComponent<Renderer>().sortingOrder = 30;
		
		Debug.Log ("cup 7");
		GameObject.Find("cream_sound").GetComponent<AudioSource>().Play();
		
	}
	
	IEnumerator stop_animation_cup_7(){
		// Cup 7 waits three seconds instead of one, so its animation and sound run longer and its
		// progress value 14 is written two seconds later than the others' pattern.
		yield return new WaitForSeconds(3f);
		
		GameObject.Find("cream_sound").GetComponent<AudioSource>().Stop();
		
		GameObject.Find ("Spoon_anm_7").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("Spoon_anm_7").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		iTween.RotateTo(GameObject.Find ("Spoon_7"), iTween.Hash("z",0f,"time", 1f));
		GameObject.Find ("Spoon_iners_7").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		
		iTween.MoveTo (GameObject.Find ("Spoon_7"), iTween.Hash ("x", -1.1f,"y", -2.6f,"time", 0.5f,"Delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete", "change_spoon7","onCompleteTarget",this.gameObject));
		
		GameManager.Instance.i_rect_bowl_val_check = 14;
		GameManager.Instance.b_rect_cup_7_check = false;
	}
	
	void change_spoon7(){
		GameObject.Find("Spoon_7").transform.position = new Vector2(-14.45f,-1.02f);
		GameObject.Find("Spoon_8").transform.position = new Vector2(-1.1f,-2.6f);
	}
	
	//Spoon 8
	public void spoon_Dragging_step_8(){
		iTween.RotateTo(GameObject.Find ("Spoon_8"), iTween.Hash("z", 40f,"time", 1f,"delay",0.2f)); 
		GameObject.Find("Spoon_8").transform.position = new Vector2(3f, -0.59f);
		
		GameObject.Find("Spoon_iners_8").GetComponent<tk2dSprite>().SetSprite("spoon-inner");
		GameObject.Find ("bowl_cake_mat").GetComponent<tk2dSprite> ().SetSprite ("bowl-8");
		
	}
	//Cup 8 drop
	public void spoon_Dragging_step_cup_8(){
		
		// Fourth column, bottom row: the last slot.
		GameObject.Find("Spoon_8").transform.position = new Vector2(1.35f,-0.98f);
		iTween.RotateTo(GameObject.Find ("Spoon_8"), iTween.Hash("z", 79f,"time", 1f)); 
		
		GameObject.Find("Spoon_anm_8").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find ("cup8_anim").GetComponent<tk2dSpriteAnimator> ().Play ();
		
		GameObject.Find("cup8").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
		StartCoroutine("stop_animation_cup_8");
		
		GameObject.Find("Spoon_8").GetComponent<Renderer>().sortingOrder = 29;
		GameObject.Find("Spoon_iners_8").GetComponent<Renderer>().sortingOrder = 30;
		
		Debug.Log ("cup 8");
		GameObject.Find("cream_sound").GetComponent<AudioSource>().Play();
		
	}
	
	IEnumerator stop_animation_cup_8(){
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("cream_sound").GetComponent<AudioSource>().Stop();
		
		GameObject.Find ("Spoon_anm_8").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("Spoon_anm_8").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		iTween.RotateTo(GameObject.Find ("Spoon_8"), iTween.Hash("z",0f,"time", 1f));
		GameObject.Find ("Spoon_iners_8").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		
		// No spoon swap follows the last pour; the stage wrap-up runs in enable_mold_collider,
		// started below.
		iTween.MoveTo (GameObject.Find ("Spoon_8"), iTween.Hash ("x",-1.1f,"y", -2.6f,"time", 0.5f,"Delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete", "add_btn_spn","onCompleteTarget",this.gameObject));
		
		// 16 is 8 cups times 2.
		GameManager.Instance.i_rect_bowl_val_check = 16;
		GameManager.Instance.b_rect_cup_8_check = false;
		
		StartCoroutine("enable_mold_collider");
		
		// Hides hand_1 off screen at once; enable_mold_collider brings it back one second later at
		// (-1.73, -0.11).
		GameObject.Find ("hand_1").transform.position = new Vector2 (-11.73f, -2.25f);
	}
	
	
	
	IEnumerator enable_mold_collider(){
		// One second after the last pour ends, clears the filling stage: the last spoon and the
		// bowl slide off to the right to local x 11.1, every cup collider is turned off so cups
		// take no more input, and the hand turns to 183 degrees. The mold collider is not touched
		// here.
		yield return new WaitForSeconds(1f);
		
		GameObject.Find ("hand_1").transform.position = new Vector2 (-1.73f, -0.11f);
		
		iTween.MoveTo (GameObject.Find ("Spoon_8"), iTween.Hash ("x", 11.1f,"y", -2.6f,"time", 0.5f,"Delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("bowl_cake"), iTween.Hash ("x", 11.1f,"y", -2.6f,"time", 0.5f,"Delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		for(int i=1;i<=8;i++){
			GameObject.Find ("cup"+i).GetComponent<BoxCollider> ().enabled = false;				
		}
		
		iTween.RotateTo(GameObject.Find ("hand"), iTween.Hash("z", 183f,"time", 0.5f)); 
		
	}
	
	
	//oven handler true function
	public void oven_close_hndl_true(){
		// Moves the mold to (2.14, 1.19) at once; the door closes a second later in
		// close_oven_frst.
		GameObject.Find ("mold").transform.position = new Vector2 (2.14f, 1.19f);
		StartCoroutine("close_oven_frst");
		
	}
	
	
	IEnumerator close_oven_frst(){
		yield return new WaitForSeconds(1f);
		
		// The closed door goes to sorting order 15 so it can draw over lower-ordered sprites;
		// open_oven drops it back to 2.
		GameObject.Find ("micro_oven_close").GetComponent<tk2dSprite> ().SetSprite ("micro-close");
		GameObject.Find ("micro_oven_close").GetComponent<Renderer> ().sortingOrder = 15;

		// The handle's tk2dButton is enabled only here in this class, and the pointing hand is
		// moved beside it and turned to 102 degrees.
		GameObject.Find ("handle").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("hand").transform.position = new Vector2 (4.11f, 1.74f);
		iTween.RotateTo(GameObject.Find ("hand"), iTween.Hash("z", 102f,"time", 0.5f)); 
	}
	
	IEnumerator add_comp_cup_1(){
		yield return new WaitForSeconds(1f);
		
		// After one second adds a spoon_drag component to the object named "Spoon", then
		// move_val_spn places it at (-1.1, -2.6, 0) half a second later.
		GameObject.Find("Spoon").AddComponent<spoon_drag>();
		
		StartCoroutine ("move_val_spn");
	}
	
	IEnumerator move_val_spn(){
		yield return new WaitForSeconds(0.5f);
		
		GameObject.Find("Spoon").transform.position = new Vector3(-1.1f,-2.6f,0f);
	}
	
	
	//oven part	 
	void start_oven(){
		
		// The handle turns to -105 degrees over one second and its collider goes off, so it cannot
		// be clicked again while it runs.
		iTween.RotateTo(GameObject.Find ("handle"), iTween.Hash("z", -105f,"time", 1f)); 
		GameObject.Find ("handle").GetComponent<BoxCollider> ().enabled = false;
		
		// Parks the hand off screen while the oven runs.
		GameObject.Find ("hand").transform.position = new Vector2 (-11.73f, -2.25f);
		StartCoroutine ("rotat_back");
		
		GameObject.Find("click_snd").GetComponent<AudioSource>().Play();
		
		// The isPlaying check keeps a repeated call from restarting the timer sound from the
		// beginning.
		if( !GameObject.Find("oven_time").GetComponent<AudioSource>().isPlaying){
			GameObject.Find("oven_time").GetComponent<AudioSource>().Play();
		}
	}
	
	
	
	IEnumerator rotat_back(){
		yield return new WaitForSeconds(1f);
		// Starts one second in, when the turn to -105 has finished; the three-second return to 0
		// means about four seconds pass from the press before open_oven is called by name.
		iTween.RotateTo(GameObject.Find ("handle"), iTween.Hash("z", 0f,"time", 3f,"oncomplete", "open_oven","onCompleteTarget",this.gameObject));
	}
	
	void open_oven(){
		
		GameObject.Find ("micro_oven_close").GetComponent<tk2dSprite> ().SetSprite ("micro-open");
		// Order 2 puts the open door below the higher orders used for the mold, cups and spoons.
		GameObject.Find ("micro_oven_close").GetComponent<Renderer> ().sortingOrder = 2;
		
		
		// Every cupN_anim switches to the cupcake sprite as the door opens, including all eight
		// cups filled earlier.
		for(int i=1;i<=8;i++){
			GameObject.Find ("cup"+i+"_anim").GetComponent<tk2dSprite> ().SetSprite ("cupcake");
		}
		StartCoroutine ("move_mold");
	}
	
	/// <summary>
	/// Timeline from open_oven: this runs at 1 s, the mold moves to (0, -1.6) between 1.5 and 2 s
	/// and scales to 1 between 2 and 3 s; cal_next runs at 2 s and next_call at 2.5 s, so the popup
	/// starts growing while the mold is still scaling.
	/// </summary>
	IEnumerator move_mold(){
		yield return new WaitForSeconds(1f);
		
		iTween.MoveTo (GameObject.Find ("mold"), iTween.Hash ("x", 0f,"y", -1.6f,"time", 0.5f,"Delay",0.5f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find ("mold"), iTween.Hash("scale",new Vector3(1f,1f,1f), "time", 1f,"delay",1f)); 
		
		StartCoroutine ("cal_next");
	}
	
	
	IEnumerator cal_next(){
		yield return new WaitForSeconds(1f);
		GameObject.Find ("micro_oven_close").GetComponent<tk2dSprite> ().SetSprite ("micro-close");
		// The finished mold takes no more input.
		GameObject.Find ("mold").GetComponent<BoxCollider> ().enabled = false;
		StartCoroutine ("next_call");

	}
	
	IEnumerator next_call(){
		yield return new WaitForSeconds(0.5f);
		// The popup grows to full size over two seconds while the next button pulses between its
		// scale and 1.1 with no end set.
		iTween.ScaleTo(GameObject.Find ("nxt_popup"), iTween.Hash("scale",new Vector3(1f,1f,1f), "time",2f)); 
		iTween.ScaleTo(GameObject.Find ("next"), iTween.Hash("scale",new Vector3(1.1f,1.1f,1f), "time",0.5f, "looptype", iTween.LoopType.pingPong)); 

		GameObject.Find ("good_job_cmplt").GetComponent<AudioSource>().Play();
	}
	
	void go_to_next(){
		GameObject.Find ("click_snd").GetComponent<AudioSource>().Play();
		StartCoroutine ("go_nxt");
		
		
	}
	
	IEnumerator go_nxt(){
		// SceneValue is written before the wait, so it is already 5 during the one-second delay in
		// which the click sound plays; then build index 1 is loaded, not a scene name.
		GameManager.Instance.SceneValue = 5;
		yield return new WaitForSeconds(1f);
		Application.LoadLevel (1);
	}
	
	//Home_Btn
	void Home_Btn(){
		StartCoroutine ("go_home");
	}
	
	IEnumerator go_home(){
		// Same one-second delay as go_nxt before the scene is replaced.
		yield return new WaitForSeconds(1f);
		Application.LoadLevel ("scene1");
	}
	
	
	void pause_game(){
		// Shows the pause popup: its five buttons get colliders and sprites, while every cup,
		// spoon and the mold lose their colliders so the game behind takes no input.
		GameObject.Find ("p_back").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("p_rply").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("p_rsume").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("p_popup").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("p_home").GetComponent<BoxCollider> ().enabled = true;
		
		GameObject.Find ("p_home").GetComponent<tk2dSprite> ().SetSprite ("home");
		GameObject.Find ("p_popup").GetComponent<tk2dSprite> ().SetSprite ("pause-popup-bg");
		GameObject.Find ("p_rsume").GetComponent<tk2dSprite> ().SetSprite ("pause-button");
		GameObject.Find ("p_rply").GetComponent<tk2dSprite> ().SetSprite ("pause-replay-button");
		GameObject.Find ("p_back").GetComponent<tk2dSprite> ().SetSprite ("pause-back-button");
		
		for (int i=1; i<=8; i++) {
			GameObject.Find ("cup" + i).GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("Spoon_" + i).GetComponent<BoxCollider> ().enabled = false;
		}
		GameObject.Find ("mold").GetComponent<BoxCollider> ().enabled = false;
		Debug.Log ("paused");
	}
	
	void go_back(){
		GameObject.Find ("click_snd").GetComponent<AudioSource>().Play();
		// Loads at once, without the one-second delay used by Home_Btn and go_to_next.
		Application.LoadLevel("scene3");
	}
	
	void resume_game(){
		// Reverses pause_game: colliders go off and sprites are blanked with EmptyObj rather than
		// deactivated, so GameObject.Find can still locate them on the next pause.
		GameObject.Find ("p_back").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("p_rply").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("p_rsume").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("p_popup").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("p_home").GetComponent<BoxCollider> ().enabled = false;
		
		GameObject.Find ("p_home").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		GameObject.Find ("p_popup").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		GameObject.Find ("p_rsume").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		GameObject.Find ("p_rply").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		GameObject.Find ("p_back").GetComponent<tk2dSprite> ().SetSprite ("EmptyObj");
		
		// Resuming re-enables the spoons, and the cups up to the next one to place: cup 1, and each
		// cup whose one before is already in the tray, as before the pause.
		for (int i=1; i<=8; i++) {
			GameObject.Find ("cup" + i).GetComponent<BoxCollider> ().enabled = i == 1 || GameObject.Find ("cup" + (i - 1)).transform.parent == GameObject.Find ("mold").transform;
			// All eight spoon colliders come back on, including spoons still parked off screen.
			GameObject.Find ("Spoon_" + i).GetComponent<BoxCollider> ().enabled = true;
		}
		
		// Re-arms Update's check; if the count is already 8, the next Update enables the mold
		// collider and turns every cup collider off again, overriding the cup loop above.
		GameManager.Instance.b_mold = true;
		
		Debug.Log ("Resume");
		
	}
	
	void play_again(){
		Debug.Log ("play again");
		GameObject.Find ("click_snd").GetComponent<AudioSource>().Play();
		// Reloads this scene, so Start runs again and resets the shared GameManager state.
		Application.LoadLevel ("scene4");
	}
}
