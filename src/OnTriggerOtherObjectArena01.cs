/*
 * Makes a plate, juice glass or corn item draggable in arena one; JuiceBool and CornBool pick the
 * mode, and neither set means a plate. A press lifts and enlarges the object, and trigger
 * callbacks remember the customer or dustbin it overlaps. On release, triggerObjects serves a
 * matching order (1), throws the item away (2) or finds nothing (0), after which the object glides
 * home or is disabled. Plates also build a sorted list of food indices that
 * FoodManagerAssistance.foodType01 turns into the order type matched against customers.
 */
using TouchScript.Gestures;
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


public class OnTriggerOtherObjectArena01 : MonoBehaviour {


	/// <summary>
	/// The last customer or dustbin entered; set in OnTriggerEnter, cleared on exit or once
	/// triggerObjects uses it.
	/// </summary>
	GameObject otherObject;
	CustomerScript customerScript;
	DustBinArena01 dustbinScript;
	public List<int> plateFoodItemsList;

	public LevelManagerScript.Orders01 myType ;

	BoxCollider  bxz;
	BoxCollider  otherBxz;

	AudioSource audSource;

	[Header ("main food Items in a plate")]
	public mainFoodInGroup myMainFood ;
	public enum mainFoodInGroup
	{
		none,
		Omelette,Chicken,
	}

	//omlette solution & others
	public bool OmeletteBool;
	public bool ChickenBool;
	public bool Lettuce;
	public bool Tomato;
	public bool Scallion;

	public bool canMove;
	public bool MouseUp;
	public bool isPicked;
	private Vector3 screenPoint;
	private Vector3 offset;
	float yPos;

	public Vector3 startPos;
	public Vector3 StartScale;

	BoxCollider bxc;
	Vector3 BoxColliderIntialSize;

	public int speedOfObjects=20;
	public bool JuiceBool;
	public bool CornBool;
	GlassScriptArena01 drinkScript;

	bool tutCustomerMsg;
	/// <summary>
	/// Captures the start position, scale, collider size and height before any drag, so later
	/// resets can restore them.
	/// </summary>
	void Awake(){

		startPos = gameObject.transform.position;

		StartScale = gameObject.transform.localScale;

		bxc = GetComponent <BoxCollider> ();
		BoxColliderIntialSize = bxc.size;

		// A plate keeps its parent's collider, which OnEnable turns off and OnDisable turns back
		// on; a glass keeps its GlassScriptArena01.
		if (JuiceBool == false && !CornBool ) {
			
			bxz = transform.parent.GetComponent <BoxCollider> ();
		}else if (JuiceBool) {
			
			drinkScript = GetComponent <GlassScriptArena01> ();
		}



		audSource = GetComponent <AudioSource> ();

		yPos = transform.position.y;
	}
	void OnEnable () {
		GamePlayAssistance.scaleDownObject (gameObject.transform);
		GamePlayAssistance.pickDownShortLayers (gameObject.transform);

		GetComponent<PressGesture> ().Pressed += pressedhandler;
		GetComponent<ReleaseGesture> ().Released += releasedHandler;
		transform.position = startPos;


		if (JuiceBool == false && !CornBool) {
			Lettuce = false;
			Tomato = false;
			Scallion = false;
			// Hides every child except the last two, clearing food shown for a previous order;
			// with two or fewer children none are hidden.
			for (int i = 0; i < (this.transform.childCount - 2); i++) {
				transform.GetChild (i).gameObject.SetActive (false);
			}
			myType = LevelManagerScript.Orders01.NONE;
			myMainFood = mainFoodInGroup.none;
			plateFoodItemsList.Clear ();
			bxz.enabled = false;
		}
		StopAllCoroutines ();
	}

	/// <summary>
	/// num 0 is the main food, 1 is lettuce or scallion and 2 is tomato; the child with index num
	/// is shown for the matching mode.
	/// </summary>
	public void putFoodItemsOnPlate(int num){
		switch (num) {
		case 0:
			if (OmeletteBool) {
				transform.GetChild (num).gameObject.SetActive (true);
				myMainFood = mainFoodInGroup.Omelette;
				if (PlayerPrefs.GetInt ("Arena01Tut_01") == 0 && DynamicUIScript.instance.LevelHitNumber == 1) {
					Arena01GameManager.instance.tutStart01 ();
				}
			} else if (ChickenBool) {
				transform.GetChild (num).gameObject.SetActive (true);
				myMainFood = mainFoodInGroup.Chicken;
				if (PlayerPrefs.GetInt ("Arena01Tut_03") == 0 && DynamicUIScript.instance.LevelHitNumber == 4) {
					Arena01GameManager.instance.tutStart02 ();
				}
			}

			break;
		case 1:
			if (OmeletteBool) {
				transform.GetChild (num).gameObject.SetActive (true);
				Lettuce = true;
			} else if (ChickenBool) {
				transform.GetChild (num).gameObject.SetActive (true);
				Scallion = true;
			}
			break;
		case 2:
			if (OmeletteBool) {
				transform.GetChild (num).gameObject.SetActive (true);
				Tomato = true;
			}
			break;
		
		}
		// A repeated num is logged instead of added. Sorting then gives foodType01 the same list,
		// e.g. [0, 1, 2], whatever order the items arrived in.
		if (plateFoodItemsList.Contains (num)) {
			Debug.Log (transform.gameObject.transform.parent.name + "    <Color= Red> List Contains duplicate Num </Color> "+num);
			for (int i = 0; i < plateFoodItemsList.Count; i++) {
				Debug.Log (" -------- --------->>>     "+plateFoodItemsList[i]);
			}
		
		} else {
			
			plateFoodItemsList.Add (num);
		}
		plateFoodItemsList.Sort ();

		myType=FoodManagerAssistance.foodType01 (plateFoodItemsList, OmeletteBool);
	}
	void Start(){
	

	}

	void OnTriggerEnter(Collider other)
	{


		// Targets are matched by exact name; a customer glows only if myType is one of its orders,
		// and the first match is enough.
		switch (other.name) {
		case "Femalecustomer-1":
		case "Femalecustomer-2":
		case "Femalecustomer-3":
		case "Femalecustomer-4":
		case "Malecustomer-1":
		case "Malecustomer-2":
		case "Malecustomer-3":
		case "Malecustomer-4":
			otherObject = other.gameObject;
			customerScript = other.GetComponent<CustomerScript> ();
			if (customerScript != null) {
					for (int i = 0; i < customerScript.myOrder01.Count; i++) {
					if(myType==customerScript.myOrder01[i]){
					customerScript.glowFoodCustomer(true,myType);
					break;

					}


				}
			}
			break;
		case "dustbin_mainArena01":
			otherObject = other.gameObject;
			dustbinScript = other.GetComponent<DustBinArena01> ();
			dustbinScript.OpenDustbin ();
			break;
		}



	}

	void OnTriggerExit(Collider other)
	{
		
		switch (other.name) {
		case "Femalecustomer-1":
		case "Femalecustomer-2":
		case "Femalecustomer-3":
		case "Femalecustomer-4":
		case "Malecustomer-1":
		case "Malecustomer-2":
		case "Malecustomer-3":
		case "Malecustomer-4":
			// Undoes the glow set on entry, then forgets the customer and shrinks the object back.
			if (customerScript != null) {
				for (int i = 0; i < customerScript.myOrder01.Count; i++) {
					if(myType==customerScript.myOrder01[i]){
						customerScript.glowFoodCustomer(false,myType);
						break;

						
						}
					}
			}
			otherObject = null;
			customerScript = null;
			GamePlayAssistance.scaleDownObject (gameObject.transform);
			break;
		case "dustbin_mainArena01":
			if (dustbinScript != null) {
				dustbinScript.CloseDustbin ();
			}
			otherObject = null;
			dustbinScript = null;
			break;
		}

	}

	void pressedhandler (object sender, EventArgs e) {
	
		Debug.Log("-----------pressedhandler  " );


		// canMove is false while the object glides home, so a press during the glide does nothing.
		if (canMove) {


				if (!audSource.isPlaying) {
					audSource.volume = 0.75f;
					audSource.Play ();
				}
				if (PlayerPrefs.GetInt ("Arena01Tut_01") == 0 && DynamicUIScript.instance.LevelHitNumber == 1) {
					if (!tutCustomerMsg && JuiceBool) {
					
						tutCustomerMsg = true;
						Arena01GameManager.instance.tutStart01 ();

					}
				}



				isPicked = true;

			bxc.size = new Vector3 (0.5f, 0.5f, bxc.size.z);
			// The Vector2 cast sets z to 0, and y becomes the starting height plus 0.7 regardless
			// of the current height.
			transform.position=(Vector3)new Vector2(transform.position.x,yPos+0.7f);

			GamePlayAssistance.pickUpShortLayers (gameObject.transform);

			GamePlayAssistance.scaleUpObject (gameObject.transform);

				if (JuiceBool == false && !CornBool ) {
					FoodManagerAssistance.foodType01(plateFoodItemsList,OmeletteBool);
				}


		}

	}

	void releasedHandler (object sender, EventArgs e) {
	
		StartCoroutine (postReleasedHandler ());
	}
	int check;

	IEnumerator  postReleasedHandler(){

		// Waiting until end of frame lets this frame's trigger callbacks update otherObject before
		// triggerObjects reads it.
		yield return new WaitForEndOfFrame ();

			if (canMove) {
				isPicked = false;

				check = triggerObjects ();

				// A result of 0 sends the object home. On 1 or 2, plates and corn are disabled,
				// while a glass goes home and is refreshed for reuse.
				if (check == 0) {
					StartCoroutine (moveToPosition ());
					

				} else if (check == 1 || check == 2) {

					if (JuiceBool == false && !CornBool) {

						StartCoroutine (DeActivate ());	
					} else if (JuiceBool) {

						StartCoroutine (moveToPosition ());
						drinkScript.refreshGlass ();
					} else if (CornBool) {
						StartCoroutine (DeActivate ());	
					}
				}

			}
	}
	IEnumerator DeActivate(){
		yield return new WaitForEndOfFrame ();
		gameObject.SetActive (false);
	}

	/// <summary>
	/// Disables dragging, then moves at speedOfObjects units per second until within 0.1 of
	/// startPos and snaps the rest; at 20, a 2-unit trip takes about 0.1 s.
	/// </summary>
	IEnumerator moveToPosition(){

		yield return new WaitForEndOfFrame ();
		transform.localEulerAngles = Vector3.zero;
		canMove = false;

		float distance = Vector3.Distance (transform.position, startPos);

		while (distance > 0.1f) {
			float step = speedOfObjects * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, startPos, step);
			distance = Vector3.Distance (transform.position, startPos);

			yield return 0;
		}
		GamePlayAssistance.scaleDownObject (gameObject.transform);
		GamePlayAssistance.pickDownShortLayers (gameObject.transform);

		canMove = true;
		isPicked = false;
		transform.position = startPos;
		if (!audSource.isPlaying) {
			audSource.volume = 0.5f;
			audSource.Play ();
		}
		// Restores the full collider that the press shrank to 0.5 by 0.5.
		bxc.enabled = true;
		bxc.size = new Vector3 (BoxColliderIntialSize.x, BoxColliderIntialSize.y, BoxColliderIntialSize.z);

	}

	/// <summary>
	/// Leaves the object ready for its next activation. Plates re-enable the parent collider,
	/// plates and corn can move again, and glasses stay unmovable.
	/// </summary>
	void OnDisable () {
		isPicked = false;
		bxc.size = new Vector3 (BoxColliderIntialSize.x, BoxColliderIntialSize.y, BoxColliderIntialSize.z);
		if (JuiceBool == false && !CornBool) {

			bxz.enabled = true;
			canMove = true;
		} else if (JuiceBool) {

			canMove = false;
		} else if (CornBool) {

			canMove = true;
		}



		GetComponent<PressGesture> ().Pressed -= pressedhandler;
		GetComponent<ReleaseGesture>().Released -= releasedHandler;
	}

	/// <summary>
	/// Returns 2 for the dustbin after charging the order's gold loss, whatever the plate holds.
	/// For a customer, returns 1 on the first order equal to myType, removing it from the board and
	/// bumping the counters chosen by the type name's text. With no match, returns 0 and keeps the
	/// references.
	/// </summary>
	int triggerObjects(){

		if (otherObject != null) {

			if (otherObject.name.Contains ("dustbin_mainArena01")) {

				dustbinScript.PlayDustbinAnimation ();

				dustbinScript.currentGoldLossByOrder (myType, plateFoodItemsList, OmeletteBool);
				otherObject = null;
				dustbinScript = null;
				return 2;
			} else {
				for (int i = 0; i < customerScript.myOrder01.Count; i++) {
					if (myType == customerScript.myOrder01 [i]) {
						customerScript.RemoveOrder01FromBoard (myType);
						if (otherObject.name.Contains ("Malecustomer-1")) {
							GlobalDataHandler.instance.setServedMousTachedGuy ();
						}

						otherObject = null;
						customerScript = null;


						GamePlayAssistance.scaleDownObject (gameObject.transform);

						if (myType.ToString ().Contains ("OMELETTE")) {
							GlobalDataHandler.instance.setServed12BreadOmlette ();
							Arena01GameManager.instance.ServedBunNumber++;
							GlobalDataHandler.instance.setSurvedBunOmeletteTime (Arena01GameManager.instance.ServedBunNumber);
						} else if (myType.ToString ().Contains ("COCONUT_WATER")) {
							// This counter stops rising at 40, while ServedCupNumber keeps
							// counting.
							if (GlobalDataHandler.instance.getServed40CupsCoconutWater () < 40) {
								GlobalDataHandler.instance.setServed40CupsCoconutWater ();

							}
							Arena01GameManager.instance.ServedCupNumber++;
							GlobalDataHandler.instance.setCoconutWaterTime (Arena01GameManager.instance.ServedCupNumber);

						} else if (myType.ToString ().Contains ("CHICKEN")) {
							GlobalDataHandler.instance.setServed30Chicken ();
						} 
						return 1;
					}
				}
			}
		}
		return 0;
	}
}
