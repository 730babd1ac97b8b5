/*
 * Drives one upgrade card in a Unity shop panel, either for a food item or for a kitchen
 * appliance, chosen by an inspector flag. On Start each card takes the next index from a shared
 * counter on GUIHandlerScript and looks up its row through DBAccessBridge. It reads its saved
 * level (0 to 3) from GlobalDataHandler and fills in the name, stat bars, costs, level pips and
 * sprite. Pressing upgrade runs a coroutine that checks and deducts gold and gems, stores the new
 * level, awards XP and redraws the card by running the same lookup again. For the two fry pans, a
 * toggle switches between the level-based stats and a fixed automatic-machine view.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class FoodItemUpgrades : MonoBehaviour
{
    /// <summary>
    /// When set in the inspector, the card reads "-FoodUpgrades-" rows and the food sprite arrays.
    /// When clear, it reads "-KitchenUpgrades-" rows and the kitchen sprites, and it manages the
    /// automatic-machine toggle.
    /// </summary>
    public bool IAmFoodItem______________________;
    /// <summary>
    /// First stat row: its label goes in HeadText_1 and its "from to" value in ValText_1. It is
    /// shown only when the current level has a next step to preview. ValueBar_2 is the second row,
    /// used by kitchen cards.
    /// </summary>
    public GameObject ValueBar_1;
    public GameObject ValueBar_2;
    public Text foodText, HeadText_1, HeadText_2, ValText_1, ValText_2, NeedGoldText, NeedGemText, XpText;
    public Image foodItem;
    public Image[] upgradeImageButton;
    public Button UpgradeButton;
    /// <summary>
    /// Next-level costs, taken as raw strings from the comma lists. They are parsed with int.Parse
    /// only when the upgrade is bought, so a non-numeric entry throws there rather than during the
    /// redraw.
    /// </summary>
    string coin, gem;
    public GameObject NeedGold, NeedGem,Xp, UpgradeBox;
    /// <summary>
    /// upgradeType is set on a successful lookup. It is the middle part of the save key arenaNum +
    /// upgradeType + index, and clickUpgrade tests it to pick the index. xp holds the reward string
    /// for the next level.
    /// </summary>
    private string upgradeType,xp;
    /// <summary>
    /// One-based row numbers passed to the DB lookup, derived in Start from the shared counters.
    /// For example, a counter value of 2 gives "3".
    /// </summary>
    private string foodtemp = string.Empty;
    private string kitchentemp = string.Empty;
    /// <summary>
    /// Fixed to "1" in Start and used as the prefix of every save and level key built here.
    /// </summary>
    private string arenaNum = string.Empty;
    /// <summary>
    /// upgrade is the saved level, from 0 to 3, where 3 is the maximum. count and kitchencount are
    /// this card's zero-based index, used in save keys and as the index into the sprite arrays.
    /// </summary>
    private int upgrade,count,kitchencount;
    public Text UnlockText;
    /// <summary>
    /// Child 0 of this object is shown when automatic mode is on, and child 1 when it is off.
    /// </summary>
    public GameObject toogleButton;
    private bool toogleButtonBool;
    /// <summary>
    /// Scratch values for the balances after a deduction, written back through GlobalDataHandler.
    /// </summary>
    private int currentGold;
    private int currentGem;
    /// <summary>
    /// Holds the result of the most recent split in gerStringValuesByParts.
    /// </summary>
    string[] parts;
    /// <summary>
    /// Order matters here: the counters are read before getUpgradeValuesFromDB increments them.
    /// This card keeps the index it was given, and the next card to start gets the following one.
    /// </summary>
    void Start()
    {
        arenaNum = "1";
        ValueBar_1.SetActive(false);
        ValueBar_2.SetActive(false);
        // With foodUpgradesCount at 0, this card queries row "1" and uses index 0 for its save key
        // and sprites.
        foodtemp = (GUIHandlerScript.instance.foodUpgradesCount + 1).ToString();
        kitchentemp = (GUIHandlerScript.instance.kitchenUpgradesCount + 1).ToString();
        count = GUIHandlerScript.instance.foodUpgradesCount;
        kitchencount = GUIHandlerScript.instance.kitchenUpgradesCount;
        // The automatic-machine flag is keyed by DynamicUIScript's arena number, not by the
        // arenaNum field. Convert.ToInt32 throws if that value is not numeric.
        toogleButtonBool =GlobalDataHandler.instance.getCurrentAutoMaticMachineBool(Convert.ToInt32(DynamicUIScript.instance.ArenaNum));
        // Only kitchen cards carry the toggle, so food cards leave its children alone.
        if (!IAmFoodItem______________________) {
            if (toogleButtonBool) {
                toogleButton.transform.GetChild(0).gameObject.SetActive(true);
                toogleButton.transform.GetChild(1).gameObject.SetActive(false);
            } else {
                toogleButton.transform.GetChild(0).gameObject.SetActive(false);
                toogleButton.transform.GetChild(1).gameObject.SetActive(true);
            }
        }
        getUpgradeValuesFromDB();
        // A card at the maximum level never shows the button. The lookup above may already have
        // hidden it for a locked item.
        if (upgrade >= 3)
        {
            UpgradeButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Redraws the whole card from the DB row and the saved level. It is called from Start, after
    /// each purchase and after each toggle change. Every successful lookup increments the matching
    /// shared counter on GUIHandlerScript. If the lookup returns false, nothing on the card
    /// changes.
    /// </summary>
    void getUpgradeValuesFromDB()
    {
        if (IAmFoodItem______________________)
        {
            if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades(foodtemp, arenaNum, "-FoodUpgrades-"))
            {
                upgradeType = "-FoodUpgrades-";
                // setUpgradeStatus is given a key such as "1-FoodUpgrades-0" together with the
                // current upgrade value, and its return becomes the level used for everything
                // below.
                upgrade = GlobalDataHandler.instance.setUpgradeStatus(arenaNum + upgradeType + count.ToString(), upgrade);

                // The display name is also the selector for both switches below, so these case
                // strings must match the names stored in the DB exactly.
                foodText.text = DBAccessBridge.instanceDB.currentUpgradeModel.foodName;
                // Lock check: when the level key, such as "1-Levels-4", reports true, the card
                // shows the unlock message and hides its button. Names with no case here are never
                // locked by this check.
                switch (foodText.text) {
                    case "Chicken":
                    case "Bread":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 4.ToString(), false)) {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 4 location level";
                            UpgradeButton.gameObject.SetActive(false);
                        }
                        break;
                    case "Scallion":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 8.ToString(), false)) {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 8 location level";
                            UpgradeButton.gameObject.SetActive(false);
                        }
                        break;
                    case "Lettuce Leaves":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 11.ToString(), false)) {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 11 location level";
                            UpgradeButton.gameObject.SetActive(false);
                        }
                        break;
                    case "Tomato":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 12.ToString(), false)) {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 12 location level";
                            UpgradeButton.gameObject.SetActive(false);
                        }
                        break;
                    case "Corn":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 18.ToString(), false)) {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 18 location level";
                            UpgradeButton.gameObject.SetActive(false);
                        }
                        break;
                    case "Berry":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 21.ToString(), false)) {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 21 location level";
                            UpgradeButton.gameObject.SetActive(false);
                        }
                        break;
                }
                // Previews the next step's price for levels 0 to 2, using only the first bar;
                // level 3 hides both bars. For example, a Bun at level 1 shows "Price" with "6  to
                // 7". Berry always hides both bars. A name with no case leaves the bars as the
                // last redraw left them.
                switch (foodText.text) {
                    case "Coconut water Cup":
                    case "Bun":
                    case "Bread":
                        switch (upgrade) {
                            case 0:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(false);
                                HeadText_1.text = "Price";
                                ValText_1.text = "5  to  6";
                                break;
                            case 1:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(false);
                                HeadText_1.text = "Price";
                                ValText_1.text = "6  to  7";
                                break;
                            case 2:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(false);
                                HeadText_1.text = "Price";
                                ValText_1.text = "7  to  8";
                                break;
                            case 3:
                                ValueBar_1.SetActive(false);
                                ValueBar_2.SetActive(false);
                                break;
                        }
                        break;
                    case "Eggs":
                    case "Chicken":
                        switch (upgrade) {
                            case 0:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(false);
                                HeadText_1.text = "Price";
                                ValText_1.text = "10  to  11";
                                break;
                            case 1:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(false);
                                HeadText_1.text = "Price";
                                ValText_1.text = "11  to  12";
                                break;
                            case 2:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(false);
                                HeadText_1.text = "Price";
                                ValText_1.text = "12  to  13";
                                break;
                            case 3:
                                ValueBar_1.SetActive(false);
                                ValueBar_2.SetActive(false);
                                break;
                        }
                        break;
                    case "Lettuce Leaves":
                    case "Tomato":
                    case "Scallion":
                        switch (upgrade) {
                            case 0:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(false);
                                HeadText_1.text = "Price";
                                ValText_1.text = "2  to  3";
                                break;
                            case 1:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(false);
                                HeadText_1.text = "Price";
                                ValText_1.text = "3  to  4";
                                break;
                            case 2:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(false);
                                HeadText_1.text = "Price";
                                ValText_1.text = "4  to  5";
                                break;
                            case 3:
                                ValueBar_1.SetActive(false);
                                ValueBar_2.SetActive(false);
                                break;
                        }
                        break;
                    case "Corn":
                        switch (upgrade) {
                            case 0:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(false);
                                HeadText_1.text = "Price";
                                ValText_1.text = "6  to  7";
                                break;
                            case 1:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(false);
                                HeadText_1.text = "Price";
                                ValText_1.text = "7  to  8";
                                break;
                            case 2:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(false);
                                HeadText_1.text = "Price";
                                ValText_1.text = "8  to  9";
                                break;
                            case 3:
                                ValueBar_1.SetActive(false);
                                ValueBar_2.SetActive(false);
                                break;
                        }
                        break;
                    case "Berry":
                        ValueBar_1.SetActive(false);
                        ValueBar_2.SetActive(false);
                        break;
                }
                // Entry i of the comma lists needGold and xp is the cost of going from level i to
                // i+1. At level 3 coin and gem keep their previous values, which is why the
                // display checks below also test upgrade < 3.
                if (upgrade < 3)
                {
                    coin = gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.needGold,upgrade);
                    xp = gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.xp,upgrade);
                }
                // A zero gold cost hides the gold badge. XP text is only refreshed alongside the
                // gold cost.
                if (coin != "0" && upgrade < 3)
                {
                    XpText.text = "+ " + xp + " xp";
                    Xp.SetActive(true);
                    NeedGoldText.text = coin;
                    NeedGold.SetActive(true);
                }
                else {
                    NeedGold.SetActive(false);
                }

                if (upgrade < 3)
                {
                    gem = gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.needGem, upgrade);
                }
                

                if (gem != "0" && upgrade < 3)
                {
                    NeedGemText.text = gem;
                    NeedGem.SetActive(true);
                }
                else {
                    NeedGem.SetActive(false);
                }

                // Marks one pip per completed level, so upgradeImageButton needs at least three
                // entries.
                for (int i = 0; i < upgrade; i++) { 
                    upgradeImageButton[i].overrideSprite = GUIHandlerScript.instance.upGradeIndicator;
                }
                // Four sprite arrays, one per level, each indexed by this card's position. For
                // example, the third card at level 2 reads foodUpgrades_2[2].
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

                // Advances the shared counter so the next lookup, from this card or another, uses
                // the following row.
                GUIHandlerScript.instance.foodUpgradesCount++;
            }
        }
        else {
            if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades(kitchentemp, arenaNum,"-KitchenUpgrades-"))
            {
                upgradeType = "-KitchenUpgrades-";
                // Same key pattern as food, with the kitchen index, e.g. "1-KitchenUpgrades-2".
                upgrade = GlobalDataHandler.instance.setUpgradeStatus(arenaNum + upgradeType + kitchencount.ToString(), upgrade);

                foodText.text = DBAccessBridge.instanceDB.currentUpgradeModel.foodName;
                // Kitchen locks: Chicken Fry Pan, Chicken Table top and Food Warmer unlock at
                // level 4, and Boiler at level 18.
                switch (foodText.text) {
                    case "Chicken Fry Pan":
                    case "Chicken Table top":
                    case "Food Warmer":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 4.ToString(), false)) {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 4 location level";
                            UpgradeButton.gameObject.SetActive(false);
                        }
                        break;
                    case "Boiler":
                        if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + 18.ToString(), false)) {
                            UnlockText.gameObject.SetActive(true);
                            UnlockText.text = "Unlocks at 18 location level";
                            UpgradeButton.gameObject.SetActive(false);
                        }
                        break;
                }
                // Kitchen previews can use both bars, time on the first and portion on the second.
                // Level 3 hides both.
                switch (foodText.text) {
                    case "Coconut Machine":
                        switch (upgrade) {
                            case 0:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(true);
                                HeadText_1.text = "Time";
                                ValText_1.text = "13  to  7 Sec";
                                HeadText_2.text = "Portion";
                                ValText_2.text = "1  to  1";
                                break;
                            case 1:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(true);
                                HeadText_1.text = "Time";
                                ValText_1.text = "7  to  8 Sec";
                                HeadText_2.text = "Portion";
                                ValText_2.text = "1  to  2";
                                break;
                            case 2:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(true);
                                HeadText_1.text = "Time";
                                ValText_1.text = "8  to  5 Sec";
                                HeadText_2.text = "Portion";
                                ValText_2.text = "2  to  3";
                                break;
                            case 3:
                                ValueBar_1.SetActive(false);
                                ValueBar_2.SetActive(false);
                                break;
                        }
                        break;
                    case "Egg Fry Pan":
                    case "Chicken Fry Pan":
                        // The fry pans are the only cards that reveal the toggle. With automatic
                        // mode off they preview the level steps. With it on they show a fixed
                        // readout of 3 seconds and 4 portions, whatever the level.
                        toogleButton.SetActive(true);
                        if (!toogleButtonBool) {
                            switch (upgrade) {
                                case 0:
                                    ValueBar_1.SetActive(true);
                                    ValueBar_2.SetActive(true);
                                    HeadText_1.text = "Time";
                                    ValText_1.text = "10  to  9 Sec";
                                    HeadText_2.text = "Portion";
                                    ValText_2.text = "1  to  2";
                                    break;
                                case 1:
                                    ValueBar_1.SetActive(true);
                                    ValueBar_2.SetActive(true);
                                    HeadText_1.text = "Time";
                                    ValText_1.text = "9  to  7 Sec";
                                    HeadText_2.text = "Portion";
                                    ValText_2.text = "2  to  3";
                                    break;
                                case 2:
                                    ValueBar_1.SetActive(true);
                                    ValueBar_2.SetActive(true);
                                    HeadText_1.text = "Time";
                                    ValText_1.text = "7  to  4 Sec";
                                    HeadText_2.text = "Portion";
                                    ValText_2.text = "3  to  4";
                                    break;
                                case 3:
                                    ValueBar_1.SetActive(false);
                                    ValueBar_2.SetActive(false);
                                    break;
                            }
                        }
                        else {
                            ValueBar_1.SetActive(true);
                            ValueBar_2.SetActive(true);
                            HeadText_1.text = "Time";
                            ValText_1.text = " 3 Sec";
                            HeadText_2.text = "Portion";
                            ValText_2.text = "4";
                        }
                        break;
                    // Table tops and the warmer have nothing to preview at level 0, and show only
                    // a portion step at levels 1 and 2.
                    case "Bun Table top":
                    case "Chicken Table top":
                    case "Food Warmer":
                        switch (upgrade) {
                            case 0:
                                ValueBar_1.SetActive(false);
                                ValueBar_2.SetActive(false);
                                break;
                            case 1:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(false);
                                HeadText_1.text = "Portion";
                                ValText_1.text = "1  to  2";
                                break;
                            case 2:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(false);
                                HeadText_1.text = "Portion";
                                ValText_1.text = "2  to  3";
                                break;
                            case 3:
                                ValueBar_1.SetActive(false);
                                ValueBar_2.SetActive(false);
                                break;
                        }
                        break;
                    case "Boiler":
                        switch (upgrade) {
                            case 0:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(true);
                                HeadText_1.text = "Time";
                                ValText_1.text = "13 to  8 Sec";
                                HeadText_2.text = "Portion";
                                ValText_2.text = "1  to  1";
                                break;
                            case 1:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(true);
                                HeadText_1.text = "Time";
                                ValText_1.text = "8  to  8 Sec";
                                HeadText_2.text = "Portion";
                                ValText_2.text = "1  to  2";
                                break;
                            case 2:
                                ValueBar_1.SetActive(true);
                                ValueBar_2.SetActive(true);
                                HeadText_1.text = "Time";
                                ValText_1.text = "8  to  5 Sec";
                                HeadText_2.text = "Portion";
                                ValText_2.text = "2  to  3";
                                break;
                            case 3:
                                ValueBar_1.SetActive(false);
                                ValueBar_2.SetActive(false);
                                break;
                        }
                        break;
                }
                // Unlike the food branch, coin and gem are set to "0" at level 3, so the zero
                // tests alone hide the badges.
                if (upgrade < 3)
                {
                    coin = gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.needGold,upgrade);
                    xp = gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.xp, upgrade);
                }
                else {
                    coin = "0";
                }
                if (coin != "0")
                {
                    XpText.text = "+ " + xp + " xp";
                    Xp.SetActive(true);
                    NeedGoldText.text = coin;
                    NeedGold.SetActive(true);
                }
                else {
                    NeedGold.SetActive(false);
                }

                if (upgrade < 3)
                {
                    gem = gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.needGem,upgrade);
                }
                else {
                    gem = "0";
                }
                
                if (gem != "0")
                {
                    NeedGemText.text = gem;
                    NeedGem.SetActive(true);
                }
                else {
                    NeedGem.SetActive(false);
                }

                // Same pip marking as food: one indicator per completed level.
                for (int i = 0; i < upgrade; i++) {
                    upgradeImageButton[i].overrideSprite = GUIHandlerScript.instance.upGradeIndicator;
                }
                // Automatic fry pans swap in the machine sprite and hide every cost, XP and
                // upgrade control.
                if ((foodText.text.Contains("Egg Fry Pan") || foodText.text.Contains("Chicken Fry Pan")) && toogleButtonBool) {
                    foodItem.overrideSprite = GUIHandlerScript.instance.AutomaticFoodMachine;
                    NeedGold.SetActive(false);
                    NeedGem.SetActive(false);
                    Xp.SetActive(false);
                    UpgradeBox.SetActive(false);
                    UpgradeButton.gameObject.SetActive(false);
                }
                else {
                    // This branch undoes that hiding, because switching the toggle off redraws the
                    // same card. Cost badges come back only when the cost is not zero.
                    if (coin != "0") {
                        NeedGold.SetActive(true);
                    }
                    if (gem != "0") {
                        NeedGem.SetActive(true);
                    }
                    Xp.SetActive(true);
                    UpgradeBox.SetActive(true);

                    // The button comes back only below the maximum level and only while the lock
                    // message is not showing.
                    if(upgrade < 3 && !UnlockText.gameObject.activeSelf)
                    UpgradeButton.gameObject.SetActive(true);

                    switch (upgrade) {
                        case 0:
                            // Kitchen sprites are chosen by level and indexed by this card's
                            // kitchen position.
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
                // Advances the kitchen counter, just as the food branch advances its own.
                GUIHandlerScript.instance.kitchenUpgradesCount++;
            }
        }
    }

    /// <summary>
    /// Inspector entry point for the upgrade button. It picks the index that matches the upgrade
    /// type set by the last lookup, so it needs getUpgradeValuesFromDB to have succeeded at least
    /// once.
    /// </summary>
    public void clickUpgrade() {
        if (upgradeType.Contains("FoodUpgrades")) {
            StartCoroutine(upgradeClick(count));
        }
        else {
            StartCoroutine(upgradeClick(kitchencount));
        }
    }

    /// <summary>
    /// Buys one level. The count parameter hides the field of the same name and builds the save
    /// key. If both balances cover the parsed costs and the level is below 3, it deducts the costs,
    /// saves, awards XP and redraws. Otherwise it plays a click and reports which currency is
    /// short.
    /// </summary>
    IEnumerator upgradeClick(int count) {
        if (GlobalDataHandler.instance.getCurrentGold() >= int.Parse(coin) && GlobalDataHandler.instance.getCurrentGem() >= int.Parse(gem))
        {
            if (upgrade < 3)
            {
                // Disabled during the half-second wait below, so a second press cannot buy again
                // before the redraw and task update finish.
                UpgradeButton.interactable = false;
                // Incremented before saving, so a card at level 1 stores level 2 under the same
                // key.
                upgrade++;
                // Only positive costs are deducted. For example, a cost of 150 gold with 400 in
                // hand leaves 250.
                if (int.Parse(coin) > 0) {
                    currentGold = GlobalDataHandler.instance.getCurrentGold() - int.Parse(coin);
                    GlobalDataHandler.instance.setCurrentGold(currentGold);
                }
                if (int.Parse(gem) > 0) {
                    currentGem = GlobalDataHandler.instance.getCurrentGem() - int.Parse(gem);
                    GlobalDataHandler.instance.setCurrentGems(currentGem);
                }
                // Writes the new level under the same key used during the lookup, passing true as
                // the third argument.
                int tempVal = GlobalDataHandler.instance.setUpgradeStatus(arenaNum + upgradeType + count.ToString(), upgrade,true);
                // The xp string for the level just bought is parsed and passed to setCurrentXP.
                GlobalDataHandler.instance.setCurrentXP(int.Parse(xp));
                DynamicUIScript.instance.updateUpperMenu();
                
                // Redraws the card at the new level, which also shows the costs of the step after
                // it.
                getUpgradeValuesFromDB();
                yield return new WaitForSeconds(0.5f);
                // The task check runs only after the wait, once the redraw is on screen.
                TaskManagerScript.instace.taskArena01FoodsUpgrades();
                // At the new maximum the button is hidden for good. Below it, the button is
                // re-enabled for the next purchase.
                if (upgrade < 3)
                {
                    UpgradeButton.interactable = true;
                }
                else {
                    UpgradeButton.interactable = false;
                    UpgradeButton.gameObject.SetActive(false);
                }
            }
            else {
                yield return null;
            }
        }
        else
        {
            SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
            // Gold is checked before gems, so when both are short only the gold message is shown,
            // through LessOnMoney(true).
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
        // Runs after both the purchase path and the shortfall path.
        if (GlobalDataHandler.instance.getXpRewardRecived()) {
            DynamicUIScript.instance.NewXPLevelAvalable();
        }
    }

    /// <summary>
    /// Handler for the toggle. The child it shows matches the layout used in Start: child 0 for on,
    /// child 1 for off. It only changes the local flag and redraws the card; it stores nothing.
    /// </summary>
    public void toggleButtonClicked(bool btnBool) {
        if (btnBool) {
            toogleButton.transform.GetChild(1).gameObject.SetActive(false);
            toogleButton.transform.GetChild(0).gameObject.SetActive(true);
            toogleButtonBool = true;
            getUpgradeValuesFromDB();
        }
        else if (!btnBool) {
            toogleButton.transform.GetChild(0).gameObject.SetActive(false);
            toogleButton.transform.GetChild(1).gameObject.SetActive(true);
            toogleButtonBool = false;
            getUpgradeValuesFromDB();
        }
    }

    /// <summary>
    /// Forwards to AutoMaticFoodUpgrades to turn the automatic machine on. It neither changes this
    /// card's flag nor redraws the card.
    /// </summary>
    public void OnClickToogle() {
        AutoMaticFoodUpgrades.instance.enableautoFoodmachine();
    }

    /// <summary>
    /// Returns the entry for the given level from a comma-separated list, without trimming. For
    /// "100,250,500" and level 1 it returns "250". A list with fewer than upgradeNum + 1 entries
    /// throws IndexOutOfRangeException.
    /// </summary>
    string gerStringValuesByParts(string val,int upgradeNum) {
        parts = val.Split(',');
        for (int i = 0;i < upgradeNum;i++) {
            if (parts[i] == "0")
                break;
        }
        return parts[upgradeNum];
    }
}
