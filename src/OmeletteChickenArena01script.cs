/*
 * Drives one omelette or chicken item that either cooks on a pan or waits on a warmer, and that
 * the player can drag by touch onto a plate group, a warmer or the dustbin. OnEnable resets
 * position, sprite, sound and timers from the upgrade levels. Update adds pan time, and every 15th
 * frame CooingFood compares it with perfectTimer and burningTimer to swap sprites and call
 * OnCooked or OnBurn. Trigger callbacks record what the dragged item is over. One frame after
 * release, triggerObjects picks the outcome: 0 sends the item home, while 1 (plate group or
 * warmer) and 2 (dustbin) disable it.
 */
using UnityEngine;
using System.Collections;

public class OmeletteChickenArena01script : MonoBehaviour{
	[Header("Check your cooking item place")]
	public PlaceCookingItems myPlacement;

	/// <summary>
	/// The numeric values matter: OnEnable tests (int)myPlacement == 0 to pick the egg frying sound
	/// for OmeletteOnPan.
	/// </summary>
	public enum PlaceCookingItems{
		OmeletteOnPan=0,
		OmeletteOnWarmer=1,
		ChickenOnPan=2,
		ChickenOnWarmer=3
	}

	[Header("Check your cooking item place not for food plate")]
	public findItemType myItemType;
	/// <summary>
	/// IsOnPan and IsOnWarmer choose the loop sound and the pick-up feedback. extraFoodItems and
	/// drinks make Start cache a sprite renderer that MoveToPosition re-enables.
	/// </summary>
	public enum findItemType{
		none=0,
		IsOnPan=1,
		IsOnWarmer=2,
		extraFoodItems=3,
		drinks=4
	};

	private int OmeletteUpgrade;
	private int ChickenUpgrade;

	[Header("write your food Type here (Omelette/Chicken)")]
	public bool Omelette_Bool;
	/// <summary>
	/// Seconds spent on the pan. It is reset in OnEnable and grows only while the item is neither
	/// burnt nor held.
	/// </summary>
	public float heatingTimer=0;

	public bool isBurnt;
	public bool IsAutomaticMachineEnable;

	public bool isOnwarmer=false;


	Color color;
	/// <summary>
	/// colorFillRate swings between 0 and 1 for the cooked glow; colorFillBool records whether it
	/// is currently falling.
	/// </summary>
	private float colorFillRate;
	private bool colorFillBool;
	[Range(0f,1f)]
	public float cookedItemColorChange=0f;


	/// <summary>
	/// Defaults only; OnEnable sets both from the automatic flag or the kitchen upgrade.
	/// </summary>
	float perfectTimer = 3f;
	float burningTimer = 25f;

	public GameObject CookingBurnSmoke;
	public GameObject CookingSteam;
	public GameObject CookingSparkle;
	AudioSource audioforPan;
	public SpriteRenderer myRenderer;
	float _alphaThreshold = .01f; 

	public bool canMove = false;     
	 
	public bool MouseUp = false;

	public bool IsTriggerable = false;

	/// <summary>
	/// Holding the item pauses both heating and the cooking checks.
	/// </summary>
	public bool isPicked=false;

	Vector3 screenPoint;
	Vector3 offset;
	public int speedOfObjects=40;

	/// <summary>
	/// Captured in Start; a press lifts manual items to this height + 0.5, whatever their current
	/// height.
	/// </summary>
	float yPos;
	/// <summary>
	/// World position when Awake runs. Manual items return here after a drop that goes nowhere.
	/// </summary>
	Vector3 startPos;	
	Vector3 StartScale;
	BoxCollider bxc;
	Vector3 BoxColliderIntialSize;


	SpriteRenderer spt;
	/// <summary>
	/// Cooking checks run only on frames divisible by 15, so a sprite swap can trail its threshold
	/// by up to 14 frames.
	/// </summary>
	int interval = 15;
	int upgrade;
	int Coockingupgrade;
	int check;


	void Awake () {
		audioforPan = GetComponent<AudioSource> ();
		IsTriggerable = false;


		// Awake runs before the first OnEnable, so this keeps the placed position before OnEnable
		// moves anything.
		startPos = gameObject.transform.position;
		StartScale = gameObject.transform.localScale;
		bxc=GetComponent<BoxCollider>();
		BoxColliderIntialSize = bxc.size;
	}

	void OnEnable (){

		// Paired with the removal in OnDisable, so re-enabling never adds a second subscription.
		GetComponent<TouchScript.Gestures.PressGesture>().Pressed += pressedhandler;
		GetComponent<TouchScript.Gestures.ReleaseGesture>().Released += releasedHandler;

		warmersScript = null;

		// Automatic items snap to their parent's origin. Others go back to startPos, and the
		// Vector2 conversion sets z to 0.
		if (IsAutomaticMachineEnable) {
			transform.localPosition = new Vector3 (0, 0, 0);
		} else {
			gameObject.transform.position = new Vector2 (startPos.x, startPos.y);
		}
		check = 0;
		GamePlayAssistance.pickDownShortLayers (gameObject.transform);
		switch (myPlacement) {
		case PlaceCookingItems.OmeletteOnPan:
			canMove = false;
			GetComponent<TouchScript.Gestures.TransformGestures.TransformGesture>().enabled = false;
			transform.position=startPos;

			// The returned upgrade level is used as the index into the food sprite arrays here and
			// in CooingFood.
			upgrade = GlobalDataHandler.instance.setUpgradeStatus ("1-FoodUpgrades-3", 0, false);
			myRenderer.sprite = Arena01GameManager.instance.OmeletteUncooked [upgrade];

			// Read only for pan items; it picks perfectTimer further down.
			Coockingupgrade = GlobalDataHandler.instance.setUpgradeStatus ("1-KitchenUpgrades-1", 0, false);
			break;

		case PlaceCookingItems.ChickenOnPan:
			canMove = false;
			GetComponent<TouchScript.Gestures.TransformGestures.TransformGesture>().enabled = false;
			transform.position=startPos;


			upgrade = GlobalDataHandler.instance.setUpgradeStatus ("1-FoodUpgrades-4", 0, false);
			myRenderer.sprite = Arena01GameManager.instance.ChickenUncooked [upgrade];

			Coockingupgrade = GlobalDataHandler.instance.setUpgradeStatus ("1-KitchenUpgrades-2", 0, false);
			canMove=false;
			break;

		// Warmer items start cooked and can be dragged at once.
		case PlaceCookingItems.OmeletteOnWarmer:
			canMove = true;
			upgrade = GlobalDataHandler.instance.setUpgradeStatus ("1-FoodUpgrades-3", 0, false);
			myRenderer.sprite = Arena01GameManager.instance.OmeletteCoocked [upgrade];
			break;

		case PlaceCookingItems.ChickenOnWarmer:
			canMove = true;
			upgrade = GlobalDataHandler.instance.setUpgradeStatus ("1-FoodUpgrades-4", 0, false);
			myRenderer.sprite = Arena01GameManager.instance.ChickenCoocked [upgrade];if (PlayerPrefs.GetInt ("Arena01Tut_03") == 0 && DynamicUIScript.instance.LevelHitNumber == 4) {
				Arena01GameManager.instance.tutStart02 ();
			}
			break;

		}
		// Starts at full volume; VolumeLow halves it after 2 seconds.
		audioforPan.volume = 1f;
		switch (myItemType) {
		case findItemType.IsOnPan:
			if ((int)myPlacement == 0) {
				audioforPan.clip = SoundScript._instance.eggFringSound;
			} else {
				audioforPan.clip = SoundScript._instance.chickenFringSound;
			}
			break;

		case findItemType.IsOnWarmer:
			audioforPan.clip = SoundScript._instance.warmerSound;
			break;
		}

		audioforPan.Play ();
		StartCoroutine (VolumeLow ());
		myRenderer.color = new Color (1f, 1f, 1f, 1f);
		gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);


		colorFillBool = false;
		heatingTimer = 0.0f;
		isBurnt = false;

		CookingSteam.SetActive (true);
		CookingBurnSmoke.SetActive (false);
		// Only items not marked isOnwarmer show the sparkle; OnCooked and OnBurn hide it again.
		if (!isOnwarmer) {
			CookingSparkle.SetActive (true);
		}

		// Automatic items cook in 3 seconds. CooingFood never burns them, because its burn branch
		// needs IsAutomaticMachineEnable to be false.
		if (IsAutomaticMachineEnable) {
			perfectTimer = 3f;
			burningTimer= perfectTimer+6;

			transform.localPosition = new Vector3 (0, 0, 0);
		} else if(!isOnwarmer) { 
			switch (Coockingupgrade) {
			case 0:
				perfectTimer = 10f;
				break;

			case 1:
				perfectTimer = 9f;
				break;

			case 2:
				perfectTimer = 7f;
				break;

			case 3:
				perfectTimer = 4f;
				break;
			}
			burningTimer = perfectTimer + 7f;

		}
	}

	IEnumerator VolumeLow(){
		yield return new WaitForSeconds (2f);
		audioforPan.volume = 0.5f;
	}

	void Start () {
		if (myItemType == findItemType.extraFoodItems) {
			spt = gameObject.GetComponent<SpriteRenderer> ();
		}else if(myItemType==findItemType.drinks){
			spt = transform.GetChild(0).GetComponent<SpriteRenderer> ();
		}
		yPos = transform.position.y;
	}

	void Update() {
		if (!isBurnt && !isPicked) {
			switch (myPlacement) {
			case PlaceCookingItems.OmeletteOnPan:
			case PlaceCookingItems.ChickenOnPan:
				heatingTimer += Time.deltaTime;
				break;

			case PlaceCookingItems.OmeletteOnWarmer:
			case PlaceCookingItems.ChickenOnWarmer:
				break;
			}
		}

		// Runs for every placement, but CooingFood only acts on the two pan placements.
		if (Time.frameCount % interval == 0) {
			CooingFood (myPlacement);
		}
	}


	void OnCooked(){
		// During the first or third tutorial, burningTimer becomes float.MaxValue, so the item
		// cannot burn while the tutorial runs. Otherwise the burn point is perfect + 7; for an
		// automatic item this moves it from 9 to 10.
		if (PlayerPrefs.GetInt ("Arena01Tut_01") == 0 && DynamicUIScript.instance.LevelHitNumber == 1) {
			Arena01GameManager.instance.tutStart01 ();
			burningTimer = float.MaxValue;
		} else if (PlayerPrefs.GetInt ("Arena01Tut_03") == 0 && DynamicUIScript.instance.LevelHitNumber == 4) {
			Arena01GameManager.instance.tutStart02 ();
			burningTimer = float.MaxValue;
		} else {
			burningTimer = perfectTimer + 7f;
		}


		// Cooking unlocks dragging; until now pan items could not be picked up.
		canMove = true;
		GetComponent<TouchScript.Gestures.TransformGestures.TransformGesture> ().enabled = true;
		if (audioforPan.isPlaying) {
			audioforPan.Stop ();
		}
		CookingSparkle.SetActive (false);
		audioforPan.PlayOneShot(SoundScript._instance.cooking_Complete , 1f);
	}


	void OnBurn(){

		GlobalDataHandler.instance.setBurn100dishes ();
		// Children 21 and 22 of the tutorial objects show burn hints until "Foodburn" is 1;
		// pressing a burnt item swaps them.
		if (PlayerPrefs.GetInt ("Foodburn") != 1) {
			Arena01GameManager.instance.tutObjects.transform.GetChild (21).gameObject.SetActive (true);
			Arena01GameManager.instance.tutObjects.transform.GetChild (22).gameObject.SetActive (false);
		}

		if (!GlobalDataHandler.instance.getBurnOneDish ()) {
			GlobalDataHandler.instance.setBurnOneDish ();
		}

		// Stops heating and all later cooking checks. canMove stays true, so a burnt item can
		// still be dragged, but plate and warmer triggers ignore it.
		isBurnt = true;

		if (audioforPan.isPlaying) {
			audioforPan.Stop ();
		}

		audioforPan.PlayOneShot (SoundScript._instance.burn, 1f);

		CookingSteam.SetActive (false);
		CookingBurnSmoke.SetActive (true);
		CookingSparkle.SetActive (false);
		myRenderer.color = new Color (1f, 1f, 1f, 1f);
	}


	void CooingFood( PlaceCookingItems _myPlacement){
		switch (_myPlacement) {
		case PlaceCookingItems.OmeletteOnPan:
			// The sprite comparison makes OnCooked run once: after the swap the sprite no longer
			// matches the uncooked one. Burning is only allowed from the cooked sprite.
			if(!isBurnt && !isPicked){
				if(heatingTimer>perfectTimer && heatingTimer<=burningTimer ){
					if (myRenderer.sprite == Arena01GameManager.instance.OmeletteUncooked [upgrade]) {
						myRenderer.sprite = Arena01GameManager.instance.OmeletteCoocked [upgrade];
						OnCooked ();
					}
					// Manual items pulse on every check for as long as they stay inside the cooked
					// window.
					if (!IsAutomaticMachineEnable) {
						colorGlowOnFoodCoocked ();
					}

				}else if(heatingTimer>burningTimer && !isBurnt && !IsAutomaticMachineEnable){
					if (myRenderer.sprite == Arena01GameManager.instance.OmeletteCoocked [upgrade]) {
						myRenderer.sprite = Arena01GameManager.instance.OmeletteOverCoocked [upgrade];
						OnBurn ();
					}
				}
			}
			break;
		case PlaceCookingItems.ChickenOnPan:
			if(!isBurnt && !isPicked){
				if(heatingTimer>perfectTimer && heatingTimer<=burningTimer ){
					if (myRenderer.sprite == Arena01GameManager.instance.ChickenUncooked [upgrade]) {
						myRenderer.sprite = Arena01GameManager.instance.ChickenCoocked [upgrade];
						OnCooked ();
					}

					if (!IsAutomaticMachineEnable) {
						colorGlowOnFoodCoocked ();
					}
				}else if(heatingTimer>burningTimer && !isBurnt && !IsAutomaticMachineEnable){
					if (myRenderer.sprite == Arena01GameManager.instance.ChickenCoocked [upgrade]) {
						myRenderer.sprite = Arena01GameManager.instance.ChickenOverCoocked [upgrade];
						OnBurn ();
					}
				}
			}
			break;
		}
	}

	/// <summary>
	/// Lowers green and blue together, so the item pulses toward red, bouncing between rate 0 and
	/// 1.
	/// </summary>
	void colorGlowOnFoodCoocked(){
		if (!colorFillBool) {	
			colorFillRate += cookedItemColorChange/25;
			if (colorFillRate > 1f && !colorFillBool) {
				colorFillBool = true;
				colorFillRate = 1f;
			}
		} else if (colorFillBool) {
			colorFillRate -= cookedItemColorChange/25;
			if (colorFillRate < 0f && colorFillBool) {
				colorFillBool = false;
				colorFillRate = 0f;
			}
		}
		myRenderer.color=new Color(1f,1f-colorFillRate,1f-colorFillRate);
	}


	/// <summary>
	/// Pan items play a one-shot and clear the glow tint. Warmer items stop their loop while held
	/// and resume it on drop.
	/// </summary>
	public void OnPickUp(bool up){
		switch (myPlacement) {
		case PlaceCookingItems.OmeletteOnPan:
			if (up) {
				audioforPan.PlayOneShot (SoundScript._instance.Chicken_Egg_PickUp, 0.5f);
			} else {
				audioforPan.PlayOneShot (SoundScript._instance.DropLevel01, 0.75f);
			}
			myRenderer.color = new Color (1f, 1f, 1f, 1f);
			break;

		case PlaceCookingItems.ChickenOnPan:
			if (up) {
				audioforPan.PlayOneShot (SoundScript._instance.Chicken_Egg_PickUp, 0.5f);
			} else {
				audioforPan.PlayOneShot (SoundScript._instance.DropLevel01, 0.75f);
			}
			myRenderer.color = new Color (1f, 1f, 1f, 1f);
			break;

		case PlaceCookingItems.OmeletteOnWarmer:
			if (up) {
				audioforPan.Stop ();
			} else {
				audioforPan.Play ();
			}
			break;

		case PlaceCookingItems.ChickenOnWarmer:
			if (up) {
				audioforPan.Stop ();
			} else {
				audioforPan.Play ();
			}
			break;
		}
	}

	void OnDisable(){
		// When an automatic item goes away while the machine is active, the machine is asked to
		// bake a replacement of the same kind, chosen by tag.
		if (IsAutomaticMachineEnable && AutomaticMachineScript.instance.gameObject.activeInHierarchy) {
			
			if (gameObject.tag.Contains ("Chicken")) {
				AutomaticMachineScript.instance.bakeChicken ();
			} else if (gameObject.tag.Contains ("Omelette")) {
				AutomaticMachineScript.instance.bakeOmelette ();
			}
		}

		bxc.size=new Vector3(BoxColliderIntialSize.x,BoxColliderIntialSize.y);
		// Frees the warmer: its collider was disabled in triggerObjects when this item was placed,
		// and its food type is cleared.
		if (isOnwarmer) {
			transform.parent.GetComponent<BoxCollider>().enabled = true;
			transform.parent.GetComponent<Arena01FoodWarmers>().myMainFood=Arena01FoodWarmers.mainFoodOnWarmer.none;
		}

		GetComponent<TouchScript.Gestures.PressGesture>().Pressed -= pressedhandler;
		GetComponent<TouchScript.Gestures.ReleaseGesture>().Released -= releasedHandler;

		warmersScript = null;
		warmersScriptSaveData = null;
	}



	void pressedhandler (object sender, System.EventArgs e) { 
		// Ignored while cooking or returning home, since canMove is false then.
		if (canMove) {
			
			isPicked = true;

			if (!IsAutomaticMachineEnable) {
				transform.position = new Vector2 (transform.position.x, yPos + 0.5f);
			} else {
				transform.position=new Vector2(transform.position.x,transform.position.y+0.5f);
			}
			// The collider shrinks to 0.75 while held; MoveToPosition and OnDisable restore the
			// saved size.
			bxc.size=new Vector3(0.75f,0.75f);
			GamePlayAssistance.pickUpShortLayers (gameObject.transform);
			GamePlayAssistance.scaleUpObject(gameObject.transform);

			OnDown_Up (true);

			if (isBurnt && PlayerPrefs.GetInt ("Foodburn") != 1) {
				Arena01GameManager.instance.tutObjects.transform.GetChild (21).gameObject.SetActive (false);
				Arena01GameManager.instance.tutObjects.transform.GetChild (22).gameObject.SetActive (true);
			}
		}
	}
	/// <summary>
	/// foodTriggerScript follows the group currently under the item. The SaveData copy, set through
	/// postReleasedHandler(true, ...), is the one triggerObjects reads.
	/// </summary>
	OnTriggerOtherObjectArena01 foodTriggerScript;
	OnTriggerOtherObjectArena01 foodTriggerScriptSaveData;

	/// <summary>
	/// Both warmer references are set together on entering a warmer and cleared on leaving it or on
	/// disable.
	/// </summary>
	Arena01FoodWarmers warmersScript;
	Arena01FoodWarmers warmersScriptSaveData;

	void releasedHandler (object sender, System.EventArgs e) {
		// The passed script is ignored by the false branch; only the SaveData field set in
		// OnTriggerEnter is used.
		StartCoroutine (postReleasedHandler(false,foodTriggerScript));
	}

	IEnumerator postReleasedHandler(bool getRefrenceBool,OnTriggerOtherObjectArena01 _foodTriggerScript){
		// The true branch only stores the group reference from OnTriggerEnter and does not handle
		// a release.
		if (getRefrenceBool) {
			foodTriggerScriptSaveData = _foodTriggerScript;
			yield return null;
		} else {
			// The outcome is decided one frame after release, and only if dragging is still
			// allowed.
			yield return null;
			if (canMove) {
				isPicked = false;
				IsTriggerable = true;
				// 0 sends the item home; 1 (placed) or 2 (thrown away) plays the drop sound and
				// disables it at the end of the frame.
				check = triggerObjects ();
				if (check == 0) {
					StartCoroutine (MoveToPosition ());
				} else if (check == 1 || check == 2) {
					SoundScript._instance.playMe (SoundScript._instance.DropOnPlate);
					StartCoroutine (DestroyMe ());
				}
			}
		}
		yield return null;
	}

	void getWarmerRefrenceHere(Arena01FoodWarmers warmerRefrence){
		warmersScriptSaveData = warmerRefrence;
	}

	IEnumerator DestroyMe(){		
		yield return new WaitForEndOfFrame ();
		gameObject.SetActive (false);
	}

	float step;
	float distance;
	/// <summary>
	/// Brings the item home after a drop that went nowhere. It blocks presses during the trip and
	/// then restores scale, layers, collider and sound.
	/// </summary>
	IEnumerator MoveToPosition(){
		yield return new WaitForEndOfFrame ();

		gameObject.transform.localEulerAngles = Vector3.zero;
		IsTriggerable = false;

		// Blocks presses and releases while the item travels back.
		canMove = false;

		distance=Vector3.Distance(gameObject.transform.position,startPos);
		if (!IsAutomaticMachineEnable) {
			// At 40 units per second, a 4-unit trip takes about 0.1 s. The loop stops within 0.1
			// of the target, and the assignment below snaps it exactly.
			while (distance > 0.1f) {
				step = speedOfObjects * Time.deltaTime;
				gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, startPos, step);
				distance=Vector3.Distance(gameObject.transform.position,startPos);
				yield return 0;
			}
		}
			
		canMove = true;




		GamePlayAssistance.scaleDownObject(gameObject.transform);
		GamePlayAssistance.pickDownShortLayers(gameObject.transform);


		if (IsAutomaticMachineEnable) {
			gameObject.transform.localPosition = new Vector3 (0, 0, 0);
		} else {
			gameObject.transform.position = startPos;
		}
		bxc.enabled = true;

		// spt is only cached in Start for these two types, so other types never reach it.
		if (myItemType == findItemType.extraFoodItems || myItemType==findItemType.drinks) {
			spt.enabled = true;
		}
		
		OnDown_Up (false);

		bxc.size=new Vector3(BoxColliderIntialSize.x,BoxColliderIntialSize.y);
	}

	/// <summary>
	/// Only pan and warmer items give pick-up and drop feedback.
	/// </summary>
	void OnDown_Up(bool up){
		switch (myItemType) {
		case findItemType.IsOnPan:
			OnPickUp (up);
			break;

		case findItemType.IsOnWarmer:
			OnPickUp(up);
			break;
		}
	}


	void OnTriggerEnter(Collider other) {
		switch (other.tag) {
		case "FoodGroup":
			if (!isBurnt) {
			

				foodTriggerScript = other.GetComponent<OnTriggerOtherObjectArena01> (); 
				// A group is only considered if it accepts this food type and still has no main
				// food.
				if ((foodTriggerScript.OmeletteBool && Omelette_Bool) || (foodTriggerScript.ChickenBool && !Omelette_Bool)) {
					if (foodTriggerScript.myMainFood == OnTriggerOtherObjectArena01.mainFoodInGroup.none) {
						// Shrinks any enlarged table food first, so at most one group is
						// highlighted. A scale above 1 is how triggerObjects and OnTriggerExit
						// recognise the chosen group.
						for (int i = 0; i < Arena01GameManager.instance.FoodOnTable.Length; i++) {
							if (Arena01GameManager.instance.FoodOnTable [i].transform.localScale.x > 1) {
								GamePlayAssistance.scaleDownObject(Arena01GameManager.instance.FoodOnTable [i].transform);
								otherObject = null;
								foodTriggerScript = null;

							}
						}
						GamePlayAssistance.scaleUpObject(other.gameObject.transform);
						otherObject = other.gameObject;
						foodTriggerScript = other.GetComponent<OnTriggerOtherObjectArena01>(); 

						StartCoroutine (postReleasedHandler(true,foodTriggerScript));
					}
				}
			}
			break;

		case "Warmer":
			if (!isBurnt) {
				otherObject = other.gameObject;
				warmersScript = other.GetComponent<Arena01FoodWarmers>();
				getWarmerRefrenceHere (warmersScript);
			}
			break;

		// Entering the dustbin opens it even for burnt items, so a burnt dish can still be thrown
		// away.
		case "dustbin_mainArena01":
			otherObject = other.gameObject;
			dustbinScript = other.GetComponent<DustBinArena01>();
			dustbinScript.OpenDustbin ();
			break;
		}

	}

	void OnTriggerExit(Collider other) {
		switch (other.tag) {
		case "FoodGroup":
			// If no group reference was saved, the null access throws and the empty catch ignores
			// it, so leaving that group changes nothing.
			try {
			if ((foodTriggerScriptSaveData.OmeletteBool && Omelette_Bool)||(foodTriggerScriptSaveData.ChickenBool && !Omelette_Bool)) {
				// Clears the selection only when the group being left is the highlighted one.
				if (other.transform.localScale.x > 1) {
					otherObject = null;
					foodTriggerScript=null;
					foodTriggerScriptSaveData=null;
					for (int i = 0; i < Arena01GameManager.instance.FoodOnTable.Length; i++) {
						if (Arena01GameManager.instance.FoodOnTable [i].transform.localScale.x > 1) {
							GamePlayAssistance.scaleDownObject(Arena01GameManager.instance.FoodOnTable [i].transform);
						}
					}
				}
			}
			}catch(System.Exception){}
			break;

		case "Warmer":
			otherObject = null;
			warmersScript = null;
			warmersScriptSaveData = null;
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



	/// <summary>
	/// The last plate group, warmer or dustbin the item entered; triggerObjects reads it on
	/// release.
	/// </summary>
	private GameObject otherObject=null;


	private DustBinArena01 dustbinScript;

    /// <summary>
    /// Decides what a release does. It returns 2 for the dustbin, which is checked first. It
    /// returns 1 for an empty plate group when no warmer is recorded, or for any recorded warmer.
    /// It returns 0 when nothing applies, including a group that already holds food.
    /// </summary>
    int triggerObjects(){
		if (otherObject != null) {
			if (otherObject.tag.Contains ("dustbin_mainArena01")) {
				dustbinScript.PlayDustbinAnimation ();
				// The gold loss is looked up by the item's GameObject name.
				dustbinScript.currentGoldLossByItemName (gameObject.name);
				otherObject = null;
				dustbinScript = null;
				return 2;
			}if (warmersScriptSaveData == null && foodTriggerScriptSaveData!=null) {
				if (foodTriggerScriptSaveData.myMainFood == OnTriggerOtherObjectArena01.mainFoodInGroup.none) {
					
					switch (gameObject.tag) {
					case "Omelette":
						// The item is only put on the plate if that group is still enlarged and
						// accepts this tag. In any case 1 is returned, so the caller disables the
						// item.
						if (otherObject.transform.localScale.x > 1 && foodTriggerScriptSaveData.OmeletteBool) {
							foodTriggerScriptSaveData.putFoodItemsOnPlate (0);
						}
						break;

					case "Chicken":
						if (otherObject.transform.localScale.x > 1 && foodTriggerScriptSaveData.ChickenBool) {
							foodTriggerScriptSaveData.putFoodItemsOnPlate (0);
						}
						break;
					}
					otherObject = null;
					foodTriggerScript = null;
					for (int i = 0; i < Arena01GameManager.instance.FoodOnTable.Length; i++) {
						GamePlayAssistance.scaleDownObject(Arena01GameManager.instance.FoodOnTable [i].transform);
					}
					return 1;
				}
			} else if(warmersScriptSaveData!=null){
				switch (gameObject.tag) {
				case "Omelette":
					// Hides the warmer's first two children, then shows child 0 for an omelette or
					// child 1 for chicken.
					for (int i = 0; i < 2; i++) {
						otherObject.transform.GetChild (i).gameObject.SetActive (false);
					}
					otherObject.transform.GetChild (0).gameObject.SetActive (true);
					warmersScriptSaveData.myMainFood = Arena01FoodWarmers.mainFoodOnWarmer.Omelette;
					break;

				case "Chicken":
					for (int i = 0; i < 2; i++) {
						otherObject.transform.GetChild (i).gameObject.SetActive (false);
					}
					otherObject.transform.GetChild (1).gameObject.SetActive (true);
					warmersScriptSaveData.myMainFood = Arena01FoodWarmers.mainFoodOnWarmer.Chicken;
					break;
				}
				// The warmer's collider stays off until this item's OnDisable turns it back on.
				warmersScriptSaveData.GetComponent<BoxCollider>().enabled = false;
				return 1;
			}
		}

		return 0;
	}




}
