using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The persistent top bar and popups, and the values of the current session (chosen restaurant,
/// level, its timings). Lives on one object from the start scene for the whole run.
/// </summary>
public class DynamicUIScript : MonoBehaviour
{
    public static DynamicUIScript instance;

    #region Session Values

    public string ArenaNum;         // "1".."5"
    public string ArenaName;        // e.g. "1-Arena01-"
    public string upgradeType;      // task list of the arena, e.g. "-FoodTasks-"
    public string upgradeListName;  // task status list of the arena, e.g. "-TaskArena01-"
    public string sceneName;        // name of the active scene

    public int LevelHitNumber;
    public int totalCustomerOnCurrentLevel;
    public int LevelExtraCustomer;
    public int LevelPlayTime;
    public int LevelTipTime;
    public int LevelTipAmount;
    public int F_Character01, F_Character02, F_Character03, F_Character04;     //customer wait times
    public int M_Character01, M_Character02, M_Character03, M_Character04;
    public int taskCount;           // next task entry of the task list
    public bool UpgradePaneltype;   // false food/kitchen upgrades, true exterior upgrades
    public TaskModel currentModel;

    #endregion

    #region Top Bar

    public GameObject GamePlayUpperMenu, BottomRightSettingPanel;
    public Text goldText, gemsText, xpText, xpLevelText;
    public Image xpFill;
    public Button taskButton, mainMenuButton;
    public Animator topPanelAnim, goldTopAnim, gemTopAnim;
    public GameObject XPPartAnimator, GlodPart, goldPartAnimator, GemPart, GemPartAnimator;     //particles of the top bar
    public Transform goldCoinPosOnTopPanel;
    public GameObject coinAnimOnMainMenu, coinAnim;   //flying coins with CoinMoveAnimationThroughScript

    #endregion

    #region Panels

    public GameObject stopScrollOnKitchenUpgrade, stopScrollOnKitchenUpgradeButton;
    public GameObject specialOfferPanel, DLCLoadingPopUp, ResetLoadingBar;
    public GameObject Detailed_Information, Detailed_InformationBackground;
    public Text DetailedInformation_Text;
    public GameObject TaskPanel, TaskPanel_GameObject;
    public GameObject TaskListPrefab;   //the task list, built anew each time the panel shows (its entries remove themselves when hidden)
    GameObject taskList;
    public GameObject PausePanel;
    public GameObject LoadingScreen;
    public GameObject XPLevelUpPanel;
    public Text XPLevelUpLevelText, XPLevelUpGoldText, XPLevelUpGemText;
    public GameObject DBSyncPanel;
    public Animator mainMenuLeafAnim;

    public Button getGemsAdsButton;
    public Text getGemsAdsText;

    #endregion

    bool taskPanelFromLevel;
    DateTime UTCTimeFromServer;
    DateTime gemTimeAtDB;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
            sceneName = SceneManager.GetActiveScene().name;
            SceneManager.sceneLoaded += OnSceneLoaded;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        sceneName = scene.name;
        LoadingScreen.SetActive(false);
    }

    /// <summary>
    /// Redraws gold, gems, XP and XP level (stored from zero, shown from one).
    /// </summary>
    public void updateUpperMenu()
    {
        if (!GlobalDataHandler.instance.isReady)
            return;
        goldText.text = GlobalDataHandler.instance.covertToString(GlobalDataHandler.instance.getCurrentGold());
        gemsText.text = GlobalDataHandler.instance.covertToString(GlobalDataHandler.instance.getCurrentGem());
        xpText.text = GlobalDataHandler.instance.covertToString(GlobalDataHandler.instance.getCurrentXP()) + "/" + GlobalDataHandler.instance.covertToString(GlobalDataHandler.instance.getXpTragetValues());
        xpLevelText.text = GlobalDataHandler.instance.covertToString(GlobalDataHandler.instance.getXpLevel() + 1);
        xpFill.fillAmount = GlobalDataHandler.instance.getCurrentXP() * 100f / GlobalDataHandler.instance.getXpTragetValues() / 100f;
    }

    #region Popups

    void showDetailedInformation(string message)
    {
        DetailedInformation_Text.text = message;
        Detailed_Information.SetActive(true);
        Detailed_InformationBackground.SetActive(true);
    }

    public void LessOnMoney(bool gold)
    {
        if (gold)
            showDetailedInformation("You don't have enough gold.");
        else
            showDetailedInformation("You don't have enough gems.");
    }

    public void LowOnXP(string level)
    {
        showDetailedInformation("Reach XP level " + level + " to unlock this restaurant.");
    }

    public void NoadsAvalable()
    {
        showDetailedInformation("No video is available right now. Please try again later.");
    }

    public void comingSoonClick()
    {
        showDetailedInformation("Coming soon!");
    }

    /// <summary>
    /// Shows the reward of the XP level just reached; ClaimXPLevelReward pays it.
    /// </summary>
    public void NewXPLevelAvalable()
    {
        XPLevelUpLevelText.text = (GlobalDataHandler.instance.getXpLevel() + 1).ToString();
        XPLevelUpGoldText.text = GlobalDataHandler.instance.getXpTragetGoldValues().ToString();
        XPLevelUpGemText.text = GlobalDataHandler.instance.getXpTragetGemValues().ToString();
        XPLevelUpPanel.SetActive(true);
    }

    public void ClaimXPLevelReward()
    {
        // The flag is cleared on the first claim, so a second tap pays nothing.
        if (GlobalDataHandler.instance.getXpRewardRecived())
        {
            GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + GlobalDataHandler.instance.getXpTragetGoldValues());
            GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem() + GlobalDataHandler.instance.getXpTragetGemValues());
            GlobalDataHandler.instance.SetXpRewardRecived(false);
        }
        updateUpperMenu();
        XPLevelUpPanel.SetActive(false);
    }

    #endregion

    public void OnClick(string buttonName)
    {
        switch (buttonName)
        {
            case "showGamePlayUpperMenu":
                GamePlayUpperMenu.SetActive(true);
                break;

            case "hideGamePlayUpperMenu":
                GamePlayUpperMenu.SetActive(false);
                break;

            case "showTaskPanel":
                // Opened from a level's own menu while playing: the top bar is hidden then.
                taskPanelFromLevel = !GamePlayUpperMenu.activeSelf;
                // The task entries count up from the first task again.
                taskCount = 0;
                TaskPanel.SetActive(true);
                TaskPanel_GameObject.SetActive(true);
                Destroy(taskList);
                taskList = Instantiate(TaskListPrefab, TaskPanel_GameObject.transform);
                taskList.SetActive(true);
                break;

            case "hideTaskPanel":
                // Closing a task list opened while playing goes back to the level.
                if (taskPanelFromLevel && GUIScript.instance != null)
                {
                    GamePlayUpperMenu.SetActive(false);
                    GUIScript.instance.gameMenu.SetActive(true);
                }
                taskPanelFromLevel = false;
                taskCount = 0;
                TaskPanel.SetActive(false);
                TaskPanel_GameObject.SetActive(false);
                break;

            case "downloadDLC":
                // The restaurant chosen in the hub (ArenaNum "4" the pizzeria, else the seafood)
                // shows its loader there while its bundles download.
                DLCLoadingPopUp.SetActive(false);
                (ArenaNum == "4" ? FoodCourtManager.instance.LoadObjectPizza : FoodCourtManager.instance.LoadObjectBeach).SetActive(true);
                BeingAndAfterDownLoad.instance.HitToDownload();
                break;

            case "hideDetailedInformation":
                Detailed_Information.SetActive(false);
                Detailed_InformationBackground.SetActive(false);
                break;

            case "menuButtonClicked":
                PausePanel.SetActive(true);
                GamePlayUpperMenu.SetActive(true);
                Time.timeScale = 0;
                break;

            case "ResumeButtonClicked":
                PausePanel.SetActive(false);
                GamePlayUpperMenu.SetActive(false);
                if (GUIScript.instance != null)
                {
                    GUIScript.instance.gameMenu.SetActive(true);
                }
                Time.timeScale = 1;
                break;
        }
    }

    /// <summary>
    /// Shows the loading screen and loads the scene; the screen hides when the scene is loaded.
    /// Leaving a scene also ends its pause.
    /// </summary>
    public void loadScreenWithSofie(string scene)
    {
        Time.timeScale = 1;
        PausePanel.SetActive(false);
        LoadingScreen.SetActive(true);
        StartCoroutine(loadScene(scene));
    }

    IEnumerator loadScene(string scene)
    {
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene(scene);
    }

    public IEnumerator loadMainMenuLeafDelayAnimation()
    {
        mainMenuLeafAnim.enabled = false;
        yield return new WaitForSeconds(1f);
        mainMenuLeafAnim.enabled = true;
    }

    /// <summary>
    /// kind: 1 hub coins, 2 free coins, 3 free gem. The coin pays when it reaches its last point.
    /// </summary>
    public void playcoinAnimToCoinTopPanel(bool mainMenu, int kind)
    {
        CoinMoveAnimationThroughScript.freeCoinNum = kind;
        if (mainMenu)
            coinAnimOnMainMenu.SetActive(true);
        else
            coinAnim.SetActive(true);
    }

    /// <summary>
    /// One gem for a video once a day. GemAdsTimer 0: a gem was just taken, the day starts now;
    /// 1: the time of the last gem is already stored (from the server).
    /// </summary>
    public void stratGemTimer()
    {
        UTCTimeFromServer = GlobalDataHandler.instance.currentUTCTime;
        if (PlayerPrefs.GetInt("GemAdsTimer") != 1)
        {
            PlayerPrefs.SetInt("GemAdsTimer", 1);
            GlobalDataHandler.instance.setAdsGemTime(UTCTimeFromServer.AddSeconds(Time.realtimeSinceStartup));
        }
        gemTimeAtDB = GlobalDataHandler.instance.getAdsGemTime().AddDays(1);
        getGemsAdsButton.enabled = false;
        CancelInvoke("getRemaingGemTime");
        InvokeRepeating("getRemaingGemTime", 0.1f, 1f);
    }

    void getRemaingGemTime()
    {
        TimeSpan interval = gemTimeAtDB.Subtract(UTCTimeFromServer.AddSeconds(Time.realtimeSinceStartup));
        getGemsAdsText.text = interval.Hours.ToString("00") + ":" + interval.Minutes.ToString("00") + ":" + interval.Seconds.ToString("00");
        if (interval.TotalSeconds < 1)
        {
            CancelInvoke("getRemaingGemTime");
            PlayerPrefs.SetInt("GemAdsTimer", 0);
            getGemsAdsButton.enabled = true;
            getGemsAdsText.text = "Watch Video";
        }
    }

    public bool getCurrentLevelValuesFortaskUpgrades(string taskNo, string arenaNum, string upgradeType)
    {
        currentModel = GlobalDataHandler.instance.gettasksForKey(arenaNum + upgradeType + taskNo);
        return currentModel != null;
    }

    #region Server Restore

    /// <summary>
    /// A returning player on a fresh install: offers to restore the progress kept on the server.
    /// </summary>
    public void ForServerValuesDBSYNCPanel()
    {
        DBSyncPanel.SetActive(true);
    }

    public void SyncWithServerClicked()
    {
        // Wallet and XP came with the app launch; each arena's data is fetched and calls dataFromServer.
        GlobalDataHandler.instance.setCurrentGoldFirstTime(APIClass._Inst.serverGold);
        GlobalDataHandler.instance.setCurrentGemsFirstTime(APIClass._Inst.serverGem);
        GlobalDataHandler.instance.setXpLevel(APIClass._Inst.serverXpLevel);
        PlayerPrefs.SetInt("CurrentXp", APIClass._Inst.serverXpValue);
        for (int i = 1; i <= 5; i++)
        {
            APIClass._Inst.GetArenaDataForDB(i.ToString());
        }
    }

    public void dataFromServer()
    {
        DBSyncPanel.SetActive(false);
        updateUpperMenu();
        if (FoodCourtManager.instance != null)
        {
            FoodCourtManager.instance.Init();
        }
    }

    #endregion
}
