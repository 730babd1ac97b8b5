using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Bin drop target. Dragged items detect it by the object name "dustbin_main". goldLoss collects
/// per-item costs, and each animation run shows and charges that total once.
/// </summary>
public class DustBinArena04 : MonoBehaviour
{

    private int goldLoss;
    public Text dustBinText;
    public GameObject dustBin;
    public Animator dustBinTextAnim;
    public Sprite openDustbinCapSprite;
    public Sprite closeDustbinCapSprite;
    bool defaltorderNo;
    public SpriteRenderer spt;
    string[] orderList03;
    int tempUpgrade;
    void OnEnable()
    {

        dustBinTextAnim.enabled = false;

        spt.sprite = closeDustbinCapSprite;

        defaltorderNo = false;

    }

    public void OpenDustbin()
    {
        spt.sprite = openDustbinCapSprite;
    }


    public void CloseDustbin()
    {
        spt.sprite = closeDustbinCapSprite;
    }


    public void currentGoldLossByExtraOrder()
    {
        goldLoss++;
    }


    public void PlayDustbinAnimation()
    {

        // This clears the running total, so an item's cost has to be added after this call, not
        // before. The coroutine reads goldLoss only after its 0.01 s wait, so anything added in
        // that window is shown and charged. For example, olives at upgrade level 2 added right
        // after this call make the bin show "-3".
        goldLoss = 0;
        // Stopping first restarts the whole sequence when a second drop arrives while the bin is
        // still animating.
        StopAllCoroutines();
        StartCoroutine(animationPlay());

    }

    IEnumerator animationPlay()
    {
        // Switching the bin off and back on a moment later restarts it on each drop.
        dustBin.SetActive(false);

        yield return new WaitForSeconds(0.01f);

        dustBin.SetActive(true);

        dustBinText.text = "-" + goldLoss.ToString();

        dustBinTextAnim.enabled = true;

        GUIScript.instance.earnedLevelMoney(goldLoss, 0, 0, true);

        Debug.Log("Gold loss is       Dustbin   " + goldLoss);

        SoundScript._instance.playMe(SoundManagerScriptArena04.instance.dustbin);

        GlobalDataHandler.instance.setOnDustBinFood();

        // The loss stays on screen for 1.9 s before the bin resets.
        yield return new WaitForSeconds(1.9f);

        dustBin.SetActive(false);
        dustBinTextAnim.enabled = false;

        spt.sprite = closeDustbinCapSprite;
        Invoke("forReanimate", 0.01f);
    }

    /// <summary>
    /// Deactivating and reactivating the object runs OnEnable again, which hides the text animator,
    /// closes the lid and clears defaltorderNo. Deactivation also ends any coroutine still running
    /// on this object.
    /// </summary>
    void forReanimate()
    {
        this.gameObject.SetActive(false);
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Replaces goldLoss with the cost of a whole plate. This method does not play the bin
    /// animation.
    /// </summary>
    public void currentGoldLossByOrder(LevelManagerScript.Orders04 orderNo, List<int> myfoodlistOnPlate, bool SquarePizzaBool)
    {
        // Kept true while summing so the per-item log in currentGoldLossByItemName stays quiet. It
        // is cleared when the sum is done.
        defaltorderNo = true;
        int temAddTrayType = (int)orderNo;

        goldLoss = 0;



        // Any enum name containing "NONE" is priced from the item IDs on the plate instead of from
        // the name itself.
        if (orderNo.ToString().Contains("NONE"))
        {


            // The base is charged for every plate, and the square flag selects which base upgrade
            // key is read.
            currentGoldLossByItemName("FoodGroup", SquarePizzaBool);
            for (int i = 0; i < myfoodlistOnPlate.Count; i++)
            {

                // IDs 1–5 map as marked. Any other ID adds nothing.
                switch (myfoodlistOnPlate[i])
                {
                    case 1://Tomato Sauce
                        currentGoldLossByItemName("SauceServingSpoon", SquarePizzaBool);
                        break;

                    case 2://Pepperoni
                        currentGoldLossByItemName("PepperoniServing", SquarePizzaBool);
                        break;

                    case 3://Capsicum
                        currentGoldLossByItemName("CapsicumServing", SquarePizzaBool);
                        break;

                    case 4://Olives
                        currentGoldLossByItemName("OlivesServing", SquarePizzaBool);
                        break;

                    case 5://Onions
                        currentGoldLossByItemName("OnionsServing", SquarePizzaBool);
                        break;
                }
            }
        }
        else if (temAddTrayType == 65 || temAddTrayType == 66)
        {
            // The underlying enum values 65 and 66 charge a single cup or potato item. The square
            // flag is passed as false because only "FoodGroup" reads it.
            switch (temAddTrayType)
            {
                case 65:
                    currentGoldLossByItemName("CupBlank", false);
                    break;
                case 66:
                    currentGoldLossByItemName("Patoto", false);
                    break;
            }


        }
        else
        {

            orderList03 = null;
            // Token 0 is skipped because the loop starts at 1, and the base and cheese are charged
            // regardless of the tokens. For example, tokens SAUCE and OLIVES after the first, on a
            // round pizza with every level at 0, cost 7 + 2 + 2 + 2 = 13. Unknown tokens add
            // nothing.
            orderList03 = orderNo.ToString().Split('_');


            //======Add FirstElement
            currentGoldLossByItemName("FoodGroup", SquarePizzaBool);
            currentGoldLossByItemName("CheeseServing", SquarePizzaBool);
            for (int i = 1; i < orderList03.Length; i++)
            {
                switch (orderList03[i])
                {
                    case "SAUCE":
                        currentGoldLossByItemName("SauceServingSpoon", SquarePizzaBool);
                        break;
                    case "PEPPERONI":
                        currentGoldLossByItemName("PepperoniServing", SquarePizzaBool);
                        break;
                    case "CAPSICUM":
                        currentGoldLossByItemName("CapsicumServing", SquarePizzaBool);
                        break;
                    case "OLIVES":
                        currentGoldLossByItemName("OlivesServing", SquarePizzaBool);
                        break;
                    case "ONIONS":
                        currentGoldLossByItemName("OnionsServing", SquarePizzaBool);
                        break;
                }
            }

        }
        defaltorderNo = false;
    }


    /// <summary>
    /// Adds to goldLoss and never resets it. Upgrade levels 0–1 cost the base amount and levels 2–3
    /// cost one more. Any other returned level, an unlisted name or a null name adds nothing. The
    /// name must match the dragged object's name exactly.
    /// </summary>
    public void currentGoldLossByItemName(string name, bool SquarePizzaBool)
    {
        if (name != null)
        {
            switch (name)
            {

                //======================FoodGroup===================
                case "FoodGroup":
                    if (SquarePizzaBool)
                    {
                        // The upgrade key index identifies the item: 0 cup, 1 potato, 2 square
                        // base, 3 cheese, 4 pepperoni, 5 onions, 6 sauce, 7 round base, 8 olives,
                        // 9 capsicum. Both bases cost 7 at levels 0–1 and 8 at levels 2–3.
                        tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-" + (2).ToString(), 0, false);
                        switch (tempUpgrade)
                        {
                            case 0:
                                goldLoss += 7;
                                break;
                            case 1:
                                goldLoss += 7;
                                break;
                            case 2:
                                goldLoss += 8;
                                break;
                            case 3:
                                goldLoss += 8;
                                break;
                        }
                    }
                    else
                    {
                        tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-" + (7).ToString(), 0, false);
                        switch (tempUpgrade)
                        {
                            case 0:
                                goldLoss += 7;
                                break;
                            case 1:
                                goldLoss += 7;
                                break;
                            case 2:
                                goldLoss += 8;
                                break;
                            case 3:
                                goldLoss += 8;
                                break;
                        }
                    }
                    break;

                //======Cheese
                case "CheeseServing":
                    tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-" + (3).ToString(), 0, false);
                    switch (tempUpgrade)
                    {
                        case 0:
                            goldLoss += 2;
                            break;
                        case 1:
                            goldLoss += 2;
                            break;
                        case 2:
                            goldLoss += 3;
                            break;
                        case 3:
                            goldLoss += 3;
                            break;
                    }
                    break;

                //======Pepperoni
                case "PepperoniServing":
                    tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-" + (4).ToString(), 0, false);
                    switch (tempUpgrade)
                    {
                        case 0:
                            goldLoss += 2;
                            break;
                        case 1:
                            goldLoss += 2;
                            break;
                        case 2:
                            goldLoss += 3;
                            break;
                        case 3:
                            goldLoss += 3;
                            break;
                    }
                    break;

                //======Onions
                case "OnionsServing":
                    tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-" + (5).ToString(), 0, false);
                    switch (tempUpgrade)
                    {
                        case 0:
                            goldLoss += 2;
                            break;
                        case 1:
                            goldLoss += 2;
                            break;
                        case 2:
                            goldLoss += 3;
                            break;
                        case 3:
                            goldLoss += 3;
                            break;
                    }
                    break;

                //======SauceServingSpoon
                case "SauceServingSpoon":
                    tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-" + (6).ToString(), 0, false);
                    switch (tempUpgrade)
                    {
                        case 0:
                            goldLoss += 2;
                            break;
                        case 1:
                            goldLoss += 2;
                            break;
                        case 2:
                            goldLoss += 3;
                            break;
                        case 3:
                            goldLoss += 3;
                            break;
                    }
                    break;

                //======OlivesServing
                case "OlivesServing":
                    tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-" + (8).ToString(), 0, false);
                    switch (tempUpgrade)
                    {
                        case 0:
                            goldLoss += 2;
                            break;
                        case 1:
                            goldLoss += 2;
                            break;
                        case 2:
                            goldLoss += 3;
                            break;
                        case 3:
                            goldLoss += 3;
                            break;
                    }
                    break;

                //======CapsicumServing
                case "CapsicumServing":
                    tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-" + (9).ToString(), 0, false);
                    switch (tempUpgrade)
                    {
                        case 0:
                            goldLoss += 2;
                            break;
                        case 1:
                            goldLoss += 2;
                            break;
                        case 2:
                            goldLoss += 3;
                            break;
                        case 3:
                            goldLoss += 3;
                            break;
                    }
                    break;


                //=================================================================
                //======CupBlank
                case "CupBlank":
                    // Cup and potato cost 3 at levels 0–1 and 4 at levels 2–3.
                    tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-" + (0).ToString(), 0, false);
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
                //======Patoto
                case "Patoto":
                    tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-" + (1).ToString(), 0, false);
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

            }
        }
        // This log appears only for single-item calls, not during a whole-order sum.
        if (defaltorderNo == false)
        {
            Debug.Log("Gold Loss is  2  ===============================>  " + goldLoss);
        }
    }





}
