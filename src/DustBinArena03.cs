/*
 * Shows the dustbin lid and the gold lost when food is thrown away. A dragged cake opens and
 * closes the lid as it enters and leaves. On a drop, it calls PlayDustbinAnimation and then
 * currentGoldLossByOrder, which sums per-item costs through currentGoldLossByItemName. The
 * animation shows the amount as a negative number and passes it to GUIScript. After about two
 * seconds it toggles the object off and on, so OnEnable resets the lid and the text animator.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class DustBinArena03 : MonoBehaviour
{


    /// <summary>
    /// Running total for the current drop. PlayDustbinAnimation and currentGoldLossByOrder reset
    /// it, and the item lookups add to it.
    /// </summary>
    private int goldLoss;
    public Text dustBinText;
    public GameObject dustBin;
    public Animator dustBinTextAnim;
    public Sprite openDustbinCapSprite;
    public Sprite closeDustbinCapSprite;
    bool defaltorderNo = false;
    public SpriteRenderer spt;
    int tempUpgrade = 0;

    /// <summary>
    /// Runs at start and after each forReanimate toggle, so the lid is closed and the text
    /// animation stopped before the next drop.
    /// </summary>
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
        goldLoss += 1;
    }

    public void PlayDustbinAnimation()
    {
        goldLoss = 0;
        // Cancels a running animation, so a quick second drop restarts it instead of overlapping.
        StopAllCoroutines();
        StartCoroutine(animationPlay());
    }
    IEnumerator animationPlay()
    {
        dustBin.SetActive(false);
        // Text and money are handled only after this wait, which lets a caller set goldLoss after
        // starting the animation in the same frame.
        yield return new WaitForSeconds(0.01f);
        dustBin.SetActive(true);
        dustBinText.text = "-" + goldLoss.ToString();
        dustBinTextAnim.enabled = true;
        GUIScript.instance.earnedLevelMoney(goldLoss, 0, 0, true);
        SoundScript._instance.playMe(SoundManager03Script.instance.dustbin);

        yield return new WaitForSeconds(1.9f);
        dustBin.SetActive(false);
        dustBinTextAnim.enabled = false;
        spt.sprite = closeDustbinCapSprite;
        // forReanimate runs 0.01 s later, outside this coroutine.
        Invoke("forReanimate", 0.01f);
    }

    private void forReanimate()
    {
        // Deactivating stops this component's coroutines and runs OnDisable, and reactivating runs
        // OnEnable.
        gameObject.SetActive(false);
        gameObject.SetActive(true);
    }
    // Dustbin text may change with the upgrades..
    public void currentGoldLossByOrder(LevelManagerScript.Orders03 orderNo, System.Collections.Generic.List<int> myfoodlistOnPlate)
    {
        defaltorderNo = true;
        int tempOrderNo = (int)orderNo;
        goldLoss = 0;
        // An order of NONE is priced from the plate's items: the food-group cost plus each topping
        // code found, while other codes add nothing. For example, items [1, 4] at all levels 0
        // give 7 + 1 = 8, shown as "-8".
        if (orderNo.ToString().Contains("NONE"))
        {
            currentGoldLossByItemName("FoodGroup");
            for (int j = 0; j < myfoodlistOnPlate.Count; j++)
            {
                switch (myfoodlistOnPlate[j])
                {
                    case 3:
                        currentGoldLossByItemName("TopingsStrawberriesServing");
                        break;
                    case 4:
                        currentGoldLossByItemName("TopingsCandyServing");
                        break;
                    case 5:
                        currentGoldLossByItemName("TopingsBoneCandyServing");
                        break;
                }
            }
        }
        else
        {
            // Named orders are priced by enum number: 1, 5 and 9 are cake only; 2, 6 and 10 add
            // strawberries; 3, 7 and 11 add candy; 4, 8 and 12 add bone candy; 13 is a cup and 14
            // a donut. Any other number leaves the loss at 0.
            switch (tempOrderNo)
            {
                case 1:
                case 5:
                case 9:
                    currentGoldLossByItemName("Cake");
                    break;
                case 2:
                case 6:
                case 10:
                    currentGoldLossByItemName("Cake");
                    currentGoldLossByItemName("TopingsStrawberriesServing");
                    break;
                case 3:
                case 7:
                case 11:
                    currentGoldLossByItemName("Cake");
                    currentGoldLossByItemName("TopingsCandyServing");
                    break;
                case 4:
                case 8:
                case 12:
                    currentGoldLossByItemName("Cake");
                    currentGoldLossByItemName("TopingsBoneCandyServing");
                    break;
                case 13:
                    currentGoldLossByItemName("CupBlank");
                    break;
                case 14:
                    currentGoldLossByItemName("DoNut");
                    break;
            }
        }
        defaltorderNo = false;
    }

    /// <summary>
    /// Adds one item's cost, reading the upgrade level for that item's key. Levels 0 to 2 give the
    /// base cost and level 3 gives one more; any other level, or an unknown name, adds nothing.
    /// </summary>
    public void currentGoldLossByItemName(string name)
    {
        switch (name)
        {
            #region Coocking
            case "FoodGroup":
                // Concatenation yields the same key used for the cake sprites. FoodGroup and Cake
                // cost the same: 7, or 8 at level 3.
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-" + 2, 0);
                switch (tempUpgrade)
                {
                    case 0:
                        goldLoss += 7;
                        break;
                    case 1:
                        goldLoss += 7;
                        break;
                    case 2:
                        goldLoss += 7;
                        break;
                    case 3:
                        goldLoss += 8;
                        break;
                }
                break;
            case "Cake":
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-" + 2, 0);
                switch (tempUpgrade)
                {
                    case 0:
                        goldLoss += 7;
                        break;
                    case 1:
                        goldLoss += 7;
                        break;
                    case 2:
                        goldLoss += 7;
                        break;
                    case 3:
                        goldLoss += 8;
                        break;
                }
                break;
            #endregion Coocking
            #region ServingTools
            case "ButterServingSpoon":
                // Serving spoons read keys 3, 5 and 7 and cost 1, or 2 at level 3.
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-" + 3.ToString(), 0);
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
                break;
            case "VanillaServingSpoon":
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-" + 5.ToString(), 0);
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
                break;
            case "ChocolateServingSpoon":
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-" + 7.ToString(), 0);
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
                break;

            // Toppings read keys 4, 6 and 8, the same keys the cake uses for its topping sprites,
            // and cost 1, or 2 at level 3.
            case "TopingsStrawberriesServing":
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-" + 4.ToString(), 0);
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
                break;
            case "TopingsCandyServing":
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-" + 6.ToString(), 0);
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
                break;
            case "TopingsBoneCandyServing":
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-" + 8.ToString(), 0);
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
                break;

            // The cup reads key 0 and the donut, below, key 1; each costs 3, or 4 at level 3.
            case "CupBlank":
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-" + 0.ToString(), 0);
                switch (tempUpgrade)
                {
                    case 0:
                        goldLoss += 3;
                        break;
                    case 1:
                        goldLoss += 3;
                        break;
                    case 2:
                        goldLoss += 3;
                        break;
                    case 3:
                        goldLoss += 4;
                        break;
                }
                break;
            case "DoNut":
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-" + 1.ToString(), 0);
                switch (tempUpgrade)
                {
                    case 0:
                        goldLoss += 3;
                        break;
                    case 1:
                        goldLoss += 3;
                        break;
                    case 2:
                        goldLoss += 3;
                        break;
                    case 3:
                        goldLoss += 4;
                        break;
                }
                break;
                #endregion ServingTools
        }
    }
}
