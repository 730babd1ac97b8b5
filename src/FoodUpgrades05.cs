/*
 * Drives one upgrade card in a menu, either for a food item or for a kitchen object depending on
 * IAmFoodItem. Start takes the shared slot counters from GUIHandlerScript as this card's slot.
 * getUpgradeValuesFromDB then loads that slot's database row, reads the saved level (capped at 3),
 * fills the price or time and portion texts, the costs, XP, indicators and sprite, and increments
 * the shared counter. clickUpgrade starts a coroutine that charges the cached gold and gem costs,
 * saves the new level, reloads the card and plays a three-second effect. The extra-food buttons
 * each spend 3 gems.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.XPath;
using UnityEngine;
using UnityEngine.UI;

public class FoodUpgrades05 : MonoBehaviour
{
    /// <summary>
    /// Selects the food branch or the kitchen branch in Start, getUpgradeValuesFromDB and
    /// upgradeClick; clickUpgrade branches on upgradeType instead.
    /// </summary>
    public bool IAmFoodItem;

    /// <summary>
    /// Food cards show only ValueBar_1 (Price); kitchen cards show both bars (Time and Portion).
    /// </summary>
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
    /// The first `upgrade` entries get the upgrade indicator sprite, so at level 3 indexes 0 to 2
    /// are used and the array needs at least three entries.
    /// </summary>
    public Image[] upgradeImageButton;

    public Button UpgradeButton;

    public Button BerryEnabledButton;
    public Button FillExtraFoodButton;

    public GameObject NeedGold;
    public GameObject NeedGem;
    public GameObject Xp;
    public GameObject UpgradeBox;

    /// <summary>
    /// Cost strings cached by needGoldGem each time the card is filled, then parsed with int.Parse
    /// by upgradeClick, so they must hold digits; "0" means no cost.
    /// </summary>
    private string coin;
    private string gem;
    /// <summary>
    /// Middle part of the save key arenaNum + upgradeType + slot, e.g. "2" +
    /// "-IceCreamFoodUpgrades-" + 3 gives "2-IceCreamFoodUpgrades-3".
    /// </summary>
    private string upgradeType;
    /// <summary>
    /// XP amount cached by getXP without its " +XP" suffix so upgradeClick can parse it.
    /// </summary>
    private string xp;

    /// <summary>
    /// Saved upgrade level of this card, capped to 0..3 after every read; it selects which part of
    /// each database list is shown and which sprite array is used.
    /// </summary>
    private int upgrade;
    /// <summary>
    /// Slot indexes copied from the shared counters in Start, before getUpgradeValuesFromDB
    /// increments them; they index the save keys and the sprite arrays.
    /// </summary>
    private int count;
    private int kitchencount;
    /// <summary>
    /// Extra food count for this arena, shown on the fill button and raised by 8 per purchase.
    /// </summary>
    private int ExtraFoodNumber;

    /// <summary>
    /// One-based slot numbers as strings, used as row ids for the database lookup; a counter of 0
    /// gives "1".
    /// </summary>
    private string foodtemp = string.Empty;
    private string kitchentemp = string.Empty;
    private string arenaNum = string.Empty;
    /// <summary>
    /// Scratch buffer that values rebuilds on every call.
    /// </summary>
    private string value = string.Empty;

    public Text UnlockText;

    public Text FillExtraFoodNumberText;
    public Text FillExtraFoodNeedGemText;
    public GameObject toogleButton;
    public GameObject AllUpgrdaeDoneImage;

    /// <summary>
    /// Automatic machine state for this arena; when true, the three fridge cards show the machine
    /// sprite instead of their upgrade controls.
    /// </summary>
    private bool toogleButtonBool;

    public GameObject UpgradeParticleBackGroundGlow;
    public GameObject UpgradeParticleBackStarGlow;
    public Animator foodImageAnim;
    public AudioClip ButtonClickSoundClip;

    /// <summary>
    /// Scratch balances computed just before they are written back through GlobalDataHandler.
    /// </summary>
    private int currentGold;
    private int currentGem;

    /// <summary>
    /// Runs on every activation and before the first Start. It clears the effect state and makes
    /// the button clickable again. This matters because Unity stops a running coroutine when its
    /// GameObject is deactivated, which can leave the glow, animation or disabled button from
    /// upgradeClick behind.
    /// </summary>
    public void OnEnable()
    {
        UpgradeParticleBackGroundGlow.SetActive(false);
        UpgradeParticleBackStarGlow.SetActive(false);
        foodImageAnim.enabled = false;
        foodImageAnim.transform.localScale = new Vector3(1, 1, 1);
        UpgradeButton.interactable = true;
    }

    // Use this for initialization
    void Start()
    {
        // Costs begin at "0" so the visibility checks near the end of the kitchen branch, which
        // compare coin and gem with "0", show no cost until needGoldGem has filled them.
        coin = "0";
        gem = "0";

        // Read before loading because both the database lookup and every save key include the
        // arena number.
        arenaNum = DynamicUIScript.instance.ArenaNum;

        ValueBar_1.SetActive(false);
        ValueBar_2.SetActive(false);

        // Example: with foodUpgradesCount at 9, foodtemp becomes "10", the slot that Start and
        // clickUpgrade test for.
        foodtemp = (GUIHandlerScript.instance.foodUpgradesCount + 1).ToString();
        kitchentemp = (GUIHandlerScript.instance.kitchenUpgradesCount + 1).ToString();

        // These copies fix this card's slot; the shared counters move on once
        // getUpgradeValuesFromDB succeeds, so later code must use count and kitchencount, not the
        // counters.
        count = GUIHandlerScript.instance.foodUpgradesCount;
        kitchencount = GUIHandlerScript.instance.kitchenUpgradesCount;

        // Convert.ToInt32 needs ArenaNum to be a numeric string.
        toogleButtonBool = GlobalDataHandler.instance.getCurrentAutoMaticMachineBool(Convert.ToInt32(DynamicUIScript.instance.ArenaNum));
        // Child 0 is shown when the machine is on and child 1 when it is off, the same mapping
        // toggleButtonClicked uses.
        if (!IAmFoodItem)
        {
            if (toogleButtonBool)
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

        // The result is kept in ExtraFoodNumber; GetMoreExtraFood adds to it and writes it back
        // through the same method with true.
        ExtraFoodNumber = GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(Convert.ToInt32(DynamicUIScript.instance.ArenaNum), 0, false);

        // Fills the card and sets upgrade and upgradeType, but only when the database lookup
        // succeeds.
        getUpgradeValuesFromDB();

        // The level is read again and upgradeType set here because getUpgradeValuesFromDB assigns
        // them only on a successful lookup; clickUpgrade calls Contains on upgradeType, which
        // needs it to be non-null.
        if (IAmFoodItem)
        {
            // When it is a food item
            upgradeType = "-IceCreamFoodUpgrades-";
            upgrade = GlobalDataHandler.instance.setUpgradeStatus(arenaNum + upgradeType + count, upgrade, false);
            // A stored value above 3 is shown as the maximum; for example, 5 becomes 3.
            if (upgrade > 3)
            {
                upgrade = 3;
            }

        }
        else
        {
            // When it is a kitchen object
            upgradeType = "-IceCreamKitchenUpgrades-";
            upgrade = GlobalDataHandler.instance.setUpgradeStatus(arenaNum + upgradeType + kitchencount, upgrade, false);

            if (upgrade > 3)
            {
                upgrade = 3;
            }
        }

        // Contains matches any slot string holding "10", such as "10" when the counter was 9. For
        // those slots, upgrade > 2 gives the same result as upgrade >= 3, because upgrade is
        // capped at 3. foodtemp is tested even on kitchen cards.
        if (foodtemp.Contains("10"))
        {
            if (upgrade > 2)
            {
                // Maxed state: no upgrade button or costs, only the completion image.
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
        else if (upgrade >= 3)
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



    //********methods*********
    void getUpgradeValuesFromDB()
    {
        // isFoodItem is used to check whether it food item or kitchen object
        if (IAmFoodItem)
        {
            // The lookup fills DBAccessBridge.instanceDB.currentUpgradeModel, which values,
            // needGoldGem and getXP all read. When it returns false, nothing on the card changes
            // and the shared counter is not incremented.
            if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades(foodtemp, arenaNum, "-IceCreamFoodUpgrades-"))
            {
                upgradeType = "-IceCreamFoodUpgrades-";
                // Reads the saved level for this card's key; the false argument is the same read
                // form Start uses, while upgradeClick writes with true.
                upgrade = GlobalDataHandler.instance.setUpgradeStatus(arenaNum + upgradeType + count, upgrade, false);
                if (upgrade > 3)
                {
                    upgrade = 3;
                }


                // The database food name drives both switches below; a name matching no case gets
                // the Price heading and cost groups but no values, and coin and gem keep whatever
                // they held before.
                foodText.text = DBAccessBridge.instanceDB.currentUpgradeModel.foodName;

                // When the lock call returns true for the listed level key, the card shows the
                // unlock message and hides the upgrade button. Later code checks
                // UnlockText.activeSelf, so this message also blocks the button from being shown
                // again.
                switch (foodText.text)
                {
                    case "Cherry Ice Cream":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 6, false))
                        {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 6 location level";
                            UpgradeButton.gameObject.SetActive(false);
                        }
                        break;
                    case "Cactus candy":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 9, false))
                        {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 9 location level";
                            UpgradeButton.gameObject.SetActive(false);
                        }
                        break;
                    case "Dates Ice Cream":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 16, false))
                        {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 16 location level";
                            UpgradeButton.gameObject.SetActive(false);
                        }
                        break;
                    case "Camel Milk":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 23, false))
                        {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 23 location level";
                            UpgradeButton.gameObject.SetActive(false);
                        }
                        break;
                    case "Moon Cake":
                        // Both conditions must hold for the locked state; if either fails, the
                        // else branch turns extra food on, shows the fill button and makes sure a
                        // fixed status key is at least 1.
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 23, false) &&
                            !GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(int.Parse(DynamicUIScript.instance.ArenaNum), false))
                        {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 23 location level";
                            UpgradeButton.gameObject.SetActive(false);
                            BerryEnabledButton.gameObject.SetActive(true);
                        }
                        else
                        {
                            GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(int.Parse(DynamicUIScript.instance.ArenaNum), true);
                            FillExtraFoodButton.gameObject.SetActive(true);

                            // Writes 1 only if the current read gives 0, so an existing nonzero
                            // value is left as it is.
                            if (GlobalDataHandler.instance.setUpgradeStatus("5" + "-IceCreamFoodUpgrades-" + 9, 1, false) == 0)
                            {
                                GlobalDataHandler.instance.setUpgradeStatus("5" + "-IceCreamFoodUpgrades-" + 9, 1, true);
                            }
                        }
                        break;
                }

                // Food cards have a single value row, the price per portion.
                ValueBar_1.SetActive(true);
                ValueBar_2.SetActive(false);

                HeadText_1.text = "Price";

                // Both cost groups start visible; each item case below then hides the gem group
                // when its gem cost is "0", or hides all costs at level 3.
                NeedGold.SetActive(true);
                NeedGem.SetActive(true);

                // Each named item follows one pattern. At levels 0–2 it shows "current to next"
                // price, the gold cost, XP and the gem cost. At level 3 it shows only the current
                // price and hides costs and XP. The needGoldGem and getXP calls also cache coin,
                // gem and xp, which the next upgrade charges.
                switch (foodText.text)
                {
                    case "Ice Tea":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:

                                // Example: at level 1, values reads parts 1 and 2 of
                                // pricePerPortion and joins them as "A to B"; needGoldGem reads
                                // part 1 of the gold list.
                                ValText_1.text = values(0, false, upgrade);
                                NeedGoldText.text = needGoldGem(0, upgrade);
                                XpText.text = getXP(upgrade);
                                // needGoldGem(1, ...) runs twice; both calls store the same part
                                // in gem.
                                if (needGoldGem(1, upgrade) != "0") { NeedGemText.text = needGoldGem(1, upgrade); }
                                else { NeedGem.SetActive(false); }

                                break;

                            // At the maximum, there is no next part to show, so only part 3 is
                            // displayed and nothing is charged.
                            case 3:

                                ValText_1.text = values(0, true, upgrade);

                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                Xp.SetActive(false);

                                break;

                            default:
                                break;
                        }
                        break;

                    // Same layout as the Ice Tea case.
                    case "Caramel Ice Cream":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:

                                ValText_1.text = values(0, false, upgrade);
                                NeedGoldText.text = needGoldGem(0, upgrade);
                                XpText.text = getXP(upgrade);
                                if (needGoldGem(1, upgrade) != "0") { NeedGemText.text = needGoldGem(1, upgrade); }
                                else { NeedGem.SetActive(false); }

                                break;

                            case 3:

                                ValText_1.text = values(0, true, upgrade);

                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                Xp.SetActive(false);

                                break;

                            default:
                                break;
                        }
                        break;

                    // Same layout; the lock check above may already have hidden the upgrade button
                    // for this item.
                    case "Cherry Ice Cream":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:

                                ValText_1.text = values(0, false, upgrade);
                                NeedGoldText.text = needGoldGem(0, upgrade);
                                XpText.text = getXP(upgrade);
                                if (needGoldGem(1, upgrade) != "0") { NeedGemText.text = needGoldGem(1, upgrade); }
                                else { NeedGem.SetActive(false); }

                                break;

                            case 3:

                                ValText_1.text = values(0, true, upgrade);

                                Xp.SetActive(false);
                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);

                                break;

                            default:
                                break;
                        }
                        break;

                    case "Dates Ice Cream":

                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:

                                ValText_1.text = values(0, false, upgrade);
                                NeedGoldText.text = needGoldGem(0, upgrade);
                                XpText.text = getXP(upgrade);
                                if (needGoldGem(1, upgrade) != "0") { NeedGemText.text = needGoldGem(1, upgrade); }
                                else { NeedGem.SetActive(false); }

                                break;

                            case 3:

                                ValText_1.text = values(0, true, upgrade);

                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                Xp.SetActive(false);

                                break;

                            default:
                                break;
                        }
                        break;

                    case "Camel Milk":

                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:

                                ValText_1.text = values(0, false, upgrade);
                                NeedGoldText.text = needGoldGem(0, upgrade);
                                XpText.text = getXP(upgrade);
                                if (needGoldGem(1, upgrade) != "0") { NeedGemText.text = needGoldGem(1, upgrade); }
                                else { NeedGem.SetActive(false); }

                                break;

                            case 3:

                                ValText_1.text = values(0, true, upgrade);

                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                Xp.SetActive(false);

                                break;

                            default:
                                break;
                        }
                        break;

                    // Same layout for the Plates row, even though it appears in the food list.
                    case "Plates":

                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:

                                ValText_1.text = values(0, false, upgrade);
                                NeedGoldText.text = needGoldGem(0, upgrade);
                                XpText.text = getXP(upgrade);
                                if (needGoldGem(1, upgrade) != "0") { NeedGemText.text = needGoldGem(1, upgrade); }
                                else { NeedGem.SetActive(false); }

                                break;

                            case 3:

                                ValText_1.text = values(0, true, upgrade);

                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                Xp.SetActive(false);

                                break;

                            default:
                                break;
                        }
                        break;

                    case "Cactus candy":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:

                                ValText_1.text = values(0, false, upgrade);
                                NeedGoldText.text = needGoldGem(0, upgrade);
                                XpText.text = getXP(upgrade);
                                if (needGoldGem(1, upgrade) != "0") { NeedGemText.text = needGoldGem(1, upgrade); }
                                else { NeedGem.SetActive(false); }

                                break;

                            case 3:

                                ValText_1.text = values(0, true, upgrade);

                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                Xp.SetActive(false);

                                break;

                            default:
                                break;
                        }
                        break;

                    case "Caramel Sauce":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:

                                ValText_1.text = values(0, false, upgrade);
                                NeedGoldText.text = needGoldGem(0, upgrade);
                                XpText.text = getXP(upgrade);
                                if (needGoldGem(1, upgrade) != "0") { NeedGemText.text = needGoldGem(1, upgrade); }
                                else { NeedGem.SetActive(false); }

                                break;

                            case 3:

                                ValText_1.text = values(0, true, upgrade);

                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                Xp.SetActive(false);

                                break;

                            default:
                                break;
                        }
                        break;

                    case "Chocolate Candy":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:

                                ValText_1.text = values(0, false, upgrade);
                                NeedGoldText.text = needGoldGem(0, upgrade);
                                XpText.text = getXP(upgrade);
                                if (needGoldGem(1, upgrade) != "0") { NeedGemText.text = needGoldGem(1, upgrade); }
                                else { NeedGem.SetActive(false); }

                                break;

                            case 3:

                                ValText_1.text = values(0, true, upgrade);

                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                Xp.SetActive(false);

                                break;

                            default:
                                break;
                        }
                        break;

                    // Repeats the two-part check from the first switch. In the locked state, costs
                    // are hidden. Otherwise the gold cost is hidden, the upgrade button is shown
                    // again, and the fill texts are set. The fixed "3" matches the 3 gems
                    // GetMoreExtraFood charges.
                    case "Moon Cake":

                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 23, false) &&
                            !GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(int.Parse(DynamicUIScript.instance.ArenaNum), false))
                        {
                            NeedGold.SetActive(false);
                            NeedGem.SetActive(false);
                        }
                        else
                        {
                            NeedGold.SetActive(false);
                            UpgradeButton.gameObject.SetActive(true);
                            FillExtraFoodNumberText.text = "You have " + ExtraFoodNumber;
                            FillExtraFoodNeedGemText.text = "3";
                        }

                        // This level switch may still hide the gem group, but it never shows
                        // NeedGold again after the branch above hid it.
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:

                                ValText_1.text = values(0, false, upgrade);
                                NeedGoldText.text = needGoldGem(0, upgrade);
                                XpText.text = getXP(upgrade);
                                if (needGoldGem(1, upgrade) != "0") { NeedGemText.text = needGoldGem(1, upgrade); }
                                else { NeedGem.SetActive(false); }

                                break;

                            case 3:

                                ValText_1.text = values(0, true, upgrade);

                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                Xp.SetActive(false);

                                break;

                            default:
                                break;
                        }
                        break;

                    default:
                        break;
                }

                // Marks one indicator per completed level; entries at index upgrade and above are
                // left unchanged.
                for (int i = 0; i < upgrade; i++)
                {
                    upgradeImageButton[i].overrideSprite = GUIHandlerScript.instance.upGradeIndicator;
                }

                // Each level has its own sprite array, all indexed by this card's slot, so every
                // array needs an entry at count.
                switch (upgrade)
                {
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

                    default:
                        break;
                }

                // Every successful load advances the shared counter, including reloads from
                // upgradeClick, toggleButtonClicked and UpgradeExtraFood.
                GUIHandlerScript.instance.foodUpgradesCount++;
            }
        }
        else // for kitchen object
        {
            // Kitchen objects use the kitchen slot string and key prefix; the flow otherwise
            // matches the food branch.
            if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades(kitchentemp, arenaNum, "-IceCreamKitchenUpgrades-"))
            {
                upgradeType = "-IceCreamKitchenUpgrades-";
                upgrade = GlobalDataHandler.instance.setUpgradeStatus(arenaNum + upgradeType + kitchencount, upgrade, false);
                if (upgrade > 3)
                {
                    upgrade = 3;
                }

                foodText.text = DBAccessBridge.instanceDB.currentUpgradeModel.foodName;

                // Same lock rule as for food items: a true result shows the unlock message and
                // hides the button.
                switch (foodText.text)
                {
                    case "Cherry Ice fridge":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 6, false))
                        {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 6 location level";
                            UpgradeButton.gameObject.SetActive(false);
                        }
                        break;
                    case "Dates Ice fridge":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 16, false))
                        {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 16 location level";
                            UpgradeButton.gameObject.SetActive(false);
                        }
                        break;
                    case "Caramel Milk Pot":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 23, false))
                        {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 23 location level";
                            UpgradeButton.gameObject.SetActive(false);
                        }
                        break;
                }

                // Kitchen cards show two rows: preparation time (values with num 2, which adds "
                // sec") and portions at once (num 1).
                ValueBar_1.SetActive(true);
                ValueBar_2.SetActive(true);

                HeadText_1.text = "Time";
                HeadText_2.text = "Portion";

                NeedGold.SetActive(true);
                NeedGem.SetActive(true);

                // Each named object shows "current to next" time and portion plus costs at levels
                // 0–2, and current values only at level 3.
                switch (foodText.text)
                {
                    case "Ice Tea Dispenser":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:

                                ValText_1.text = values(2, false, upgrade);
                                ValText_2.text = values(1, false, upgrade);
                                NeedGoldText.text = needGoldGem(0, upgrade);
                                XpText.text = getXP(upgrade);
                                if (needGoldGem(1, upgrade) != "0") { NeedGemText.text = needGoldGem(1, upgrade); }
                                else { NeedGem.SetActive(false); }

                                break;

                            case 3:

                                ValText_1.text = values(2, true, upgrade);
                                ValText_2.text = values(1, true, upgrade);

                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                Xp.SetActive(false);

                                break;

                            default:
                                break;
                        }
                        break;

                    case "Table top":

                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:

                                ValText_1.text = values(2, false, upgrade);
                                ValText_2.text = values(1, false, upgrade);
                                NeedGoldText.text = needGoldGem(0, upgrade);
                                XpText.text = getXP(upgrade);
                                if (needGoldGem(1, upgrade) != "0") { NeedGemText.text = needGoldGem(1, upgrade); }
                                else { NeedGem.SetActive(false); }

                                break;

                            case 3:

                                ValText_1.text = values(2, true, upgrade);
                                ValText_2.text = values(1, true, upgrade);

                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                Xp.SetActive(false);

                                break;

                            default:
                                break;
                        }
                        break;

                    // PlayerPrefs.GetInt returns 0 for a missing key, so the toggle stays hidden
                    // until that key holds exactly 1.
                    case "Caramel Ice fridge":

                        if (PlayerPrefs.GetInt("AutoMachineEnable_03") != 1)
                        {
                            toogleButton.SetActive(false);
                        }
                        else
                        {
                            toogleButton.SetActive(true);
                        }

                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:

                                ValText_1.text = values(2, false, upgrade);
                                ValText_2.text = values(1, false, upgrade);
                                NeedGoldText.text = needGoldGem(0, upgrade);
                                XpText.text = getXP(upgrade);
                                if (needGoldGem(1, upgrade) != "0") { NeedGemText.text = needGoldGem(1, upgrade); }
                                else { NeedGem.SetActive(false); }

                                break;

                            case 3:

                                ValText_1.text = values(2, true, upgrade);
                                ValText_2.text = values(1, true, upgrade);

                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                Xp.SetActive(false);

                                break;

                            default:
                                break;
                        }
                        break;

                    // This fridge shares its toggle rule with the caramel fridge; its lock check
                    // ran in the first switch.
                    case "Cherry Ice fridge":

                        if (PlayerPrefs.GetInt("AutoMachineEnable_03") != 1)
                        {
                            toogleButton.SetActive(false);
                        }
                        else
                        {
                            toogleButton.SetActive(true);
                        }

                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:

                                ValText_1.text = values(2, false, upgrade);
                                ValText_2.text = values(1, false, upgrade);
                                NeedGoldText.text = needGoldGem(0, upgrade);
                                XpText.text = getXP(upgrade);
                                if (needGoldGem(1, upgrade) != "0") { NeedGemText.text = needGoldGem(1, upgrade); }
                                else { NeedGem.SetActive(false); }

                                break;

                            case 3:

                                ValText_1.text = values(2, true, upgrade);
                                ValText_2.text = values(1, true, upgrade);

                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                Xp.SetActive(false);

                                break;

                            default:
                                break;
                        }
                        break;

                    case "Dates Ice fridge":
                        if (PlayerPrefs.GetInt("AutoMachineEnable_03") != 1)
                        {
                            toogleButton.SetActive(false);
                        }
                        else
                        {
                            toogleButton.SetActive(true);
                        }

                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:

                                ValText_1.text = values(2, false, upgrade);
                                ValText_2.text = values(1, false, upgrade);
                                NeedGoldText.text = needGoldGem(0, upgrade);
                                XpText.text = getXP(upgrade);
                                if (needGoldGem(1, upgrade) != "0") { NeedGemText.text = needGoldGem(1, upgrade); }
                                else { NeedGem.SetActive(false); }

                                break;

                            case 3:

                                ValText_1.text = values(2, true, upgrade);
                                ValText_2.text = values(1, true, upgrade);

                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                Xp.SetActive(false);

                                break;

                            default:
                                break;
                        }
                        break;

                    // Same layout; this pot also has a lock check above.
                    case "Caramel Milk Pot":

                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:

                                ValText_1.text = values(2, false, upgrade);
                                ValText_2.text = values(1, false, upgrade);
                                NeedGoldText.text = needGoldGem(0, upgrade);
                                XpText.text = getXP(upgrade);
                                if (needGoldGem(1, upgrade) != "0") { NeedGemText.text = needGoldGem(1, upgrade); }
                                else { NeedGem.SetActive(false); }

                                break;

                            case 3:

                                ValText_1.text = values(2, true, upgrade);
                                ValText_2.text = values(1, true, upgrade);

                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                Xp.SetActive(false);

                                break;

                            default:
                                break;
                        }
                        break;

                    case "Ice Cream Chiller":

                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:

                                ValText_1.text = values(2, false, upgrade);
                                ValText_2.text = values(1, false, upgrade);
                                NeedGoldText.text = needGoldGem(0, upgrade);
                                XpText.text = getXP(upgrade);
                                if (needGoldGem(1, upgrade) != "0") { NeedGemText.text = needGoldGem(1, upgrade); }
                                else { NeedGem.SetActive(false); }

                                break;

                            case 3:

                                ValText_1.text = values(2, true, upgrade);
                                ValText_2.text = values(1, true, upgrade);

                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                Xp.SetActive(false);

                                break;

                            default:
                                break;
                        }
                        break;

                    default:
                        break;
                }

                // Same indicator marking as for food items.
                for (int i = 0; i < upgrade; i++)
                {
                    upgradeImageButton[i].overrideSprite = GUIHandlerScript.instance.upGradeIndicator;
                }

                // Substring match on the three fridge names. When the automatic machine is on, the
                // card shows the machine sprite and hides every upgrade control. Otherwise the
                // controls are restored, because an earlier reload may have hidden them.
                if (foodText.text.Contains("Caramel Ice fridge") || foodText.text.Contains("Cherry Ice fridge") || foodText.text.Contains("Dates Ice fridge"))
                {
                    if (toogleButtonBool)
                    {
                        foodItem.overrideSprite = GUIHandlerScript.instance.AutomaticFoodMachine;
                        NeedGold.SetActive(false);
                        NeedGem.SetActive(false);
                        Xp.SetActive(false);
                        UpgradeBox.SetActive(false);
                        UpgradeButton.gameObject.SetActive(false);
                    }
                    else
                    {
                        // Costs come back only when a cached value is nonzero and the level is
                        // below 3; coin and gem were refreshed by needGoldGem above whenever the
                        // name matched a case.
                        if (coin != "0" && upgrade < 3) { NeedGold.SetActive(true); }
                        if (gem != "0" && upgrade < 3) { NeedGem.SetActive(true); }
                        Xp.SetActive(upgrade < 3);
                        UpgradeBox.SetActive(true);
                        // Shown only below the maximum and while no unlock message is visible, so
                        // a lock applied earlier keeps the button hidden.
                        if (upgrade < 3 && !UnlockText.gameObject.activeSelf)
                        {
                            UpgradeButton.gameObject.SetActive(true);
                        }
                        switch (upgrade)
                        {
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

                            default:
                                break;
                        }
                    }
                    // applying image to object
                }
                else
                {
                    // The same restore for non-fridge objects. Since upgrade is capped at 3, the
                    // upgrade < 4 test holds at every level, so only a visible unlock message
                    // keeps this button hidden here.
                    if (coin != "0" && upgrade < 3) { NeedGold.SetActive(true); }
                    if (gem != "0" && upgrade < 3) { NeedGem.SetActive(true); }
                    Xp.SetActive(upgrade < 3);
                    UpgradeBox.SetActive(true);
                    if (upgrade < 4 && !UnlockText.gameObject.activeSelf)
                    {
                        UpgradeButton.gameObject.SetActive(true);
                    }
                    switch (upgrade)
                    {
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

                        default:
                            break;
                    }
                }
                // Advances the shared kitchen counter, as the food branch does.
                GUIHandlerScript.instance.kitchenUpgradesCount++;
            }
        }
    }

    /// <summary>
    /// Chooses which slot index the coroutine saves under. Food slots whose string contains "10"
    /// start only below level 3. Other slots always start the coroutine, which then checks the
    /// level itself.
    /// </summary>
    public void clickUpgrade()
    {
        // isFoodItem is used to check whether it food item or kitchen object
        if (upgradeType.Contains("IceCreamFoodUpgrades"))
        {
            if (foodtemp.Contains("10"))
            {
                if (upgrade < 3)
                {
                    StartCoroutine(upgradeClick(count));
                }
            }
            else
            {
                StartCoroutine(upgradeClick(count));
            }
        }
        else // for kitchen object
        {
            StartCoroutine(upgradeClick(kitchencount));
        }

    }

    /// <summary>
    /// The count parameter hides the count field, so the kitchen slot passed by clickUpgrade is the
    /// one used in the save key. Funds are checked against the cached coin and gem strings, so the
    /// card must have been filled before this runs.
    /// </summary>
    private IEnumerator upgradeClick(int count)
    {
        int dr;
        // Both balances must cover the cached costs; int.Parse needs coin and gem to be numeric
        // strings, which needGoldGem ensures by mapping "null" to "0".
        if (GlobalDataHandler.instance.getCurrentGold() >= int.Parse(coin) && GlobalDataHandler.instance.getCurrentGem() >= int.Parse(gem))
        {
            if (upgrade < 3)
            {
                // Disabled first so more clicks during the three-second effect cannot start
                // another upgrade.
                UpgradeButton.interactable = false;

                // Example: level 2 becomes 3; the cap keeps values above 3 from being saved.
                upgrade++;
                if (upgrade > 3) { upgrade = 3; }

                // Charges only positive costs; the spent amount is also passed to
                // setSpend10000GoldOnUpgrades.
                if (int.Parse(coin) > 0)
                {
                    currentGold = GlobalDataHandler.instance.getCurrentGold() - int.Parse(coin);
                    GlobalDataHandler.instance.setCurrentGold(currentGold);
                    GlobalDataHandler.instance.setSpend10000GoldOnUpgrades(int.Parse(coin));
                }

                if (int.Parse(gem) > 0)
                {
                    currentGem = GlobalDataHandler.instance.getCurrentGem() - int.Parse(gem);
                    GlobalDataHandler.instance.setCurrentGems(currentGem);
                }

                // Saves the new level under arenaNum + upgradeType + slot; the returned value is
                // sent as the level in the analytics event below.
                dr = GlobalDataHandler.instance.setUpgradeStatus(arenaNum + upgradeType + count, upgrade, true);

                // xp still holds the amount cached for the level before the increment, the figure
                // the card showed when clicked.
                GlobalDataHandler.instance.setCurrentXP(int.Parse(xp));

                // Refreshes the shared balance display after the charges.
                DynamicUIScript.instance.updateUpperMenu();

                // after all is fine with upgrade get latest values from the model
                getUpgradeValuesFromDB();

                // show upgrade visual
                UpgradeParticleBackGroundGlow.SetActive(true);
                // Starts the glow and scale animation that OnEnable and the end of this coroutine
                // reset.
                UpgradeParticleBackStarGlow.SetActive(true);
                foodImageAnim.enabled = true;

                // Stops any clip already playing so the upgrade sound always starts from the
                // beginning.
                if (GUIHandlerScript.instance.aud.isPlaying)
                {
                    GUIHandlerScript.instance.aud.Stop();
                }

                GUIHandlerScript.instance.aud.clip = ButtonClickSoundClip;
                GUIHandlerScript.instance.aud.Play();

                // If the card is deactivated during this wait, Unity stops the coroutine, and
                // OnEnable restores the button and visuals.
                yield return new WaitForSeconds(3f);

                foodImageAnim.enabled = false;
                foodImageAnim.transform.localScale = new Vector3(1, 1, 1);
                UpgradeParticleBackGroundGlow.SetActive(false);
                UpgradeParticleBackStarGlow.SetActive(false);

                // Below the maximum the button works again; at level 3 the card changes to its
                // completion state.
                if (upgrade < 3)
                {
                    UpgradeButton.interactable = true;
                }
                else
                {
                    UpgradeButton.interactable = false;
                    UpgradeButton.gameObject.SetActive(false);
                    AllUpgrdaeDoneImage.SetActive(true);
                    NeedGold.SetActive(false);
                    NeedGem.SetActive(false);
                }

                // Reports the upgrade with fixed arguments for each card type, then logs an
                // analytics event with the saved level and the displayed name.
                if (IAmFoodItem)
                {
                    APIClass._Inst.UpgradedIt(IAmFoodItem, "5", "-IceCreamFoodUpgrades-", 10);
                    AnalyticsTracker.instance.AnalyticsUpgradeCustomEvents(DynamicUIScript.instance.ArenaNum, dr.ToString(), foodText.text, "FoodUpgrade");
                }
                else
                {
                    APIClass._Inst.UpgradedIt(IAmFoodItem, "5", "-IceCreamKitchenUpgrades-", 7);
                    AnalyticsTracker.instance.AnalyticsUpgradeCustomEvents(DynamicUIScript.instance.ArenaNum, dr.ToString(), foodText.text, "KitchenUpgrade");
                }
            }
            else
            {
                // Already at the maximum, so nothing is charged or saved.
                yield return null;
            }
        }
        else
        {
            // Gold is checked first, so when both balances are short, only the gold shortage
            // message appears.
            SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);

            if (GlobalDataHandler.instance.getCurrentGold() < int.Parse(coin))
            {
                DynamicUIScript.instance.LessOnMoney(true);
            }
            else
              if (GlobalDataHandler.instance.getCurrentGem() < int.Parse(gem))
            {
                DynamicUIScript.instance.LessOnMoney(false);
            }
            yield return null;
        }
        // Runs after both branches: after the three-second wait when an upgrade happened, or after
        // one frame otherwise.
        if (GlobalDataHandler.instance.getXpRewardRecived())
        {
            DynamicUIScript.instance.NewXPLevelAvalable();
        }
    }

    /// <summary>
    /// Sets the child visibility and toggleButtonBool, then reloads so the fridge branch of
    /// getUpgradeValuesFromDB can swap between the machine sprite and the upgrade controls; the
    /// reload also advances the shared kitchen counter.
    /// </summary>
    public void toggleButtonClicked(bool btnBool)
    {
        if (btnBool)
        {
            toogleButton.transform.GetChild(1).gameObject.SetActive(false);
            toogleButton.transform.GetChild(0).gameObject.SetActive(true);
            toogleButtonBool = true;
            getUpgradeValuesFromDB();
        }
        else if (!btnBool)
        {
            toogleButton.transform.GetChild(0).gameObject.SetActive(false);
            toogleButton.transform.GetChild(1).gameObject.SetActive(true);
            toogleButtonBool = false;
            getUpgradeValuesFromDB();
        }
    }

    /// <summary>
    /// Hands the toggle action to AutoMaticFoodUpgrades.
    /// </summary>
    public void OnClickToogle()
    {
        AutoMaticFoodUpgrades.instance.enableautoFoodmachine();
    }

    // Gets value in string from db and seperates it by comma and gets the corresponding value as per renament upgrade value
    private string values(int num, bool case03, int _upgrade)
    {
        // num selects the list: 0 is price per portion, 1 is portions at once, 2 is preparation
        // time. When case03 is false, parts _upgrade and _upgrade + 1 are joined, e.g. level 0
        // gives "part0 to part1". When it is true, only part _upgrade is returned. Any other num
        // returns "0".
        value = string.Empty;
        switch (num)
        {
            case 0:
                if (!case03)
                {
                    value = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, _upgrade) + " to " +
                    FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, _upgrade + 1);
                }
                else
                {
                    value = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, _upgrade).ToString();
                }
                return value;

            case 1:
                if (!case03)
                {
                    value = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.portionsAtOnce, _upgrade) + " to " +
                    FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.portionsAtOnce, _upgrade + 1);
                }
                else
                {
                    value = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.portionsAtOnce, _upgrade).ToString();
                }
                return value;

            case 2:
                if (!case03)
                {
                    // Only the time list gets the " sec" suffix, shown in the kitchen Time row.
                    value = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.preparationTime, _upgrade) + " to " +
                    FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.preparationTime, _upgrade + 1) + " sec";
                }
                else
                {
                    value = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.preparationTime, _upgrade) + " sec";
                }
                return value;

            default:
                return "0";
        }
    }

    // Gets gold and gem values according to upgraded number
    private string needGoldGem(int num, int _upgrade)
    {
        // Besides returning the display text, this stores the result in coin or gem, which
        // upgradeClick later charges. A "null" result becomes "0", which hides the gem group and
        // skips the charge; any other num returns "0" and caches nothing.
        switch (num)
        {
            case 0:
                coin = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.needGold, _upgrade).ToString();
                if (coin == "null") { coin = "0"; }
                return coin;

            case 1:
                gem = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.needGem, _upgrade).ToString();
                if (gem == "null") { gem = "0"; }
                return gem;

            default:
                return "0";
        }
    }

    // get Experience value from DB acording to the upgraded level
    private string getXP(int _upgrade)
    {
        // xp keeps only the bare part so upgradeClick can parse it; the suffix is added only in
        // the returned text. No "null" mapping is applied here.
        xp = "0";
        xp = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.xp, _upgrade).ToString();
        return xp + " +XP";
    }

    /// <summary>
    /// Costs a fixed 3 gems. It hides the unlock message and writes the fixed status key to 1. It
    /// then turns extra food on for this arena, reports the upgrade using ArenaNum, and hides the
    /// enable button. A final reload runs the Moon Cake checks again against the stored state.
    /// </summary>
    public void UpgradeExtraFood()
    {
        if (GlobalDataHandler.instance.getCurrentGem() >= 3)
        {
            UnlockText.gameObject.SetActive(false);
            GlobalDataHandler.instance.setUpgradeStatus("5" + "-IceCreamFoodUpgrades-" + 9, 1, true);

            currentGem = GlobalDataHandler.instance.getCurrentGem() - 3;
            GlobalDataHandler.instance.setCurrentGems(currentGem);

            DynamicUIScript.instance.updateUpperMenu();

            GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(int.Parse(DynamicUIScript.instance.ArenaNum), true);

            APIClass._Inst.UpgradedIt(IAmFoodItem, DynamicUIScript.instance.ArenaNum, "-IceCreamFoodUpgrades-", 10);

            BerryEnabledButton.gameObject.SetActive(false);

            getUpgradeValuesFromDB();
        }
        else
        {
            // Not enough gems: click sound and the gem shortage message, nothing stored.
            SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
            DynamicUIScript.instance.LessOnMoney(false);
        }
    }

    /// <summary>
    /// Each purchase adds 8 to the stored extra food count for 3 gems; the new count is saved
    /// before the gems are taken, and both happen only after the balance check passes.
    /// </summary>
    public void GetMoreExtraFood()
    {
        if (GlobalDataHandler.instance.getCurrentGem() >= 3)
        {
            ExtraFoodNumber = ExtraFoodNumber + 8;
            GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(Convert.ToInt32(DynamicUIScript.instance.ArenaNum), ExtraFoodNumber, true);
            FillExtraFoodNumberText.text = "You have " + ExtraFoodNumber;
            FillExtraFoodNeedGemText.text = "3";

            currentGem = GlobalDataHandler.instance.getCurrentGem() - 3;
            GlobalDataHandler.instance.setCurrentGems(currentGem);

            DynamicUIScript.instance.updateUpperMenu();
        }
        else
        {
            // Short on gems: the count stays as it was and the gem shortage message is shown.
            SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
            DynamicUIScript.instance.LessOnMoney(false);
        }
    }
}
