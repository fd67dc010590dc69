/*
 * Runs one cupcake-serving level. A customer walks in, a random cake, cream and decoration order
 * appears, and the player's picks fill a tray that is then delivered and checked against the
 * order. Start resets the shared GameManager state and calls the first customer. From there,
 * iTween completion callbacks and coroutines started by name chain together the walk-in, the
 * order, the delivery and the exit. Update polls GameManager flags every frame and scores each
 * delivery against i_custmr_counter, which rises from 0 to 10 on correct trays and stays the same
 * on wrong ones.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The class keeps no fields of its own. Every flag and number it reads or writes lives on
/// GameManager.Instance, and that is how a value set in one method reaches Update and the others.
/// Scene objects are looked up by name with GameObject.Find at each use. Find returns only active
/// objects, so each named object must exist and be active, or the GetComponent call that follows
/// fails.
/// </summary>
public class Scene5 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Clears every flag and counter this class tests later. A level reloaded through
		// play_again therefore starts with no order shown, no pause, no picks and zero correct
		// deliveries.
		GameManager.Instance.b_cake_order = false;
		// b_cutmr_Reached goes back on in call_custmr_randomly, which Start calls below, so it is
		// false only briefly here.
		GameManager.Instance.b_cutmr_Reached = false;
		// Both pause flags start off, so none of the pause or resume checks at the end of Update
		// fire until pause_game or resume_game sets them.
		GameManager.Instance.b_paused = false;
		GameManager.Instance.b_resume = false;
		// Picks start at 0, while make_custmr_order draws every order value from 1 upward. An
		// ingredient the player never picks therefore never matches an order.
		GameManager.Instance.i_chnge_cake = 0;
		GameManager.Instance.i_chnge_cream = 0;
		GameManager.Instance.i_chnge_deco = 0;
		// Counter 0 selects the first scoring block in Update. This is the number of correct trays
		// so far, and at most 10.
		GameManager.Instance.i_custmr_counter = 0;
		GameManager.Instance.i_is_get_cake_cus_int = 0;
		GameManager.Instance.i_is_get_cream_cus_int = 0;
		GameManager.Instance.i_is_get_decor_cus_int = 0;
		GameManager.Instance.i_is_get_cus_int = 0;
		// The three pick flags start cleared, so the tray collider stays off until Update has seen
		// a cake, a cream and a decoration each chosen.
		GameManager.Instance.b_cake_changing = false;
		GameManager.Instance.b_cream_changing = false;
		GameManager.Instance.b_deco_changing = false;
		// b_calling_custmr_dlvrng is only reset and logged in this class. No check here depends on
		// it.
		GameManager.Instance.b_calling_custmr_dlvrng = false;
		// Sets the nine life icons life_1 to life_9 to the customer image and raises
		// partical_cus_1 to partical_cus_9 to sorting order 15. The loop stops at 9, so the tenth
		// particle object is handled on its own line after it.
		for(int i=1;i<=9;i++) 
		{
			// Each correct delivery later sets the matching life icon to EmptyObj. For example,
			// the third correct tray hides life_3.
			GameObject.Find("life_"+i).GetComponent<tk2dSprite>().SetSprite("customer");
			GameObject.Find("partical_cus_"+i).GetComponent<Renderer>().sortingOrder = 15;
		}
		GameObject.Find("partical_cus_10").GetComponent<Renderer>().sortingOrder = 15;
		Debug.Log("Customer counter : " + GameManager.Instance.i_custmr_counter);
		// Calls the first customer. Everything after this is driven by iTween callbacks,
		// coroutines and the flag checks in Update, not by further calls from Start.
		call_custmr_randomly();
	}
	
	// Update is called once per frame
	void Update () 
	{
		//      for changing the tray items //
		if(GameManager.Instance.b_cake_changing && GameManager.Instance.b_cream_changing && GameManager.Instance.b_deco_changing)
		{
			// Reached once change_cake, change_cream and change_Deco have each set their flag.
			// Turning the tray collider on is what makes the tray clickable for delivery, so a
			// tray with any ingredient unpicked cannot be delivered.
			GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = true;
			Debug.Log("Customer counter : " + GameManager.Instance.i_custmr_counter);

			// Clearing the flags at once makes this block run once per set of three picks, not
			// every frame. Each flag stays set until all three are true together, so a pick made
			// after this point carries over to the next tray.
			GameManager.Instance.b_cake_changing = false;
			GameManager.Instance.b_cream_changing = false;
			GameManager.Instance.b_deco_changing = false;
		}
		//      for checking Customer order with my order or not and changing of cutmr //					// Nxt cutmr 1
		if( GameManager.Instance.b_cup_cake_deliverd_to_custmr && GameManager.Instance.i_custmr_counter == 0)
		{
			// First scoring block, counter 0. The order values stored by make_custmr_order are
			// compared with the player's last picks. Example: order cake 4, cream 2, decoration 6
			// against picks 4, 2, 6 takes the success path. Picks 4, 2, 5 take the else path. The
			// block runs only after delivering_order has set the delivered flag.
			if(GameManager.Instance.i_is_get_cake_cus_int == GameManager.Instance.i_chnge_cake 
			   && GameManager.Instance.i_is_get_cream_cus_int == GameManager.Instance.i_chnge_cream
			   && GameManager.Instance.i_is_get_decor_cus_int == GameManager.Instance.i_chnge_deco)
			{
				Debug.Log("Done");
				Debug.Log("Customer counter : " + GameManager.Instance.i_custmr_counter);
				// Success path. Empties the order bubble and the tray contents and shows the
				// thank-you popup. All sprites use EmptyObj rather than deactivating the objects,
				// so later GameObject.Find calls still find them.
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("thank-you");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				// Puts the tray back at its resting local position (-0.62, -1.43), undoing the
				// world-position move in Deliver_to_customer.
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				// Turns the tray collider off so the same tray cannot be delivered again before
				// the next three picks re-enable it.
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				// Both the order and the customer leave to x -8.65 over 1.5 s. iTween calls the
				// oncomplete names on this object, so renaming move_back_order or move_back_custm
				// breaks the chain that brings the next customer.
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"Easetype",iTween.EaseType.linear,"oncomplete", "move_back_order" ,"onCompleteTarget",gameObject));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear, "oncomplete","move_back_custm" ,"onCompleteTarget", gameObject));
				// life_1 is hidden and its particle plays. The icon for the Nth correct delivery
				// is life_N.
				GameObject.Find("life_1").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("partical_cus_1").GetComponent<ParticleSystem>().Play();
				// The delivered flag must be cleared before the counter rises. The next block
				// checks the flag with counter 1 in this same Update call and would otherwise
				// score this tray a second time.
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				GameManager.Instance.i_custmr_counter = 1;
				Debug.Log("Customer counter : " + GameManager.Instance.i_custmr_counter);
				// Ingredient buttons stay off until make_custmr_order turns them on for the next
				// order. There are nine cake buttons and six each for cream and decoration,
				// matching the order ranges.
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				// good_job_cmplt is the success sound. The failure path plays the object named
				// oh-no instead.
				GameObject.Find("good_job_cmplt").GetComponent<AudioSource>().Play();
			}
			else
			{
				// Wrong tray. The cleanup is the same, but the popup shows oh-no, and the exit
				// tweens carry no oncomplete. Neither move_back_order nor move_back_custm runs, so
				// no next customer is called from here.
				Debug.Log("Done");
				Debug.Log("Customer counter : " + GameManager.Instance.i_custmr_counter);
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("oh-no");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"easetype",iTween.EaseType.linear ));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear));
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				// The tray collider goes off here too, so the wrong tray cannot be sent again.
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				// The counter is written back unchanged, so a failed tray never takes away a
				// correct delivery already earned. With counter 0 it stays 0.
				GameManager.Instance.i_custmr_counter = 0;
				// retry_popup grows to full size over 2 s. The pingPong loop then keeps replay
				// pulsing between its size and 1.1, with no end set in this class.
				iTween.ScaleTo(GameObject.Find("retry_popup"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",2f));
				iTween.ScaleTo(GameObject.Find("replay"),iTween.Hash("scale",new Vector3(1.1f,1.1f,1f),"time",0.5f,"looptype",iTween.LoopType.pingPong));
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("oh-no").GetComponent<AudioSource>().Play();

			}

		}
		// Each block from here on repeats the same two paths for the next counter value k. A match
		// sets the counter to k + 1 and hides life_(k+1); a mismatch writes k back. Here k is 1.
		if( GameManager.Instance.b_cup_cake_deliverd_to_custmr && GameManager.Instance.i_custmr_counter == 1)				// Nxt cutmr 2
		{
			// The stored order values are replaced for each customer by make_custmr_order. The
			// picks are replaced only when the player picks again, so an unchanged pick from the
			// last tray still counts.
			if(GameManager.Instance.i_is_get_cake_cus_int == GameManager.Instance.i_chnge_cake 
			   && GameManager.Instance.i_is_get_cream_cus_int == GameManager.Instance.i_chnge_cream
			   && GameManager.Instance.i_is_get_decor_cus_int == GameManager.Instance.i_chnge_deco)
			{
				Debug.Log("Done");
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("thank-you");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"Easetype",iTween.EaseType.linear,"oncomplete", "move_back_order" ,"onCompleteTarget",gameObject));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear, "oncomplete","move_back_custm" ,"onCompleteTarget", gameObject));
				// The flag is cleared before the counter moves to 2, so the counter-2 block below
				// does not fire in this frame.
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				// Second correct tray: counter 1 becomes 2.
				GameManager.Instance.i_custmr_counter = 2;
				// life_2 and partical_cus_2 mark the second correct delivery.
				GameObject.Find("life_2").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("partical_cus_2").GetComponent<ParticleSystem>().Play();
				Debug.Log("Customer counter : " + GameManager.Instance.i_custmr_counter);
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("good_job_cmplt").GetComponent<AudioSource>().Play();
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
			}
			else
			{
				Debug.Log("Done");
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("oh-no");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"easetype",iTween.EaseType.linear ));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear));
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				// Wrong tray at counter 1: the value stays 1, and the retry popup appears as in
				// the first block.
				GameManager.Instance.i_custmr_counter = 1;
				iTween.ScaleTo(GameObject.Find("retry_popup"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",2f));
				iTween.ScaleTo(GameObject.Find("replay"),iTween.Hash("scale",new Vector3(1.1f,1.1f,1f),"time",0.5f,"looptype",iTween.LoopType.pingPong));
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("oh-no").GetComponent<AudioSource>().Play();

			}
		}
		// k is 2. A correct tray sets the counter to 3 and hides life_3.
		if( GameManager.Instance.b_cup_cake_deliverd_to_custmr && GameManager.Instance.i_custmr_counter == 2)				// Nxt cutmr 3
		{
			if(GameManager.Instance.i_is_get_cake_cus_int == GameManager.Instance.i_chnge_cake 
			   && GameManager.Instance.i_is_get_cream_cus_int == GameManager.Instance.i_chnge_cream
			   && GameManager.Instance.i_is_get_decor_cus_int == GameManager.Instance.i_chnge_deco)
			{
				Debug.Log("Done");
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("thank-you");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"Easetype",iTween.EaseType.linear,"oncomplete", "move_back_order" ,"onCompleteTarget",gameObject));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear, "oncomplete","move_back_custm" ,"onCompleteTarget", gameObject));
				// Clearing the flag before the counter becomes 3 keeps the counter-3 block below
				// from scoring the same tray.
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				GameObject.Find("life_3").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("partical_cus_3").GetComponent<ParticleSystem>().Play();
				GameManager.Instance.i_custmr_counter = 3;
				Debug.Log("Customer counter : " + GameManager.Instance.i_custmr_counter);
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("good_job_cmplt").GetComponent<AudioSource>().Play();
			}
			else
			{
				Debug.Log("Done");
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("oh-no");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"easetype",iTween.EaseType.linear ));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear));
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				// Wrong tray at counter 2: the value stays 2.
				GameManager.Instance.i_custmr_counter = 2;
				iTween.ScaleTo(GameObject.Find("retry_popup"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",2f));
				iTween.ScaleTo(GameObject.Find("replay"),iTween.Hash("scale",new Vector3(1.1f,1.1f,1f),"time",0.5f,"looptype",iTween.LoopType.pingPong));
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("oh-no").GetComponent<AudioSource>().Play();
			}
		}
		// k is 3. A correct tray sets the counter to 4 and hides life_4.
		if( GameManager.Instance.b_cup_cake_deliverd_to_custmr && GameManager.Instance.i_custmr_counter == 3)				// Nxt cutmr 4
		{
			if(GameManager.Instance.i_is_get_cake_cus_int == GameManager.Instance.i_chnge_cake 
			   && GameManager.Instance.i_is_get_cream_cus_int == GameManager.Instance.i_chnge_cream
			   && GameManager.Instance.i_is_get_decor_cus_int == GameManager.Instance.i_chnge_deco)
			{
				Debug.Log("Done");
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("thank-you");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"Easetype",iTween.EaseType.linear,"oncomplete", "move_back_order" ,"onCompleteTarget",gameObject));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear, "oncomplete","move_back_custm" ,"onCompleteTarget", gameObject));
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				// Fourth correct tray: counter 3 becomes 4, with life_4 and partical_cus_4.
				GameManager.Instance.i_custmr_counter = 4;
				GameObject.Find("life_4").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("partical_cus_4").GetComponent<ParticleSystem>().Play();
				Debug.Log("Customer counter : " + GameManager.Instance.i_custmr_counter);
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("good_job_cmplt").GetComponent<AudioSource>().Play();
			}
			else
			{
				Debug.Log("Done");
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("oh-no");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"easetype",iTween.EaseType.linear ));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear));
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				// Wrong tray at counter 3: the value stays 3.
				GameManager.Instance.i_custmr_counter = 3;
				iTween.ScaleTo(GameObject.Find("retry_popup"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",2f));
				iTween.ScaleTo(GameObject.Find("replay"),iTween.Hash("scale",new Vector3(1.1f,1.1f,1f),"time",0.5f,"looptype",iTween.LoopType.pingPong));
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("oh-no").GetComponent<AudioSource>().Play();
			}
		}
		// k is 4, the fifth correct tray. Besides the usual steps, a success also brings next_1
		// in, as the comment in that branch notes.
		if( GameManager.Instance.b_cup_cake_deliverd_to_custmr && GameManager.Instance.i_custmr_counter == 4)				// Nxt cutmr 5
		{
			if(GameManager.Instance.i_is_get_cake_cus_int == GameManager.Instance.i_chnge_cake 
			   && GameManager.Instance.i_is_get_cream_cus_int == GameManager.Instance.i_chnge_cream
			   && GameManager.Instance.i_is_get_decor_cus_int == GameManager.Instance.i_chnge_deco)
			{
				Debug.Log("Done");
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("thank-you");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"Easetype",iTween.EaseType.linear,"oncomplete", "move_back_order" ,"onCompleteTarget",gameObject));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear, "oncomplete","move_back_custm" ,"onCompleteTarget", gameObject));
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				// Counter becomes 5; life_5 and partical_cus_5 mark it.
				GameManager.Instance.i_custmr_counter = 5;
				GameObject.Find("life_5").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("partical_cus_5").GetComponent<ParticleSystem>().Play();
				Debug.Log("Customer counter : " + GameManager.Instance.i_custmr_counter);
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;

				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("good_job_cmplt").GetComponent<AudioSource>().Play();
				// next_1 moves on screen on the fifth correct delivery. It is turned off again
				// after the tenth correct order.
				iTween.MoveTo(GameObject.Find("next_1"),iTween.Hash("x", 3.7f,"y",1.8f,"time",1f,"easetype",iTween.EaseType.easeInOutBack));
			}
			else
			{
				Debug.Log("Done");
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("oh-no");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"easetype",iTween.EaseType.linear ));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear));
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				// Wrong tray at counter 4: the value stays 4, and next_1 does not move.
				GameManager.Instance.i_custmr_counter = 4;
				iTween.ScaleTo(GameObject.Find("retry_popup"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",2f));
				iTween.ScaleTo(GameObject.Find("replay"),iTween.Hash("scale",new Vector3(1.1f,1.1f,1f),"time",0.5f,"looptype",iTween.LoopType.pingPong));
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("oh-no").GetComponent<AudioSource>().Play();
			}
		}
		// k is 5. A correct tray sets the counter to 6 and hides life_6.
		if( GameManager.Instance.b_cup_cake_deliverd_to_custmr && GameManager.Instance.i_custmr_counter == 5)				// Nxt cutmr 6
		{
			if(GameManager.Instance.i_is_get_cake_cus_int == GameManager.Instance.i_chnge_cake 
			   && GameManager.Instance.i_is_get_cream_cus_int == GameManager.Instance.i_chnge_cream
			   && GameManager.Instance.i_is_get_decor_cus_int == GameManager.Instance.i_chnge_deco)
			{
				Debug.Log("Done");
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("thank-you");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"Easetype",iTween.EaseType.linear,"oncomplete", "move_back_order" ,"onCompleteTarget",gameObject));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear, "oncomplete","move_back_custm" ,"onCompleteTarget", gameObject));
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				// Sixth correct tray, counter 5 to 6.
				GameManager.Instance.i_custmr_counter = 6;
				GameObject.Find("life_6").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("partical_cus_6").GetComponent<ParticleSystem>().Play();
				Debug.Log("Customer counter : " + GameManager.Instance.i_custmr_counter);
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("good_job_cmplt").GetComponent<AudioSource>().Play();
			}
			else
			{
				Debug.Log("Done");
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("oh-no");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"easetype",iTween.EaseType.linear ));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear));
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				// Wrong tray at counter 5: the value stays 5.
				GameManager.Instance.i_custmr_counter = 5;
				iTween.ScaleTo(GameObject.Find("retry_popup"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",2f));
				iTween.ScaleTo(GameObject.Find("replay"),iTween.Hash("scale",new Vector3(1.1f,1.1f,1f),"time",0.5f,"looptype",iTween.LoopType.pingPong));
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("oh-no").GetComponent<AudioSource>().Play();
			}
		}
		// k is 6. A correct tray sets the counter to 7 and hides life_7.
		if( GameManager.Instance.b_cup_cake_deliverd_to_custmr && GameManager.Instance.i_custmr_counter == 6)				// Nxt cutmr 7
		{
			if(GameManager.Instance.i_is_get_cake_cus_int == GameManager.Instance.i_chnge_cake 
			   && GameManager.Instance.i_is_get_cream_cus_int == GameManager.Instance.i_chnge_cream
			   && GameManager.Instance.i_is_get_decor_cus_int == GameManager.Instance.i_chnge_deco)
			{
				Debug.Log("Done");
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("thank-you");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"Easetype",iTween.EaseType.linear,"oncomplete", "move_back_order" ,"onCompleteTarget",gameObject));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear, "oncomplete","move_back_custm" ,"onCompleteTarget", gameObject));
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				// Seventh correct tray, counter 6 to 7.
				GameManager.Instance.i_custmr_counter = 7;
				GameObject.Find("life_7").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("partical_cus_7").GetComponent<ParticleSystem>().Play();
				Debug.Log("Customer counter : " + GameManager.Instance.i_custmr_counter);
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("good_job_cmplt").GetComponent<AudioSource>().Play();
			}
			else
			{
				Debug.Log("Done");
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("oh-no");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"easetype",iTween.EaseType.linear));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear));
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				// Wrong tray at counter 6: the value stays 6.
				GameManager.Instance.i_custmr_counter = 6;
				iTween.ScaleTo(GameObject.Find("retry_popup"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",2f));
				iTween.ScaleTo(GameObject.Find("replay"),iTween.Hash("scale",new Vector3(1.1f,1.1f,1f),"time",0.5f,"looptype",iTween.LoopType.pingPong));
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("oh-no").GetComponent<AudioSource>().Play();
			}
		}
		// k is 7. A correct tray sets the counter to 8 and hides life_8.
		if( GameManager.Instance.b_cup_cake_deliverd_to_custmr && GameManager.Instance.i_custmr_counter == 7)				// Nxt cutmr 8
		{
			if(GameManager.Instance.i_is_get_cake_cus_int == GameManager.Instance.i_chnge_cake 
			   && GameManager.Instance.i_is_get_cream_cus_int == GameManager.Instance.i_chnge_cream
			   && GameManager.Instance.i_is_get_decor_cus_int == GameManager.Instance.i_chnge_deco)
			{
				Debug.Log("Done");
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("thank-you");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"Easetype",iTween.EaseType.linear,"oncomplete", "move_back_order" ,"onCompleteTarget",gameObject));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear, "oncomplete","move_back_custm" ,"onCompleteTarget", gameObject));
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				GameObject.Find("partical_cus_8").GetComponent<ParticleSystem>().Play();
				GameObject.Find("life_8").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				// Eighth correct tray, counter 7 to 8, after partical_cus_8 and life_8 above.
				GameManager.Instance.i_custmr_counter = 8;
				Debug.Log("Customer counter : " + GameManager.Instance.i_custmr_counter);
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("good_job_cmplt").GetComponent<AudioSource>().Play();
			}
			else
			{
				Debug.Log("Done");
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("oh-no");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"easetype",iTween.EaseType.linear));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear));
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				// Wrong tray at counter 7: the value stays 7.
				GameManager.Instance.i_custmr_counter = 7;
				iTween.ScaleTo(GameObject.Find("retry_popup"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",2f));
				iTween.ScaleTo(GameObject.Find("replay"),iTween.Hash("scale",new Vector3(1.1f,1.1f,1f),"time",0.5f,"looptype",iTween.LoopType.pingPong));
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("oh-no").GetComponent<AudioSource>().Play();
			}
		}
		// k is 8. A correct tray sets the counter to 9 and hides life_9.
		if( GameManager.Instance.b_cup_cake_deliverd_to_custmr && GameManager.Instance.i_custmr_counter == 8)				// Nxt cutmr 9
		{
			if(GameManager.Instance.i_is_get_cake_cus_int == GameManager.Instance.i_chnge_cake 
			   && GameManager.Instance.i_is_get_cream_cus_int == GameManager.Instance.i_chnge_cream
			   && GameManager.Instance.i_is_get_decor_cus_int == GameManager.Instance.i_chnge_deco)
			{
				Debug.Log("Done");
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("thank-you");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"Easetype",iTween.EaseType.linear,"oncomplete", "move_back_order" ,"onCompleteTarget",gameObject));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear, "oncomplete","move_back_custm" ,"onCompleteTarget", gameObject));
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				GameObject.Find("partical_cus_9").GetComponent<ParticleSystem>().Play();
				GameObject.Find("life_9").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				// Ninth correct tray, counter 8 to 9.
				GameManager.Instance.i_custmr_counter = 9;
				Debug.Log("Customer counter : " + GameManager.Instance.i_custmr_counter);
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("good_job_cmplt").GetComponent<AudioSource>().Play();
			}
			else
			{
				Debug.Log("Done");
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("oh-no");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"easetype",iTween.EaseType.linear));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear));
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				// Wrong tray at counter 8: the value stays 8.
				GameManager.Instance.i_custmr_counter = 8;
				iTween.ScaleTo(GameObject.Find("retry_popup"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",2f));
				iTween.ScaleTo(GameObject.Find("replay"),iTween.Hash("scale",new Vector3(1.1f,1.1f,1f),"time",0.5f,"looptype",iTween.LoopType.pingPong));
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("oh-no").GetComponent<AudioSource>().Play();
			}
		}
		// k is 9. This is the tenth correct tray, which ends the level instead of calling another
		// customer. A wrong tray here still gets the retry popup.
		if( GameManager.Instance.b_cup_cake_deliverd_to_custmr && GameManager.Instance.i_custmr_counter == 9)				// Nxt cutmr 10
		{
			if(GameManager.Instance.i_is_get_cake_cus_int == GameManager.Instance.i_chnge_cake 
			   && GameManager.Instance.i_is_get_cream_cus_int == GameManager.Instance.i_chnge_cream
			   && GameManager.Instance.i_is_get_decor_cus_int == GameManager.Instance.i_chnge_deco)
			{
				Debug.Log("Done");
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("thank-you");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				// Unlike the earlier success paths, these exit tweens carry no oncomplete.
				// move_back_order and move_back_custm do not run, so no eleventh customer is
				// called.
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"Easetype",iTween.EaseType.linear ));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear));
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				// 10 is the last value. No block here tests counter 10, so later deliveries are
				// not scored by this method.
				GameManager.Instance.i_custmr_counter = 10;
				// nxt_popup grows over 2 s, and next pulses between its size and 1.1 on a pingPong
				// loop, the same way retry_popup and replay do on a failure.
				iTween.ScaleTo(GameObject.Find("nxt_popup"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",2f));
				iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("scale",new Vector3(1.1f,1.1f,1f),"time",0.5f,"looptype",iTween.LoopType.pingPong));
				// After SetActive(false), GameObject.Find can no longer return next_1, so any
				// later lookup of that name in this scene would fail.
				GameObject.Find("next_1").SetActive(false);
				Debug.Log("congrats");
				GameObject.Find("life_10").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("partical_cus_10").GetComponent<ParticleSystem>().Play();
				Debug.Log("Customer counter : " + GameManager.Instance.i_custmr_counter);
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("good_job_cmplt").GetComponent<AudioSource>().Play();
			}
			else
			{
				Debug.Log("Done");
				GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("oh-no");
				GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
				GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
				iTween.MoveTo(GameObject.Find("order"),iTween.Hash("x", -8.65f,"y",2.65f,"time",1.5f,"easetype",iTween.EaseType.linear ));
				iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x", -8.65f,"y",0.2f,"time",1.5f,"easetype",iTween.EaseType.linear));
				GameManager.Instance.b_cup_cake_deliverd_to_custmr = false;
				// Wrong tenth tray: the value stays 9, so one more correct tray is still needed.
				GameManager.Instance.i_custmr_counter = 9;
				iTween.ScaleTo(GameObject.Find("retry_popup"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",2f));
				iTween.ScaleTo(GameObject.Find("replay"),iTween.Hash("scale",new Vector3(1.1f,1.1f,1f),"time",0.5f,"looptype",iTween.LoopType.pingPong));
				for(int i=1;i<=6;i++)
				{
					GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("oh-no").GetComponent<AudioSource>().Play();
			}
		}

		// First pause check, for a pause while a customer is being called. call_custmr_randomly
		// sets b_cutmr_Reached, and this block clears it, so it fires at most once per customer
		// call. b_paused itself is cleared only by resume_game.
		if(GameManager.Instance.b_cutmr_Reached && GameManager.Instance.b_paused)
		{
			Debug.Log("1");
			// Cakes run 1 to 9 and creams and decorations 1 to 6, covering all 21 ingredient
			// buttons.
			for(int i=1;i<=9;i++)
			{
				GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
			}
			for(int i=1;i<=6;i++)
			{
				GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
			}

			// Clearing the flag stops this block from running every frame for as long as the pause
			// lasts.
			GameManager.Instance.b_cutmr_Reached = false;
		}

		// On resume, ingredients are picked again only while an order is on the board: b_cake_order
		// is set when the order is shown and cleared when the tray is delivered.
		// b_resume is cleared so it runs once for each resume.
		if(GameManager.Instance.b_cake_order && GameManager.Instance.b_resume)
		{
			// Turns the same 21 ingredient buttons back on that the pause checks turned off.
			Debug.Log("2");
			for(int i=1;i<=9;i++)
			{
				GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = true;
			}
			for(int i=1;i<=6;i++)
			{
				GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = true;
			}
			GameManager.Instance.b_resume = false;
		}
		// Second pause check, for a pause after the order is shown. make_custmr_order sets
		// b_cake_order1 and this block clears it. If the pause began before the order appeared,
		// make_custmr_order still enables the buttons when its wait ends, and this block turns
		// them off again on the next frame.
		if(GameManager.Instance.b_cake_order1 && GameManager.Instance.b_paused)
		{
			Debug.Log("3");
			Debug.Log("Cake Orderd 1 " + GameManager.Instance.b_cake_order);
			Debug.Log("Cake paused " + GameManager.Instance.b_paused);
			for(int i=1;i<=6;i++)
			{
				GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = false;
			}
			GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = false;

			GameManager.Instance.b_cake_order1 = false;
		}
	}
	//      calling random customer //
	void call_custmr_randomly()
	{
		// Puts the tray back at its resting local position before each new customer.
		GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
		// Random.Range with int bounds excludes the upper bound, so the customer look is 1 to 6
		// and the sprite name runs from customer-1 to customer-6.
		int rand_custmr =Random.Range(1,7);
		GameObject.Find("Custm").GetComponent<tk2dSprite>().SetSprite("customer-"+rand_custmr);
		GameManager.Instance.i_is_get_cus_int = rand_custmr;
		// The coroutine is started by name, so renaming custmr_1_call breaks this call.
		StartCoroutine("custmr_1_call");
		Debug.Log("chnge custmr");
		// Raising b_cutmr_Reached here, before any order exists, lets the first pause check in
		// Update disable the buttons during the walk-in.
		GameManager.Instance.b_cutmr_Reached = true;
		Debug.Log("Custmr dlvring boolian when calling custmr " + GameManager.Instance.b_calling_custmr_dlvrng);
		
	}
	//      custmr1 //
	IEnumerator custmr_1_call()
	{
		// Waits one second, then walks Custm to (1.2, 0.2) over 1 s. iTween calls
		// Scale_change_order on this object when Custm arrives.
		yield return new WaitForSeconds(1);
		//      call customer //
		iTween.MoveTo(GameObject.Find("Custm"),iTween.Hash("x",1.2,"y",0.2,"time",1f,"Easetype",iTween.EaseType.linear, "oncomplete","Scale_change_order" ,"onCompleteTarget",gameObject));
		Debug.Log("call custmr");
	}
	//      for scaling customer order board //
	void Scale_change_order()
	{
		// The board grows from zero, where move_back_order leaves it, to full scale over 1 s.
		// make_custmr_order waits its own 1 s in parallel, so the order sprites are set as the
		// board finishes growing.
		iTween.ScaleTo(GameObject.Find("board"),iTween.Hash("Scale",new Vector3(1,1,1),"time",1f));
		StartCoroutine("make_custmr_order");
		Debug.Log("scale custmr order");
	}
	//     making custmr cake order //
	IEnumerator make_custmr_order()
	{
		yield return new WaitForSeconds(1);
		// Cake is 1 to 9, cream 1 to 6 and decoration 1 to 6. The numbers build the sprite names,
		// so cake 4 shows cake-4, and the same numbers are stored on GameManager for the
		// comparison in Update.
		int cake_custmr = Random.Range(1,10);
		int cream_custmr = Random.Range(1,7);
		int deco_custmr = Random.Range(1,7);

		GameManager.Instance.b_calling_custmr_dlvrng = false;
		GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("cake-"+cake_custmr);
		GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("cream-"+cream_custmr);
		GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("decoration-"+deco_custmr);
		
		// These three values are what the scoring block for the current counter compares with
		// i_chnge_cake, i_chnge_cream and i_chnge_deco.
		GameManager.Instance.i_is_get_cake_cus_int = cake_custmr;
		GameManager.Instance.i_is_get_cream_cus_int = cream_custmr;
		GameManager.Instance.i_is_get_decor_cus_int = deco_custmr;

		Debug.Log("custmr order cake,cream,decoration");
		// Resets the tray again in case it was moved while the order was being drawn.
		GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
		
		// The buttons turn on only now, after the order is known, so no pick can be made before
		// there is an order to match.
		for(int i=1;i<=6;i++)
		{
			GameObject.Find("cake_"+i).GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("cream_"+i).GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("deco_"+i).GetComponent<BoxCollider>().enabled = true;
		}
		GameObject.Find("cake_7").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("cake_8").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("cake_9").GetComponent<BoxCollider>().enabled = true;

		//      cake changing required //
		GameManager.Instance.b_cake_order = true;
		// b_cake_order1 is read and cleared by the pause check in Update. b_cake_order stays set
		// until the delivery and gates the resume check.
		GameManager.Instance.b_cake_order1 = true;
		
	}
	//     cake changing //
	void change_cake(int cake_change)
	{
		// The pick is stored before any check, and the scoring in Update uses this stored value.
		// Only values 1 to 9 also set the tray sprite, raise b_cake_changing and play
		// good_job_short. A value such as 0 or 10 is kept silently and cannot match any order.
		GameManager.Instance.i_chnge_cake = cake_change;
		// The tests compare against distinct numbers, so at most one branch runs. For 3, the tray
		// shows cake-3 and the flag is set.
		if(GameManager.Instance.i_chnge_cake == 1)
		{
			GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("cake-1");
			GameManager.Instance.b_cake_changing = true;
			Debug.Log("Change_cake_1");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
		if(GameManager.Instance.i_chnge_cake == 2)
		{
			GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("cake-2");
			GameManager.Instance.b_cake_changing = true;
			Debug.Log("Change_cake_2");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
		if(GameManager.Instance.i_chnge_cake == 3)
		{
			GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("cake-3");
			GameManager.Instance.b_cake_changing = true;
			Debug.Log("Change_cake_3");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
		if(GameManager.Instance.i_chnge_cake == 4)
		{
			GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("cake-4");
			GameManager.Instance.b_cake_changing = true;
			Debug.Log("Change_cake_4");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
		if(GameManager.Instance.i_chnge_cake == 5)
		{
			GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("cake-5");
			GameManager.Instance.b_cake_changing = true;
			Debug.Log("Change_cake_5");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
		if(GameManager.Instance.i_chnge_cake == 6)
		{
			GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("cake-6");
			GameManager.Instance.b_cake_changing = true;
			Debug.Log("Change_cake_6");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
		if(GameManager.Instance.i_chnge_cake == 7)
		{
			GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("cake-7");
			GameManager.Instance.b_cake_changing = true;
			Debug.Log("Change_cake_7");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
		if(GameManager.Instance.i_chnge_cake == 8)
		{
			GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("cake-8");
			GameManager.Instance.b_cake_changing = true;
			Debug.Log("Change_cake_8");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
		if(GameManager.Instance.i_chnge_cake == 9)
		{
			GameObject.Find("cake_t").GetComponent<tk2dSprite>().SetSprite("cake-9");
			GameManager.Instance.b_cake_changing = true;
			Debug.Log("Change_cake_9");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
	}
	//     cream changing //
	void change_cream(int cream_change)
	{
		// Same pattern as change_cake, but cream has values 1 to 6. A value of 7 or more is stored
		// without setting a sprite or the flag.
		GameManager.Instance.i_chnge_cream = cream_change;
		// For 2, the tray shows cream-2, b_cream_changing is set, and good_job_short plays.
		if(GameManager.Instance.i_chnge_cream == 1)
		{
			GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("cream-1");
			GameManager.Instance.b_cream_changing = true;
			Debug.Log("Change_cream_1");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
		if(GameManager.Instance.i_chnge_cream == 2)
		{
			GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("cream-2");
			GameManager.Instance.b_cream_changing = true;
			Debug.Log("Change_cream_2");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
		if(GameManager.Instance.i_chnge_cream == 3)
		{
			GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("cream-3");
			GameManager.Instance.b_cream_changing = true;
			Debug.Log("Change_cream_3");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
		if(GameManager.Instance.i_chnge_cream == 4)
		{
			GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("cream-4");
			GameManager.Instance.b_cream_changing = true;
			Debug.Log("Change_cream_4");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
		if(GameManager.Instance.i_chnge_cream == 5)
		{
			GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("cream-5");
			GameManager.Instance.b_cream_changing = true;
			Debug.Log("Change_cream_5");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
		if(GameManager.Instance.i_chnge_cream == 6)
		{
			GameObject.Find("cream_t").GetComponent<tk2dSprite>().SetSprite("cream-6");
			GameManager.Instance.b_cream_changing = true;
			Debug.Log("Change_cream_6");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
	}
	//      Deco changing //
	void change_Deco(int Deco_change)
	{
		// Same pattern for decorations, values 1 to 6. Out-of-range values are stored but leave
		// b_deco_changing untouched.
		GameManager.Instance.i_chnge_deco = Deco_change;
		// For 6, the tray shows decoration-6 and the last of the three flags Update waits for can
		// become true.
		if(GameManager.Instance.i_chnge_deco == 1)
		{
			GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("decoration-1");
			GameManager.Instance.b_deco_changing = true;
			Debug.Log("Change_DEco_1");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
		if(GameManager.Instance.i_chnge_deco == 2)
		{
			GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("decoration-2");
			GameManager.Instance.b_deco_changing = true;
			Debug.Log("Change_DEco_2");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
		if(GameManager.Instance.i_chnge_deco == 3)
		{
			GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("decoration-3");
			GameManager.Instance.b_deco_changing = true;
			Debug.Log("Change_DEco_3");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
		if(GameManager.Instance.i_chnge_deco == 4)
		{
			GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("decoration-4");
			GameManager.Instance.b_deco_changing = true;
			Debug.Log("Change_DEco_4");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
		if(GameManager.Instance.i_chnge_deco == 5)
		{
			GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("decoration-5");
			GameManager.Instance.b_deco_changing = true;
			Debug.Log("Change_DEco_5");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
		if(GameManager.Instance.i_chnge_deco == 6)
		{
			GameObject.Find("decor_t").GetComponent<tk2dSprite>().SetSprite("decoration-6");
			GameManager.Instance.b_deco_changing = true;
			Debug.Log("Change_DEco_6");
			GameObject.Find("good_job_short").GetComponent<AudioSource>().Play();
		}
	}
	// wait before to deliver to customer cake order //
	public void Deliver_to_customer()
	{
		// Moves the tray by world position to (0.26, 1.21), where the resets use localPosition.
		// Assigning a Vector2 sets z to 0.
		GameObject.Find("tray_items").transform.position = new Vector2(0.26f,1.21f);
		// Clearing b_cake_order at once means a resume during the next half second no longer
		// re-enables the ingredient buttons for an order that has already been handed over.
		GameManager.Instance.b_cake_order = false;
		Debug.Log("delivring");
		// The delivery does not count until delivering_order's 0.5 s wait ends. Renaming that
		// coroutine breaks this string call.
		StartCoroutine("delivering_order");
	}
	//     ordering to delivr the cake to customer //
	IEnumerator delivering_order()
	{
		yield return new WaitForSeconds(0.5f);
		// The scoring block in Update that matches the current counter picks this flag up and
		// clears it again in either of its paths.
		GameManager.Instance.b_cup_cake_deliverd_to_custmr = true;
		Debug.Log("deliverd");
	}
	// moving back order,customer //
	void move_back_order()
	{
		// iTween calls this when the order finishes its exit on a correct tray. It empties the
		// order and popup sprites and hides the board almost at once, with a scale to zero over
		// 0.001 s.
		GameObject.Find("cake_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
		GameObject.Find("cream_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
		GameObject.Find("decor_cus").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
		GameObject.Find("popup").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
		iTween.ScaleTo(GameObject.Find("board"),iTween.Hash("scale",new Vector3(0,0,0),"time",0.001f));
		// If the customer's own callback came first, the next customer already waits at x 8.09
		// and is left as it is.
		if(GameObject.Find("Custm").transform.localPosition.x != 8.09f)
		{
			GameObject.Find("Custm").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
			GameObject.Find("Custm").transform.localPosition = new Vector2(8.09f,2.64f);
		}
		// The order object is put back only after move_both's 0.5 s wait.
		StartCoroutine("move_both");
		Debug.Log("Done");
	}
	//     moving both customer and order //
	IEnumerator move_both()
	{
		yield return new WaitForSeconds(0.5f);
		// Restores the order to world position (0.89, 2.64). The board under it stays at zero
		// scale until Scale_change_order grows it again.
		GameObject.Find("order").transform.position = new Vector2(.89f,2.64f);
	}
	// moving back customer, calling again //
	void move_back_custm()
	{
		// Parks Custm at x 8.09, the value move_back_order tests, then calls the next customer,
		// who walks in from there after the 1 s wait in custmr_1_call.
		GameObject.Find("Custm").transform.localPosition = new Vector2(8.09f,0.2f);
		Debug.Log("Custmr dlvring boolian when complete cutmr order dlvrd " + GameManager.Instance.b_calling_custmr_dlvrng);
		call_custmr_randomly();
		// Resets the tray once more after the new customer call.
		GameObject.Find("tray_items").transform.localPosition = new Vector2(-0.62f,-1.43f);
	}
	//      for playing again //
	void play_again()
	{
		// Reloading this scene runs Start again, which resets the counter to 0 and clears all
		// flags.
		Application.LoadLevel("Scene5");
		Debug.Log("play_again");
	}
	//      level complete & go to next //
	void go_to_next()
	{
		// Plays the click sound, then leaves the scene after the 1 s wait in go_nxt.
		GameObject.Find("click_snd").GetComponent<AudioSource>().Play();
		StartCoroutine("go_nxt");
	}
	IEnumerator go_nxt()
	{
		// SceneValue is set to 6 before the 1 s wait. Build index 1 is then loaded by number, not
		// by scene name.
		GameManager.Instance.SceneValue = 6;
		yield return new WaitForSeconds(1f);
		Debug.Log("level done");
		Application.LoadLevel(1);
	}
	//     go back to home page //
	void Home_Btn()
	{
		// Starts the 1 s wait in go_home. Nothing in this class cancels it once started.
		StartCoroutine("go_home");
	}
	IEnumerator go_home()
	{
		// Loads scene1 after one second.
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("scene1");
	}
	//      pause, resume, back, replay //
	void pause_game()
	{
		// Shows the pause popup by enabling its five colliders and giving their sprites images.
		// resume_game undoes each of these by switching the colliders off and setting EmptyObj.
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
		// Clearing b_resume drops any resume that Update has not handled yet. Setting b_paused
		// then drives the two pause checks in Update.
		GameManager.Instance.b_resume = false;
		GameManager.Instance.b_paused = true;
		Debug.Log("paused");
	}
	void go_back()
	{
		// Loads scene4 right after starting the click sound, with no wait, unlike go_nxt and
		// go_home.
		GameObject.Find("click_snd").GetComponent<AudioSource>().Play();
		Application.LoadLevel("scene4");
	}
	void resume_game()
	{
		// Turns off the five pause colliders and blanks their sprites, reversing pause_game step
		// for step.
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
		// Turning b_paused off stops the pause checks. Turning b_resume on lets Update re-enable
		// the ingredient buttons, but only while b_cake_order is set, meaning an order is showing
		// and has not yet been delivered.
		GameManager.Instance.b_paused = false;
		GameManager.Instance.b_resume = true;
		Debug.Log("Resume");
	}

}
