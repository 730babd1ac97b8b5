/*
 * Drives one upgrade card in a pizza-arena shop panel, either a food item or a kitchen device
 * depending on IAmFoodItem. In Start each card takes the next slot index from a shared food or
 * kitchen counter on GUIHandlerScript, loads that slot's upgrade row through DBAccessBridge, and
 * fills labels, cost panels, level pips and sprite from it; getUpgradeValuesFromDB advances the
 * shared counter each time it finds a row. The string fields coin, gem and xp are filled while the
 * labels are built and are parsed later by upgradeClick, so a purchase depends on a prior redraw.
 * A purchase deducts gold and gems, stores the new level through GlobalDataHandler, redraws the
 * card and plays a three-second glow, and the Cup Cake card also sells unlocking and refilling an
 * extra-food stock for gems.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start, getUpgradeValuesFromDB and upgradeClick dereference most of the public references below
/// without null checks, so any that is left unassigned throws a NullReferenceException the first
/// time its branch runs.
/// </summary>
public class FoodUpgrades04 : MonoBehaviour
{
    [Header("UI Elements")]
    public bool IAmFoodItem;
    /// <summary>
    /// ValueBar_1 holds the first stat (price on food cards, preparation time on kitchen cards) and
    /// ValueBar_2 the second (portions, kitchen only); both start hidden in Start and are shown by
    /// getUpgradeValuesFromDB once a row is found.
    /// </summary>
    public GameObject ValueBar_1, ValueBar_2;
    public Text foodText;
    public Text HeadText_1, HeadText_2;
    public Text ValText_1, ValText_2;
    /// <summary>
    /// NeedGoldText and NeedGemText show the cost of the next level and XpText its XP reward; they
    /// are filled only for levels 0 to 2.
    /// </summary>
    public Text NeedGoldText, NeedGemText, XpText;
    public Image foodItem;
    /// <summary>
    /// Level pips; the first upgrade entries get the upGradeIndicator sprite, so this array needs
    /// at least as many entries as the highest level that is read.
    /// </summary>
    public Image[] upgradeImageButton;
    public Button UpgradeButton, BerryEnabledButton, FillExtraFoodButton;
    /// <summary>
    /// NeedGold, NeedGem and Xp are panels that are hidden, not blanked, whenever a cost does not
    /// apply or the card is maxed.
    /// </summary>
    public GameObject NeedGold, NeedGem, Xp, UpgradeBox;
    /// <summary>
    /// coin, gem and xp hold the raw numeric text for the current level's gold cost, gem cost and
    /// XP reward; needGoldGem and getXP write them while labels are built, and upgradeClick parses
    /// them with int.Parse. foodtemp and kitchentemp are the one-based row numbers as text that are
    /// passed to the database lookup.
    /// </summary>
    private string foodtemp = string.Empty, kitchentemp = string.Empty, arenaNum = string.Empty, coin, gem, upgradeType, value = string.Empty, xp;
    /// <summary>
    /// upgrade is the stored level, where 3 means maxed; count and kitchencount are this card's
    /// zero-based slot, used in status keys and sprite array indexes. For example, if
    /// foodUpgradesCount is 4 when Start runs, count is 4 and foodtemp is "5".
    /// </summary>
    private int upgrade, count,kitchencount,ExtraFoodNumber;
    public Text UnlockText,FillExtraFoodNumberText, FillExtraFoodNeedGemText;
    public GameObject toogleButton;
    public GameObject AllUpgrdaeDoneImage;
    bool toogleButtonBool;
    public GameObject UpgradeParticleBackGroundGlow, UpgradeParticleBackStarGlow;
    /// <summary>
    /// Enabled only during the three-second upgrade effect; each time it is switched off the scale
    /// is put back to 1, so the card does not stay at a mid-animation size.
    /// </summary>
    public Animator foodImageAnim;
    /// <summary>
    /// Played on the shared GUIHandlerScript audio source after a successful purchase; the shortage
    /// paths use SoundControllerMenuScript instead.
    /// </summary>
    public AudioClip ButtonClickSoundClip;
    /// <summary>
    /// Scratch balances after a deduction, each written back through GlobalDataHandler right after
    /// it is computed.
    /// </summary>
    private int currentGold;
    private int currentGem;

    /// <summary>
    /// Runs once per card. Each card captures the slot indexes before getUpgradeValuesFromDB
    /// advances the shared counters, so the order in which cards run Start decides which row each
    /// card shows.
    /// </summary>
    private void Start()
    {
        // Costs start at zero so that int.Parse in upgradeClick has numeric text even if no cost
        // label was ever built.
        coin = "0";
        gem = "0";
        // The arena number text is reused as the prefix of every status and lock key built by this
        // card.
        arenaNum = DynamicUIScript.instance.ArenaNum;
        ValueBar_1.SetActive(false);
        ValueBar_2.SetActive(false);
        // The counters are read before getUpgradeValuesFromDB increments them; reading them
        // afterwards would point this card at the following slot.
        foodtemp = (GUIHandlerScript.instance.foodUpgradesCount + 1).ToString();
        kitchentemp = (GUIHandlerScript.instance.kitchenUpgradesCount + 1).ToString();
        count = GUIHandlerScript.instance.foodUpgradesCount;
        kitchencount = GUIHandlerScript.instance.kitchenUpgradesCount;
        // Reads the current arena's extra-food stock. The call with false as the last argument is
        // used as a read here, and the call with true in GetMoreExtraFood is used to store a new
        // total.
        ExtraFoodNumber = GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(Convert.ToInt32(DynamicUIScript.instance.ArenaNum), 0, false);
        getUpgradeValuesFromDB();
        if (IAmFoodItem == true)
        {
            upgradeType = "-PizzaFoodUpgrades-";
            // Re-reads the stored level for this card's key, such as "2-PizzaFoodUpgrades-4" for
            // arena "2" and slot 4, and caps it at 3 so the checks below and upgradeClick treat
            // any higher stored value as maxed.
            upgrade = GlobalDataHandler.instance.setUpgradeStatus(arenaNum + upgradeType + count.ToString(), upgrade);
           
            if (upgrade > 3)
            {
                upgrade = 3;
            }
        }
        else
        {
            upgradeType = "-PizzaKitchenUpgrades-";
            // The kitchen key is built the same way from kitchencount, for example
            // "2-PizzaKitchenUpgrades-1".
            upgrade = GlobalDataHandler.instance.setUpgradeStatus(arenaNum + upgradeType + kitchencount.ToString(), upgrade);
            if (upgrade > 3)
            {
                upgrade = 3;
            }
        }
        // foodtemp is tested even on kitchen cards; Contains("11") is true for row text such as
        // "11" when count is 10. Both branches hide the upgrade button and cost panels and show
        // the done image once the level reaches 3, since upgrade > 2 and upgrade >= 3 match the
        // same integers.
        if (foodtemp.Contains("11"))
        {
            
            if (upgrade > 2)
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
    /// <summary>
    /// Resets the glow, the animator and the scale, and re-enables the button, each time the card
    /// is shown. Unity stops a coroutine when its GameObject is deactivated, so an upgradeClick cut
    /// off during its three-second wait would otherwise leave the glow on and the button disabled.
    /// On the first activation Unity runs OnEnable before Start.
    /// </summary>
    public void OnEnable()
    {
        UpgradeParticleBackGroundGlow.SetActive(false);
        UpgradeParticleBackStarGlow.SetActive(false);
        foodImageAnim.enabled = false;
        foodImageAnim.transform.localScale = new Vector3(1, 1, 1);
        UpgradeButton.interactable = true;
    }
    /// <summary>
    /// Looks up the row for this card's one-based row number and, when it is found, fills the name,
    /// lock state, stat labels, cost panels, pips and sprite for the level read from
    /// GlobalDataHandler, then advances the shared food or kitchen counter. When the lookup fails
    /// nothing changes and the counter stays put. It reads
    /// DBAccessBridge.instanceDB.currentUpgradeModel right after the lookup, and values,
    /// needGoldGem and getXP read the same model.
    /// </summary>
    private void getUpgradeValuesFromDB()
    {
        if (IAmFoodItem == true)
        {
            if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades(foodtemp, arenaNum, "-PizzaFoodUpgrades-") == true)
            {
                upgradeType = "-PizzaFoodUpgrades-";
                // The two-argument setUpgradeStatus form is used in this class as a read whose
                // result is assigned; the form with true as the third argument is used to store a
                // level.
                upgrade = GlobalDataHandler.instance.setUpgradeStatus(arenaNum + upgradeType + count.ToString(), upgrade);
                foodText.text = DBAccessBridge.instanceDB.currentUpgradeModel.foodName;
                // The first switch on the name only gates locked items: for each listed item, when
                // the lock check for its location level returns true, the unlock message replaces
                // the upgrade button. Names that are not listed are never gated here.
                switch (foodText.text)
                {
                    case "Pepperoni":
                        // The lock key is arenaNum + "-Levels-" + the level number, for example
                        // "3-Levels-4"; the false argument is the form used throughout this class
                        // to query the status.
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 4.ToString(), false) == true)
                        {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 4 location level";
                            UpgradeButton.gameObject.SetActive(false);
                        }
                        break;
                    case "Onions":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 7.ToString(), false) == true)
                        {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 7 location level";
                            UpgradeButton.gameObject.SetActive(false);

                        }
                        break;

                    case "Tomato Puree":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 12.ToString(), false) == true)
                        {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 12 location level";
                            UpgradeButton.gameObject.SetActive(false);

                        }
                        break;
                    // The round crust and the round table top on kitchen cards share the level 19
                    // gate.
                    case "Round Pizza Crust":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 19.ToString(), false) == true)
                        {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 19 location level";
                            UpgradeButton.gameObject.SetActive(false);

                        }
                        break;
                    case "Olives":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 24.ToString(), false) == true)
                        {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 24 location level";
                            UpgradeButton.gameObject.SetActive(false);

                        }
                        break;
                    case "Capsicum":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 29.ToString(), false) == true)
                        {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 29 location level";
                            UpgradeButton.gameObject.SetActive(false);

                        }
                        break;
                    case "Cup Cake":
                        // Cup Cake is locked only while level 25 is locked and the arena's extra
                        // food is not yet available. In that case the gem purchase button
                        // BerryEnabledButton is shown, and UpgradeExtraFood handles its click.
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 25.ToString(), false) == true && GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(int.Parse(DynamicUIScript.instance.ArenaNum), false) == false)
                        {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 25 location level";
                            UpgradeButton.gameObject.SetActive(false);
                            BerryEnabledButton.gameObject.SetActive(true);

                        }
                        else
                        {
                            // Otherwise extra food is marked available for the arena and the
                            // refill button is shown. The fixed key "4-PizzaFoodUpgrades-10",
                            // which uses neither arenaNum nor count, is raised from 0 to 1, so
                            // that key does not stay at 0 once extra food is available.
                            GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(int.Parse(DynamicUIScript.instance.ArenaNum),true);
                            FillExtraFoodButton.gameObject.SetActive(true);
                            if (GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-10", 1) == 0)
                            {
                                GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-10", 1,true);
                            }
                        }
                        break;
                }
                // Food cards show only the price bar. Both cost panels are turned on here, and
                // each case below hides the ones that do not apply.
                ValueBar_1.SetActive(true);
                ValueBar_2.SetActive(false);
                HeadText_1.text = "Price";
                NeedGold.SetActive(true);
                NeedGem.SetActive(true);
                // The second switch fills the labels by name; every item follows the same pattern
                // except Cup Cake, which first adjusts its own panels. A name missing from this
                // switch keeps whatever labels it had and the coin and gem values from earlier
                // calls.
                switch (foodText.text)
                {
                    case "Orange Juice":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                // For levels 0 to 2 the price reads as current to next; for
                                // example, level 1 shows the level 1 and level 2 entries joined by
                                // " to ". needGoldGem and getXP also store the coin, gem and xp
                                // that upgradeClick later spends.
                                ValText_1.text = values(0, false, upgrade);
                                NeedGoldText.text = needGoldGem(0, upgrade);
                                XpText.text = getXP(upgrade);
                                // A gem cost of "0", including a "null" entry that needGoldGem
                                // turns into "0", hides the gem panel instead of showing zero.
                                // needGoldGem runs twice here, and each call writes the same value
                                // into gem.
                                if (needGoldGem(1, upgrade) != "0")
                                {
                                    NeedGemText.text = needGoldGem(1, upgrade);
                                }
                                else
                                {
                                    NeedGem.SetActive(false);
                                }
                                break;
                            // At level 3 only the current price is shown and the cost and XP
                            // panels are hidden. coin and gem are not rewritten, but upgradeClick
                            // refuses any level of 3 or more.
                            case 3:
                                ValText_1.text = values(0, true, upgrade);
                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                Xp.SetActive(false);
                                break;
                        }
                        break;
                    case "Potato Fries":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                ValText_1.text = values(0, false, upgrade);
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
                    case "Square Pizza Crust":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                ValText_1.text = values(0, false, upgrade);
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
                                Xp.SetActive(false);
                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                break;
                        }
                        break;
                    case "Cheese":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                ValText_1.text = values(0, false, upgrade);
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
                    // Tomato Puree also appears in the lock switch above, so a locked card still
                    // gets its labels filled here while its upgrade button stays hidden.
                    case "Tomato Puree":
                    
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                ValText_1.text = values(0, false, upgrade);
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
                    case "Pepperoni":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                ValText_1.text = values(0, false, upgrade);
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
                    case "Round Pizza Crust":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                ValText_1.text = values(0, false, upgrade);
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
                                Xp.SetActive(false);
                                NeedGold.SetActive(false);
                                NeedGem.SetActive(false);
                                break;
                        }
                        break;
                    case "Onions":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                ValText_1.text = values(0, false, upgrade);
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
                    case "Olives":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                ValText_1.text = values(0, false, upgrade);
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
                    case "Capsicum":
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                ValText_1.text = values(0, false, upgrade);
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
                    case "Cup Cake":
                        // Same lock test as in the first switch. While it is locked, both cost
                        // panels are hidden.
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 25.ToString(), false) == true && GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(int.Parse(DynamicUIScript.instance.ArenaNum), false) == false)
                        {
                            
                        NeedGold.SetActive(false);
                        NeedGem.SetActive(false);
                        }
                        else
                        {
                            // Once extra food is available, the gold panel is hidden, the upgrade
                            // button is shown again, and the refill labels show the stock read in
                            // Start and the fixed 3-gem price that GetMoreExtraFood charges.
                            NeedGold.SetActive(false);
                            UpgradeButton.gameObject.SetActive(true);
                            FillExtraFoodNumberText.text = "You have " + ExtraFoodNumber.ToString();
                            FillExtraFoodNeedGemText.text = "3";
                        }
                        // The level switch still runs for Cup Cake, so coin is set from the row
                        // and upgradeClick charges it even though the gold panel stays hidden.
                        switch (upgrade)
                        {
                            case 0:
                            case 1:
                            case 2:
                                ValText_1.text = values(0, false, upgrade);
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
                }
                // Marks one pip for each level reached, so level 2 sets pips 0 and 1. Pips are set
                // only here and are never put back to another sprite in this class.
                for (int i = 0; i < upgrade; ++i)
                {
                    upgradeImageButton[i].overrideSprite = GUIHandlerScript.instance.upGradeIndicator;
                }
                // The card sprite comes from one of four arrays chosen by level and indexed by
                // this card's slot, so each array needs an entry at count; a level outside 0 to 3
                // leaves the sprite unchanged.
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
                }
                // Advances the shared food counter so the next card's Start picks the following
                // slot. This runs on every successful lookup, including the redraws from
                // upgradeClick and UpgradeExtraFood.
                GUIHandlerScript.instance.foodUpgradesCount = GUIHandlerScript.instance.foodUpgradesCount + 1;
            }
        }

        else if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades(kitchentemp, arenaNum, "-PizzaKitchenUpgrades-") == true)
        {
            // Kitchen branch, reached when IAmFoodItem is false and the row for kitchentemp is
            // found. It mirrors the food branch with kitchen keys, kitchen sprites and the shared
            // kitchen counter.
            upgradeType = "-PizzaKitchenUpgrades-";
            upgrade = GlobalDataHandler.instance.setUpgradeStatus(arenaNum + upgradeType + kitchencount.ToString(), upgrade);
            foodText.text = DBAccessBridge.instanceDB.currentUpgradeModel.foodName;
            switch (foodText.text)
            {
                // Only the round table top is gated by location level here.
                case "Round Pizza Table Top":
                    if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 19.ToString(), false) == true)
                    {
                        UnlockText.gameObject.SetActive(true);
                        UnlockText.text = "Unlocks at 19 location level";
                        UpgradeButton.gameObject.SetActive(false);

                    }
                    break;
            }
            // Kitchen cards show two bars: bar 1 holds the preparation time and bar 2 the portions
            // made at once, as filled by values(2) and values(1).
            ValueBar_1.SetActive(true);
            ValueBar_2.SetActive(true);
            HeadText_1.text = "Time";
            HeadText_2.text = "Portion";
            NeedGold.SetActive(true);
            NeedGem.SetActive(true);
            switch (foodText.text)
            {
                case "Juice Dispenser":
                    
                    
                    switch (upgrade)
                    {
                        case 0:
                        case 1:
                        case 2:
                            // values(2) appends " sec", so level 0 shows the level 0 and level 1
                            // times as "X to Y sec"; values(1) gives the portions in the same form
                            // without a unit.
                            ValText_1.text = values(2, false, upgrade);
                            ValText_2.text = values(1, false, upgrade);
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
                            ValText_1.text = values(2, true, upgrade);
                            ValText_2.text = values(1, true, upgrade);
                            NeedGold.SetActive(false);
                            NeedGem.SetActive(false);
                            Xp.SetActive(false);
                            break;
                    }
                    break;
                case "Potato Dispenser":
                    
                    
                    switch (upgrade)
                    {
                        case 0:
                        case 1:
                        case 2:
                            ValText_1.text = values(2, false, upgrade);
                            ValText_2.text = values(1, false, upgrade);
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
                            ValText_1.text = values(2, true, upgrade);
                            ValText_2.text = values(1, true, upgrade);
                            NeedGold.SetActive(false);
                            NeedGem.SetActive(false);
                            Xp.SetActive(false);
                            break;
                    }
                    break;
                case "Pizza Oven":
                    switch (upgrade)
                    {
                        case 0:
                        case 1:
                        case 2:
                            ValText_1.text = values(2, false, upgrade);
                            ValText_2.text = values(1, false, upgrade);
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
                            ValText_1.text = values(2, true, upgrade);
                            ValText_2.text = values(1, true, upgrade);
                            NeedGold.SetActive(false);
                            NeedGem.SetActive(false);
                            Xp.SetActive(false);
                            break;
                    }
                    break;
                case "Square Pizza Table Top":
                    // The square table top is kept within 1 to 3: a negative level becomes 1 and a
                    // level above 3 becomes 3, each stored back. Its key is built with the fixed
                    // index 3 instead of kitchencount, so reads and writes in this case use slot 3
                    // whatever this card's slot is.
                    if (upgrade < 0)
                    {
                        upgrade = 1;
                        GlobalDataHandler.instance.setUpgradeStatus(arenaNum + upgradeType + 3.ToString(), 1, true);
                    }
                    if (upgrade > 3)
                    {
                        upgrade = 3;
                        GlobalDataHandler.instance.setUpgradeStatus(arenaNum + upgradeType + 3.ToString(), 3, true);
                    }
                    switch (upgrade)
                    {
                        case 0:
                        case 1:
                        case 2:
                            // A stored 0 under the slot 3 key is raised to 1, both stored and
                            // shown, so on a fresh save this card shows the level 1 to 2 portions
                            // and the level 1 costs.
                            if (GlobalDataHandler.instance.setUpgradeStatus(arenaNum + upgradeType + 3.ToString(), upgrade) == 0)
                            {
                                GlobalDataHandler.instance.setUpgradeStatus(arenaNum + upgradeType + 3.ToString(), 1, true);
                                upgrade = 1;
                            }
                            // Table tops have no time stat, so bar 1 is hidden and only portions
                            // show.
                            ValueBar_1.SetActive(false);
                            ValText_2.text = values(1, false, upgrade);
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
                            ValueBar_1.SetActive(false);
                            ValText_2.text = values(1, true, upgrade);
                            NeedGold.SetActive(false);
                            NeedGem.SetActive(false);
                            Xp.SetActive(false);
                            break;
                    }
                    break;
                case "Round Pizza Table Top":
                    
                    switch (upgrade)
                    {
                        case 0:
                        case 1:
                        case 2:
                            // The round table top also hides the time bar; unlike the square one,
                            // its level is used as read, with no clamping.
                            ValueBar_1.SetActive(false);
                            ValText_2.text = values(1, false, upgrade);
                            NeedGoldText.text = needGoldGem(0, upgrade);
                            XpText.text = getXP(upgrade);
                            if(needGoldGem(1, upgrade) != "0")
                            {
                                NeedGemText.text = needGoldGem(1, upgrade);
                            }
                            else
                            {
                                NeedGem.SetActive(false);
                            }
                            break;
                        case 3:
                            ValueBar_1.SetActive(false);
                            ValText_2.text = values(1, true, upgrade);
                            NeedGold.SetActive(false);
                            NeedGem.SetActive(false);
                            Xp.SetActive(false);
                            break;
                    }
                    break;
            }
            for (int i = 0; i < upgrade; ++i)
            {
                upgradeImageButton[i].overrideSprite = GUIHandlerScript.instance.upGradeIndicator;
            }
            // Kitchen sprites are picked the same way as food sprites, but indexed by
            // kitchencount, so each kitchen array needs an entry at this card's kitchen slot.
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
            }
            // Advances the shared kitchen counter, as the food branch does for food.
            GUIHandlerScript.instance.kitchenUpgradesCount = GUIHandlerScript.instance.kitchenUpgradesCount + 1;
        }
    }
    /// <summary>
    /// Button handler that starts the purchase coroutine with this card's slot. On food cards whose
    /// row text contains "11" the coroutine starts only below level 3; every other card starts it
    /// and relies on the level check inside upgradeClick.
    /// </summary>
    public void clickUpgrade()
    {
        if (upgradeType.Contains("PizzaFoodUpgrades") == true)
        {
            if (foodtemp.Contains("11"))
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
        else
        {
                // Kitchen cards pass kitchencount, so the stored key uses the kitchen slot.
                StartCoroutine(upgradeClick(kitchencount));
        }
    }
    /// <summary>
    /// Spends the costs held in coin and gem, raises the level by one and stores it, then redraws,
    /// animates for three seconds and reports the upgrade. The count parameter hides the field of
    /// the same name, so the key uses the slot passed from clickUpgrade. int.Parse throws on
    /// non-numeric coin, gem or xp text, so the card must have been drawn by getUpgradeValuesFromDB
    /// first.
    /// </summary>
    private IEnumerator upgradeClick(int count)
    {
        // Both balances are checked before anything changes; with gem at "0", gold 500 against a
        // coin of "300" passes, and gold 200 does not.
        if (GlobalDataHandler.instance.getCurrentGold() >= int.Parse(coin) && GlobalDataHandler.instance.getCurrentGem() >= int.Parse(gem))
        {
            if (upgrade < 3)
            {
                // The button is disabled first, so a second click cannot start another purchase
                // during the three-second animation.
                UpgradeButton.interactable = false;
                upgrade = upgrade + 1;
                // A zero cost skips the write, so that balance is left untouched; for example,
                // gold 500 with a coin of "300" stores 200.
                if (int.Parse(coin) > 0)
                {
                    currentGold = (GlobalDataHandler.instance.getCurrentGold()) - int.Parse(coin);
                    // Update the gold
                    GlobalDataHandler.instance.setCurrentGold(currentGold);
                }
                if (int.Parse(gem) > 0)
                {
                    currentGem = (GlobalDataHandler.instance.getCurrentGem()) - int.Parse(gem);
                    GlobalDataHandler.instance.setCurrentGems(currentGem);
                }
                // Stores the new level under arenaNum + upgradeType + slot; the value returned is
                // the one sent to analytics below.
                int getUpgradeStatus = GlobalDataHandler.instance.setUpgradeStatus(arenaNum + upgradeType + count.ToString(), upgrade, true);
                // Grants the XP that getXP stored for the level just bought. This must happen
                // before the redraw on the next lines, which overwrites xp, coin and gem with the
                // next level's figures.
                GlobalDataHandler.instance.setCurrentXP(int.Parse(xp));
                DynamicUIScript.instance.updateUpperMenu();
                // Redraws the card at the new level, which also moves the pips and sprite forward
                // and advances the shared counter.
                getUpgradeValuesFromDB();
                UpgradeParticleBackGroundGlow.SetActive(true);
                UpgradeParticleBackStarGlow.SetActive(true);
                foodImageAnim.enabled = true;
                // The shared audio source is stopped before its clip is swapped, so the click
                // sound always restarts from the beginning.
                if (GUIHandlerScript.instance.aud.isPlaying == true)
                {
                    GUIHandlerScript.instance.aud.Stop();
                }
                GUIHandlerScript.instance.aud.clip = ButtonClickSoundClip;
                GUIHandlerScript.instance.aud.Play();
                // Holds the glow and animation for three seconds. If the card is deactivated
                // during the wait, the cleanup below never runs and OnEnable resets the visuals
                // instead.
                yield return new WaitForSeconds(3f);
                foodImageAnim.enabled = false;
                foodImageAnim.transform.localScale = new Vector3(1, 1, 1);
                UpgradeParticleBackGroundGlow.SetActive(false);
                UpgradeParticleBackStarGlow.SetActive(false);
                // Below level 3 the button comes back; at level 3 the card switches to the same
                // done state that Start shows.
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
                // Reports the upgrade with a fixed "4" and a fixed number per type (11 for food, 5
                // for kitchen), then logs an analytics event with the arena, the stored level, the
                // item name and the type.
                if (IAmFoodItem == true)
                {
                    APIClass._Inst.UpgradedIt(IAmFoodItem, "4", "-PizzaFoodUpgrades-", 11);
                    AnalyticsTracker.instance.AnalyticsUpgradeCustomEvents(DynamicUIScript.instance.ArenaNum, getUpgradeStatus.ToString(), foodText.text, "PizzaFoodUpgrades");
                }
                else
                {
                    APIClass._Inst.UpgradedIt(IAmFoodItem, "4", "-PizzaKitchenUpgrades-", 5);
                    AnalyticsTracker.instance.AnalyticsUpgradeCustomEvents(DynamicUIScript.instance.ArenaNum, getUpgradeStatus.ToString(), foodText.text, "PizzaKitchenUpgrades");
                }
            }
            else
            {
                // At level 3 or above nothing is spent and the coroutine waits one frame, then
                // falls through to the XP check.
                yield return null;
            }
        }

        else
        {
            // Sfx
            SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);


            // Gold is checked first, so when both balances are short only the gold warning,
            // LessOnMoney(true), is shown. LessOnMoney(false) is the call used for gem shortages
            // here and in the extra-food methods.
            if (GlobalDataHandler.instance.getCurrentGold() < int.Parse(coin))
            {
                DynamicUIScript.instance.LessOnMoney(true);
            }
            else if (GlobalDataHandler.instance.getCurrentGem() < int.Parse(gem))
            {
                DynamicUIScript.instance.LessOnMoney(false);
            }
            yield return null;
        }
        // Runs after every path, including refused purchases, and shows the new XP level prompt
        // when GlobalDataHandler reports that a reward was received.
        if (GlobalDataHandler.instance.getXpRewardRecived() == true)
        {
            DynamicUIScript.instance.NewXPLevelAvalable();

        }
    }


    /// <summary>
    /// Builds a stat label from the current upgrade row: num 0 gives the price per portion, 1 the
    /// portions at once, and 2 the preparation time with " sec"; any other num returns "0". With
    /// case03 false it joins the level's entry and the next one with " to ", and with true it shows
    /// only the level's own entry for a maxed card. For example, values(2, false, 1) gives the
    /// level 1 and level 2 times plus " sec".
    /// </summary>
    private string values(int num, bool case03, int _upgrade)
    {
        value = string.Empty;
        switch (num)
        {
            case 0:
                if (case03 == false)
                {
                    value = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, _upgrade) + " to " + FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, _upgrade + 1) + "";
                }
                else
                {
                    value = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, _upgrade) + "";
                }
                return value;
            case 1:
                if (case03 == false)
                {
                    value = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.portionsAtOnce, _upgrade) + " to " + FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.portionsAtOnce, _upgrade + 1) + "";
                }
                else
                {
                    value = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.portionsAtOnce, _upgrade) + "";
                }
                return value;
            case 2:
                if (case03 == false)
                {
                    value = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.preparationTime, _upgrade) + " to " + FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.preparationTime, _upgrade + 1) + " sec";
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
    /// Returns the gold cost (num 0) or the gem cost (num 1) for the level and stores it in coin or
    /// gem for upgradeClick. Any other num returns "0" without touching either field.
    /// </summary>
    private string needGoldGem(int num, int _upgrade)
    {
        switch (num)
        {
            case 0:
                coin = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.needGold, _upgrade) + "";
                // A "null" entry becomes "0", so int.Parse in upgradeClick gets a number and the
                // callers hide the panel for that cost.
                if (coin == "null")
                {
                    coin = "0";
                }
                return coin;
            case 1:
                gem = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.needGem, _upgrade) + "";
                if (gem == "null")
                {
                    gem = "0";
                }

                return gem;
        }
        return "0";
    }
    /// <summary>
    /// Stores the level's raw XP text in xp for setCurrentXP in upgradeClick and returns it with "
    /// +XP" for the label; an entry of 50 gives xp "50" and the label "50 +XP".
    /// </summary>
    private string getXP(int _upgrade)
    {
        xp = "0";
        xp = FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.xp, _upgrade) + "";
        return xp + " +XP";
    }
  
    /// <summary>
    /// Gem purchase behind BerryEnabledButton that unlocks Cup Cake's extra food for the current
    /// arena for a fixed 3 gems. It stores status 1 under the fixed key "4-PizzaFoodUpgrades-10",
    /// deducts the gems, marks extra food available, and reports with the current arena number
    /// instead of the fixed "4" used in upgradeClick. With fewer than 3 gems it plays the click
    /// sound and shows the gem warning instead.
    /// </summary>
    public void UpgradeExtraFood()
    {

        // The threshold is inclusive, so exactly 3 gems is enough and leaves 0.
        if (GlobalDataHandler.instance.getCurrentGem() >= 3)
        {
            UnlockText.gameObject.SetActive(false);
            Debug.Log("    1    ----------------------------------");
            // set the upgrade button status
            GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-10", 1, true);
            Debug.Log("    2    ----------------------------------");
            // get the current gem
            currentGem = (GlobalDataHandler.instance.getCurrentGem()) - 3;

            // set the gem to the database
            GlobalDataHandler.instance.setCurrentGems(currentGem);
            // update the upper menu to reflect the gem change
            DynamicUIScript.instance.updateUpperMenu();

            // set the customer extra food
            GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(int.Parse(DynamicUIScript.instance.ArenaNum), true);
            Debug.Log("    3   ----------------------------------");
            APIClass._Inst.UpgradedIt(IAmFoodItem, DynamicUIScript.instance.ArenaNum, "-PizzaFoodUpgrades-", 11);
            Debug.Log("    4   ----------------------------------");

            BerryEnabledButton.gameObject.SetActive(false);
            // Redraws the card. With extra food now available, the Cup Cake cases take their
            // unlocked branches and show the refill button; the redraw also advances the shared
            // food counter.
            getUpgradeValuesFromDB();

        }
        else
        {
            // Sfx
            SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
            DynamicUIScript.instance.LessOnMoney(false);
        }
    }

    /// <summary>
    /// Refill handler: for 3 gems it adds 8 to the arena's extra-food stock, stores the new total,
    /// refreshes both labels and deducts the gems; for example, a stock of 5 becomes 13. The total
    /// grows from the field read in Start, not from a fresh read, and it is stored before the gems
    /// are deducted.
    /// </summary>
    public void GetMoreExtraFood()
    {
        if (GlobalDataHandler.instance.getCurrentGem() >= 3)
        {
            ExtraFoodNumber = ExtraFoodNumber + 8;
            GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(Convert.ToInt32(DynamicUIScript.instance.ArenaNum), ExtraFoodNumber
                , true);
            FillExtraFoodNumberText.text = "You have " + ExtraFoodNumber.ToString();
            FillExtraFoodNeedGemText.text = "3";
            currentGem = (GlobalDataHandler.instance.getCurrentGem()) - 3;

            // set the gem to the database
            GlobalDataHandler.instance.setCurrentGems(currentGem);
            // update the upper menu to reflect the gem change
            DynamicUIScript.instance.updateUpperMenu();
        }
        else
        {
            // Sfx
           SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
            // With fewer than 3 gems nothing is stored, and only the click sound and the gem
            // warning are shown.
            DynamicUIScript.instance.LessOnMoney(false);
        }
    }
}
