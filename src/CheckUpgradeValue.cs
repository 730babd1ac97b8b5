/*
 * Gives a food or kitchen sprite the look matching its saved upgrade level, and counts how many
 * cooked items are on plates. Start matches the GameObject's exact name, asks GlobalDataHandler
 * for the level under a key string, and uses the returned number as an index into one of
 * GameManagerScript's sprite arrays; where several names share a case, a Contains check picks the
 * array. OnEnable and OnDisable keep a shared plate counter on GameManagerScript in step with the
 * cooked omelette and chicken objects.
 */
using UnityEngine;

public class CheckUpgradeValue : MonoBehaviour {

	SpriteRenderer mySprite;
	int UpgradeValue;
	// Use this for initialization
	void Start () {
		mySprite = GetComponent<SpriteRenderer> ();
		// The switch compares the name exactly and case-sensitively, so a renamed or suffixed
		// object, such as one ending in "(Clone)", matches no case and keeps its sprite.
		switch(this.name)
		{
		case "Omelete":
		case "EggTray":
		case "CustomerEgg":
			// Names that share a case read the same key, so the tray, the cooked item and the
			// customer's item always show the same level.
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-"+3, 0,false);
			if (this.name.Contains ("Omelete")) {
				mySprite.sprite = GameManagerScript.instance.eggCooked [UpgradeValue];
			} else if (this.name.Contains ("CustomerEgg")) {
				mySprite.sprite = GameManagerScript.instance.CustomerEggs [UpgradeValue];
			} else {
				mySprite.sprite = GameManagerScript.instance.eggOntable [UpgradeValue];
			}
			break;
		case "Chicken":
		case "SausigeTray":
		case "CustChick":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-"+4, 0,false);
			if (this.name.Contains ("Chicken")) {
				mySprite.sprite = GameManagerScript.instance.chickenCooked [UpgradeValue];
			} else if (this.name.Contains ("CustChick")) {
				mySprite.sprite = GameManagerScript.instance.CustomerChicken [UpgradeValue];
			} else {
				mySprite.sprite = GameManagerScript.instance.chickenOnTable [UpgradeValue];
			}
			break;
		case "Bread":
		case "CustomerBun":
		case "breadonplate-0":
		case "breadonplate-1":
		case "breadonplate-2":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-"+1, 0,false);
			// Contains is case-sensitive: "Bread" matches only itself here, "CustomerBun" takes
			// the second branch, and the breadonplate names, whose lowercase "bread" fails the
			// test, fall through to the buns array.
			if (this.name.Contains ("Bread")) {
				mySprite.sprite = GameManagerScript.instance.bunsOnTable[UpgradeValue];
			} else if (this.name.Contains ("CustomerBun")) {
				mySprite.sprite = GameManagerScript.instance.CustomerBun [UpgradeValue];
			} else {
				mySprite.sprite = GameManagerScript.instance.buns [UpgradeValue];
			}
			break;
		case "HotDog":
		case "CustomerBread":
		case "hotdogonplate-0":
		case "hotdogonplate-1":
		case "hotdogonplate-2":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-"+2, 0,false);
			// Likewise the hotdogonplate names fail the "HotDog" test and use the bread array,
			// while CustomerBread gets its own array.
			if (this.name.Contains ("HotDog")) {
				mySprite.sprite = GameManagerScript.instance.breadOnTable[UpgradeValue];
			} else if (this.name.Contains ("CustomerBread")) {
				mySprite.sprite = GameManagerScript.instance.CustomerBread [UpgradeValue];
			} else {
				mySprite.sprite = GameManagerScript.instance.bread [UpgradeValue];
			}
			break;
			case "CoconutWaterCup":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-"+0, 0,false);
			mySprite.sprite = GameManagerScript.instance.waterCups[UpgradeValue];
			// Levels 1 and 2 show child 0 of child 1 and level 3 shows child 1 of child 1; level 0
			// shows neither, and nothing here hides them again.
			if(UpgradeValue == 1 || UpgradeValue == 2){
				this.transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
			}
			else if(UpgradeValue == 3){
				this.transform.GetChild(1).GetChild(1).gameObject.SetActive(true);
			}
			break;
		case "CustomerCoconutWater":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-"+0, 0,false);
			mySprite.sprite = GameManagerScript.instance.customerWaterCup[UpgradeValue];
			break;
		case "creampot":
		case "CustomerScallion":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-"+7, 0,false);
			if (this.name.Contains ("creampot")) {
				mySprite.sprite = GameManagerScript.instance.scallionOnTable [UpgradeValue];
			} else {
				mySprite.sprite = GameManagerScript.instance.CustomerScallion [UpgradeValue];
			}
			break;
		case "creamstick":
		case "Scallion":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-"+7, 0,false);
			mySprite.sprite = GameManagerScript.instance.scallion [UpgradeValue];
			break;
		// "_lettucepot" and "lettucepot" are different names handled by different cases: the first
		// gets the table sprite, the second the plain lettuce sprite.
		case "_lettucepot":
		case "CustomerLettuce":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-"+5, 0,false);
			if (this.name.Contains ("_lettucepot")) {
				mySprite.sprite = GameManagerScript.instance.lettuceOnTable [UpgradeValue];
			} else {
				mySprite.sprite = GameManagerScript.instance.CustomerLettuce [UpgradeValue];
			}
			break;
		case "lettucepot":
		case "Lettuce":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-"+5, 0,false);
			mySprite.sprite = GameManagerScript.instance.lettuce [UpgradeValue];
			break;
		case "tomatopot":
		case "CustomerTomato":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-"+6, 0,false);
			if (this.name.Contains ("tomatopot")) {
				mySprite.sprite = GameManagerScript.instance.tomatoOnTable [UpgradeValue];
			} else {
				mySprite.sprite = GameManagerScript.instance.CustomerTomato [UpgradeValue];
			}
			break;
		case "tomato":
		case "Tomato":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-"+6, 0,false);
			mySprite.sprite = GameManagerScript.instance.tomato [UpgradeValue];
			break;
		case "chickenpice":
		case "CustomerCorn":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-"+8, 0,false);
			if (this.name.Contains ("chickenpice")) {
				mySprite.sprite = GameManagerScript.instance.corn [UpgradeValue];
			} else {
				mySprite.sprite = GameManagerScript.instance.CustomerCorn [UpgradeValue];
			}
			break;
		// Kitchen items read keys with KitchenUpgrades in place of FoodUpgrades; the last three
		// cases share one key, so their sprites stay on the same level.
		case "water_machine":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-KitchenUpgrades-"+0, 0, false);
			mySprite.sprite = GameManagerScript.instance.coconutMachine[UpgradeValue];
			break;
		case "omelettepan":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-KitchenUpgrades-"+1, 0, false);
			mySprite.sprite = GameManagerScript.instance.eggFryPan[UpgradeValue];
			break;
		case "PanSausige":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-KitchenUpgrades-"+2, 0, false);
			mySprite.sprite = GameManagerScript.instance.chickenFryPan [UpgradeValue];
			break;
		case "FoodWarmer":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-KitchenUpgrades-"+5, 0,false);
			mySprite.sprite = GameManagerScript.instance.foodWarmer [UpgradeValue];
			break;
		case "chickenCookingBlankBucket":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-KitchenUpgrades-"+6, 0, false);
			mySprite.sprite = GameManagerScript.instance.cornBoilerEmptyBucket[UpgradeValue];
			break;
		case "Handle":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-KitchenUpgrades-"+6, 0,false);
			mySprite.sprite = GameManagerScript.instance.cornBoilerHandle[UpgradeValue];
			break;
		case "chickenCookoocked":
			UpgradeValue = GlobalDataHandler.instance.setUpgradeStatus("1-KitchenUpgrades-"+6, 0, false);
			mySprite.sprite = GameManagerScript.instance.cornBoilerBase[UpgradeValue];
			break;
		}
	}

	/// <summary>
	/// Only objects named exactly "Chicken" or "Omelete" count. The counter is raised only while
	/// below 6, so it tops out at 6, and each raise also calls taskArena01AllPlateFilled on
	/// TaskManagerScript.
	/// </summary>
	void OnEnable(){
		if (this.gameObject.name == "Chicken" || this.gameObject.name == "Omelete") {
			if (GameManagerScript.instance.totalPlateFilled < 6) {
				GameManagerScript.instance.totalPlateFilled++;
				TaskManagerScript.instace.taskArena01AllPlateFilled ();
			}
		}
	}

	/// <summary>
	/// Lowers the same counter, never below 0; no task call is made on the way down.
	/// </summary>
	void OnDisable(){
		if (this.gameObject.name == "Chicken" || this.gameObject.name == "Omelete") {
			if (GameManagerScript.instance.totalPlateFilled > 0) {
				GameManagerScript.instance.totalPlateFilled--;
			}
		}
	}

}
