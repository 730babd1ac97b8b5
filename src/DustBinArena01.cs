/*
 * Works out how much gold a discarded dish or ingredient costs, then plays the dustbin's loss
 * popup. Callers build goldLoss through currentGoldLossByOrder, currentGoldLossByItemName or
 * currentGoldLossByExtraOrder. PlayDustbinAnimation then runs a timed sequence that shows the
 * amount, reports it to GUIScript and hides the popup again. An item's cost rises with its saved
 * upgrade level, which is read through GlobalDataHandler under a key made of "1-FoodUpgrades-"
 * plus an item number. OpenDustbin and CloseDustbin only swap the lid sprite, and dragged items
 * call them as they enter and leave the bin.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DustBinArena01 : MonoBehaviour
{
    /// <summary>
    /// Running total for the current discard; PlayDustbinAnimation and currentGoldLossByOrder zero
    /// it, and the other cost methods add to it.
    /// </summary>
    private int goldLoss;
    public Text dustBinText;
    public GameObject dustBin;
    public Animator dustBinTextAnim;
    public Sprite OpenDustBin;
    public Sprite CloseDustBin;
    public SpriteRenderer dustBinSpriteRenderer;
    /// <summary>
    /// Copy of the flag given to currentGoldLossByOrder; it chooses lettuce or scallion for plate
    /// code 1 and which upgrade key FoodGroup reads.
    /// </summary>
    bool OmeletteBool;
    AudioSource audSource;
    /// <summary>
    /// Last upgrade level read; it is passed back as the second argument of setUpgradeStatus on the
    /// next read.
    /// </summary>
    private int tempUpgrade;

    void Awake()
    {
        audSource = GetComponent<AudioSource>();
    }
   
    /// <summary>
    /// Re-enabling the object, as forReanimate does, turns the popup text animation off and closes
    /// the lid, so the next discard starts from rest.
    /// </summary>
    void OnEnable()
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
    /// The total is zeroed before the sequence starts, but the coroutine reads goldLoss only after
    /// its first 0.01 second wait. Costs added straight after this call, as
    /// ExtraFoodItemsArena01.triggerObjects does, therefore still reach the text and the reported
    /// loss.
    /// </summary>
    public void PlayDustbinAnimation()
    {

        goldLoss = 0;
        StartCoroutine(animationPlay());

    }

    IEnumerator animationPlay()
    {
        
        // Hiding and showing dustBin a moment apart restarts it, so a popup already on screen
        // begins again.
        dustBin.SetActive(false);
        yield return new WaitForSeconds(0.01f);
        dustBin.SetActive(true);
        dustBinText.text = "-" + goldLoss.ToString();
        dustBinTextAnim.enabled = true;
        GUIScript.instance.earnedLevelMoney(goldLoss,0,0, true);

        // The clip starts only when idle, so quick repeated discards don't cut it off and restart
        // it.
        if (!audSource.isPlaying)
        {
            audSource.Play();
        }
       
        // Timeline from the call: the lid closes after about 0.91 seconds, the popup hides after
        // about 1.91 seconds, and the object toggles 0.01 seconds later.
        yield return new WaitForSeconds(0.9f);
        dustBinSpriteRenderer.sprite = CloseDustBin;
        yield return new WaitForSeconds(1);
        dustBin.SetActive(false);
        dustBinTextAnim.enabled = false;
        // The delayed toggle runs after this coroutine has finished, so the tutorial step below is
        // not cut short.
        Invoke("forReanimate", 0.01f);

        //For first time tut to dustbin
        if (Arena01GameManager.instance.tutObjects.transform.GetChild(22).gameObject.activeInHierarchy&&PlayerPrefs.GetInt("Foodburn")!=1)
        {
            // The flag is saved before the tutorial child is hidden, so later discards fail the
            // PlayerPrefs check and skip this block.
            PlayerPrefs.SetInt("Foodburn", 1);
            Arena01GameManager.instance.tutObjects.transform.GetChild(22).gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Turning the object off and on calls OnDisable and OnEnable, which resets the text animation
    /// and lid; it also stops any coroutine on this component.
    /// </summary>
    private void forReanimate()
    {
        gameObject.SetActive(false);
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Adds 1 gold per call; only PlayDustbinAnimation and currentGoldLossByOrder reset the total.
    /// </summary>
    public void currentGoldLossByExtraOrder()
    {

        goldLoss++;
    }

    /// <summary>
    /// Resets the total, then adds the cost of every part of the dish. Example with every upgrade
    /// at level 0: order 3 adds FoodGroup 2 + Omelette 5 + lettuceServing 1 = 8 gold.
    /// </summary>
    public void currentGoldLossByOrder(LevelManagerScript.Orders01 orderNo, List<int> myfoodlistOnPlate, bool omeletteBool)
    {
        OmeletteBool = omeletteBool;

        int orderType = (int)orderNo;

        goldLoss = 0;

        // Matches by enum name, so any Orders01 value whose name contains NONE counts as a plate
        // with no order, costed as the base plate plus each topping in the list.
        if (orderNo.ToString().Contains("NONE"))
        {
            currentGoldLossByItemName("FoodGroup");

            // Plate codes match those ExtraFoodItemsArena01 passes to putFoodItemsOnPlate: 1 is
            // lettuce or scallion, 2 is tomato; other codes cost nothing.
            for (int i = 0; i < myfoodlistOnPlate.Count; i++)
            {
                switch (myfoodlistOnPlate[i])
                {
                    case 1:
                        if (OmeletteBool)
                        {                            
                            currentGoldLossByItemName("lettuceServing");
                        }
                        else
                        {                            
                           currentGoldLossByItemName("scallionServing");
                        }
                        
                        break;

                    case 2:
                        currentGoldLossByItemName("tomatoSeving");
                        break;

                    default:
                        break;
                }
            }

        }
        else
        {
            
            // Cases use the enum's integer value; values without a case, 0 included, add nothing.
            switch (orderType)
            {
                //cookchicken
                case 1:
                    currentGoldLossByItemName("FoodGroup");
                    currentGoldLossByItemName("Chicken");
                    break;

                //Egg
                case 2:
                    currentGoldLossByItemName("FoodGroup");
                    currentGoldLossByItemName("Omelette");
                    break;

                //Egg & Salad 
                case 3:
                    currentGoldLossByItemName("FoodGroup");
                    currentGoldLossByItemName("Omelette");
                    currentGoldLossByItemName("lettuceServing");
                    break;

                //Egg & Tomato
                case 4:
                    currentGoldLossByItemName("FoodGroup");
                    currentGoldLossByItemName("Omelette");
                    currentGoldLossByItemName("tomatoSeving");
                    break;
                //Corn
                case 5:
                    currentGoldLossByItemName("CupBlank");
                    break;

                //Chicken & scallion
                case 6:
                    currentGoldLossByItemName("FoodGroup");
                    currentGoldLossByItemName("Chicken");

                    currentGoldLossByItemName("scallionServing");
                    break;

                //Egg  & Salad & Tomato
                case 7:
                    currentGoldLossByItemName("FoodGroup");
                    currentGoldLossByItemName("Omelette");
                    currentGoldLossByItemName("lettuceServing");
                    currentGoldLossByItemName("tomatoSeving");
                    break;
                //CornOnly
                case 8:
                    currentGoldLossByItemName("Corn");
                    break;
                default:
                    break;
            }
        }
    }

    //Funtion to get current gold loss by item
    public void currentGoldLossByItemName(string name)
    {
        // Each name group reads one upgrade level and adds a cost for levels 0 to 3; other levels
        // and unknown names add nothing. Costs are 5 to 8 for Omelette and Chicken, 1 to 4 for the
        // three toppings, and 2 to 5 for Corn, CupBlank and FoodGroup.
        switch (name)
        {
            case "Omelette":
            case "Chicken":
                // Key numbers by item: 0 CupBlank, 1 or 2 FoodGroup, 3 Omelette, 4 Chicken, 5
                // lettuce, 6 tomato, 7 scallion, 8 Corn.
                switch (name)
                {
                    case "Omelette":                              
                        tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + 3.ToString(), tempUpgrade);
                        break;

                    case "Chicken":                            
                        tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + 4.ToString(), tempUpgrade);
                        break;
                    default:
                        break;
                }
                switch (tempUpgrade)
                {
                    case 0:
                        goldLoss = goldLoss + 5;
                        break;

                    case 1:
                        goldLoss = goldLoss + 6;
                        break;

                    case 2:
                        goldLoss = goldLoss + 7;
                        break;

                    case 3:
                        goldLoss = goldLoss + 8;
                        break;

                    default:
                        break;
                }
                break;
            case "scallionServing":
            case "tomatoSeving":
            case "lettuceServing":
                switch (name)
                {
                    case "scallionServing":
                        tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + 7.ToString(), tempUpgrade);
                        break;

                    case "tomatoSeving":
                        tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + 6.ToString(), tempUpgrade);
                        break;

                    case "lettuceServing":
                        tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + 5.ToString(), tempUpgrade);
                        break;
                    default:
                        break;
                }
                switch (tempUpgrade)
                {
                    case 0:
                        goldLoss = goldLoss + 1;
                        break;

                    case 1:
                        goldLoss = goldLoss + 2;
                        break;

                    case 2:
                        goldLoss = goldLoss + 3;
                        break;

                    case 3:
                        goldLoss = goldLoss + 4;
                        break;

                    default:
                        break;
                }
                break;
            case "Corn":
            case "CupBlank":
                switch (name)
                {
                    case "CupBlank":
                        tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + 0.ToString(), tempUpgrade);
                        break;

                    case "Corn":
                        tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + 8.ToString(), tempUpgrade);
                        break;
                    default:                            
                        break;
                }
                switch (tempUpgrade)
                {
                    case 0:
                        goldLoss = goldLoss + 2;
                        break;

                    case 1:
                        goldLoss = goldLoss + 3;
                        break;

                    case 2:
                        goldLoss = goldLoss + 4;
                        break;

                    case 3:
                        goldLoss = goldLoss + 5;
                        break;
                    default:
                        break;
                }
                break;
            case "FoodGroup":
                // FoodGroup reads key 1 when OmeletteBool is set and key 2 otherwise, so
                // OmeletteBool must already be set, through currentGoldLossByOrder, before a plate
                // is costed.
                if (OmeletteBool)
                {
                    tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + 1.ToString(), tempUpgrade);
                }
                else
                {
                    tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + 2.ToString(), tempUpgrade);
                }
                switch (tempUpgrade)
                {
                    case 0:
                        goldLoss = goldLoss + 2;
                        break;

                    case 1:
                        goldLoss = goldLoss + 3;
                        break;

                    case 2:
                        goldLoss = goldLoss + 4;
                        break;

                    case 3:
                        goldLoss = goldLoss + 5;
                        break;
                    default:
                        break;
                }
                break;
            default:                    
                break;
        }
    }

}
