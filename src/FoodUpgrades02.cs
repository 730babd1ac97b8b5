/*
 * Drives one upgrade card in an upgrade menu, working either as a food card or a kitchen card
 * depending on IAmFoodItem. Start reads the shared slot counters on GUIHandlerScript to decide
 * which slot this card shows and loads its stored level. getUpgradeValuesFromDB then fills the
 * name, value range, cost, XP, level pips and item sprite from the current database row, and bumps
 * the shared counter each time it succeeds. clickUpgrade starts the upgradeClick coroutine, which
 * checks the balance, spends gold and gems, saves the new level, refills the card and plays a
 * three-second effect. The cached coin, gem and xp strings are written while the card is filled
 * and read when an upgrade is bought, so a card must be filled before it can be bought. The
 * Cookies card also has two extra-food purchases that cost 3 gems each.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Each instance is one card; every branch below first picks the food or kitchen path from
/// IAmFoodItem, which is a serialized field set on the component.
/// </summary>
public class FoodUpgrades02 : MonoBehaviour {

	/// <summary>
	/// True selects the food-item key segment, the price-only layout and the foodUpgrades sprite
	/// arrays; false selects the kitchen key segment, the time/portion layout and the
	/// kitchenUpgrades arrays.
	/// </summary>
	public bool IAmFoodItem;
	public GameObject ValueBar_1, ValueBar_2;
	public Text foodText, HeadText_1, HeadText_2, ValText_1, ValText_2, NeedGoldText, NeedGemText, XpText;
	public Image foodItem;
	/// <summary>
	/// Level pips; the first `upgrade` entries get the indicator sprite, so the array needs at
	/// least 3 entries because the level can reach 3.
	/// </summary>
	public Image[] upgradeImageButton;
	public Button UpgradeButton,BerryEnabledButton,FillExtraFoodButton;
	public GameObject NeedGold, NeedGem, Xp, UpgradeBox;

	/// <summary>
	/// Gold cost of the next level, stored as text by needGoldGem; "0" means no gold is needed, and
	/// upgradeClick parses it with int.Parse.
	/// </summary>
	string coin;
	/// <summary>
	/// Gem cost of the next level, written by needGoldGem(1, ...) in the same way as coin.
	/// </summary>
	string gem;
	/// <summary>
	/// Middle segment of the storage key arenaNum + upgradeType + slot, and clickUpgrade's test for
	/// whether this is a food card.
	/// </summary>
	string upgradeType;
	/// <summary>
	/// XP reward text without the " +XP" suffix, cached by getXP and parsed by upgradeClick when
	/// the upgrade is bought.
	/// </summary>
	string xp;

	/// <summary>
	/// Current level of this slot, kept in the range 0 to 3; every load and every increment clamps
	/// it to 3.
	/// </summary>
	int upgrade;
	/// <summary>
	/// Food slot index copied from the shared counter in Start before that counter is incremented;
	/// it is the sprite-array index and the last segment of the storage key.
	/// </summary>
	int count;
	/// <summary>
	/// Kitchen slot index, captured the same way from kitchenUpgradesCount.
	/// </summary>
	int kitchencount;

	public Text UnlockText;
	/// <summary>
	/// Count of extra food held for this arena, seeded in Start and increased by 8 on each
	/// GetMoreExtraFood purchase.
	/// </summary>
	int ExtraFoodNumber;
	public Text FillExtraFoodNumberText;
	public Text FillExtraFoodNeedGemText;

	public GameObject toogleButton;
	/// <summary>
	/// Local copy of the automatic-machine flag; when true, the pot kitchen cards show the machine
	/// sprite in place of the upgrade controls.
	/// </summary>
	bool toogleButtonBool;
	public GameObject AllUpgrdaeDoneImage;

	/// <summary>
	/// One-based slot number as text, passed to the database lookup; for example, a counter value
	/// of 0 gives "1".
	/// </summary>
	string foodtemp = string.Empty;
	string kitchentemp = string.Empty;
	string arenaNum = string.Empty;
	/// <summary>
	/// Scratch buffer reused by values on each call.
	/// </summary>
	string value = string.Empty;

	public GameObject UpgradeParticleBackGroundGlow,UpgradeParticleBackStarGlow;
	public Animator foodImageAnim;

	public AudioClip ButtonClickSoundClip;
	/// <summary>
	/// Balance after a purchase, computed here and then written back through GlobalDataHandler.
	/// </summary>
	int currentGold;
	int currentGem;

	/// <summary>
	/// The order matters: the slot counters must be read before getUpgradeValuesFromDB runs,
	/// because that call increments the shared counter.
	/// </summary>
	void Start()
	{
		// Costs start at "0" so that the balance check and the visibility checks parse a number
		// even before the database fill sets real costs.
		coin = "0";
		gem = "0";
		// Arena number kept as text, because it is joined into every storage key such as arenaNum
		// + "-Levels-" + 4.
		arenaNum = DynamicUIScript.instance.ArenaNum;

		ValueBar_1.SetActive(false);
		ValueBar_2.SetActive(false);

		// Both temp strings are fixed here and are not updated by later refreshes, so every refill
		// of this card queries the same row.
		foodtemp = (GUIHandlerScript.instance.foodUpgradesCount+1).ToString();
		kitchentemp = (GUIHandlerScript.instance.kitchenUpgradesCount+1).ToString();

		count = GUIHandlerScript.instance.foodUpgradesCount;
		kitchencount = GUIHandlerScript.instance.kitchenUpgradesCount;
      
		//For Toggle Buttons Auto Machine
		toogleButtonBool = GlobalDataHandler.instance.getCurrentAutoMaticMachineBool(System.Convert.ToInt32(DynamicUIScript.instance.ArenaNum));

		// Only kitchen cards own the toggle; child 0 is shown when the stored machine flag is on,
		// and child 1 is shown when it is off.
		if (!IAmFoodItem) 
		{
			if(toogleButtonBool)
			{
				toogleButton.transform.GetChild(0).gameObject.SetActive(true);
				toogleButton.transform.GetChild(1).gameObject.SetActive(false);
			}
			else
			{
				toogleButton.transform.GetChild(0).gameObject.SetActive(false);
				toogleButton.transform.GetChild(1).gameObject.SetActive(true);
			}
		}

		// Called with 0 and false, and the result becomes the starting ExtraFoodNumber shown on
		// the Cookies fill text.
		ExtraFoodNumber = GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (System.Convert.ToInt32 (DynamicUIScript.instance.ArenaNum), 0, false);
		// Fills the card using the slot captured above and advances the shared counter for the
		// card whose Start runs next.
		getUpgradeValuesFromDB ();

		if(IAmFoodItem)
		{
			upgradeType = "-MalibuSeaFoodUpgrades-";
			// The level is read again after the fill, passing the current level as the second
			// argument, and clamped to 3 so the done check below works on 0 to 3.
			upgrade = GlobalDataHandler.instance.setUpgradeStatus (arenaNum + upgradeType + count.ToString (), upgrade, false); 
			if(upgrade>3)
			{
				upgrade = 3;
			}
		}
		else
		{
			upgradeType = "-MalibuSeaKitchenUpgrades-";
			upgrade = GlobalDataHandler.instance.setUpgradeStatus (arenaNum + upgradeType + kitchencount.ToString (), upgrade, false); 
			if(upgrade>3)
			{
				upgrade = 3;
			}
		}

		//If Specific Level need then onEnableDisable the button and add image on its replacement
		if (foodtemp.Contains("9")) 
		{
			// This branch runs when the slot text contains "9". At the top level, the upgrade
			// button and cost widgets are hidden and the done image is shown; otherwise the done
			// image stays off.
			if (upgrade >2) //For Cookies in Food Category
			{
				UpgradeButton.gameObject.SetActive(false);
				AllUpgrdaeDoneImage.SetActive(true);
				NeedGold.SetActive(false);
				NeedGem.SetActive(false);
			}
			else 
			{
				AllUpgrdaeDoneImage.SetActive(false);
			}
		}
		else 
		{
			// Same done-state handling for every other slot, triggered when the level has reached
			// 3.
			if (upgrade >=3) // All Other food Item
			{
				UpgradeButton.gameObject.SetActive(false);
				AllUpgrdaeDoneImage.SetActive(true);
				NeedGold.SetActive(false);
				NeedGem.SetActive(false);
			}
			else 
			{
				AllUpgrdaeDoneImage.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Coroutines stop when the GameObject is deactivated, so reopening a panel that was closed
	/// during the three-second effect resets the glow, the animation scale and the button here.
	/// </summary>
	public void OnEnable()
	{
		UpgradeParticleBackGroundGlow.SetActive(false);
		UpgradeParticleBackStarGlow.SetActive(false);
		foodImageAnim.enabled = false;
		foodImageAnim.transform.localScale = new Vector3(1f, 1f,1f);
		UpgradeButton.interactable = true;
	}

	/// <summary>
	/// Nothing changes when the database call returns false, and that includes the shared counter
	/// not being incremented. On success, the card's name from currentUpgradeModel becomes the key
	/// for every name-based switch below.
	/// </summary>
	void getUpgradeValuesFromDB()
	{
		//Get Upgrade Values From DataBase
		if (IAmFoodItem) 
		{
			// The lookup uses the one-based slot text, the arena and the food key segment; the row
			// it selects is read afterwards through currentUpgradeModel.
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades (foodtemp, arenaNum, "-MalibuSeaFoodUpgrades-")) 
			{
				upgradeType = "-MalibuSeaFoodUpgrades-";
				upgrade = GlobalDataHandler.instance.setUpgradeStatus (arenaNum + upgradeType + count.ToString (), upgrade, false); 
				if(upgrade>3)
				{
					upgrade = 3;
				}
				// Every later check compares this displayed name with literal strings, so the
				// database names must match them exactly, including case and spacing.
				foodText.text = DBAccessBridge.instanceDB.currentUpgradeModel.foodName;

				//Unlocks Func
				if (foodText.text == "Shrimps") {
					// A true result for the arena's level-4 lock shows the unlock message and
					// hides the upgrade button; the Ice Cream, Fish and Sauce checks below do the
					// same with levels 6, 16 and 26.
					if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + 4, false)) {
						UnlockText.gameObject.SetActive (true);
						UnlockText.text = "Unlocks at 4 location level";
						UpgradeButton.gameObject.SetActive (false);
					}
				} else if (foodText.text == "Ice Cream") {
					if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + 6, false)) {
						UnlockText.gameObject.SetActive (true);
						UnlockText.text = "Unlocks at 6 location level";
						UpgradeButton.gameObject.SetActive (false);
					}
				} else if (foodText.text == "Fish") {
					if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + 16, false)) {
						UnlockText.gameObject.SetActive (true);
						UnlockText.text = "Unlocks at 16 location level";
						UpgradeButton.gameObject.SetActive (false);
					}
				} 
				else if (foodText.text == "Sauce") 
				{
					if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + 26, false)) 
					{
						UnlockText.gameObject.SetActive (true);
						UnlockText.text = "Unlocks at 26 location level";
						UpgradeButton.gameObject.SetActive (false);
					}
				} 
				else if (foodText.text == "Cookies") 
				{
					// Cookies counts as locked only while level 30 is locked and the arena's
					// extra-food flag reads false; in that case the 3-gem unlock button appears in
					// place of the upgrade button.
					if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + 30, false) && GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(int.Parse (DynamicUIScript.instance.ArenaNum),false)==false) 
					{
						UnlockText.gameObject.SetActive (true);
						UnlockText.text = "Unlocks at 30 location level";
						UpgradeButton.gameObject.SetActive (false);
						BerryEnabledButton.gameObject.SetActive(true);
					}
					else
					{
						// The unlocked path sets the extra-food flag, shows the fill button, and
						// stores level 1 under key "2" + segment + "8" when that key reads 0.
						GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (int.Parse (DynamicUIScript.instance.ArenaNum), true);
						FillExtraFoodButton.gameObject.SetActive(true);
							
						if(GlobalDataHandler.instance.setUpgradeStatus ("2" + "-MalibuSeaFoodUpgrades-8", 1, false)==0)
						{
							GlobalDataHandler.instance.setUpgradeStatus ("2" + "-MalibuSeaFoodUpgrades-8", 1, true); 
						}
					}
				}
					
					
				//Other Values here :D
				ValueBar_1.SetActive (true);
				ValueBar_2.SetActive (false);
				HeadText_1.text = "Price";
				NeedGold.SetActive (true);
				NeedGem.SetActive (true);
				// For levels 0 to 2, each food shows a price range such as "a to b", the gold
				// cost, the XP and the gem cost. At level 3 it shows only the final price. A name
				// not listed here keeps the texts from the previous fill.
				switch (foodText.text) {
				case "Lobster":
					switch (upgrade) {
                    case 0:
                    case 1:
                    case 2:
                        ValText_1.text = values(0, false, upgrade);
                        // Besides returning the text, this call stores the cost in coin, and that
                        // stored value is what upgradeClick later charges.
                        NeedGoldText.text = needGoldGem(0, upgrade);
                        XpText.text = getXP(upgrade);
                        if (needGoldGem(1, upgrade) != "0")
                        {
                            NeedGemText.text = needGoldGem(1, upgrade);
                        }
                        else
                        {
                            NeedGem.SetActive(false);
                        }

                        break;
                    case 3:
                        ValText_1.text = values(0, true, upgrade);
                        NeedGold.SetActive(false);
                        NeedGem.SetActive(false);
                        Xp.SetActive(false);
                        break;
					}
					break;
				case "Shrimps":
					switch (upgrade) {
					case 0:
					case 1:
					case 2:
						ValText_1.text = values (0, false, upgrade);
						NeedGoldText.text = needGoldGem (0, upgrade);
						XpText.text = getXP (upgrade);
						if(needGoldGem (1, upgrade)!="0")
						{
							NeedGemText.text = needGoldGem (1, upgrade);
						}
						else
						{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values (0, true, upgrade);
						Xp.SetActive(false);
						NeedGold.SetActive (false);
						NeedGem.SetActive (false);
						break;
					}
					break;
				case "Fish":
					switch (upgrade) {
					case 0:
					case 1:
					case 2:
						ValText_1.text = values (0, false, upgrade);
						NeedGoldText.text = needGoldGem (0, upgrade);
						XpText.text = getXP (upgrade);
						if(needGoldGem (1, upgrade)!="0")
						{
							NeedGemText.text = needGoldGem (1, upgrade);
						}
						else
						{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values (0, true, upgrade);
						NeedGold.SetActive (false);
						NeedGem.SetActive (false);
						Xp.SetActive(false);
						break;
					}
					break;
				case "Celery":
					switch (upgrade) {
					case 0:
					case 1:
					case 2:
						ValText_1.text = values (0, false, upgrade);
						NeedGoldText.text = needGoldGem (0, upgrade);
						XpText.text = getXP (upgrade);
						if(needGoldGem (1, upgrade)!="0")
						{
							NeedGemText.text = needGoldGem (1, upgrade);
						}
						else
						{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values (0, true, upgrade);
						Xp.SetActive(false);
						NeedGold.SetActive (false);
						NeedGem.SetActive (false);
						break;
					}
					break;
				case "Lemon":
					switch (upgrade) {
					case 0:
					case 1:
					case 2:
						ValText_1.text = values (0, false, upgrade);
						NeedGoldText.text = needGoldGem (0, upgrade);
						XpText.text = getXP (upgrade);
						if(needGoldGem (1, upgrade)!="0")
						{
							NeedGemText.text = needGoldGem (1, upgrade);
						}
						else
						{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values (0, true, upgrade);
						NeedGold.SetActive (false);
						NeedGem.SetActive (false);
						Xp.SetActive(false);
						break;
					}
					break;
				case "Sauce":
					switch (upgrade) {
					case 0:
					case 1:
					case 2:
						ValText_1.text = values (0, false, upgrade);
						NeedGoldText.text = needGoldGem (0, upgrade);
						XpText.text = getXP (upgrade);
						if(needGoldGem (1, upgrade)!="0")
						{
							NeedGemText.text = needGoldGem (1, upgrade);
						}
						else
						{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values (0, true, upgrade);
						Xp.SetActive(false);
						NeedGold.SetActive (false);
						NeedGem.SetActive (false);
						break;
					}
					break;
				case "Grape Juice":
					switch (upgrade) {
					case 0:
					case 1:
					case 2:
						ValText_1.text = values (0, false, upgrade);
						NeedGoldText.text = needGoldGem (0, upgrade);
						XpText.text = getXP (upgrade);
						if(needGoldGem (1, upgrade)!="0")
						{
							NeedGemText.text = needGoldGem (1, upgrade);
						}
						else
						{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values (0, true, upgrade);
						NeedGold.SetActive (false);
						NeedGem.SetActive (false);
						Xp.SetActive(false);
						break;
					}
					break;
				case "Ice Cream":
					switch (upgrade) {
					case 0:
					case 1:
					case 2:
						ValText_1.text = values (0, false, upgrade);
						NeedGoldText.text = needGoldGem (0, upgrade);
						XpText.text = getXP (upgrade);
						if(needGoldGem (1, upgrade)!="0")
						{
							NeedGemText.text = needGoldGem (1, upgrade);
						}
						else
						{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values (0, true, upgrade);
						NeedGold.SetActive (false);
						NeedGem.SetActive (false);
						Xp.SetActive(false);
						break;
					}
					break;
				case "Cookies":
					// The same lock test as above. When Cookies is unlocked, the upgrade button is
					// shown again together with the held extra-food count and the fixed 3-gem
					// refill price; level 3 hides the button in the switch below.
					if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + 30, false)  && GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(int.Parse (DynamicUIScript.instance.ArenaNum),false)==false) 
					{
						NeedGold.SetActive (false);
						NeedGem.SetActive (false);
					}
					else
					{
						NeedGold.SetActive (false);
						UpgradeButton.gameObject.SetActive (true);
						FillExtraFoodNumberText.text = "You have " + ExtraFoodNumber.ToString ();
						FillExtraFoodNeedGemText.text = "3";
					}
						
					switch (upgrade) {
					case 0:
					case 1:
					case 2:
						ValText_1.text = values (0, false, upgrade);
						NeedGoldText.text = needGoldGem (0, upgrade);
						XpText.text = getXP (upgrade);
						if(needGoldGem (1, upgrade)!="0")
						{
							NeedGemText.text = needGoldGem (1, upgrade);
						}
						else
						{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values (0, true, upgrade);
						UpgradeButton.gameObject.SetActive (false);
						NeedGold.SetActive (false);
						NeedGem.SetActive (false);
						Xp.SetActive(false);
						break;
					}
					break;
						
				}

				// Marks one pip per completed level; for example, upgrade 2 sets pips 0 and 1 and
				// leaves pip 2 unchanged.
				for (int f = 0; f < upgrade; f++) {
					upgradeImageButton [f].overrideSprite = GUIHandlerScript.instance.upGradeIndicator;
				}
				
				//Food Upgrade Image Changer
				switch (upgrade) {
				case 0:
					foodItem.overrideSprite = GUIHandlerScript.instance.foodUpgrades_0[count];
					break;
				case 1:
					foodItem.overrideSprite = GUIHandlerScript.instance.foodUpgrades_1[count];
					break;
				case 2:
					foodItem.overrideSprite = GUIHandlerScript.instance.foodUpgrades_2[count];
					break;
				case 3:
					foodItem.overrideSprite = GUIHandlerScript.instance.foodUpgrades_3[count];
					break;
				}
				// Advances the shared slot counter. This also happens on each refill made by
				// upgradeClick, toggleButtonClicked and UpgradeExtraFood.
				GUIHandlerScript.instance.foodUpgradesCount++;
			}
		}
		else 
		{
			// The kitchen path uses the one-based kitchen slot text and the kitchen key segment,
			// and lays the card out as preparation time plus portions.
			if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades (kitchentemp, arenaNum, "-MalibuSeaKitchenUpgrades-")) 
			{
				upgradeType = "-MalibuSeaKitchenUpgrades-";
				upgrade = GlobalDataHandler.instance.setUpgradeStatus (arenaNum + upgradeType + kitchencount.ToString (), upgrade, false); 
				if(upgrade>3)
				{
					upgrade = 3;
				}
				foodText.text = DBAccessBridge.instanceDB.currentUpgradeModel.foodName;

				//Unlocks Func
				if (foodText.text == "Shrimps Pot") 
				{    //check number level
					if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + 4, false)) 
					{
						UnlockText.gameObject.SetActive (true);
						UnlockText.text = "Unlocks at 4 location level";
						UpgradeButton.gameObject.SetActive (false);
					}
				} 
				else if (foodText.text == "IceCream Dispencer") 
				{
					if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + 6, false)) 
					{
						UnlockText.gameObject.SetActive (true);
						UnlockText.text = "Unlocks at 6 location level";
						UpgradeButton.gameObject.SetActive (false);
					}
				}
				else if (foodText.text == "Fish Pot") 
				{
					if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + 16, false)) 
					{	
						UnlockText.gameObject.SetActive (true);
						UnlockText.text = "Unlocks at 16 location level";
						UpgradeButton.gameObject.SetActive (false);
					}
				}
					
				//Other Values here :D 
				ValueBar_1.SetActive (true);
				// Kitchen cards show both bars, labelled Time and Portion; Tabletop and Warmers
				// hide bar 1 again, and Plate relabels it as Price.
				ValueBar_2.SetActive (true);
				HeadText_1.text = "Time";
				HeadText_2.text = "Portion";
				NeedGold.SetActive (true);
				NeedGem.SetActive (true);
				switch (foodText.text) {
				case "Juice Dispenser":
					switch (upgrade) {
					case 0:
					case 1:
					case 2:
						// values(2, ...) yields the preparation-time range with a " sec" suffix,
						// and values(1, ...) yields the portions range.
						ValText_1.text = values (2, false, upgrade);
						ValText_2.text = values (1, false, upgrade);
						NeedGoldText.text = needGoldGem (0, upgrade);
						XpText.text = getXP (upgrade);
						if(needGoldGem (1, upgrade)!="0")
						{
							NeedGemText.text = needGoldGem (1, upgrade);
						}
						else
						{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values (2, true, upgrade);
						ValText_2.text = values (1, true, upgrade);
						NeedGold.SetActive (false);
						NeedGem.SetActive (false);
						Xp.SetActive(false);
						break;
					}
					break;
				case "Lobster Pot":
				case "Shrimps Pot":
				case "Fish Pot":
					//Enable and Disable TooglButton When needed
					if (PlayerPrefs.GetInt("AutoMachineEnable_02") == 1) {
						toogleButton.SetActive (true);
					} else {
						toogleButton.SetActive (false);
					}

					switch (upgrade) {
					case 0:
					case 1:
					case 2:
						ValText_1.text = values (2, false, upgrade);
						ValText_2.text = values (1, false, upgrade);
						NeedGoldText.text = needGoldGem (0, upgrade);
						XpText.text = getXP (upgrade);
						if(needGoldGem (1, upgrade)!="0")
						{
							NeedGemText.text = needGoldGem (1, upgrade);
						}
						else
						{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values (2, true, upgrade);
						ValText_2.text = values (1, true, upgrade);
						NeedGold.SetActive (false);
						NeedGem.SetActive (false);
						Xp.SetActive(false);
						break;
					}
					break;
				case "Tabletop":
					switch (upgrade) {
					case 0:
					case 1:
					case 2:
						// Tabletop shows only the portion bar, so bar 1 is switched off at every
						// level.
						ValueBar_1.SetActive(false);
						ValText_2.text = values (1, false, upgrade);
						NeedGoldText.text = needGoldGem (0, upgrade);
						XpText.text = getXP (upgrade);
						if(needGoldGem (1, upgrade)!="0")
						{
							NeedGemText.text = needGoldGem (1, upgrade);
						}
						else
						{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValueBar_1.SetActive(false);
						ValText_2.text = values (1, true, upgrade);
						NeedGold.SetActive (false);
						NeedGem.SetActive (false);
						Xp.SetActive(false);
						break;
					}
					break;
				case "IceCream Dispencer":
					switch (upgrade) {
					case 0:
					case 1:
					case 2:
						ValText_1.text = values (2, false, upgrade);
						ValText_2.text = values (1, false, upgrade);
						NeedGoldText.text = needGoldGem (0, upgrade);
						XpText.text = getXP (upgrade);
						if(needGoldGem (1, upgrade)!="0")
						{
							NeedGemText.text = needGoldGem (1, upgrade);
						}
						else
						{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values (2, true, upgrade);
						ValText_2.text = values (1, true, upgrade);
						NeedGold.SetActive (false);
						NeedGem.SetActive (false);
						Xp.SetActive(false);
						break;
					}
					break;
				// Plate shows price per portion in bar 1 in place of preparation time, so the
				// heading is changed back to Price.
				case "Plate":
					HeadText_1.text = "Price";
					switch (upgrade) {
					case 0:
					case 1:
					case 2:
						ValText_1.text = values (0, false, upgrade);
						ValText_2.text = values (1, false, upgrade);
						NeedGoldText.text = needGoldGem (0, upgrade);
						XpText.text = getXP (upgrade);
						if(needGoldGem (1, upgrade)!="0")
						{
							NeedGemText.text = needGoldGem (1, upgrade);
						}
						else
						{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values (0, true, upgrade);
						ValText_2.text = values (1, true, upgrade);
						NeedGold.SetActive (false);
						NeedGem.SetActive (false);
						Xp.SetActive(false);
						break;
					}
					break;
				case "Warmers":
					switch (upgrade) {
					case 0:
					case 1:
					case 2:
						// Warmers uses the same layout as Tabletop, with only the portion bar
						// shown.
						ValueBar_1.SetActive(false);
						ValText_2.text = values (1, false, upgrade);
						NeedGoldText.text = needGoldGem (0, upgrade);
						XpText.text = getXP (upgrade);
						if(needGoldGem (1, upgrade)!="0")
						{
							NeedGemText.text = needGoldGem (1, upgrade);
						}
						else
						{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValueBar_1.SetActive(false);
						ValText_2.text = values (1, true, upgrade);
						NeedGold.SetActive (false);
						NeedGem.SetActive (false);
						Xp.SetActive(false);
						break;
					}
					break;
				}

				for (int q = 0; q < upgrade; q++) {
					upgradeImageButton [q].overrideSprite = GUIHandlerScript.instance.upGradeIndicator;
				}

				// Records whether the machine view took over, so the restore block below does not
				// turn the upgrade controls back on.
				bool autoMachineShown = false;

				//Kitchen Upgrade Image Changers
				if(foodText.text.Contains("Lobster Pot") || foodText.text.Contains("Shrimps Pot") || foodText.text.Contains("Fish Pot"))
				{
					// When the toggle is on, the three pot cards show the machine sprite and hide
					// the costs, XP, upgrade box and upgrade button, without changing the stored
					// level.
					if(toogleButtonBool)
					{
						foodItem.overrideSprite = GUIHandlerScript.instance.AutomaticFoodMachine;
						NeedGold.SetActive (false);
						NeedGem.SetActive (false);
						Xp.SetActive (false);
						UpgradeBox.SetActive (false);
						UpgradeButton.gameObject.SetActive (false);
						autoMachineShown = true;
					}
				}

				if (!autoMachineShown)
				{
					// This restores what an earlier machine view hid; the cost rows come back only
					// for a non-zero cost below level 3.
					if (coin != "0" && upgrade < 3)
						NeedGold.SetActive (true);
					if (gem != "0" && upgrade < 3)
						NeedGem.SetActive (true);

					Xp.SetActive (upgrade < 3);
					UpgradeBox.SetActive (true);
					
					if (upgrade < 3) 
					{
						// While an unlock message is visible, the upgrade button stays hidden even
						// though the level is below 3.
						if (!UnlockText.gameObject.activeSelf)
						{
							UpgradeButton.gameObject.SetActive (true);
						}
					}  			
					else 
					{
						UpgradeButton.gameObject.SetActive (false);
					}
					switch (upgrade) {
					case 0:
						foodItem.overrideSprite = GUIHandlerScript.instance.kitchenUpgrades_0[kitchencount];
						break;
					case 1:
						foodItem.overrideSprite = GUIHandlerScript.instance.kitchenUpgrades_1[kitchencount];
						break;
					case 2:
						foodItem.overrideSprite = GUIHandlerScript.instance.kitchenUpgrades_2[kitchencount];
						break;
					case 3:
						foodItem.overrideSprite = GUIHandlerScript.instance.kitchenUpgrades_3[kitchencount];
						break;
					}
				}

				// Advances the shared kitchen slot counter, and this happens again on every refill
				// of this card.
				GUIHandlerScript.instance.kitchenUpgradesCount++;
			}
		}
	}

	/// <summary>
	/// Food slot "9" checks the level before starting the coroutine; the other slots rely on the
	/// level check inside upgradeClick.
	/// </summary>
	public void clickUpgrade(){
		//Upgrade Button
		if (upgradeType.Contains("MalibuSeaFoodUpgrades")) {
			if (foodtemp.Contains ("9")) { // For Cookies
				if (upgrade < 3) {
					StartCoroutine (upgradeClick (count));
				}
			} else {
				StartCoroutine (upgradeClick (count));
			}
		} else {
			StartCoroutine (upgradeClick (kitchencount));
		}
	}

	/// <summary>
	/// The parameter hides the field of the same name and carries whichever slot clickUpgrade
	/// passed; the coroutine spends the cached costs, saves the level, refills the card and runs a
	/// three-second effect.
	/// </summary>
	IEnumerator upgradeClick(int count)
	{
		// Both balances must cover the cached costs. For example, with 500 gold, coin "300" and
		// gem "0", the check passes and the gold balance becomes 200.
		if (GlobalDataHandler.instance.getCurrentGold () >= int.Parse (coin) && GlobalDataHandler.instance.getCurrentGem () >= int.Parse (gem)) 
		{
			// A card already at level 3 does nothing apart from the XP-level check at the end.
			if (upgrade < 3) 
			{
				//Disable Upgrade Button interActable false
				UpgradeButton.interactable = false;

				// The level is raised before the costs are deducted and the level is saved, so the
				// saved value is the new level.
				upgrade++;
				if(upgrade>3)
				{
					upgrade = 3;
				}

				//Avatar Gold Management
				if (int.Parse (coin) > 0) 
				{
					// Deduction is skipped for a zero cost, so a free upgrade does not write the
					// balance.
					currentGold = GlobalDataHandler.instance.getCurrentGold () - int.Parse (coin);
					GlobalDataHandler.instance.setCurrentGold (currentGold);
				}

				//Avatar Gem Management
				if (int.Parse (gem) > 0) 
				{
					currentGem = GlobalDataHandler.instance.getCurrentGem () - int.Parse (gem);
					GlobalDataHandler.instance.setCurrentGems (currentGem);
				}

				// Saving with true stores the new level; the value returned is kept for the
				// analytics event sent after the effect.
				int upgradeNow;
				//Set Upgrade 
				upgradeNow = GlobalDataHandler.instance.setUpgradeStatus (arenaNum + upgradeType + count.ToString (), upgrade, true); 

				//Set Avatar Xp
				GlobalDataHandler.instance.setCurrentXP(int.Parse(xp));

				//Update Upper Menu When on Click 
				DynamicUIScript.instance.updateUpperMenu();

				//get Values
				getUpgradeValuesFromDB ();

				// The effects start after the refill, so the card already shows the next level's
				// values while it glows.
				UpgradeParticleBackGroundGlow.SetActive (true);
				UpgradeParticleBackStarGlow.SetActive (true);
				foodImageAnim.enabled = true;

				// if the audio sound effect is already playing, then stop it
				if (GUIHandlerScript.instance.aud.isPlaying)
				{
					GUIHandlerScript.instance.aud.Stop();
				}
				GUIHandlerScript.instance.aud.clip = ButtonClickSoundClip;
				GUIHandlerScript.instance.aud.Play();

                // If the card is deactivated during this wait, the rest of the coroutine never
                // runs, and OnEnable restores the visual state instead.
                yield return new WaitForSeconds(3f);

				foodImageAnim.enabled = false;
				foodImageAnim.transform.localScale = new Vector3(1f, 1f,1f);
				UpgradeParticleBackGroundGlow.SetActive (false);
				UpgradeParticleBackStarGlow.SetActive (false);
				// At level 3 the button is disabled and hidden, and the done image replaces the
				// cost rows.
				if (upgrade < 3) {
					UpgradeButton.interactable = true;
				} else {
					UpgradeButton.interactable = false;
					UpgradeButton.gameObject.SetActive (false);
					AllUpgrdaeDoneImage.SetActive(true);
					NeedGold.SetActive (false);
					NeedGem.SetActive (false);
				}

				//APi Call
				if (IAmFoodItem) {
					APIClass._Inst.UpgradedIt (IAmFoodItem, "2", "-MalibuSeaFoodUpgrades-", 9);
					//Analytics....
					AnalyticsTracker.instance.AnalyticsUpgradeCustomEvents(DynamicUIScript.instance.ArenaNum,upgradeNow.ToString(),foodText.text,"MalibuSeaFoodUpgrades");	
				} else {
					APIClass._Inst.UpgradedIt (IAmFoodItem, "2", "-MalibuSeaKitchenUpgrades-", 8);
					//Analytics....
					AnalyticsTracker.instance.AnalyticsUpgradeCustomEvents(DynamicUIScript.instance.ArenaNum,upgradeNow.ToString(),foodText.text,"MalibuSeaKitchenUpgrades");	
				}

			}
			else
			{
				yield return null;
			}
		} 
		else 
		{
			//Funcs Declerations for when no Balance
			SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
			// Gold is checked first, so when both balances are short only the gold message is
			// shown.
			if(GlobalDataHandler.instance.getCurrentGold () < int.Parse (coin))
			{
				DynamicUIScript.instance.LessOnMoney(true);
			}
			else if(GlobalDataHandler.instance.getCurrentGem () < int.Parse (gem))
			{
				DynamicUIScript.instance.LessOnMoney(false);
			}
			yield return null;
		}
		
		// Runs after both outcomes, so a newly reached XP level is announced even after a failed
		// purchase.
		if(GlobalDataHandler.instance.getXpRewardRecived()) //For New level availability
		{
			DynamicUIScript.instance.NewXPLevelAvalable();
		}
	}

	//Click functionality for the toogle that appear on the Go for "FoodMachine Only"
	public void toggleButtonClicked(bool btnBool)
	{
		// Swaps the toggle's two children, updates the local flag and refills the card so the pot
		// cards switch between the machine view and the upgrade view; each refill also advances
		// the shared kitchen counter.
		if (btnBool) 
		{
			toogleButton.transform.GetChild(1).gameObject.SetActive(false);
			toogleButton.transform.GetChild(0).gameObject.SetActive(true);
			toogleButtonBool=true;
			getUpgradeValuesFromDB();
		} 
		else if (!btnBool) 
		{
			toogleButton.transform.GetChild(0).gameObject.SetActive(false);
			toogleButton.transform.GetChild(1).gameObject.SetActive(true);
			toogleButtonBool=false;
			getUpgradeValuesFromDB();
		}
	}

	//To Open an Automatic Food Machine
	public void OnClickToogle()
	{
		// Opens the automatic food machine through its singleton; the toggle state here is not
		// changed.
		AutoMaticFoodUpgrades.instance.enableautoFoodmachine();
	}

	/// <summary>
	/// num 0 selects price per portion, 1 selects portions and 2 selects preparation time. For
	/// levels below 3, it joins the entries at _upgrade and _upgrade + 1 with " to ", so level 1
	/// shows parts 1 and 2. The final level shows the single entry, and any other num returns "0".
	/// </summary>
	string values(int num, bool case03, int _upgrade)
	{
		value = string.Empty;
		switch (num) 
		{
		case 0:
			if (!case03) 
			{
				value = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, _upgrade) + " to " + FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,_upgrade+1);
			} 
			else 
			{
				value = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, _upgrade).ToString();
			}
			return value;
			
		case 1:
			if (!case03) 
			{
				value = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.portionsAtOnce, _upgrade) + " to " + FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.portionsAtOnce,_upgrade+1);
			} 
			else 
			{
				value = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.portionsAtOnce, _upgrade).ToString();
			}
			return value;
			
		case 2:
			if (!case03) 
			{
				value = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.preparationTime, _upgrade) + " to " + FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.preparationTime,_upgrade+1) + " sec";
			} 
			else 
			{
				value = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.preparationTime, _upgrade) + " sec";
			}
			return value;
		}
		return "0";
	}

	/// <summary>
	/// Writes the cached coin (num 0) or gem (num 1) and returns it; a "null" text becomes "0", so
	/// int.Parse succeeds later and the zero-cost checks hide the row.
	/// </summary>
	string needGoldGem(int num, int _upgrade)
	{
		switch (num) 
		{
			
		case 0:
			coin = FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.needGold, _upgrade).ToString ();
			if(coin == "null")
			{
				coin = "0";
			}
			return coin;
		case 1:
			gem = FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.needGem, _upgrade).ToString ();
			if(gem == "null")
			{
				gem = "0";
			}
			return gem;
		}
		return "0";
	}

	/// <summary>
	/// Caches the raw XP for this level for upgradeClick to parse, and returns it with " +XP" for
	/// display.
	/// </summary>
	string getXP(int _upgrade)
	{
		xp = "0";
		xp = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.xp, _upgrade).ToString();
		return xp + " +XP";
	}

	//For Cookies Enabling Extra Food Funcationality
	public void UpgradeExtraFood()
	{
		// The Cookies unlock costs a fixed 3 gems. It hides the lock message, stores level 1 under
		// key "2" + segment + "8", sets the extra-food flag, reports the upgrade and refills the
		// card, which now takes the unlocked Cookies branch.
		if(GlobalDataHandler.instance.getCurrentGem () >= 3)
		{
	   		UnlockText.gameObject.SetActive (false);
			GlobalDataHandler.instance.setUpgradeStatus("2"+ "-MalibuSeaFoodUpgrades-8",1 , true); 
			currentGem = GlobalDataHandler.instance.getCurrentGem () - 3;
			GlobalDataHandler.instance.setCurrentGems (currentGem);
			DynamicUIScript.instance.updateUpperMenu ();
			GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(int.Parse (DynamicUIScript.instance.ArenaNum),true);
			APIClass._Inst.UpgradedIt (IAmFoodItem, DynamicUIScript.instance.ArenaNum, "-MalibuSeaFoodUpgrades-", 9);
			BerryEnabledButton.gameObject.SetActive(false);
			getUpgradeValuesFromDB ();
		}
		else
		{
			//Funcs Declerations for when no Gem
			SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
			DynamicUIScript.instance.LessOnMoney(false);
		}
	}

	//For Adding 8 Food
	public void GetMoreExtraFood()
	{
		// Each purchase adds 8 extra food for 3 gems and stores the new total; for example, 5
		// becomes 13, and the text then shows "You have 13".
		if(GlobalDataHandler.instance.getCurrentGem () >= 3)
		{
			ExtraFoodNumber = ExtraFoodNumber + 8;
			GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (System.Convert.ToInt32(DynamicUIScript.instance.ArenaNum), ExtraFoodNumber, true);
			FillExtraFoodNumberText.text = "You have " + ExtraFoodNumber.ToString();
			FillExtraFoodNeedGemText.text= "3";
		  	currentGem = GlobalDataHandler.instance.getCurrentGem () - 3;
			GlobalDataHandler.instance.setCurrentGems (currentGem);
			DynamicUIScript.instance.updateUpperMenu ();
		}
		else
		{
			//Funcs Declerations for when no Gem
			SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
			DynamicUIScript.instance.LessOnMoney(false);
		}
	}
}
