/*
 * Tracks and shows the gold lost when food is thrown in the dustbin. Callers add to the goldLoss
 * counter through currentGoldLossByItemName, currentGoldLossByOrder or
 * currentGoldLossByExtraOrder. PlayDustbinAnimation then shows the total as a negative number,
 * reports it to GUIScript and plays the dustbin sound. Per-item amounts come from a static
 * name-to-category table and from the upgrade level that GlobalDataHandler returns for that item.
 * After each display the object is switched off and on, so OnEnable puts the cap and text animator
 * back in their resting state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DustBinArena05 : MonoBehaviour
{
    /// <summary>
    /// Running total for the current discard. PlayDustbinAnimation and currentGoldLossByOrder both
    /// reset it to 0 before new amounts are added.
    /// </summary>
    int goldLoss = 0;
    public Text dustBinText;
    public GameObject dustBin;
    public Animator dustBinTextAnim;
    public Sprite openDustbinCapSprite, closeDustbinCapSprite;
    bool defaltorderNo;
    public SpriteRenderer spt;
    /// <summary>
    /// Upgrade level from the last lookup in currentGoldLossByItemName, used right after the lookup
    /// to pick the amount.
    /// </summary>
    private int tempUpgrade;

    /// <summary>
    /// Runs on first enable and again each time forReanimate toggles the object, hiding the loss
    /// text animation and closing the cap.
    /// </summary>
    private void OnEnable()
    {
        dustBinTextAnim.enabled = false;
        spt.sprite = closeDustbinCapSprite;
        defaltorderNo = false;
    }
    /// <summary>
    /// Called by ExtraFoodScriptArena05 when a held item enters the dustbin trigger; CloseDustbin
    /// is called when it leaves.
    /// </summary>
    public void OpenDustbin()
    {
        spt.sprite = openDustbinCapSprite;
    }
    public void CloseDustbin()
    {
        spt.sprite = closeDustbinCapSprite;
    }

    /// <summary>
    /// Adds a flat 1 gold per call, without the upgrade-based lookup used for named items.
    /// </summary>
    public void currentGoldLossByExtraOrder()
    {
        goldLoss++;
    }

    /// <summary>
    /// Zeroes goldLoss and then starts the display. animationPlay reads goldLoss only after its
    /// first 0.01 s wait, so amounts must be added after this call; triggerObjects in
    /// ExtraFoodScriptArena05 does this by calling currentGoldLossByItemName straight after.
    /// StopAllCoroutines cancels a display still running from an earlier drop, so only the newest
    /// one runs.
    /// </summary>
    public void PlayDustbinAnimation()
    {
        goldLoss = 0;
        StopAllCoroutines();
        StartCoroutine(animationPlay());
    }

    IEnumerator animationPlay()
    {
        // The brief off-on toggle gives the dustBin object a fresh enable, even when a previous
        // display was cut short.
        dustBin.SetActive(false);
        yield return new WaitForSeconds(0.01f);
        dustBin.SetActive(true);
        // Example: a loss of 7 is shown as -7.
        dustBinText.text = "-" + (goldLoss).ToString();
        dustBinTextAnim.enabled = true;
        GUIScript.instance.earnedLevelMoney(goldLoss, 0, 0, true);
        SoundScript._instance.playMe(SoundManagerScriptArena05.instance.dustbin);
        Debug.Log("Gold loss is       Dustbin   " + goldLoss);
        // The loss stays visible for 1.9 s before it is hidden and the cap is closed.
        yield return new WaitForSeconds(1.9f);
        dustBin.SetActive(false);
        dustBinTextAnim.enabled = false;
        spt.sprite = closeDustbinCapSprite;
        // forReanimate is called by name through Invoke, so renaming it breaks this call without
        // any compile error.
        Invoke("forReanimate", 0.01f);
    }

    /// <summary>
    /// Disabling and then enabling the GameObject runs OnDisable and OnEnable, which resets the
    /// dustbin to its resting look for the next discard.
    /// </summary>
    void forReanimate()
    {
        this.gameObject.SetActive(false);
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Computes the loss for a whole discarded order from scratch. Any enum member whose name
    /// contains NONE is treated as a plain food group plus whatever toppings are on the plate;
    /// other values are looked up by number. Values 1 to 8, 9 to 16 and 17 to 24 charge the
    /// caramel, cherry or dates ice cream, and the position within each block of eight picks the
    /// toppings. For example, 13 is cherry plus candy and cactus. 25 charges a blank cup, 26 a
    /// camel milk cup, and any other value adds nothing.
    /// </summary>
    public void currentGoldLossByOrder(LevelManagerScript.Orders05 orderNo, List<int> myfoodlistOnPlate)
    {
        int orderValue = (int)orderNo;
        this.goldLoss = 0;
        if (orderNo.ToString().Contains("NONE"))
        {
            currentGoldLossByItemName("FoodGroup");
            // Plate codes 3, 4 and 5 are candy, sauce and cactus, the same codes
            // ExtraFoodScriptArena05 passes to putFoodItemsOnPlate. Any other code adds no loss.
            for (int i = 0; i < myfoodlistOnPlate.Count; i++)
            {
                switch (myfoodlistOnPlate[i])
                {
                    case 3:
                        currentGoldLossByItemName("candySeving");
                        break;
                    case 4:
                        currentGoldLossByItemName("sauceIceServing");
                        break;
                    case 5:
                        currentGoldLossByItemName("cactusServing");
                        break;
                }
            }
        }
        else
        {
            // Worked example with every upgrade level at 0: order 6 costs caramel 6 + candy 1 +
            // sauce 1 = 8 gold. With the candy upgrade at 3 it costs 6 + 2 + 1 = 9.
            switch (orderValue)
            {
                case 1:
                case 9:
                case 17:
                    switch (orderValue)
                    {
                        case 1:
                            currentGoldLossByItemName("CaramelIceCream");
                            break;
                        case 9:
                            currentGoldLossByItemName("CherryIceCream");
                            break;
                        case 17:
                            currentGoldLossByItemName("DatesIceCream");
                            break;
                    }
                    break;
                case 2:
                case 10:
                case 18:
                    switch (orderValue)
                    {
                        case 2:
                            currentGoldLossByItemName("CaramelIceCream");
                            break;
                        case 10:
                            currentGoldLossByItemName("CherryIceCream");
                            break;
                        case 18:
                            currentGoldLossByItemName("DatesIceCream");
                            break;
                    }
                    currentGoldLossByItemName("candySeving");
                    break;
                case 3:
                case 11:
                case 19:
                    switch (orderValue)
                    {
                        case 3:
                            currentGoldLossByItemName("CaramelIceCream");
                            break;
                        case 11:
                            currentGoldLossByItemName("CherryIceCream");
                            break;
                        case 19:
                            currentGoldLossByItemName("DatesIceCream");
                            break;
                    }
                    currentGoldLossByItemName("cactusServing");
                    break;
                case 4:
                case 12:
                case 20:
                    switch (orderValue)
                    {
                        case 4:
                            currentGoldLossByItemName("CaramelIceCream");
                            break;
                        case 12:
                            currentGoldLossByItemName("CherryIceCream");
                            break;
                        case 20:
                            currentGoldLossByItemName("DatesIceCream");
                            break;
                    }
                    currentGoldLossByItemName("sauceIceServing");
                    break;
                case 5:
                case 13:
                case 21:
                    switch (orderValue)
                    {
                        case 5:
                            currentGoldLossByItemName("CaramelIceCream");
                            break;
                        case 13:
                            currentGoldLossByItemName("CherryIceCream");
                            break;
                        case 21:
                            currentGoldLossByItemName("DatesIceCream");
                            break;
                    }
                    currentGoldLossByItemName("candySeving");
                    currentGoldLossByItemName("cactusServing");
                    break;
                case 6:
                case 14:
                case 22:
                    switch (orderValue)
                    {
                        case 6:
                            currentGoldLossByItemName("CaramelIceCream");
                            break;
                        case 14:
                            currentGoldLossByItemName("CherryIceCream");
                            break;
                        case 22:
                            currentGoldLossByItemName("DatesIceCream");
                            break;
                    }
                    currentGoldLossByItemName("candySeving");
                    currentGoldLossByItemName("sauceIceServing");
                    break;
                case 7:
                case 15:
                case 23:
                    switch (orderValue)
                    {
                        case 7:
                            currentGoldLossByItemName("CaramelIceCream");
                            break;
                        case 15:
                            currentGoldLossByItemName("CherryIceCream");
                            break;
                        case 23:
                            currentGoldLossByItemName("DatesIceCream");
                            break;
                    }
                    currentGoldLossByItemName("cactusServing");
                    currentGoldLossByItemName("sauceIceServing");
                    break;
                case 8:
                case 16:
                case 24:
                    switch (orderValue)
                    {
                        case 8:
                            currentGoldLossByItemName("CaramelIceCream");
                            break;
                        case 16:
                            currentGoldLossByItemName("CherryIceCream");
                            break;
                        case 24:
                            currentGoldLossByItemName("DatesIceCream");
                            break;
                    }
                    currentGoldLossByItemName("candySeving");
                    currentGoldLossByItemName("cactusServing");
                    currentGoldLossByItemName("sauceIceServing");
                    break;

                case 25:
                    currentGoldLossByItemName("CupBlank");
                    break;
                case 26:
                    currentGoldLossByItemName("CamelMilkCup");
                    break;

            }
        }


    }
    #region currentGoldLossByItemName

    /// <summary>
    /// Name-to-category table, built once on first use and shared by all instances. Category 0 is
    /// an ice cream, 1 a topping, and 2 a cup or the food group.
    /// </summary>
    static Dictionary<string, int> rg;
    /// <summary>
    /// Adds the loss for one named item to goldLoss. A null or unknown name adds nothing. Otherwise
    /// the category decides which upgrade key to read, and the returned level picks the amount;
    /// levels outside 0 to 3 add nothing.
    /// </summary>
    public void currentGoldLossByItemName(string name)
    {
        if (name != null)
        {
            if (rg == null)
            {
                var dictionary = new Dictionary<string, int>(9);
                dictionary.Add("CaramelIceCream", 0);
                dictionary.Add("CherryIceCream", 0);
                dictionary.Add("DatesIceCream", 0);
                dictionary.Add("cactusServing", 1);
                dictionary.Add("sauceIceServing", 1);
                dictionary.Add("candySeving", 1);
                dictionary.Add("CamelMilkCup", 2);
                dictionary.Add("CupBlank", 2);
                dictionary.Add("FoodGroup", 2);
                rg = dictionary;
            }
            int num;
            if (rg.TryGetValue(name, out num))
            {
                switch (num)
                {
                    case 0:
                        switch (name)
                        {
                            case "CaramelIceCream":
                                // Key suffixes under 5-IceCreamFoodUpgrades-: caramel 1, cherry 5,
                                // dates 7, sauce 3, candy 4, cactus 6, camel milk cup 8, blank cup
                                // 0, food group 2.
                                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-" + 1.ToString(), 0, false);
                                break;
                            case "CherryIceCream":
                                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-" + 5.ToString(), 0, false);
                                break;
                            case "DatesIceCream":
                                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-" + 7.ToString(), 0, false);
                                break;
                        }
                        // Ice cream costs 6 at level 0 and 7 at levels 1 to 3.
                        switch (tempUpgrade)
                        {
                            case 0:
                                goldLoss += 6;
                                break;
                            case 1:
                                goldLoss += 7;
                                break;
                            case 2:
                                goldLoss += 7;
                                break;
                            case 3:
                                goldLoss += 7;
                                break;
                        }
                        return;
                    case 1:
                        switch (name)
                        {
                            case "cactusServing":
                                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-" + 6.ToString(), 0, false);
                                break;
                            case "sauceIceServing":
                                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-" + 3.ToString(), 0, false);
                                break;
                            case "candySeving":
                                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-" + 4.ToString(), 0, false);
                                break;
                        }
                        // Toppings cost 1 at levels 0 to 2 and 2 at level 3.
                        switch (tempUpgrade)
                        {
                            case 0:
                                goldLoss += 1;
                                break;
                            case 1:
                                goldLoss += 1;
                                break;
                            case 2:
                                goldLoss += 1;
                                break;
                            case 3:
                                goldLoss += 2;
                                break;
                        }
                        return;
                    // Cups cost 3 at levels 0 and 1 and 4 at levels 2 and 3. The food group costs
                    // 1 at levels 0 to 2 and 2 at level 3.
                    case 2:
                        switch (name)
                        {
                            case "CamelMilkCup":
                                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-" + 8.ToString(), 0, false);
                                switch (tempUpgrade)
                                {
                                    case 0:
                                        goldLoss += 3;
                                        break;
                                    case 1:
                                        goldLoss += 3;
                                        break;
                                    case 2:
                                        goldLoss += 4;
                                        break;
                                    case 3:
                                        goldLoss += 4;
                                        break;
                                }
                                break;
                            case "CupBlank":
                                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-" + 0.ToString(), 0, false);
                                switch (tempUpgrade)
                                {
                                    case 0:
                                        goldLoss += 3;
                                        break;
                                    case 1:
                                        goldLoss += 3;
                                        break;
                                    case 2:
                                        goldLoss += 4;
                                        break;
                                    case 3:
                                        goldLoss += 4;
                                        break;
                                }
                                break;
                            case "FoodGroup":
                                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-" + 2.ToString(), 0, false);
                                switch (tempUpgrade)
                                {
                                    case 0:
                                        goldLoss++;
                                        break;
                                    case 1:
                                        goldLoss++;
                                        break;
                                    case 2:
                                        goldLoss++;
                                        break;
                                    case 3:
                                        goldLoss += 2;
                                        break;
                                }
                                break;
                                
                        }
                        break;
                }

            }
        }
    }

    #endregion

}
