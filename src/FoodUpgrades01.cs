/*
 * Drives one upgrade card in a Unity menu, for a food item or a kitchen machine depending on
 * IAmFoodItem. In Start the card takes its index from GUIHandlerScript's shared food or kitchen
 * counter. getUpgradeValuesFromDB then loads that row into DBAccessBridge's shared
 * currentUpgradeModel and fills the labels, cost badges, level indicators and sprite, and it
 * advances the counter so the next card to start gets the next row. values, needGoldGem and getXP
 * read that shared model, and the last two also store the cost and XP in fields that upgradeClick
 * parses when the player buys a level. Levels run from 0 to 3 and are kept through
 * GlobalDataHandler under "<arena><type><index>" keys, and the Berry card also sells extra food
 * for gems.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FoodUpgrades01 : MonoBehaviour
{

    /// <summary>
    /// Set in the Inspector. True sends every method through the food branch, which uses
    /// FoodUpgrades keys and a single price bar. False sends them through the kitchen branch, which
    /// uses KitchenUpgrades keys, time and portion bars and the automatic-machine switch.
    /// </summary>
    public bool IAmFoodItem;
    public GameObject ValueBar_1;
    public GameObject ValueBar_2;
    public Text foodText;
    public Text HeadText_1;
    public Text HeadText_2;
    public Text ValText_1;
    public Text ValText_2;
    public Text NeedGoldText;
    public Text NeedGemText;
    public Text XpText;
    public Image foodItem;
    /// <summary>
    /// Level indicator images. getUpgradeValuesFromDB writes entries 0 up to upgrade-1, so at level
    /// 3 indices 0 to 2 must exist.
    /// </summary>
    public Image[] upgradeImageButton;
    public Button UpgradeButton;
    public Button BerryEnabledButton;
    public Button FillExtraFoodButton;

    public GameObject NeedGold;
    public GameObject NeedGem;
    public GameObject Xp;
    public GameObject UpgradeBox;
    public Text UnlockText;
    public Text FillExtraFoodNumberText;
    public Text FillExtraFoodNeedGemText;
    /// <summary>
    /// Child 0 is shown while the automatic machine is on and child 1 while it is off. Start and
    /// toggleButtonClicked both rely on that order.
    /// </summary>
    public GameObject toogleButton;


    /// <summary>
    /// coin and gem hold the cost of the next upgrade as text, and xp holds its reward. needGoldGem
    /// and getXP write them while the card is filled, and upgradeClick parses them with int.Parse,
    /// so they must stay numeric.
    /// </summary>
    private string coin = "0", gem = "0", upgradeType, xp;
    /// <summary>
    /// upgrade is this card's level and is clamped to at most 3 after each read. count and
    /// kitchencount are zero-based indices used in storage keys and sprite arrays. ExtraFoodNumber
    /// is the extra-food stock read in Start and changed by GetMoreExtraFood.
    /// </summary>
    private int upgrade, count, kitchencount, ExtraFoodNumber;
    /// <summary>
    /// One-based row numbers for the database lookup, one above count and kitchencount. For the
    /// third food card, count is 2, foodtemp is "3" and its storage key ends in "-2".
    /// </summary>
    private string foodtemp = string.Empty;
    private string kitchentemp = string.Empty;
    private string arenaNum = string.Empty;
    private string value = string.Empty;
    public GameObject AllUpgrdaeDoneImage;
    /// <summary>
    /// Automatic-machine state for this arena. When it is true, the frying-pan cards hide their
    /// upgrade UI in getUpgradeValuesFromDB.
    /// </summary>
    private bool toogleButtonBool;


    public GameObject UpgradeParticleBackGroundGlow;
    public GameObject UpgradeParticleBackStarGlow;
    public Animator foodImageAnim;
    public AudioClip ButtonClickSoundClip;

    /// <summary>
    /// Balances after a purchase, each computed from a fresh read just before it is written back.
    /// </summary>
    private int currentGold;
    private int currentGem;
  

    // Use this for initialization

    void Start ()
    {
        coin = "0";
        gem = "0";
        // ArenaNum is a numeric string. It prefixes every storage key and is converted with
        // Convert.ToInt32 or int.Parse for the per-arena calls.
        arenaNum = DynamicUIScript.instance.ArenaNum;
        ValueBar_1.SetActive (false);
        ValueBar_2.SetActive (false);
        // Take this card's index from the shared counters before getUpgradeValuesFromDB advances
        // them. Both strings are built for every card, and foodtemp is also tested further down
        // and in clickUpgrade.
        foodtemp = (GUIHandlerScript.instance.foodUpgradesCount + 1).ToString ();
        kitchentemp = (GUIHandlerScript.instance.kitchenUpgradesCount + 1).ToString ();
        count = GUIHandlerScript.instance.foodUpgradesCount;
        kitchencount = GUIHandlerScript.instance.kitchenUpgradesCount;

        toogleButtonBool = GlobalDataHandler.instance.getCurrentAutoMaticMachineBool (System.Convert.ToInt32 (DynamicUIScript.instance.ArenaNum));

        // Only kitchen cards show the automatic-machine switch, so only they set its two children
        // from the stored state.
        if (IAmFoodItem == false)
        {
            if (toogleButtonBool == true)
            {
                toogleButton.transform.GetChild (0).gameObject.SetActive (true);
                toogleButton.transform.GetChild (1).gameObject.SetActive (false);
            }
            else {
                toogleButton.transform.GetChild (0).gameObject.SetActive (false);
                toogleButton.transform.GetChild (1).gameObject.SetActive (true);
            }
        }

        // Called with false, these GlobalDataHandler methods are used as reads. Once level 4 of
        // arena "1" is not locked, kitchen item 4 of that arena gets level 1 if it is still at 0.
        // The test on 0 keeps a higher stored level from being overwritten.
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus ("1" + "-Levels-" + "4", false)) 
        {
            if (GlobalDataHandler.instance.setUpgradeStatus ("1" + "-KitchenUpgrades-" + "4", 1, false) == 0) {
				GlobalDataHandler.instance.setUpgradeStatus ("1" + "-KitchenUpgrades-" + "4", 1, true);
			}
       }


        // Read only once, here. GetMoreExtraFood adds to this cached copy rather than reading the
        // store again.
        ExtraFoodNumber = GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (System.Convert.ToInt32 (DynamicUIScript.instance.ArenaNum), 0, false); //get how many extra food is avaliable

        
        // The card is filled before its level is read again below. That re-read uses count or
        // kitchencount, which getUpgradeValuesFromDB does not change, so it reaches the same key
        // even though the shared counters have moved on.
        getUpgradeValuesFromDB ();
        if (IAmFoodItem)
        {
            upgradeType = "-FoodUpgrades-";
            upgrade = GlobalDataHandler.instance.setUpgradeStatus (arenaNum + upgradeType + count, upgrade, false);
            // Stored levels above 3 are treated as 3, so the indicator loop and the sprite
            // switches never go past level 3.
            if (upgrade > 3) {
				upgrade = 3;
			}

        }
        else
        {
            
            upgradeType = "-KitchenUpgrades-";
            upgrade = GlobalDataHandler.instance.setUpgradeStatus (arenaNum + upgradeType + kitchencount, upgrade, false);
            if (upgrade > 3) {
				upgrade = 3;
			}

        }


        // With arenaNum "1", the tenth food card (count 9, foodtemp "10") reads the same
        // "1-FoodUpgrades-9" key that the Berry branch and UpgradeExtraFood write. For that card
        // and for every other card, level 3 hides the upgrade button and cost badges and shows the
        // all-done image.
        if (foodtemp.Contains ("10")) {
			if (upgrade > 2) {
				UpgradeButton.gameObject.SetActive (false);
				AllUpgrdaeDoneImage.SetActive (true);
				NeedGold.SetActive (false);
				NeedGem.SetActive (false);
			}
			else {
				AllUpgrdaeDoneImage.SetActive (false);
			}
       }
		else if (upgrade >= 3) {
			UpgradeButton.gameObject.SetActive (false);
			AllUpgrdaeDoneImage.SetActive (true);
			NeedGold.SetActive (false);
			NeedGem.SetActive (false);
		}
		else {
			AllUpgrdaeDoneImage.SetActive (false);
		}
       
    }

    public void OnEnable () {

        // Unity stops a running coroutine when its GameObject is deactivated. If the panel closes
        // during upgradeClick's three-second wait, the glow, animation scale and disabled button
        // would stay as they were, so they are reset on every enable.
        UpgradeParticleBackGroundGlow.SetActive (false);
        UpgradeParticleBackStarGlow.SetActive (false);
        foodImageAnim.enabled = false;
        foodImageAnim.transform.localScale = new Vector3 (1, 1, 1);
        UpgradeButton.interactable = true;

    }

    /// <summary>
    /// Loads this card's row into DBAccessBridge.instanceDB.currentUpgradeModel and paints the card
    /// from it; nothing changes unless the lookup returns true. values, needGoldGem and getXP read
    /// that shared model, so their results hold only right after this load. Every successful call
    /// advances the shared counter, including calls from upgradeClick, toggleButtonClicked and
    /// UpgradeExtraFood. foodtemp and kitchentemp are not rebuilt, so those later calls reload the
    /// same row.
    /// </summary>
    void getUpgradeValuesFromDB()
    {


        if (IAmFoodItem)
        {
            if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades (foodtemp, arenaNum.ToString (), "-FoodUpgrades-"))
            {
                upgradeType ="-FoodUpgrades-";
                // Re-read the level so that a call made after a purchase shows the level
                // upgradeClick just stored.
                upgrade = GlobalDataHandler.instance.setUpgradeStatus (arenaNum + upgradeType+ count, upgrade, false);
                if (upgrade > 3) {
					upgrade = 3;
				}


                foodText.text = DBAccessBridge.instanceDB.currentUpgradeModel.foodName;
                // Location-level locks: each listed item shows its unlock message and hides the
                // upgrade button while the named level of this arena is still locked. Items not
                // listed are never locked by this switch.
                switch (foodText.text) {
                    case "Chicken":
                    case "Bread":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + "4", false)) {
                            UnlockText.gameObject.SetActive (true);
                            UnlockText.text = "Unlocks at 4 location level";
                            UpgradeButton.gameObject.SetActive (false);
                        };
                        break;

                    case "Scallion": 
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + "8", false)) {
                            UnlockText.gameObject.SetActive (true);
                            UnlockText.text = "Unlocks at 8 location level";
                            UpgradeButton.gameObject.SetActive (false);
                        };
                        break;
                    case "Lettuce Leaves":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + "11", false)) {
                            UnlockText.gameObject.SetActive (true);
                            UnlockText.text = "Unlocks at 11 location level";
                            UpgradeButton.gameObject.SetActive (false);
                        };
                        break;

                case "Tomato":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + "12", false)) {
                            UnlockText.gameObject.SetActive (true);
                            UnlockText.text = "Unlocks at 12 location level";
                            UpgradeButton.gameObject.SetActive (false);
                        };
                        break;

                    case "Corn":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + "18", false)) {
                            UnlockText.gameObject.SetActive (true);
                            UnlockText.text = "Unlocks at 18 location level";
                            UpgradeButton.gameObject.SetActive (false);
                        };

                        break;
                    // Berry stays locked only while level 21 is locked and extra food has not been
                    // bought for the arena. Otherwise extra food is marked available, the refill
                    // button appears, and "1-FoodUpgrades-9" is raised from 0 to 1.
                    case "Berry":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + "21",false) && GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(int.Parse(DynamicUIScript.instance.ArenaNum),false)==false){
                            UnlockText.gameObject.SetActive (true);
                            UnlockText.text = "Unlocks at 21 location level";
                            UpgradeButton.gameObject.SetActive (false);
                            BerryEnabledButton.gameObject.SetActive (true);
                        }
                        else{
                            GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (int.Parse (DynamicUIScript.instance.ArenaNum), true);
                            FillExtraFoodButton.gameObject.SetActive (true);
							if (GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-9",1,false) ==0) {
								GlobalDataHandler.instance.setUpgradeStatus ("1-FoodUpgrades-9", 1, true);
							}
                        }
                        break;
                }


                // Food cards show one bar, the price per portion. Both badges start visible, and
                // the cases below hide the ones that are not needed.
                ValueBar_1.SetActive (true);
                ValueBar_2.SetActive (false);
                HeadText_1.text = "Price";
                NeedGold.SetActive (true);
                NeedGem.SetActive (true);

                // For levels 0 to 2, each case shows "current to next" values, the next cost and
                // the XP, and hides the gem badge when the gem cost is "0". Level 3 shows only the
                // final value and hides costs and XP. The needGoldGem and getXP calls here also
                // set coin, gem and xp for upgradeClick.
                switch (foodText.text)
                {
                    case "Coconut water Cup":
                    case "Bun":
                    case "Bread":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                // At level 1 this text is the price part for level 1, then " to ",
                                // then the part for level 2.
                                ValText_1.text = values (0, false, upgrade);
                                NeedGoldText.text = needGoldGem (0, upgrade);
                                XpText.text = getXP (upgrade);
                                if (needGoldGem (1, upgrade) != "0") {
                                    NeedGemText.text = needGoldGem (1, upgrade);
                                } else {
                                    NeedGem.SetActive (false);
                                }
                                break;
                            case 3:
                                ValText_1.text = values (0, true, upgrade);
                                NeedGold.SetActive (false);
                                NeedGem.SetActive (false);
                                Xp.SetActive (false);
                                break;
                        }
                        break;
                    case "Eggs":
                    case "Chicken":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                ValText_1.text = values (0, false, upgrade);
                                NeedGoldText.text = needGoldGem (0, upgrade);
                                XpText.text = getXP (upgrade);
                                if (needGoldGem (1, upgrade) != "0") {
                                    NeedGemText.text = needGoldGem (1, upgrade);
                                } else {
                                    NeedGem.SetActive (false);
                                }
                                break;
                            case 3:
                                ValText_1.text = values (0, true, upgrade);
                                Xp.SetActive (false);
                                NeedGold.SetActive (false);
                                NeedGem.SetActive (false);
                                break;
                        }
                        break;
                    case "Lettuce Leaves":
                    case "Tomato":
                    case "Scallion":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                ValText_1.text = values (0, false, upgrade);
                                NeedGoldText.text = needGoldGem (0, upgrade);
                                XpText.text = getXP (upgrade);
                                if (needGoldGem (1, upgrade) != "0") {
                                    NeedGemText.text = needGoldGem (1, upgrade);
                                } else {
                                    NeedGem.SetActive (false);
                                }
                                break;
                            case 3:
                                ValText_1.text = values (0, true, upgrade);
                                Xp.SetActive (false);
                                NeedGold.SetActive (false);
                                NeedGem.SetActive (false);
                                break;
                        }
                        break;
                    case "Grape Juice":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                ValText_1.text = values (0, false, upgrade);
                                NeedGoldText.text = needGoldGem (0, upgrade);
                                XpText.text = getXP (upgrade);
                                if (needGoldGem (1, upgrade) != "0") {
                                    NeedGemText.text = needGoldGem (1, upgrade);
                                } else {
                                    NeedGem.SetActive (false);
                                }
                                break;
                            case 3:
                                ValText_1.text = values (0, true, upgrade);
                                NeedGold.SetActive (false);
                                NeedGem.SetActive (false);
                                Xp.SetActive (false);
                                break;
                        }
                        break;
                    case "Corn":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                ValText_1.text = values (0, false, upgrade);
                                NeedGoldText.text = needGoldGem (0, upgrade);
                                XpText.text = getXP (upgrade);
                                if (needGoldGem (1, upgrade) != "0") {
                                    NeedGemText.text = needGoldGem (1, upgrade);
                                } else {
                                    NeedGem.SetActive (false);
                                }
                                break;
                            case 3:
                                ValText_1.text = values (0, true, upgrade);
                                NeedGold.SetActive (false);
                                NeedGem.SetActive (false);
                                Xp.SetActive (false);
                                break;
                        }
                        break;
                    case "Berry":
                        // Same lock test as above. While the card is locked, both badges are
                        // hidden. Once open, the gold badge is hidden, the upgrade button is
                        // shown, and the refill texts show the cached stock and the 3-gem price
                        // that GetMoreExtraFood charges.
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + "21", false) && GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (int.Parse (DynamicUIScript.instance.ArenaNum), false) == false) {
                            NeedGold.SetActive (false);
                            NeedGem.SetActive (false);
                        } else {
                            NeedGold.SetActive (false);
                            UpgradeButton.gameObject.SetActive (true);
                            FillExtraFoodNumberText.text = "You have " + ExtraFoodNumber.ToString ();
                            FillExtraFoodNeedGemText.text = "3";
                        }
                        switch (upgrade) {
                            case 0:
                            case 1:
                            case 2:
                                Debug.Log ("Berry Case 2 ");
                                ValText_1.text = values (0, false, upgrade);
                                NeedGoldText.text = needGoldGem (0, upgrade);
                                XpText.text = getXP (upgrade);
                                if (needGoldGem (1, upgrade) != "0") {
                                    NeedGemText.text = needGoldGem (1, upgrade);
                                } else {
                                    NeedGem.SetActive (false);
                                }
                                break;
                            case 3:
                                Debug.Log ("Berry Case 3 ");
                                ValText_1.text = values (0, true, upgrade);
                                // At level 3 the Berry card hides its upgrade button again,
                                // because the branch above may have shown it.
                                UpgradeButton.gameObject.SetActive (false);
                                NeedGold.SetActive (false);
                                NeedGem.SetActive (false);
                                Xp.SetActive (false);
                                break;
                        }
                        break;
                }

                // Mark one indicator per level reached. At level 2, entries 0 and 1 get
                // GUIHandlerScript's upGradeIndicator sprite, and entries from the level upward
                // are left untouched.
                for (int i = 0; i < upgrade; i++) {
                    upgradeImageButton [i].overrideSprite = GUIHandlerScript.instance.upGradeIndicator;
                }
                // The item sprite comes from one of four FoodUIData arrays, one per level, each
                // indexed by the card's zero-based count.
                switch (upgrade) {
                    case 0:
                        foodItem.overrideSprite = FoodUIData.instance.foodUpgrades_0 [count];
                        break;
                    case 1:
                        foodItem.overrideSprite = FoodUIData.instance.foodUpgrades_1 [count];
                        break;
                    case 2:
                        foodItem.overrideSprite = FoodUIData.instance.foodUpgrades_2 [count];
                        break;
                    case 3:
                        foodItem.overrideSprite = FoodUIData.instance.foodUpgrades_3 [count];
                        break;
                }
            
                // Advance the shared counter so the next card whose Start runs picks the next
                // database row.
                GUIHandlerScript.instance.foodUpgradesCount++;
            }
        }
        else
        {
            // Kitchen cards follow the same steps, with kitchentemp for the row and kitchencount
            // for keys and sprites.
            if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades (kitchentemp, arenaNum.ToString (), "-KitchenUpgrades-")) {
                upgradeType = "-KitchenUpgrades-";
                upgrade = GlobalDataHandler.instance.setUpgradeStatus (arenaNum + upgradeType+ kitchencount, upgrade, false);
                if (upgrade > 3) {
					upgrade = 3;
				}
                foodText.text = DBAccessBridge.instanceDB.currentUpgradeModel.foodName;
                switch (foodText.text) {
                    case "Chicken Frying Pan":
                    case "Chicken Tabletop":
                    case "Food Warmer":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + "4", false)) {  
                        UnlockText.gameObject.SetActive (true);
                            UnlockText.text = "Unlocks at 4 location level";
                        UpgradeButton.gameObject.SetActive (false);
                        };
                        break;
                    case "Boiler":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + "18", false)) {
                            UnlockText.gameObject.SetActive (true);
                            UnlockText.text = "Unlocks at 18 location level";
                            UpgradeButton.gameObject.SetActive (false);
                        };
                        break;
                }


                // Kitchen cards show preparation time in the first bar and portions in the second.
                // values is called with 2 for time and 1 for portions.
                ValueBar_1.SetActive (true);
                ValueBar_2.SetActive (true);
                HeadText_1.text = "Time";
                HeadText_2.text = "Portion";
                NeedGold.SetActive (true);
                NeedGem.SetActive (true);
                switch (foodText.text)
                {
                    case "Coconut Machine":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                ValText_1.text = values (2, false, upgrade);
                                ValText_2.text = values (1, false, upgrade);
                                NeedGoldText.text = needGoldGem (0, upgrade);
                                XpText.text = getXP (upgrade);
                                if (needGoldGem (1, upgrade) != "0") {
                                    NeedGemText.text = needGoldGem (1, upgrade);
                                } else {
                                    NeedGem.SetActive (false);
                                }
                                break;
                            case 3:
                                ValText_1.text = values (2, true, upgrade);
                                ValText_2.text = values (1, true, upgrade);
                                NeedGold.SetActive (false);
                                NeedGem.SetActive (false);
                                Xp.SetActive (false);
                                break;
                        }
                        break;
                    case "Egg Frying Pan":
                    case "Chicken Frying Pan":
                        // The frying-pan switch appears only once the PlayerPrefs key
                        // "AutoMachineEnable_01" is 1. GetInt returns 0 for a missing key, so the
                        // switch stays hidden until then.
                        if (PlayerPrefs.GetInt ("AutoMachineEnable_01") != 1) {
                            toogleButton.SetActive (false);
                        } else {
                            toogleButton.SetActive (true);
                        }
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                ValText_1.text = values (2, false, upgrade);
                                ValText_2.text = values (1, false, upgrade);
                                NeedGoldText.text = needGoldGem (0, upgrade);
                                XpText.text = getXP (upgrade);
                                if (needGoldGem (1, upgrade) != "0") {
                                    NeedGemText.text = needGoldGem (1, upgrade);
                                } else {
                                    NeedGem.SetActive (false);
                                }
                                break;
                            case 3:
                                ValText_1.text = values (2, true, upgrade);
                                ValText_2.text = values (1, true, upgrade);
                                NeedGold.SetActive (false);
                                NeedGem.SetActive (false);
                                Xp.SetActive (false);
                                break;
                        }
                        break;
                    // These items have no time value, so the first bar is hidden and only portions
                    // are shown.
                    case "Bun Tabletop":
                    case "Chicken Tabletop":
                    case "Food Warmer":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                ValueBar_1.SetActive (false);
                                ValText_2.text = values (1, false, upgrade);
                                NeedGoldText.text = needGoldGem (0, upgrade);
                                XpText.text = getXP (upgrade);
                                if (needGoldGem (1, upgrade) != "0") {
                                    NeedGemText.text = needGoldGem (1, upgrade);
                                } else {
                                    NeedGem.SetActive (false);
                                }
                                break;
                            case 3:
                                ValueBar_1.SetActive (false);
                                ValText_2.text = values (1, true, upgrade);
                                NeedGold.SetActive (false);
                                NeedGem.SetActive (false);
                                Xp.SetActive (false);
                                break;
                        }
                        break;
                    case "Boiler":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                ValText_1.text = values (2, false, upgrade);
                                ValText_2.text = values (1, false, upgrade);
                                NeedGoldText.text = needGoldGem (0, upgrade);
                                XpText.text = getXP (upgrade);
                                if (needGoldGem (1, upgrade) != "0") {
                                    NeedGemText.text = needGoldGem (1, upgrade);
                                } else {
                                    NeedGem.SetActive (false);
                                }
                                break;
                            case 3:
                                ValText_1.text = values (2, true, upgrade);
                                ValText_2.text = values (1, true, upgrade);
                                NeedGold.SetActive (false);
                                NeedGem.SetActive (false);
                                Xp.SetActive (false);
                                break;
                        }
                        break;
                }

                for (int i = 0; i < upgrade; i++) {
                    upgradeImageButton [i].overrideSprite = GUIHandlerScript.instance.upGradeIndicator;
                }

                // For the two frying pans, an active automatic machine replaces the card: its
                // sprite is swapped and the whole upgrade UI is hidden. When the machine is off
                // the UI is rebuilt, which also undoes a hide left by an earlier call from
                // toggleButtonClicked.
                if (foodText.text.Contains ("Egg Frying Pan") || foodText.text.Contains ("Chicken Frying Pan")) {

                    if (toogleButtonBool == true) {
                        foodItem.overrideSprite = GUIHandlerScript.instance.AutomaticFoodMachine;
                        NeedGold.SetActive (false);
                        NeedGem.SetActive (false);
                        Xp.SetActive (false);
                        UpgradeBox.SetActive (false);
                        UpgradeButton.gameObject.SetActive (false);
                    } else {
                            // coin and gem were just set by needGoldGem in the switch above. A
                            // badge is shown only for a nonzero cost below level 3.
                            if (coin != "0" && upgrade < 3) {
                                NeedGold.SetActive (true);
                            }
                            if (gem != "0" && upgrade < 3) {
                                NeedGem.SetActive (true);
                            }

                            Xp.SetActive (upgrade < 3);
                            UpgradeBox.SetActive (true);

                            // The upgrade button comes back only when no unlock message is
                            // showing, so a locked item stays without a button.
                            if (upgrade < 3) {
                                if (UnlockText.gameObject.activeSelf == false) {
                                    UpgradeButton.gameObject.SetActive (true);
                                }
                            } else {
                                UpgradeButton.gameObject.SetActive (false);
                            }

                            switch (upgrade) {
                                case 0:
                                    foodItem.overrideSprite = FoodUIData.instance.kitchenUpgrades_0 [kitchencount];
                                    break;
                                case 1:
                                    foodItem.overrideSprite = FoodUIData.instance.kitchenUpgrades_1 [kitchencount];
                                    break;
                                case 2:
                                    foodItem.overrideSprite = FoodUIData.instance.kitchenUpgrades_2 [kitchencount];
                                    break;
                                case 3:
                                    foodItem.overrideSprite = FoodUIData.instance.kitchenUpgrades_3 [kitchencount];
                                    break;
                            }
                        }
                } else {
                    // The other kitchen items take the same badge, button and sprite steps as the
                    // frying pans with the machine off.
                    if (coin != "0" && upgrade < 3) {
                        NeedGold.SetActive (true);
                    }
                    if (gem != "0" && upgrade < 3) {
                        NeedGem.SetActive (true);
                    }
                    Xp.SetActive (upgrade < 3);
                    UpgradeBox.SetActive (true);

                    if (upgrade < 3) {
                        if (UnlockText.gameObject.activeSelf == false) {
                            UpgradeButton.gameObject.SetActive (true);
                        }
                    } else {
                        UpgradeButton.gameObject.SetActive (false);
                    }

                    switch (upgrade) {
                        case 0:
                            foodItem.overrideSprite = FoodUIData.instance.kitchenUpgrades_0 [kitchencount];
                            break;
                        case 1:
                            foodItem.overrideSprite = FoodUIData.instance.kitchenUpgrades_1 [kitchencount];
                            break;
                        case 2:
                            foodItem.overrideSprite = FoodUIData.instance.kitchenUpgrades_2 [kitchencount];
                            break;
                        case 3:
                            foodItem.overrideSprite = FoodUIData.instance.kitchenUpgrades_3 [kitchencount];
                            break;
                    }
                }
                // Advance the shared kitchen counter for the next kitchen card.
                GUIHandlerScript.instance.kitchenUpgradesCount++;
            }
        }
    }

    public void clickUpgrade()
    {
        // upgradeType is set in Start for both kinds of card, so this test picks whether the food
        // or the kitchen index is passed on.
        if (upgradeType.Contains ("FoodUpgrades")) {
           
            // For this card an upgrade can only start below level 3.
            if (foodtemp.Contains ("10")) {
                if (upgrade < 3) {
                    StartCoroutine (upgradeClick (count));
                }
            }
            else {
                StartCoroutine (upgradeClick (count));
            }
        }
        else {
            StartCoroutine (upgradeClick (kitchencount));
        }
    }

    /// <summary>
    /// Buys one level for the card at the given index; the parameter hides the field count. The
    /// purchase goes ahead only when both balances cover coin and gem and the level is below 3.
    /// Example: at level 1, with coin "500", gem "0", xp "20" and 800 gold, the level becomes 2 and
    /// gold becomes 300. 500 is added to the spend tracker, this card's key is written as 2, and 20
    /// XP is added.
    /// </summary>
    IEnumerator upgradeClick(int count)
    {
        if (GlobalDataHandler.instance.getCurrentGold () >= int.Parse (coin) && GlobalDataHandler.instance.getCurrentGem () >= int.Parse (gem)) {
            if (upgrade < 3) {
                // Disabling the button first stops a second click from starting another purchase
                // during the three-second wait below.
                UpgradeButton.interactable = false;
				upgrade++;
				if (upgrade > 3) {
					upgrade = 3;
				}
                if (int.Parse (coin) > 0) {
                    currentGold = GlobalDataHandler.instance.getCurrentGold () - int.Parse (coin);
                    GlobalDataHandler.instance.setCurrentGold (currentGold);
                    GlobalDataHandler.instance.setSpend10000GoldOnUpgrades (int.Parse (coin));
                }
                if (int.Parse (gem) > 0) {
                    currentGem = GlobalDataHandler.instance.getCurrentGem () - int.Parse (gem);
                    GlobalDataHandler.instance.setCurrentGems (currentGem);
                }
                // The new level must be stored before getUpgradeValuesFromDB runs, because that
                // reload reads the level back from storage. The returned value is passed on to
                // analytics.
                int newupgradeValue = GlobalDataHandler.instance.setUpgradeStatus (arenaNum + upgradeType + count, upgrade, true);
                // xp still holds the reward for the level just bought, because getXP is only
                // called again by the reload below.
                GlobalDataHandler.instance.setCurrentXP (int.Parse (xp)); 
                DynamicUIScript.instance.updateUpperMenu ();
                // The reload sets coin, gem and xp for the next level and refreshes the labels,
                // indicators and sprite.
                getUpgradeValuesFromDB ();
                TaskManagerScript.instace.taskArena01FoodsUpgrades ();

                UpgradeParticleBackGroundGlow.SetActive (true);
                UpgradeParticleBackStarGlow.SetActive (true);
                foodImageAnim.enabled = true;
                // Stop any clip already playing so the upgrade sound starts from its beginning.
                if (GUIHandlerScript.instance.aud.isPlaying) {
                    GUIHandlerScript.instance.aud.Stop ();
                }
                GUIHandlerScript.instance.aud.clip = ButtonClickSoundClip;
                GUIHandlerScript.instance.aud.Play ();

                // After three seconds the effects are turned off and the sprite scale is reset. If
                // the object is disabled during the wait, the rest does not run and OnEnable
                // resets the same state.
                yield return new WaitForSeconds (3f);
                foodImageAnim.enabled = false;
                foodImageAnim.transform.localScale = new Vector3 (1, 1, 1);
                UpgradeParticleBackGroundGlow.SetActive (false);
                UpgradeParticleBackStarGlow.SetActive (false);
                // Opens the kitchen-upgrade tutorial after a Coconut Machine upgrade, until
                // PlayerPrefs "KitchenUpgradeTut_01" is 1.
                if (foodText.text.Contains ("Coconut Machine") && PlayerPrefs.GetInt ("KitchenUpgradeTut_01") != 1) {
                    GUIHandlerScript.instance.tutKichenUpgrade ();
                }
                if (upgrade < 3) {
                    UpgradeButton.interactable = true;
                } else {
                    UpgradeButton.interactable = false;
                    UpgradeButton.gameObject.SetActive (false);
                    AllUpgrdaeDoneImage.SetActive (true);
                    NeedGold.SetActive (false);
                    NeedGem.SetActive (false);
                }

                // The API call always passes arena "1", with 10 for food and 7 for kitchen.
                // Analytics gets the current arena, the stored level and the item name.
                if (IAmFoodItem) {
                    APIClass._Inst.UpgradedIt (IAmFoodItem, "1", "-FoodUpgrades-", 10);
                    AnalyticsTracker.instance.AnalyticsUpgradeCustomEvents (DynamicUIScript.instance.ArenaNum, newupgradeValue.ToString (), foodText.text, "FoodUpgrade");
                } else {
                    APIClass._Inst.UpgradedIt (IAmFoodItem, "1", "-KitchenUpgrades-", 7);
                    AnalyticsTracker.instance.AnalyticsUpgradeCustomEvents (DynamicUIScript.instance.ArenaNum, newupgradeValue.ToString (), foodText.text, "KitchenUpgrade");
                }
            } else {
                yield return null;
            }
        }
        else
        {
            SoundControllerMenuScript.instance.buttonClick (SoundControllerMenuScript.instance.clickButtonClip);
            // Gold is checked first, so when both balances are short only the gold shortage is
            // reported (true). false reports a gem shortage.
            if (GlobalDataHandler.instance.getCurrentGold () < int.Parse (coin)) {
                DynamicUIScript.instance.LessOnMoney (true);
            }
            else if (GlobalDataHandler.instance.getCurrentGem () < int.Parse (gem)) {
                DynamicUIScript.instance.LessOnMoney (false);
            }
            yield return null;
        }
        // Runs after every path, including a refused purchase, so a pending XP level reward is
        // announced either way.
        if (GlobalDataHandler.instance.getXpRewardRecived () == true) {
            DynamicUIScript.instance.NewXPLevelAvalable ();
        }

    }

    /// <summary>
    /// Handler for the automatic-machine switch. It shows child 0 for on and child 1 for off, keeps
    /// the flag in this component, and reloads the card so the frying-pan branch hides or restores
    /// the upgrade UI. It does not store the state through GlobalDataHandler.
    /// </summary>
    public void toggleButtonClicked(bool btnBool)
    {
   
        if (btnBool == true)
        {
            toogleButton.transform.GetChild (1).gameObject.SetActive (false);
            toogleButton.transform.GetChild (0).gameObject.SetActive (true);
            toogleButtonBool = true;
            getUpgradeValuesFromDB ();
        }
        else if (btnBool == false)
        {
            toogleButton.transform.GetChild (0).gameObject.SetActive (false);
            toogleButton.transform.GetChild (1).gameObject.SetActive (true);
            toogleButtonBool = false;
            getUpgradeValuesFromDB ();
        }
    }

    public void OnClickToogle()
    {
        // Turning the machine on is left to AutoMaticFoodUpgrades.
        AutoMaticFoodUpgrades.instance.enableautoFoodmachine ();
    }

    /// <summary>
    /// Builds a display value from the shared model: num 0 is the price per portion, 1 is portions
    /// at once and 2 is preparation time with " sec" added. With case03 false, the parts for
    /// _upgrade and _upgrade + 1 are joined by " to "; with true, only the current part is shown.
    /// Any other num returns "0". The text is also left in the field value.
    /// </summary>
    string values(int num,bool case03,int _upgrade)
    {
        value = string.Empty;
        switch (num) {
            case 0:
                  
                if (case03 == false) {
				value = FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, _upgrade) + " to " + FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, _upgrade + 1);
				}
			else {
				value = FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, _upgrade).ToString ();
				}
			return value;

            case 1:
			if (case03 == false) {
				value = FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.portionsAtOnce, _upgrade) + " to " + FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.portionsAtOnce, _upgrade + 1);
				}
			else {
				value = FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.portionsAtOnce, _upgrade).ToString ();
				}
			return value;
            case 2:

                if (case03 == false) {
			value = FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.preparationTime, _upgrade) + " to " + FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.preparationTime, _upgrade + 1) +" sec";
				}
				else {
			value = FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.preparationTime, _upgrade) + " sec";
				}
			return value;
        }
        return "0";
    }

    /// <summary>
    /// Reads the gold cost (num 0) or gem cost (num 1) for _upgrade from the shared model, stores
    /// it in coin or gem and returns it. A "null" part becomes "0", so int.Parse in upgradeClick
    /// succeeds and that cost counts as free. Any other num returns "0" and changes neither field.
    /// </summary>
    string needGoldGem(int num,int _upgrade)
    {
        switch (num) {
            case 0:
			coin = FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.needGold, _upgrade).ToString ();
			if (coin == "null") {
				coin = "0";
			}
			return coin;

            case 1:
			gem = FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.needGem, _upgrade).ToString ();
			if (gem == "null") {
				gem = "0";
			}
			return gem;
        }
        return "0";
    }

    /// <summary>
    /// Stores the XP reward for _upgrade in xp and returns it with " +XP" for the label.
    /// upgradeClick parses the field, not the label.
    /// </summary>
    string getXP(int _upgrade)
    {
        xp = "0";
		xp = FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.xp, _upgrade).ToString ();
        return xp + " +XP";
    }

    /// <summary>
    /// Buys the Berry extra-food feature for a fixed 3 gems. It writes level 1 to
    /// "1-FoodUpgrades-9", marks extra food available for the current arena and reloads the card,
    /// so the Berry branch now takes its unlocked path and shows the refill button. With fewer than
    /// 3 gems, only the click sound and the gem-shortage prompt run.
    /// </summary>
    public void UpgradeExtraFood(){
		if (GlobalDataHandler.instance.getCurrentGem ()>=3) {
			UnlockText.gameObject.SetActive (false);
			GlobalDataHandler.instance.setUpgradeStatus ("1" + "-FoodUpgrades-" + "9",1, true);
			currentGem = GlobalDataHandler.instance.getCurrentGem () - 3;
			GlobalDataHandler.instance.setCurrentGems (currentGem);
			DynamicUIScript.instance.updateUpperMenu ();
			GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (int.Parse (DynamicUIScript.instance.ArenaNum), true);
			APIClass._Inst.UpgradedIt (IAmFoodItem, DynamicUIScript.instance.ArenaNum, "-FoodUpgrades-", 10);
			BerryEnabledButton.gameObject.SetActive (false);
			getUpgradeValuesFromDB ();
		} else {
			SoundControllerMenuScript.instance.buttonClick (SoundControllerMenuScript.instance.clickButtonClip);
			DynamicUIScript.instance.LessOnMoney (false);
		}
    }

    /// <summary>
    /// Adds 8 extra food for 3 gems, starting from the cached ExtraFoodNumber rather than a fresh
    /// read. With 5 in stock the new count is 13; it is written back with the flag set to true and
    /// shown as "You have 13".
    /// </summary>
    public void GetMoreExtraFood(){
		if (GlobalDataHandler.instance.getCurrentGem ()>= 3) {
			ExtraFoodNumber = ExtraFoodNumber + 8;
			GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (System.Convert.ToInt32 (DynamicUIScript.instance.ArenaNum), ExtraFoodNumber, true);
			FillExtraFoodNumberText.text = "You have " + ExtraFoodNumber.ToString ();
			FillExtraFoodNeedGemText.text = "3";
			currentGem = GlobalDataHandler.instance.getCurrentGem () - 3;
			GlobalDataHandler.instance.setCurrentGems (currentGem);
			DynamicUIScript.instance.updateUpperMenu ();
		} else {
			SoundControllerMenuScript.instance.buttonClick (SoundControllerMenuScript.instance.clickButtonClip);
			DynamicUIScript.instance.LessOnMoney (false);
		}
    }
}
