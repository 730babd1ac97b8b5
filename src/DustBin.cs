/*
 * Keeps a running gold penalty for food thrown away and plays the bin's feedback. Callers build
 * the amount through currentGoldLossByItemName, currentGoldLossByOrder or
 * currentGoldLossByExtraOrder. animationPlay, started by PlayDustbinAnimation, reads the amount
 * only after a 0.01 s wait. It then shows "-N", charges N through GUIScript.earnedLevelMoney,
 * plays the bin sound and later hides the bin. Finally it toggles this object off and on so that
 * OnEnable resets the sprite and text animator. Each item's cost depends on a stored upgrade level
 * read per item.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DustBin : MonoBehaviour {
/// <summary>
/// The accumulated penalty. PlayDustbinAnimation and currentGoldLossByOrder set it to 0; every
/// other method only adds to it.
/// </summary>
private int goldLoss;
public Text dustBinText;
    public GameObject dustBin;
   public Animator DustBinanim;
   public Animator dustBinTextAnim;
public Sprite OpenDustBin;
public Sprite CloseDustBin;
public SpriteRenderer dustBinSpriteRenderer;
/// <summary>
/// Scratch copy of the upgrade level, read in currentGoldLossByItemName just before its switch.
/// </summary>
private int tempUpgrade;

    /// <summary>
    /// Also runs when forReanimate toggles the object. It puts the bin back to its closed sprite
    /// with the text animation stopped.
    /// </summary>
    private void OnEnable()
    {
        dustBinTextAnim.enabled = false;
        dustBinSpriteRenderer.sprite = CloseDustBin;
    }

    public void OpenDustbin()
    {
        dustBinSpriteRenderer.sprite = OpenDustBin;
    }

    public void CloseDustbin()
    {
        dustBinSpriteRenderer.sprite = CloseDustBin;
    }
    
	/// <summary>
	/// Adds one gold per call and never resets, so repeated calls accumulate until the next reset.
	/// </summary>
	public void currentGoldLossByExtraOrder()
    {
        goldLoss++;
    }
	
	/// <summary>
	/// Resets the total first; amounts added right after this call, within the coroutine's 0.01 s
	/// wait, are what gets shown and charged. For example, calling this and then
	/// currentGoldLossByItemName("lemonServing") at upgrade 0 shows "-1". StopAllCoroutines cancels
	/// an animation already running so only one plays.
	/// </summary>
	public void PlayDustbinAnimation()
    {
		goldLoss = 0;
        StopAllCoroutines();
        StartCoroutine(animationPlay());
    }
	
	IEnumerator animationPlay()
    {
        // Hiding the bin and showing it again 0.01 s later restarts its animation from the
        // beginning.
        dustBin.SetActive(false);
        yield return new WaitForSeconds(.01f);
        dustBin.SetActive(true);
        // goldLoss is read here, after the wait, not when PlayDustbinAnimation was called.
        dustBinText.text = "-" + goldLoss.ToString();
        DustBinanim.enabled = true;
        dustBinTextAnim.enabled = true;
        // Passes the penalty as the first argument, with zeros for the next two and true as the
        // last flag.
        GUIScript.instance.earnedLevelMoney(goldLoss, 0, 0, true);
        SoundScript._instance.playMe(SoundManagerArena02.instance.dustbin);
        yield return new WaitForSeconds(.5f);
        dustBinSpriteRenderer.sprite = CloseDustBin;

        // About 1.9 s after the start, the bin is hidden and both animators are turned off.
        yield return new WaitForSeconds(1.4f);
       dustBin.SetActive(false);
        dustBinTextAnim.enabled = false;
        DustBinanim.enabled = false;
        // Deferred by 0.01 s. Deactivating this GameObject in forReanimate also stops any
        // coroutine on it, and reactivating it runs OnEnable.
        Invoke("forReanimate",.01f);
    }

    void forReanimate()
    {
         gameObject.SetActive(false);
        gameObject.SetActive(true);
    }


    /// <summary>
    /// Replaces the penalty with the full cost of a plate: it starts from 0 and adds each part of
    /// the order. An order whose name contains "NONE" is charged the FoodGroup base plus each extra
    /// code on the plate (3 celery, 4 sauce, 5 lemon; other codes add nothing). Otherwise the
    /// numeric enum value picks the items. It plays no animation, and PlayDustbinAnimation zeroes
    /// the total, so that call must come first for this amount to be shown.
    /// </summary>
    public void currentGoldLossByOrder(LevelManagerScript.Orders02 orderNo, List<int> myfoodlistOnPlate)
    {
        int tmp = (int)orderNo;
        goldLoss = 0;
        if (orderNo.ToString().Contains("NONE"))
        {
            currentGoldLossByItemName("FoodGroup");
            for (int i = 0; i < myfoodlistOnPlate.Count; i++)
            {
                switch (myfoodlistOnPlate[i])
                {
                    case 3:
                        currentGoldLossByItemName("celerySeving");
                        break;
                    case 4:
                        currentGoldLossByItemName("sauceServing");
                        break;
                    case 5:
                        currentGoldLossByItemName("lemonServing");
                        break;
                }
            }
        }
        else
        {
            switch (tmp)
            {
                // Values 1-8 charge lobster, 9-16 shrimps and 17-24 fish. The position within each
                // block of eight picks the extras: 1st none, 2nd lemon, 3rd celery, 4th sauce, 5th
                // lemon and celery, 6th lemon and sauce, 7th celery and sauce, 8th all three. For
                // example, 13 is the fifth of its block: shrimps 7 plus lemon 1 plus celery 1
                // gives 9 at level 0.
                case 1:
                case 9:
                case 17:
                    switch (tmp)
                    {
                        case 1:
                            currentGoldLossByItemName("lobster");
                            break;
                        case 9:
                            currentGoldLossByItemName("shrimps");
                            break;
                        case 17:
                            currentGoldLossByItemName("fish");
                            break;
                    }
                    break;
                case 2:
                case 10:
                case 18:
                    switch (tmp)
                    {
                        case 2:
                            currentGoldLossByItemName("lobster");
                            break;
                        case 10:
                            currentGoldLossByItemName("shrimps");
                            break;
                        case 18:
                            currentGoldLossByItemName("fish");
                            break;
                    }
                    currentGoldLossByItemName("lemonServing");
                    break;
                case 3:
                case 11:
                case 19:
                    switch (tmp)
                    {
                        case 3:
                            currentGoldLossByItemName("lobster");
                            break;
                        case 11:
                            currentGoldLossByItemName("shrimps");
                            break;
                        case 19:
                            currentGoldLossByItemName("fish");
                            break;
                    }
                    currentGoldLossByItemName("celerySeving");
                    break;
                case 4:
                case 12:
                case 20:
                    switch (tmp)
                    {
                        case 4:
                            currentGoldLossByItemName("lobster");
                            break;
                        case 12:
                            currentGoldLossByItemName("shrimps");
                            break;
                        case 20:
                            currentGoldLossByItemName("fish");
                            break;
                    }
                    currentGoldLossByItemName("sauceServing");
                    break;
                case 5:
                case 13:
                case 21:
                    switch (tmp)
                    {
                        case 5:
                            currentGoldLossByItemName("lobster");
                            break;
                        case 13:
                            currentGoldLossByItemName("shrimps");
                            break;
                        case 21:
                            currentGoldLossByItemName("fish");
                            break;
                    }
                    currentGoldLossByItemName("lemonServing");
                    currentGoldLossByItemName("celerySeving");
                    break;
                case 6:
                case 14:
                case 22:
                    switch (tmp)
                    {
                        case 6:
                            currentGoldLossByItemName("lobster");
                            break;
                        case 14:
                            currentGoldLossByItemName("shrimps");
                            break;
                        case 22:
                            currentGoldLossByItemName("fish");
                            break;
                    }
                    currentGoldLossByItemName("lemonServing");
                    currentGoldLossByItemName("sauceServing");
                    break;
                case 7:
                case 15:
                case 23:
                    switch (tmp)
                    {
                        case 7:
                            currentGoldLossByItemName("lobster");
                            break;
                        case 15:
                            currentGoldLossByItemName("shrimps");
                            break;
                        case 23:
                            currentGoldLossByItemName("fish");
                            break;
                    }
                    currentGoldLossByItemName("celerySeving");
                    currentGoldLossByItemName("sauceServing");
                    break;
                case 8:
                case 16:
                case 24:
                    switch (tmp)
                    {
                        case 8:
                            currentGoldLossByItemName("lobster");
                            break;
                        case 16:
                            currentGoldLossByItemName("shrimps");
                            break;
                        case 24:
                            currentGoldLossByItemName("fish");
                            break;
                    }
                    currentGoldLossByItemName("celerySeving");
                    currentGoldLossByItemName("sauceServing");
                    currentGoldLossByItemName("lemonServing");
                    break;
                // 25 charges a blank cup and 26 an ice cream cup. Any value not listed adds
                // nothing and leaves the total at 0.
                case 25:
                    currentGoldLossByItemName("CupBlank");
                    break;
                case 26:
                    currentGoldLossByItemName("IceCreamCup");
                    break;
             
            }
        }
    }

    /// <summary>
    /// Adds one item's cost to goldLoss; it never replaces, so several calls sum. The level comes
    /// from GlobalDataHandler.setUpgradeStatus with a per-item key suffix and the arguments 0 and
    /// false. Main items add 7, 8, 9 or 10 for levels 0 to 3. Lemon, sauce and celery add 1, 1, 1
    /// or 2. The cups and FoodGroup add 2, 2, 2 or 3. Unknown names and levels outside 0 to 3 add
    /// nothing.
    /// </summary>
    public void currentGoldLossByItemName(string name)
    {
        switch (name)
        {
            case "lobster":
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-" + 1.ToString(), 0, false);
                switch (tempUpgrade)
                {
                    case 0:
                        goldLoss= goldLoss + 7;
                        break;
                    case 1:
                        goldLoss = goldLoss + 8;
                        break;
                    case 2:
                        goldLoss = goldLoss + 9;
                        break;
                    case 3:
                        goldLoss = goldLoss + 10;
                        break;
                }
                break;
            case "shrimps":
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-" + 4.ToString(), 0, false);
                switch (tempUpgrade)
                {
                    case 0:
                        goldLoss = goldLoss + 7;
                        break;
                    case 1:
                        goldLoss= goldLoss + 8;
                        break;
                    case 2:
                        goldLoss = goldLoss + 9;
                        break;
                    case 3:
                        goldLoss = goldLoss + 10;
                        break;
                }
                break;
            case "fish":
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-" + 6.ToString(), 0, false);
                switch (tempUpgrade)
                {
                    case 0:
                        goldLoss = goldLoss + 7;
                        break;
                    case 1:
                        goldLoss = goldLoss + 8;
                        break;
                    case 2:
                        goldLoss = goldLoss + 9;
                        break;
                    case 3:
                        goldLoss = goldLoss + 10;
                        break;
                }
                break;
            // The key suffix decides whose level is read: 1 lobster, 2 celery, 3 lemon, 4 shrimps
            // and sauce, 6 fish and FoodGroup, 0 blank cup, 7 ice cream cup.
            case "lemonServing":
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-" + 3.ToString(), 0, false);
                switch (tempUpgrade)
                {
                    case 0:
                        goldLoss = goldLoss + 1;
                        break;
                    case 1:
                        goldLoss = goldLoss + 1;
                        break;
                    case 2:
                        goldLoss = goldLoss + 1;
                        break;
                    case 3:
                        goldLoss = goldLoss + 2;
                        break;
                }
                break;
            case "sauceServing":
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-" + 4.ToString(), 0, false);
                switch (tempUpgrade)
                {
                    case 0:
                        goldLoss = goldLoss + 1;
                        break;
                    case 1:
                        goldLoss++;
                        break;
                    case 2:
                        goldLoss = goldLoss + 1;
                        break;
                    case 3:
                        goldLoss = goldLoss + 2;
                        break;
                }
                break;
            case "celerySeving":
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-" + 2.ToString(), 0, false);
                switch (tempUpgrade)
                {
                    case 0:
                        goldLoss = goldLoss + 1;
                        break;
                    case 1:
                        goldLoss = goldLoss + 1;
                        break;
                    case 2:
                        goldLoss = goldLoss + 1;
                        break;
                    case 3:
                        goldLoss = goldLoss + 2;
                        break;
                }
                break;
            case "IceCreamCup":
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-" + 7.ToString(), 0, false);
                switch (tempUpgrade)
                {
                    case 0:
                        goldLoss = goldLoss + 2;
                        break;
                    case 1:
                        goldLoss = goldLoss + 2;
                        break;
                    case 2:
                        goldLoss = goldLoss + 2;
                        break;
                    case 3:
                        goldLoss = goldLoss + 3;
                        break;
                }
                break;
            case "CupBlank":
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-" + 0.ToString(), 0, false);
                switch (tempUpgrade)
                {
                    case 0:
                        goldLoss = goldLoss + 2;
                        break;
                    case 1:
                        goldLoss = goldLoss + 2;
                        break;
                    case 2:
                        goldLoss = goldLoss + 2;
                        break;
                    case 3:
                        goldLoss = goldLoss + 3;
                        break;
                }
                break;
            // The base charge for a "NONE" plate in currentGoldLossByOrder, for example 3 at level
            // 3.
            case "FoodGroup":
                tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-" + 6.ToString(), 0, false);
                switch (tempUpgrade)
                {
                    case 0:
                        goldLoss = goldLoss + 2;
                        break;
                    case 1:
                        goldLoss = goldLoss + 2;
                        break;
                    case 2:
                        goldLoss = goldLoss + 2;
                        break;
                    case 3:
                        goldLoss = goldLoss + 3;
                        break;
                }
                break;

        }
    }
}
