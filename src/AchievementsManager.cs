/*
 * Keeps the achievement list UI and the player's currency header in sync with game data. When the
 * object is enabled, GenerateAchievements builds an item for each entry in titleTextList, with IDs
 * "A1", "A2" and so on, from position-matched description, target and reward lists. It sorts each
 * item by whether its ID is in ClaimedStrings or CompletedStrings, and spawns rows only for locked
 * ones. AddCompletedAchivement later plays a top banner for each finished ID, looking it up among
 * those rows. UpperPanel copies gold, gems and XP from GlobalDataHandler into the header texts and
 * APIClass.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class AchievementsManager : MonoBehaviour
{
    //**Achievement System**//
    public static AchievementsManager instance;


    public Text goldEarned;
    public Text gemsEarned;
    public Text xpEarned;
    public Text xpLevel;
    public Image xpFill;

    //**Achievement Final Strings List**//
    public List<string> CompletedStrings;
    /// <summary>
    /// Start replaces this and CompletedStrings with new empty lists, so IDs must be added after
    /// Start runs.
    /// </summary>
    public List<string> ClaimedStrings;
    public Dictionary<string,int> AchivementProgress = new Dictionary<string, int>();


    // Dictionarry for achivements
    public Dictionary<string, AchievementItem> achievementItemsList = new Dictionary<string, AchievementItem>();

    // texnt Lists
    public List<string> titleTextList = new List<string>();

    // Description Achivements
    public List<string> achievementsDescriptionList = new List<string>();

    // rewards XP & Gold
    public List<Vector2> achievementrewards = new List<Vector2>();

    // panel Parents
    public Transform contentParent;

    // instantiate prefab
    public GameObject achievementItem;

    //Finished Achivements
    public GameObject AchivementTopBanner;
    //Main Panel
    public GameObject achievementPanel;

    
    
    //**Achievement System**//
    
    
    // Dictionary For List Order
    private Dictionary<string, AchievementItem> ClaimedDictionary = new Dictionary<string, AchievementItem>();
    /// <summary>
    /// Rebuilt on every GenerateAchievements call, keyed by achievement ID.
    /// </summary>
    private Dictionary<string, AchievementItem> LockedDictionary = new Dictionary<string, AchievementItem>();
    private Dictionary<string, AchievementItem> UnlockedDictionary = new Dictionary<string, AchievementItem>();
    public List<int> tempStates = new List<int>();
    /// <summary>
    /// Entry i-1 is the target for achievement "A"+i. GenerateAchievements indexes it per title, so
    /// it needs at least as many entries as titleTextList, or an ArgumentOutOfRangeException is
    /// thrown.
    /// </summary>
    public List<int> achievementTarget = new List<int>()
    {
        21, 7, 10, 50, 100, 1, 1000, 200, 20, 10000, 100, 4, 10, 200, 3000, 40, 40, 40, 40, 40, 5, 1000,10000
    };



    void Awake()
    {
        // A later copy leaves instance unchanged and is not kept across scene loads.
        if (!instance)
        {
           
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    private void Start()
    {
        CompletedStrings = new List<string>();
        ClaimedStrings = new List<string>();
        
    }



    public void UpperPanel()
    {
        goldEarned.text = GlobalDataHandler.instance.covertToString(GlobalDataHandler.instance.getCurrentGold());
        gemsEarned.text = GlobalDataHandler.instance.covertToString(GlobalDataHandler.instance.getCurrentGem());
        xpEarned.text = GlobalDataHandler.instance.covertToString(GlobalDataHandler.instance.getCurrentXP()) + "/" + GlobalDataHandler.instance.covertToString(GlobalDataHandler.instance.getXpTragetValues());
        // The stored level is shown plus one, so level 0 displays as 1.
        xpLevel.text = GlobalDataHandler.instance.covertToString(GlobalDataHandler.instance.getXpLevel() +1);
        // Reduces to current / target, for example 50 XP of a 200 target gives a fill of 0.25.
        xpFill.fillAmount = GlobalDataHandler.instance.getCurrentXP() * 100f / GlobalDataHandler.instance.getXpTragetValues() / 100f;
        // Pushes the same XP, level, gold and gems read above to APIClass.
        APIClass._Inst.SetPlayerXP(GlobalDataHandler.instance.getCurrentXP(), GlobalDataHandler.instance.getXpLevel());

        APIClass._Inst.SetGold(GlobalDataHandler.instance.getCurrentGold());
        APIClass._Inst.SetGems(GlobalDataHandler.instance.getCurrentGem());
    }



    private void OnEnable()
    {
        // Runs on every enable, so reopening the panel rebuilds the list from the current ID
        // lists.
        GenerateAchievements();
    }

    public void OnCloseButton()
    {
        ClearAll();
    }

    private void ClearAll()
    {      
        achievementPanel.SetActive(false);
    }

    private void OnDisable()
    {

    }

    
    private void Update()
    {
       
    }
    
    
    //**Get Achivement**//
    public void GetAchivements()
    {

    }

    
    //**Generate Achivement**//
    private void GenerateAchievements()
    {
        var i = 1;
        
        // Children are gathered first, then destroyed. Destroy takes effect at the end of the
        // frame, so the old rows stay in the hierarchy until then.
        var children = new List<GameObject>();
        foreach (Transform child in contentParent)
        {
           children.Add(child.gameObject);
        }
        children.ForEach(child => Destroy(child));

        // Clearing avoids duplicate-key exceptions when the list is rebuilt on a later enable.
        ClaimedDictionary.Clear();
        LockedDictionary.Clear();
        UnlockedDictionary.Clear();
        achievementItemsList.Clear();

        foreach (var title in titleTextList)
        {
            AchievementItem tempItem = new AchievementItem();

            // IDs are 1-based, so the first title gets "A1" and reads index 0 of each parallel
            // list.
            tempItem.AchivementID = "A" + i;
            tempItem.AchivementTitle = title;
            tempItem.AchivementDescription = achievementsDescriptionList[i-1];
            tempItem.TargetValue = achievementTarget[i - 1];
            tempItem.RewardXP = (int)achievementrewards[i-1].x;
            tempItem.RewardGold = (int)achievementrewards[i-1].y;

            
            // Claimed wins over completed, so an ID in both lists counts as claimed.
            if (ClaimedStrings.Contains(tempItem.AchivementID))
            {
                ClaimedDictionary.Add(tempItem.AchivementID, tempItem);
            }
            else
            {
                if (CompletedStrings.Contains(tempItem.AchivementID))
                {
                    UnlockedDictionary.Add(tempItem.AchivementID, tempItem);
                }
                else
                {
                    LockedDictionary.Add(tempItem.AchivementID, tempItem);
                }

            }

            i++;

        }

        var j = 0;
        // Only locked achievements get rows, so achievementItemsList ends up holding only locked
        // IDs.
        foreach (var ach in LockedDictionary.Keys)
        {
            var itemPrefab = Instantiate(achievementItem, contentParent);
            // Rows sit 210 units apart, for example the third row (j = 2) at y = -420.
            itemPrefab.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,j *(-210));

            itemPrefab.GetComponent<AchievementItem>().SetFirstValues(LockedDictionary[ach]);
            itemPrefab.GetComponent<AchievementItem>().SetValues(0, 0);
            achievementItemsList.Add(ach, itemPrefab.GetComponent<AchievementItem>());
           j++;
        }



        // The content height matches the rows, for example 5 rows give a height of 1050.
        contentParent.GetComponent<RectTransform>().sizeDelta = j * new Vector2(0, 210);
        // The content offset is reset so the list starts at its first row.
        contentParent.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0); 
        
        
        // Calls the handler with a = 1 through 18, which makes 18 calls.
        for (var a = 1; a < 19; a++)
        {
            GlobalDataHandler.instance.setValuesOnceSetAchivievement(a);
        }
        
        



    }
    

    //**Get Achivement System**//
    public void GetAchievement(string achievementId, int key)
    {

    }

    
    //**Set Achivement System**//
    public void SetAchievement(string achievementName, int key)
    {

    }

    
    //**Complete Achivement System**//
    public void CompleteAchievement(string achievement)
    {

    }

    
    //** OpenScene From Achivement**//
    public void OpenScene(string sceneName)
    {
        // Replaces the current scene, and this manager stays loaded because of DontDestroyOnLoad.
        UnityEngine.SceneManagement.SceneManager.LoadScene(sceneName);
    }

    
    //**Add finished Achivement System**//
    public void AddCompletedAchivement(Dictionary<string, object> UpdatedInfo = null, List<string> FinishedStrings = null)
    {
        // A null FinishedStrings shows no banner.
        if (FinishedStrings != null)
        {
            // The coroutine runs on this component and stops if its GameObject is deactivated.
            StartCoroutine(ShowAchivementUnlocked(FinishedStrings));
            
        }
    }

    
    //**Finished Achivement System**//
    IEnumerator ShowAchivementUnlocked(List<string> AchivementsToShow)
    {
        // Banners play one after another, about 4 seconds each, so three IDs take about 12
        // seconds.
        foreach (var STR in AchivementsToShow)
        {
            // An ID missing from achievementItemsList, such as one not locked at the last rebuild,
            // throws KeyNotFoundException and ends the coroutine.
            AchivementTopBanner.transform.GetChild(0).GetComponent<Text>().text = achievementItemsList[STR].AchivementTitle; 
            AchivementTopBanner.GetComponent<Animator>().enabled = true;
            achievementItemsList[STR].SetValues(1, achievementItemsList[STR].TargetValue);
            yield return new WaitForSeconds(1f);
            SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.AchivementClaimed);
            yield return new WaitForSeconds(3f);
            // Turning the Animator off between items lets the next banner start again from an
            // enabled state.
            AchivementTopBanner.GetComponent<Animator>().enabled = false;

        }


    }

    
}
