/*
 * Runs one ice cream item that either heats in a pan or sits on a warmer, and lets the player drag
 * it to a plate, a warmer or the dustbin. OnEnable resets the item and picks its sprites, sound
 * and timers from myPlacement and stored upgrade levels. Update then advances heatingTimer for pan
 * items, and every fifteenth frame CooingFood moves the item from closed cap to ready (OnCooked)
 * to overdone (OnBurn). TouchScript press and release gestures lift and drop the item; they are
 * subscribed in OnEnable and removed in OnDisable. Trigger callbacks record what lies under the
 * item, and on release triggerObjects decides whether it is served, placed, binned or slid back to
 * startPos.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TouchScript.Gestures;
using System;

public class IceCreamScriptArena05 : MonoBehaviour {
	[Header("Check your cooking item place")]
	public PlaceCookingItems myPlacement;
	int LobsterUpgrade, ShrimpsUpgrade, FishUpgrade;
	/// <summary>
	/// Each glow step is a tenth of this value; see colorGlowOnFoodCoocked.
	/// </summary>
	[Range(0, 1)] public float cookedItemColorChange;
	public GameObject CookingSteam, pickUpSteam;

	/// <summary>
	/// Seconds of heatingTimer after which a pan item is ready and then overdone. OnEnable
	/// overwrites these for automatic-machine items and manual pan items; other items keep the last
	/// values, but their timer never advances.
	/// </summary>
	float perfectTimer = 3, burningTimer = 25;
	public float heatingTimer;
	public bool isBurnt;
	float _alphaThreshold = 0.01f;
	AudioSource audioforPan;

	public bool IsAutomaticMachineEnable;

	/// <summary>
	/// Set per instance. When true, Awake expects the grandparent object to carry the warmer's
	/// BoxCollider and Arena05FoodWarmers, and OnDisable frees that warmer again.
	/// </summary>
	public bool isOnwarmer;

	/// <summary>
	/// CooingFood runs only on frames whose frameCount is a multiple of this, so at 60 fps it
	/// checks four times a second.
	/// </summary>
	int interval = 15;
	Color color;
	float colorFillRate;
	bool colorFillBool;
	public SpriteRenderer myRenderer, capRenderer;

	//dragging Handling
	public bool canMove, MouseUp, IsTriggerable, isPicked;
	/// <summary>
	/// startPos is captured once in Awake; OnEnable and MoveToPosition both return the item there.
	/// </summary>
	Vector3 screenPoint, offset, startPos;
	BoxCollider bxc, chillerCollider;
	/// <summary>
	/// Kept so the collider can be restored after a drag, since a press shrinks it to 0.75 by 0.75.
	/// </summary>
	Vector3 BoxColliderIntialSize;
	SpriteRenderer spt;
	public int speedOfObjects = 40;

	//Food Tap Handular
	Arena05FoodWarmers arena05Warmer;
	/// <summary>
	/// check holds the last result of triggerObjects: 0, 1 or 2.
	/// </summary>
	int upgrade, Coockingupgrade, check;
	/// <summary>
	/// The last trigger the item entered; triggerObjects reads it on release and clears it.
	/// </summary>
	GameObject otherObject;
	OnTriggerOtherObjectArena05 foodTriggerScript;
	/// <summary>
	/// warmersScript is the warmer under the item. savewarmersScript is a copy of it, and a
	/// non-null copy steers triggerObjects onto the warmer branch.
	/// </summary>
	Arena05FoodWarmers warmersScript, savewarmersScript;
	DustBinArena05 dustbinScript;
	/// <summary>
	/// Each value pairs a flavour with where it sits. Pan values heat and can burn; warmer values
	/// can be dragged from the start.
	/// </summary>
	public enum PlaceCookingItems
	{
		CaramelOnPan,
		CherryOnWarmer,
		DatesOnPan,
		CaramelOnWarmer,
		CherryOnPan,
		DatesOnWarmer
	}

	/// <summary>
	/// Caches components and the start position once, so every later OnEnable can reset from them.
	/// </summary>
	void Awake(){
		audioforPan = GetComponent<AudioSource> ();
		IsTriggerable = false;
		startPos = gameObject.transform.position;
		bxc = GetComponent<BoxCollider> ();
		BoxColliderIntialSize = bxc.size;

		if (isOnwarmer) {
		// A warmer item sits two levels below the warmer object it occupies.
		chillerCollider = transform.parent.parent.GetComponent<BoxCollider> ();
		arena05Warmer = transform.parent.parent.GetComponent<Arena05FoodWarmers> ();
		}
	}

	/// <summary>
	/// Runs on every re-enable, so all per-serving state (position, sprites, timers, burn flag,
	/// steam, sound) is rebuilt here.
	/// </summary>
	void OnEnable ()
	{
		this.GetComponent<PressGesture> ().Pressed += pressedhandler;
		this.GetComponent<ReleaseGesture> ().Released += releasedHandler;
		// This sets z to 0; the pan cases below then restore the full startPos.
		gameObject.transform.position = new Vector3 (startPos.x, startPos.y);
		check = 0;
		GamePlayAssistance.pickDownShortLayers (gameObject.transform);

		switch (myPlacement) {
		case PlaceCookingItems.CaramelOnPan:
			canMove = false;
			if (!IsAutomaticMachineEnable)
			{
				capRenderer.gameObject.GetComponent<Animator> ().enabled = true;
			}
			GetComponent<TouchScript.Gestures.TransformGestures.TransformGesture> ().enabled = false;
			transform.position = startPos;
			capRenderer.sprite = Arena05GameManager.instance.CapClose;
			// The stored food upgrade level indexes every sprite array for this flavour, so it
			// must stay within those arrays. The kitchen level feeds the timer switch further
			// down.
			upgrade = GlobalDataHandler.instance.setUpgradeStatus ("5-IceCreamFoodUpgrades-1", 0, false);
			myRenderer.sprite = Arena05GameManager.instance.CaramelIceCoocked[upgrade];
			Coockingupgrade = GlobalDataHandler.instance.setUpgradeStatus ("5-IceCreamKitchenUpgrades-1", 0, false);

			break;
		case PlaceCookingItems.CherryOnPan:
			canMove = false;
			if (!IsAutomaticMachineEnable) {
				capRenderer.gameObject.GetComponent<Animator> ().enabled = true;
			}
			GetComponent<TouchScript.Gestures.TransformGestures.TransformGesture> ().enabled = false;
			transform.position = startPos;
			capRenderer.sprite = Arena05GameManager.instance.CapClose;
			upgrade = GlobalDataHandler.instance.setUpgradeStatus ("5-IceCreamFoodUpgrades-5", 0, false);
			myRenderer.sprite = Arena05GameManager.instance.CherryIceCoocked[upgrade];
			Coockingupgrade = GlobalDataHandler.instance.setUpgradeStatus ("5-IceCreamKitchenUpgrades-4", 0, false);

			break;
		case PlaceCookingItems.DatesOnPan:
			canMove = false;
			if (!IsAutomaticMachineEnable) {
				capRenderer.gameObject.GetComponent<Animator> ().enabled = true;
			}
			GetComponent<TouchScript.Gestures.TransformGestures.TransformGesture> ().enabled = false;
			transform.position = startPos;
			capRenderer.sprite = Arena05GameManager.instance.CapClose;
			upgrade = GlobalDataHandler.instance.setUpgradeStatus ("5-IceCreamFoodUpgrades-7", 0, false);
			myRenderer.sprite = Arena05GameManager.instance.DatesIceCoocked[upgrade];
			Coockingupgrade = GlobalDataHandler.instance.setUpgradeStatus ("5-IceCreamKitchenUpgrades-5", 0, false);

			break;
		case PlaceCookingItems.CaramelOnWarmer:
			
			// Warmer items are already done, so they can be dragged at once and leave the cap and
			// transform gesture untouched.
			canMove = true;
			upgrade = GlobalDataHandler.instance.setUpgradeStatus ("5-IceCreamFoodUpgrades-1", 0, false);
			myRenderer.sprite = Arena05GameManager.instance.CaramelIceCoocked[upgrade];
			break;
		case PlaceCookingItems.CherryOnWarmer:
			
			canMove = true;
			upgrade = GlobalDataHandler.instance.setUpgradeStatus ("5-IceCreamFoodUpgrades-5", 0, false);
			myRenderer.sprite = Arena05GameManager.instance.CherryIceCoocked[upgrade];
			break;
		case PlaceCookingItems.DatesOnWarmer:
			
			canMove = true;
			upgrade = GlobalDataHandler.instance.setUpgradeStatus ("5-IceCreamFoodUpgrades-7", 0, false);
			myRenderer.sprite = Arena05GameManager.instance.DatesIceCoocked[upgrade];
			break;
		}
		// Pan items loop freezeSound and warmer items loop warmerSound; automatic-machine items
		// get the clip but do not play it.
		audioforPan.volume = 1;
		switch (myPlacement) {
		case PlaceCookingItems.CaramelOnPan:
		case PlaceCookingItems.DatesOnPan:
		case PlaceCookingItems.CherryOnPan:
			audioforPan.clip = SoundManagerScriptArena05.instance.freezeSound;
			break;
		case PlaceCookingItems.CherryOnWarmer:
		case PlaceCookingItems.CaramelOnWarmer:
		case PlaceCookingItems.DatesOnWarmer:
			audioforPan.clip = SoundManagerScriptArena05.instance.warmerSound;
			break;
		}
		if (!IsAutomaticMachineEnable) {
			audioforPan.Play ();
		}
		// Plays at full volume for two seconds, then drops to half.
		StartCoroutine (VolumeLow ());
		myRenderer.color = Color.white;
		colorFillBool = false;
		heatingTimer = 0;
		isBurnt = false;
		// Steam shows from the start only on warmer items; pan items get it from OnCooked.
		if (!isOnwarmer) {
			CookingSteam.SetActive(false);
		} else {
			CookingSteam.SetActive(true);
		}
		pickUpSteam.SetActive (false);

		// Worked example: a manual pan item with kitchen level 2 gets perfectTimer 7 and
		// burningTimer 15, so it is ready after 7 s of heating and overdone after 15 s. An
		// automatic-machine item is ready after 0.2 s and has a burningTimer of 6.2. A level
		// outside 0–3 leaves perfectTimer at its previous value.
		if (IsAutomaticMachineEnable) {
			perfectTimer = 0.2f;
			burningTimer = perfectTimer + 6;
		}else if (!isOnwarmer) {
			switch (Coockingupgrade) {
			case 0:
				perfectTimer = 11;
				break;
			case 1:
				perfectTimer = 10;
				break;
			case 2:
				perfectTimer = 7;
				break;
			case 3:
				perfectTimer = 4;
				break;
			}
			burningTimer = perfectTimer + 8;
		}
	}

	/// <summary>
	/// Lowers the looping pan or warmer sound two seconds after enable.
	/// </summary>
	IEnumerator VolumeLow(){
		yield return new WaitForSeconds (2);
		audioforPan.volume = 0.5f;
	}

	void Start () {

	}

	/// <summary>
	/// heatingTimer grows only for pan items that are neither burnt nor held, so lifting an item
	/// pauses its cooking.
	/// </summary>
	void Update () {
		if (!isBurnt && !isPicked) {
			switch (myPlacement){
			case PlaceCookingItems.CaramelOnPan:
			case PlaceCookingItems.CherryOnPan:
			case PlaceCookingItems.DatesOnPan:
				heatingTimer += Time.deltaTime;
				break;
			}
		}
		// Checking every 15th frame means the ready and burn moments can lag by up to 15 frames.
		if (Time.frameCount % interval == 0) {
			CooingFood (myPlacement);
		}

	}

	/// <summary>
	/// Unlocks the item for dragging. It runs only once per enable because CooingFood opens the cap
	/// right after the first call. Pan items stop the loop and show steam. During the first serving
	/// tutorial it moves the hint from step 2 to step 3.
	/// </summary>
	void OnCooked(){
		if (!canMove) {
			if (audioforPan.isPlaying && !IsAutomaticMachineEnable) {
				audioforPan.Stop ();
			}
			SoundScript._instance.playMe (SoundScript._instance.cooking_Complete);
			CookingSteam.SetActive (true);
		}
		if (!IsAutomaticMachineEnable) {
			capRenderer.gameObject.GetComponent<Animator> ().enabled = false;
		}
		if (PlayerPrefs.GetInt ("ServeIceCream") == 0 && DynamicUIScript.instance.LevelHitNumber == 1) {
			Arena05GameManager.instance.tutorial [2].SetActive (false);
			Arena05GameManager.instance.tutorial [3].SetActive (true);
		}
		canMove = true;
		transform.localScale = new Vector3 (1, 1,1);
		// Dragging is enabled only from here on for pan items; OnEnable disabled it.
		GetComponent<TouchScript.Gestures.TransformGestures.TransformGesture> ().enabled = true;
	}

	/// <summary>
	/// Marks the item burnt. This stops heating, makes the plate and warmer triggers ignore the
	/// item, and switches pick-up sprites to the overdone set; the dustbin still accepts it.
	/// setBurn100dishes is called once for each burn.
	/// </summary>
	void OnBurn(){
		isBurnt = true;
		if (audioforPan.isPlaying) {
			audioforPan.Stop ();
		}
		SoundScript._instance.playMe(SoundManagerScriptArena05.instance.burn);
		GlobalDataHandler.instance.setBurn100dishes ();
		CookingSteam.SetActive(false);
		// Stops the steam's first child particle system as well as hiding the steam object.
		CookingSteam.transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
		myRenderer.color = Color.white;
	}

	/// <summary>
	/// Only pan placements have cases here, so warmer items never cook or burn. Between
	/// perfectTimer and burningTimer the item is ready and glows; past burningTimer a manual item
	/// burns.
	/// </summary>
	void CooingFood(PlaceCookingItems _myPlacement){
		switch (_myPlacement) {
		case PlaceCookingItems.CaramelOnPan:
			if (!isBurnt && !isPicked) {
				if (heatingTimer > perfectTimer && heatingTimer <= burningTimer) {
					// A closed cap means the ready state has not been reported yet, so OnCooked
					// fires only on the first check in the window.
					if (capRenderer.sprite == Arena05GameManager.instance.CapClose) {
						OnCooked ();
					}
					capRenderer.sprite = Arena05GameManager.instance.capOpen;
					if (!IsAutomaticMachineEnable) {
						colorGlowOnFoodCoocked ();
					}
				} else if (heatingTimer > burningTimer && !isBurnt && !IsAutomaticMachineEnable && PlayerPrefs.GetInt("ServeIceCream")==1) {
					// Comparing with the cooked sprite means the burn happens once, because the
					// sprite is swapped right away. The caramel branch also needs the
					// ServeIceCream preference to equal 1; the cherry and dates branches do not.
					if(myRenderer.sprite==Arena05GameManager.instance.CaramelIceCoocked[upgrade]){
						myRenderer.sprite = Arena05GameManager.instance.CaramelIceOverCoocked [upgrade];
						OnBurn ();
					}
				}
			}
			break;
		case PlaceCookingItems.CherryOnPan:
			if (!isBurnt && !isPicked) {
				if (heatingTimer > perfectTimer && heatingTimer <= burningTimer) {
					if (capRenderer.sprite == Arena05GameManager.instance.CapClose) {
						OnCooked ();
					}
					capRenderer.sprite = Arena05GameManager.instance.capOpen;
					if (!IsAutomaticMachineEnable) {
						colorGlowOnFoodCoocked ();
					}
				} else if (heatingTimer > burningTimer && !isBurnt && !IsAutomaticMachineEnable) {
					if(myRenderer.sprite==Arena05GameManager.instance.CherryIceCoocked[upgrade]){
						myRenderer.sprite = Arena05GameManager.instance.CherryIceOverCoocked [upgrade];
						OnBurn ();
					}
				}
			}
			break;
		case PlaceCookingItems.DatesOnPan:
			if (!isBurnt && !isPicked) {
				if (heatingTimer > perfectTimer && heatingTimer <= burningTimer) {
					if (capRenderer.sprite == Arena05GameManager.instance.CapClose) {
						OnCooked ();
					}
					capRenderer.sprite = Arena05GameManager.instance.capOpen;
					if (!IsAutomaticMachineEnable) {
						colorGlowOnFoodCoocked ();
					}
				} else if (heatingTimer > burningTimer && !isBurnt && !IsAutomaticMachineEnable) {
					if(myRenderer.sprite==Arena05GameManager.instance.DatesIceCoocked[upgrade]){
						myRenderer.sprite = Arena05GameManager.instance.DatesIceOverCoocked [upgrade];
						OnBurn ();
					}
				}
			}
			break;
		}
	}

	/// <summary>
	/// Sweeps colorFillRate up and down between 0 and 1. Example: with cookedItemColorChange 0.5
	/// each call moves 0.05, so 21 calls pass 1 and clamp, then it descends. At 15 frames per call
	/// and 60 fps, one sweep takes about five seconds.
	/// </summary>
	void colorGlowOnFoodCoocked(){
		if (!colorFillBool) {
			colorFillRate += cookedItemColorChange / 10;
			if (colorFillRate > 1 && !colorFillBool) {
				colorFillBool = true;
				colorFillRate = 1;
			}
		} else if (colorFillBool) {
			colorFillRate -= cookedItemColorChange / 10;
			if (colorFillRate < 0 && colorFillBool) {
				colorFillBool = false;
				colorFillRate = 0;
			}
		}
		// Red stays at 1 while green and blue drop, so the item pulses from white to pure red at
		// rate 1 and back.
		myRenderer.color = new Color(1, 1 - colorFillRate, 1 - colorFillRate);
	}

	/// <summary>
	/// up selects the plated or picked sprite and pick-up steam; false restores the cooked or
	/// overdone sprite and cooking steam. Burnt items keep their steam state either way.
	/// </summary>
	public void OnPickUp(bool up){
		audioforPan.Stop ();

		switch (myPlacement) {
		case PlaceCookingItems.CaramelOnPan:
			if (up)
			{
				{
					if (!isBurnt) {
						myRenderer.sprite = Arena05GameManager.instance.CaramelIcePlateCoocked[upgrade];
						CookingSteam.SetActive (false);
						pickUpSteam.SetActive (true);
					} else {
						myRenderer.sprite = Arena05GameManager.instance.CaramelIcePickedOverCoocked [upgrade];
					}
					SoundScript._instance.playMe (SoundManagerScriptArena05.instance.FoodPickUp);
					// White clears any glow tint left by colorGlowOnFoodCoocked while the item is
					// carried.
					myRenderer.color = Color.white;
				}
			} else
			{
				if (!isBurnt) {
					myRenderer.sprite = Arena05GameManager.instance.CaramelIceCoocked[upgrade];
					CookingSteam.SetActive(true);
					pickUpSteam.SetActive(false);
				}else{
					myRenderer.sprite = Arena05GameManager.instance.CaramelIceOverCoocked[upgrade];
				}
				SoundScript._instance.playMe(SoundManagerScriptArena05.instance.FoodDrop);
			}
			break;
		case PlaceCookingItems.CaramelOnWarmer:
			if (up) {
			{
					if (!isBurnt) {
						myRenderer.sprite = Arena05GameManager.instance.CaramelIcePlateCoocked[upgrade];
						CookingSteam.SetActive (false);
						pickUpSteam.SetActive (true);
					} else {
						myRenderer.sprite = Arena05GameManager.instance.CaramelIcePickedOverCoocked [upgrade];
					}
					// Warmer items stop the warmer loop while held and restart it on drop; pan
					// items leave it stopped.
					audioforPan.Stop ();
					SoundScript._instance.playMe (SoundManagerScriptArena05.instance.FoodPickUp);
					myRenderer.color = Color.white;
				}
			} else {
				if (!isBurnt) {
					myRenderer.sprite = Arena05GameManager.instance.CaramelIceCoocked[upgrade];
					CookingSteam.SetActive(true);
					pickUpSteam.SetActive(false);
				}else{
					myRenderer.sprite = Arena05GameManager.instance.CaramelIceOverCoocked[upgrade];
				}
				SoundScript._instance.playMe(SoundManagerScriptArena05.instance.FoodDrop);
				audioforPan.Play ();
			}
			break;
		case PlaceCookingItems.CherryOnPan:
			if (up)
			{
				{
					if (!isBurnt) {
						myRenderer.sprite = Arena05GameManager.instance.CherryIcePlateCoocked[upgrade];
						CookingSteam.SetActive (false);
						pickUpSteam.SetActive (true);
					} else {
						myRenderer.sprite = Arena05GameManager.instance.CherryIcePickedOverCoocked [upgrade];
					}
					SoundScript._instance.playMe (SoundManagerScriptArena05.instance.FoodPickUp);
					myRenderer.color = Color.white;
				}
			} else
			{
				if (!isBurnt) {
					myRenderer.sprite = Arena05GameManager.instance.CherryIceCoocked[upgrade];
					CookingSteam.SetActive(true);
					pickUpSteam.SetActive(false);
				}else{
					myRenderer.sprite = Arena05GameManager.instance.CherryIceOverCoocked[upgrade];
				}
				SoundScript._instance.playMe(SoundManagerScriptArena05.instance.FoodDrop);
			}
			myRenderer.color = Color.white;
			break;
		case PlaceCookingItems.CherryOnWarmer:
			if (up) {
			{
					if (!isBurnt) {
						myRenderer.sprite = Arena05GameManager.instance.CherryIcePlateCoocked[upgrade];
						CookingSteam.SetActive (false);
						pickUpSteam.SetActive (true);
					} else {
						myRenderer.sprite = Arena05GameManager.instance.CherryIcePickedOverCoocked [upgrade];
					}
					audioforPan.Stop ();
					SoundScript._instance.playMe (SoundManagerScriptArena05.instance.FoodPickUp);
					myRenderer.color = Color.white;
				}
			} else {
				if (!isBurnt) {
					myRenderer.sprite = Arena05GameManager.instance.CherryIceCoocked[upgrade];
					CookingSteam.SetActive(true);
					pickUpSteam.SetActive(false);
				}else{
					myRenderer.sprite = Arena05GameManager.instance.CherryIceOverCoocked[upgrade];
				}
				SoundScript._instance.playMe(SoundManagerScriptArena05.instance.FoodDrop);
				audioforPan.Play ();
			}
			myRenderer.color = Color.white;
			break;
		case PlaceCookingItems.DatesOnPan:
			if (up)
			{
				{
					if (!isBurnt) {
						myRenderer.sprite = Arena05GameManager.instance.DatesIcePlateCoocked[upgrade];
						CookingSteam.SetActive (false);
						pickUpSteam.SetActive (true);
					} else {
						myRenderer.sprite = Arena05GameManager.instance.DatesIcePickedOverCoocked [upgrade];
					}
					SoundScript._instance.playMe (SoundManagerScriptArena05.instance.FoodPickUp);
					myRenderer.color = Color.white;
				}
			} else
			{
				if (!isBurnt) {
					myRenderer.sprite = Arena05GameManager.instance.DatesIceCoocked[upgrade];
					CookingSteam.SetActive(true);
					pickUpSteam.SetActive(false);
				}else{
					myRenderer.sprite = Arena05GameManager.instance.DatesIceOverCoocked[upgrade];
				}
				SoundScript._instance.playMe(SoundManagerScriptArena05.instance.FoodDrop);
			}
			myRenderer.color = Color.white;
			break;
		case PlaceCookingItems.DatesOnWarmer:
			if (up) {
			{
					if (!isBurnt) {
						myRenderer.sprite = Arena05GameManager.instance.DatesIcePlateCoocked[upgrade];
						CookingSteam.SetActive (false);
						pickUpSteam.SetActive (true);
					} else {
						myRenderer.sprite = Arena05GameManager.instance.DatesIcePickedOverCoocked [upgrade];
					}
					audioforPan.Stop ();
					SoundScript._instance.playMe (SoundManagerScriptArena05.instance.FoodPickUp);
					myRenderer.color = Color.white;
				}
			} else {
				if (!isBurnt) {
					myRenderer.sprite = Arena05GameManager.instance.DatesIceCoocked[upgrade];
					CookingSteam.SetActive(true);
					pickUpSteam.SetActive(false);
				}else{
					myRenderer.sprite = Arena05GameManager.instance.DatesIceOverCoocked[upgrade];
				}
				SoundScript._instance.playMe(SoundManagerScriptArena05.instance.FoodDrop);
				audioforPan.Play ();
			}
			myRenderer.color = Color.white;
			break;
		}
	}


	/// <summary>
	/// Releases the references gathered while dragging and unsubscribes the gestures so handlers do
	/// not stack on the next enable.
	/// </summary>
	void OnDisable ()
	{
		
		savewarmersScript = null;
		warmersScript = null;
		// An automatic-machine item calls the matching bake method, chosen by a substring of its
		// object name, and closes the cap again. This happens only while the machine is active in
		// the hierarchy.
		if (IsAutomaticMachineEnable && AutomaticMachineScriptArena05.instance.gameObject.activeInHierarchy) {
			if (gameObject.name.Contains ("CaramelIceCream")) {
				AutomaticMachineScriptArena05.instance.bakeCaramel ();
			} else if (gameObject.name.Contains ("CherryIceCream")) {
				AutomaticMachineScriptArena05.instance.bakeCherry ();
			} else if (gameObject.name.Contains ("DatesIceCream")) {
				AutomaticMachineScriptArena05.instance.bakeDates ();
			}
			capRenderer.sprite = Arena05GameManager.instance.CapClose;
		}
		// Restores the collider from the 0.75 drag size; z becomes 0.
		bxc.size = new Vector3 (BoxColliderIntialSize.x, BoxColliderIntialSize.y);
		// Leaving a warmer re-enables its collider and marks it empty, so it can accept another
		// item.
		if (isOnwarmer) {
			chillerCollider.enabled = true;
			arena05Warmer.myMainFood = Arena05FoodWarmers.mainFoodOnWarmer.none;
		}
		this.GetComponent<PressGesture> ().Pressed -= pressedhandler;
		this.GetComponent<ReleaseGesture> ().Released -= releasedHandler;
		otherObject = null;
		foodTriggerScript = null;
	}
	/// <summary>
	/// Only items with canMove set respond. isPicked pauses heating and CooingFood.
	/// </summary>
	void pressedhandler (object sender,EventArgs e)
	{
		Debug.Log ("-----------pressedhandler  ");
		if (canMove) {
			isPicked = true;
			// Lifts the item half a unit and shrinks its collider while it is held.
			transform.position = new Vector2 (transform.position.x, transform.position.y + 0.5f);
			bxc.size = new Vector3 (0.75f, 0.75f);
			GamePlayAssistance.pickUpShortLayers (gameObject.transform);
			GamePlayAssistance.scaleUpObject (gameObject.transform);
			OnDown_Up (true);
		}
	}
	/// <summary>
	/// Runs the release logic as a coroutine with the plate script recorded by the triggers.
	/// </summary>
	void releasedHandler(object sender,EventArgs e)
	{
		StartCoroutine (postReleasedHandler (false, foodTriggerScript));
	}
	IEnumerator postReleasedHandler(bool getRefrenceBool , OnTriggerOtherObjectArena05 _foodTriggerScript){
	if (canMove) {
			isPicked = false;
			IsTriggerable = true;
			// 0 means nothing handled the drop, 1 means served to a plate or placed on a warmer,
			// and 2 means binned.
			check = triggerObjects ();
			if (check == 0) {
				StartCoroutine (MoveToPosition ());
			} else if (check == 1 || check == 2) {
				// Hiding the warmer slot (the parent) also disables this item, so OnDisable frees
				// the warmer.
				if (isOnwarmer){
					transform.parent.gameObject.SetActive (false);
				}else{
					// During the first serving tutorial, a successful drop moves the hint from
					// step 3 to step 4.
					if (PlayerPrefs.GetInt ("ServeIceCream") == 0 && DynamicUIScript.instance.LevelHitNumber == 1) {
						Arena05GameManager.instance.tutorial [3].SetActive (false);
						Arena05GameManager.instance.tutorial [4].SetActive (true);
						Arena05GameManager.instance.IceBall.enabled = true;
					}
					SoundScript._instance.playDropMe(SoundManagerScriptArena05.instance.FoodDrop);
					gameObject.SetActive(false);
				}
			}
			yield return null;
		}
	}
	/// <summary>
	/// Waits until the end of the frame before moving. canMove stays false during the glide, so
	/// presses are ignored until the item is back.
	/// </summary>
	IEnumerator MoveToPosition()
	{
		yield return new WaitForEndOfFrame ();
		transform.localEulerAngles = Vector3.zero;
		IsTriggerable = false;
		canMove = false;
		float distance = Vector3.Distance (transform.position, startPos);
		while (distance > 0.1f) {
			// Example: at speed 40 and 60 fps each step is about 0.67 units, so a 4-unit return
			// takes about six frames. The loop stops within 0.1 units and then snaps to startPos.
			float step = speedOfObjects * Time.deltaTime; // Calculate distance to move
			transform.position = Vector3.MoveTowards(transform.position, startPos, step);
			distance = Vector3.Distance (transform.position, startPos);
			yield return 0;
		}
		canMove = true;
		GamePlayAssistance.scaleDownObject (gameObject.transform);
		GamePlayAssistance.pickDownShortLayers (gameObject.transform);
		transform.position = startPos;
		bxc.enabled = true;
		OnDown_Up (false);
		// The collider keeps its small size for another 0.1 s before it is restored.
		yield return new WaitForSeconds (0.1f);
		bxc.size = new Vector3 (BoxColliderIntialSize.x, BoxColliderIntialSize.y);

	}

	/// <summary>
	/// Every placement is listed, so each press and each return forwards to OnPickUp.
	/// </summary>
	void OnDown_Up(bool up){
		switch(myPlacement){
		case PlaceCookingItems.CaramelOnPan:
		case PlaceCookingItems.CherryOnWarmer:
		case PlaceCookingItems.DatesOnPan:
		case PlaceCookingItems.CaramelOnWarmer:
		case PlaceCookingItems.CherryOnPan:
		case PlaceCookingItems.DatesOnWarmer:
	  		OnPickUp (up);
			break;
		}
	}
	void getWarmerRefrenceHere(Arena05FoodWarmers warmerRefrence){
		savewarmersScript = warmerRefrence;
	}
	/// <summary>
	/// Records what the held item is over. FoodGroup and Chiller are ignored for burnt items;
	/// dustbin_main is not.
	/// </summary>
	void OnTriggerEnter(Collider other){
		switch(other.name){
		case "FoodGroup":
			if (!isBurnt) {
				foodTriggerScript = other.GetComponent<OnTriggerOtherObjectArena05> ();
				if (foodTriggerScript.myMainFood == OnTriggerOtherObjectArena05.mainFoodInGroup.none) {
					for(int i=0;i<Arena05GameManager.instance.FoodOnTable.Length;i++){
						// A plate whose x scale is above 1 counts as highlighted. Only one stays
						// highlighted, and only plates whose myMainFood is none are highlighted.
						if (Arena05GameManager.instance.FoodOnTable [i].transform.localScale.x > 1) {
							GamePlayAssistance.scaleDownObject (Arena05GameManager.instance.FoodOnTable [i].transform);
							otherObject = null;
							foodTriggerScript = null;
						}
					}
					GamePlayAssistance.scaleUpObject (other.gameObject.transform);
					otherObject = other.gameObject;
						foodTriggerScript = other.GetComponent<OnTriggerOtherObjectArena05> ();
				} else {
						otherObject = null;
				}
			}
			break;
		case "Chiller":
			if (!isBurnt) {
				otherObject = other.gameObject;
				warmersScript = other.GetComponent<Arena05FoodWarmers> ();
				getWarmerRefrenceHere (warmersScript);
			}
			break;
		case "dustbin_main":
			otherObject = other.gameObject;
			dustbinScript = other.GetComponent<DustBinArena05> ();
			dustbinScript.OpenDustbin ();
			break;
		}
	}
	/// <summary>
	/// Leaving a highlighted plate clears the target and shrinks every enlarged plate. Leaving a
	/// warmer clears both warmer references.
	/// </summary>
	void OnTriggerExit(Collider other){
		switch(other.name){
		case "FoodGroup":
			if (other.transform.localScale.x > 1) {
				otherObject = null;
				foodTriggerScript = null;
				for(int i=0;i<Arena05GameManager.instance.FoodOnTable.Length;i++){
					if (Arena05GameManager.instance.FoodOnTable [i].transform.localScale.x > 1) {
						GamePlayAssistance.scaleDownObject (Arena05GameManager.instance.FoodOnTable[i].transform);
					}
				}
			}
			break;
		case "Chiller":
			otherObject = null;
			warmersScript = null;
			savewarmersScript = null;
			break;
		case "dustbin_main":
			if (dustbinScript != null) {
				dustbinScript.CloseDustbin ();
			}
			otherObject = null;
			dustbinScript = null;
			break;
		}
	}
	/// <summary>
	/// Decides the result of a drop. The dustbin wins first. With no saved warmer, an empty plate
	/// gets the flavour index 0, 1 or 2 if it is highlighted, and 1 is returned whether or not it
	/// was. A plate that is not empty falls through to 0.
	/// </summary>
	int triggerObjects(){
		if (otherObject != null) {
			if (otherObject.name.Contains ("dustbin_main")) {
				dustbinScript.PlayDustbinAnimation ();
				dustbinScript.currentGoldLossByItemName (gameObject.name);
				otherObject = null;
				dustbinScript = null;
				return 2;
			}
			// A non-null saved warmer means the last Chiller entered has not been exited, so the
			// warmer branch takes priority over any plate.
			if (savewarmersScript == null) {
				if (foodTriggerScript.myMainFood == OnTriggerOtherObjectArena05.mainFoodInGroup.none) {
					switch (gameObject.name) {
					case "CaramelIceCream":
						if (otherObject.transform.localScale.x > 1) {
							foodTriggerScript.putFoodItemsOnPlate (0);
						}
						break;
					case "CherryIceCream":
						if (otherObject.transform.localScale.x > 1) {
							foodTriggerScript.putFoodItemsOnPlate (1);
						}
						break;
					case "DatesIceCream":
						if (otherObject.transform.localScale.x > 1) {
							foodTriggerScript.putFoodItemsOnPlate (2);
						}
						break;
					}
					otherObject = null;
					for(int i=0;i<Arena05GameManager.instance.FoodOnTable.Length;i++){
						GamePlayAssistance.scaleDownObject (Arena05GameManager.instance.FoodOnTable[i].transform);
					}
					return 1;
				}
			} else {
				switch (gameObject.name) {
				case "CaramelIceCream":
					// The warmer needs at least three children. All three are hidden, then the one
					// for this flavour is shown: caramel 0, cherry 1, dates 2.
					for (int i = 0; i < 3; i++) {
						otherObject.transform.GetChild (i).gameObject.SetActive (false);
					}
					otherObject.transform.GetChild (0).gameObject.SetActive (true);
					warmersScript.myMainFood = Arena05FoodWarmers.mainFoodOnWarmer.CaramelIceCream;
					break;
				case "CherryIceCream":
					for (int i = 0; i < 3; i++) {
						otherObject.transform.GetChild (i).gameObject.SetActive (false);
					}
					otherObject.transform.GetChild (1).gameObject.SetActive (true);
					warmersScript.myMainFood = Arena05FoodWarmers.mainFoodOnWarmer.CherryIceCream;
					break;
				case "DatesIceCream":
					for (int i = 0; i < 3; i++) {
						otherObject.transform.GetChild (i).gameObject.SetActive (false);
					}
					otherObject.transform.GetChild (2).gameObject.SetActive (true);
					warmersScript.myMainFood = Arena05FoodWarmers.mainFoodOnWarmer.DatesIceCream;
					break;
				}
				// Disabling the warmer's collider stops other items from being placed on it until
				// the item on it is removed.
				warmersScript.GetComponent<BoxCollider> ().enabled = false;
				otherObject = null;
				warmersScript = null;
				return 1;
			}
		}
		// With no target, or with a plate that already holds food, the item slides back to
		// startPos.
		return 0;
	}
}
