/*
 * Drives the upgrade screen, which has a food side (with food and kitchen tabs) and an exterior
 * side, and runs first-time tutorials and a timed offer for an automatic machine. Start picks the
 * side to show from DynamicUIScript.instance.UpgradePaneltype, and watchTut can override that to
 * begin a kitchen or exterior tutorial stored in PlayerPrefs. Buttons call TestClick to switch
 * sides and upgrdaes to switch tabs, while Update pins or slides the scrollbars while a tutorial
 * is running. For arenas "1", "2" and "5", Start may open an offer panel whose countdown is kept
 * in fields shared by all three timers. AutoMaticMachineOfferPurchased or the close button end
 * that offer.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GUIHandlerScript : MonoBehaviour
{
    /// <summary>
    /// Static access point used by other scripts; Awake assigns it in both branches, so the
    /// instance that woke most recently is the one callers reach.
    /// </summary>
    public static GUIHandlerScript instance;

    public Sprite[] foodUpgrades_0;
    public Sprite[] foodUpgrades_1;
    public Sprite[] foodUpgrades_2;
    public Sprite[] foodUpgrades_3;
    public Sprite[] kitchenUpgrades_0;
    public Sprite[] kitchenUpgrades_1;
    public Sprite[] kitchenUpgrades_2;
    public Sprite[] kitchenUpgrades_3;

    public Sprite upGradeIndicator;
    public Sprite UpgradesHeadSprite;
    public Sprite UpgradesHeadUnSelectedSprite;

    public Sprite AutomaticFoodMachine;

    [HideInInspector]
    public int foodUpgradesCount;
    [HideInInspector]
    public int kitchenUpgradesCount;

    /// <summary>
    /// Tab headers: the selected tab gets UpgradesHeadSprite and the other gets
    /// UpgradesHeadUnSelectedSprite through overrideSprite, and every switch sets both.
    /// </summary>
    public Image foodUpgradesHeadImage;
    public Image kitchenUpgradesHeadImage;

    /// <summary>
    /// Tab contents inside the food side; exactly one of the two is switched on whenever a tab is
    /// chosen.
    /// </summary>
    public GameObject foodUpgrades;
    public GameObject kitchenUpgrades;

    /// <summary>
    /// Outer panels for the food side and the exterior side, always toggled as an opposite pair.
    /// </summary>
    public GameObject _foodUpgrades;
    public GameObject _ExtUpgrades;

    public AudioClip extUpgradeClip;
    public AudioClip extUpgradeButtonClip;
    public AudioClip extUpgradeGemButtonClip;

    public AudioClip objectHitClip;

    // Kitchen Tut
    public GameObject KitchenTut_01;
    public GameObject KitchenTut_02;
    public GameObject KitchenTut_03;

    // Ext Tut
    public GameObject ExtTut_01;
    public GameObject ExtTut_02;
    public GameObject ExtTut_03;
    public GameObject ExtTut_04;
    public GameObject ExtTut_05;
    public GameObject ExtTut_06;
    public GameObject ExtTut_07;

    public GameObject AutoOfferScreenPanel_01;
    public GameObject AutoOfferScreenPanel_02;
    public GameObject AutoOfferScreenPanel_03;
    public Text TimerText01;
    public Text TimerText02;
    public Text TimerText03;

    public Scrollbar scrollBar;
    public Scrollbar scrollBarExt;

    public AudioSource aud;
    
    public Button extTofoodButton;
    public Button nextButton;

    /// <summary>
    /// Counts ticks of setKitchenSliderToInitialStage so the scrollbar is forced for at least four
    /// ticks before the repeat can stop; reset to 0 before each InvokeRepeating.
    /// </summary>
    private int setKitchenSliderToInitialStageCount;

    /// <summary>
    /// Set by SlideExteriorEnv; while true and the exterior tutorial is pending, Update advances
    /// scrollBarExt each frame.
    /// </summary>
    private bool moveExt;

    /// <summary>
    /// Offer-timer state shared by all three countdowns, so each Show call overwrites the deadline
    /// and clock base the others read.
    /// </summary>
    DateTime timeAtDB;
    DateTime UTCTimeFromServer;
    DateTime UTCGameTime;
    TimeSpan interval;
    private void Awake()
    {
        //if game instance is null then assign this instance
           if (instance == null)
               instance = this;
           else
               instance = this;
    }

    //on scene click
    public void TestClick(string name)
    {
        // The string comes from the button that was clicked; "Arena01" and any unknown name do
        // nothing.
        switch (name)
        {
            case "_foodUpgrades":
                {
                    // Switching to the food side; UpgradePaneltype false is the value Start,
                    // watchTut and Update read as the food side.
                    SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);

                    DynamicUIScript.instance.UpgradePaneltype = false;

                    // UpgradePaneltype was just set to false, so the tutorial flag and the arena
                    // decide this.
                    if (PlayerPrefs.GetInt("KitchenUpgradeTut_01") != 1 && !DynamicUIScript.instance.UpgradePaneltype && DynamicUIScript.instance.ArenaNum.Contains("1"))
                    {
                        // Starts the kitchen tutorial: scrolling is blocked, the scrollbar is
                        // pinned to 1, any exterior tutorial step is hidden, and the kitchen tab
                        // is forced even though the food side was requested.
                        DynamicUIScript.instance.stopScrollOnKitchenUpgrade.SetActive(true);
                        scrollBar.value = 1f;
                        KitchenTut_01.SetActive(true);
                        ExtTut_01.SetActive(false);
                        kitchenUpgradesHeadImage.overrideSprite = UpgradesHeadSprite;
                        foodUpgradesHeadImage.overrideSprite = UpgradesHeadUnSelectedSprite;
                        foodUpgrades.SetActive(false);
                        kitchenUpgrades.SetActive(true);
                    }

                    else 

                    {
                        // No tutorial needed (already done, or ArenaNum has no "1" digit; Contains
                        // also matches names like "10" or "21"), so the food tab opens normally
                        // with scrolling allowed.
                        DynamicUIScript.instance.stopScrollOnKitchenUpgrade.SetActive(false);
                        foodUpgradesHeadImage.overrideSprite = UpgradesHeadSprite;
                        kitchenUpgradesHeadImage.overrideSprite = UpgradesHeadUnSelectedSprite;
                        foodUpgrades.SetActive(true);
                        kitchenUpgrades.SetActive(false);
                    }
                    _foodUpgrades.SetActive(true);
                    _ExtUpgrades.SetActive(false);
                    break;
                }
            case "_ExtUpgrades":
                {
                    SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);

                    // Exterior side chosen; this flag also steers watchTut and Update, which only
                    // pin the kitchen scrollbar while it is false.
                    DynamicUIScript.instance.UpgradePaneltype = true;

                    if (PlayerPrefs.GetInt("ExtUpgradeTut_01") != 1 && DynamicUIScript.instance.ArenaNum.Contains("1"))
                    {
                        // The first step starts only if none of steps 1 to 5 is already on screen,
                        // so clicking again mid-tutorial does not restart it; in that case the
                        // buttons keep their current interactable state.
                        if (!ExtTut_01.activeInHierarchy && !ExtTut_02.activeInHierarchy && !ExtTut_03.activeInHierarchy && !ExtTut_04.activeInHierarchy && !ExtTut_05.activeInHierarchy)
						{
							extTofoodButton.interactable = false;
							nextButton.interactable = false;

							ExtTut_01.SetActive(true);
						}
                    }

                    else
                    {
                        // Tutorial already done or not in an arena whose name contains "1":
                        // navigation buttons are unlocked.
                        extTofoodButton.interactable = true;
                        nextButton.interactable = true;
                    }

					_foodUpgrades.SetActive(false);
					_ExtUpgrades.SetActive(true);
                    break;
                }

            case "_panelMenu":
                {
                    SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
                    // Loads the menu scene whose name is "Menu0" followed by the arena name, e.g.
                    // arena "2" gives "Menu02".
                    DynamicUIScript.instance.loadScreenWithSofie("Menu0" + DynamicUIScript.instance.ArenaNum);
                    break;
                }
            case "Arena01":
                break;

            default:
                {
                    break;
                }
        }
    }

    /// <summary>
    /// Unlocks the two navigation buttons that the exterior tutorial disables.
    /// </summary>
    public void enableGameButtons()
    {
        extTofoodButton.interactable = true;
        nextButton.interactable = true;
    }

    /// <summary>
    /// Returns true when it has started a tutorial and set up the panels for it, so the caller must
    /// not rearrange them; false means nothing was shown. The kitchen tutorial is checked first and
    /// needs the food side, and the exterior tutorial needs the exterior side.
    /// </summary>
    public bool watchTut()
    {
        if (PlayerPrefs.GetInt("KitchenUpgradeTut_01") != 1 && !DynamicUIScript.instance.UpgradePaneltype && DynamicUIScript.instance.ArenaNum.Contains("1"))
        {
            DynamicUIScript.instance.stopScrollOnKitchenUpgrade.SetActive(true);
            scrollBar.value = 1f;
            KitchenTut_01.SetActive(true);
            ExtTut_01.SetActive(false);
            kitchenUpgradesHeadImage.overrideSprite = UpgradesHeadSprite;
            foodUpgradesHeadImage.overrideSprite = UpgradesHeadUnSelectedSprite;
            foodUpgrades.SetActive(false);
            kitchenUpgrades.SetActive(true);

            return true;
        }

        else
        {
            if (PlayerPrefs.GetInt("ExtUpgradeTut_01") != 1 && DynamicUIScript.instance.UpgradePaneltype && DynamicUIScript.instance.ArenaNum.Contains("1"))
            {
                extTofoodButton.interactable = false;
                nextButton.interactable = false;

                ExtTut_01.SetActive(true);
                _foodUpgrades.SetActive(false);
                _ExtUpgrades.SetActive(true);

                return true;
            }
            else
            {
                // No tutorial applies, so any scroll blocker left over from a kitchen tutorial is
                // removed.
                DynamicUIScript.instance.stopScrollOnKitchenUpgrade.SetActive(false);
                return false;
            }
        }
    }

    void Start()
    {
        SoundControllerMenuScript.instance.checkVolumeSetting();
        DynamicUIScript.instance.BottomRightSettingPanel.SetActive(false);

        // The panel layout is set here only when no tutorial took over, restoring whichever side
        // UpgradePaneltype names.
        if (!watchTut())
        {
            if (DynamicUIScript.instance.UpgradePaneltype)
            {
                _foodUpgrades.SetActive(false);
                _ExtUpgrades.SetActive(true);
                extTofoodButton.interactable = true;
                nextButton.interactable = true;
            }
            else
            {
                _foodUpgrades.SetActive(true);
                _ExtUpgrades.SetActive(false);
                foodUpgradesHeadImage.overrideSprite = UpgradesHeadSprite;
                kitchenUpgradesHeadImage.overrideSprite = UpgradesHeadUnSelectedSprite;
                foodUpgrades.SetActive(true);
                kitchenUpgrades.SetActive(false);

                // The food side opens with the slider reset: the repeating call forces scrollBar
                // to 1 every 0.1 s until it has run at least four times and the value holds.
                setKitchenSliderToInitialStageCount = 0;
                InvokeRepeating("setKitchenSliderToInitialStage", 0.1f, 0.1f);
            }
        }

        DynamicUIScript.instance.OnClick("showGamePlayUpperMenu");
        DynamicUIScript.instance.updateUpperMenu();

        DynamicUIScript.instance.taskButton.interactable = true;
        DynamicUIScript.instance.mainMenuButton.interactable = true;

        // At most one arena case runs, so at most one offer timer starts here. Each offer needs
        // the arena's machine not yet enabled in PlayerPrefs or GlobalDataHandler, the exterior
        // side open, and setMissionTypeLockStatus returning false for the arena's level key ending
        // in 18.
        switch(DynamicUIScript.instance.ArenaNum)
        { 
        case "1":
            {
                    if (!GlobalDataHandler.instance.setMissionTypeLockStatus("1-Levels-" + (18).ToString(), false) && PlayerPrefs.GetInt("AutoMachineEnable_01") != 1 && DynamicUIScript.instance.UpgradePaneltype && !GlobalDataHandler.instance.getCurrentAutoMaticMachineBool((Convert.ToInt32(DynamicUIScript.instance.ArenaNum))))
                    {
                        Show01AutoMachine();
                    }

                break;
            }
        case "2":
            {
                    Debug.Log(DynamicUIScript.instance.UpgradePaneltype + "------------------     " + PlayerPrefs.GetInt("AutoMachineEnable_02"));
                    if (!GlobalDataHandler.instance.setMissionTypeLockStatus("2-Levels-" + (18).ToString(), false) && PlayerPrefs.GetInt("AutoMachineEnable_02") != 1 && DynamicUIScript.instance.UpgradePaneltype && !GlobalDataHandler.instance.getCurrentAutoMaticMachineBool((Convert.ToInt32(DynamicUIScript.instance.ArenaNum))))
                    {
                        Debug.Log(DynamicUIScript.instance.UpgradePaneltype + "------------2 ------     " + PlayerPrefs.GetInt("AutoMachineEnable_02"));
                        Show02AutoMachine();
                    }

                break;
            }
        // Arena "5" uses the third set of keys and panels (AutoMachineEnable_03,
        // Show03AutoMachine).
        case "5":
            {
                    if (!GlobalDataHandler.instance.setMissionTypeLockStatus("5-Levels-" + (18).ToString(), false) && PlayerPrefs.GetInt("AutoMachineEnable_03") != 1 && DynamicUIScript.instance.UpgradePaneltype && !GlobalDataHandler.instance.getCurrentAutoMaticMachineBool((Convert.ToInt32(DynamicUIScript.instance.ArenaNum))))
                    {
                        Show03AutoMachine();
                    }

                break;
            }
        }

        // A pending XP reward is announced after the screen is built.
        if (GlobalDataHandler.instance.getXpRewardRecived())
        {
            DynamicUIScript.instance.NewXPLevelAvalable();
        }
    }

    /// <summary>
    /// Runs from InvokeRepeating. It keeps going while the value is not yet 1 or fewer than four
    /// ticks have passed: with the value at 1 from the start, ticks with counts 0 to 3 run and the
    /// fifth tick cancels. It only writes the value once the kitchen tutorial is done; before that,
    /// Update pins it.
    /// </summary>
    private void setKitchenSliderToInitialStage()
    {
        if(scrollBar.value != 1f || setKitchenSliderToInitialStageCount < 4)
        {
            if (PlayerPrefs.GetInt("KitchenUpgradeTut_01") == 1)
            {
                scrollBar.value = 1f;
            }
            setKitchenSliderToInitialStageCount++;
        }

        else
        {
            CancelInvoke("setKitchenSliderToInitialStage");
        }
    }

    /// <summary>
    /// Switches between the food and kitchen tabs, each time restarting the slider reset so the
    /// newly shown list opens at scrollbar value 1.
    /// </summary>
    public void upgrdaes(string name)
    {
        switch (name)
        {
            case "foodUpgrade":
                {
                    SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);

                    setKitchenSliderToInitialStageCount = 0;
                    InvokeRepeating("setKitchenSliderToInitialStage", 0.1f, 0.1f);
                    foodUpgradesHeadImage.overrideSprite = UpgradesHeadSprite;
                    kitchenUpgradesHeadImage.overrideSprite = UpgradesHeadUnSelectedSprite;
                    foodUpgrades.SetActive(true);
                    kitchenUpgrades.SetActive(false);
                    break;
                }
            case "kitchenUpgrade":
                {
                    SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);

                    setKitchenSliderToInitialStageCount = 0;
                    InvokeRepeating("setKitchenSliderToInitialStage", 0.1f, 0.1f);

                    kitchenUpgradesHeadImage.overrideSprite = UpgradesHeadSprite;
                    foodUpgradesHeadImage.overrideSprite = UpgradesHeadUnSelectedSprite;
                    foodUpgrades.SetActive(false);
                    kitchenUpgrades.SetActive(true);
                    break;
                }
            default:
                  break;
        }
       
    }

    /// <summary>
    /// Marks the kitchen tutorial complete once, moves from step 2 to step 3, and turns on the
    /// button-level scroll blocker; later calls do nothing because the flag is already 1.
    /// </summary>
    public void tutKichenUpgrade()
    {
        if (PlayerPrefs.GetInt("KitchenUpgradeTut_01") != 1)
        {
            PlayerPrefs.SetInt("KitchenUpgradeTut_01", 1);

            KitchenTut_02.SetActive(false);
            KitchenTut_03.SetActive(true);

            DynamicUIScript.instance.stopScrollOnKitchenUpgradeButton.SetActive(true);
        }
    }

    void Update()
    {
        // While the kitchen tutorial is pending on the food side, the scrollbar is held at 1 every
        // frame, undoing any drag by the player.
        if (PlayerPrefs.GetInt("KitchenUpgradeTut_01") != 1 && !DynamicUIScript.instance.UpgradePaneltype)
        {
            scrollBar.value = 1f;
        }

        if(moveExt && PlayerPrefs.GetInt("ExtUpgradeTut_01") != 1)
        {
            if (scrollBarExt.value <= 1f)
            {
                // The step is per frame, so speed depends on frame rate: at timeScale 1 and 60
                // fps, going from 0 to 1 takes 200 frames, about 3.3 seconds. A timeScale of 0
                // stops the slide.
                scrollBarExt.value += Time.timeScale / 200f;
            }

            else
            {
                moveExt = false;
            }
        }
    }

    /// <summary>
    /// Begins the exterior scroll animation, hides tutorial step 1, and shows step 2 after 1.5
    /// seconds through OnNextTut.
    /// </summary>
    public void SlideExteriorEnv()
    {
        moveExt = true;

        ExtTut_01.SetActive(false);
        Invoke("OnNextTut", 1.5f);
    }

    /// <summary>
    /// Advances the kitchen tutorial from step 1 to step 2.
    /// </summary>
    public void starthitKitchenTut()
    {
        KitchenTut_01.SetActive(false);
        KitchenTut_02.SetActive(true);
    }

    private void OnNextTut()
    {
        ExtTut_02.SetActive(true);
    }

    public void ClickTutOkay()
    {
        // Only plays the click sound; closing the tutorial panel is left to whatever else the
        // button is wired to.
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
    }

    /// <summary>
    /// The clock is currentUTCTime plus seconds since the app started. On first display the
    /// deadline is that clock plus 3 days, stored through GlobalDataHandler and flagged in
    /// PlayerPrefs; later displays reuse the stored deadline. Reading it back after the write keeps
    /// one source for the deadline.
    /// </summary>
    public void Show01AutoMachine()
    {
        UTCTimeFromServer = GlobalDataHandler.instance.currentUTCTime;
        UTCGameTime = UTCTimeFromServer.AddSeconds(Time.realtimeSinceStartup);
        AutoOfferScreenPanel_01.SetActive(true);
        if (PlayerPrefs.GetInt("AutoMachineTimer_01") != 1)
        {
            PlayerPrefs.SetInt("AutoMachineTimer_01", 1);
            timeAtDB = UTCGameTime;
            timeAtDB = timeAtDB.AddDays(3);
            GlobalDataHandler.instance.setLevel01AutoTime(timeAtDB);
        }
     
        timeAtDB = GlobalDataHandler.instance.getLevel01AutoTime();

            // Refreshes the countdown text once a second, starting after 0.1 s.
            InvokeRepeating("getRemaingAutoTime01", 0.1f, 1f);
    }

    /// <summary>
    /// Same flow as Show01AutoMachine, using the third set of keys, panel and text.
    /// </summary>
    public void Show03AutoMachine()
    {
        UTCTimeFromServer = GlobalDataHandler.instance.currentUTCTime;
        UTCGameTime = UTCTimeFromServer.AddSeconds(Time.realtimeSinceStartup);
        AutoOfferScreenPanel_03.SetActive(true);
        if (PlayerPrefs.GetInt("AutoMachineTimer_03") != 1)
        {
            PlayerPrefs.SetInt("AutoMachineTimer_03", 1);
            timeAtDB = UTCGameTime;
            timeAtDB = timeAtDB.AddDays(3);
            GlobalDataHandler.instance.setLevel03AutoTime(timeAtDB);
        }

        timeAtDB = GlobalDataHandler.instance.getLevel03AutoTime();

            InvokeRepeating("getRemaingAutoTime03", 0.1f, 1f);
        
    }

    /// <summary>
    /// Same flow as Show01AutoMachine, using the second set of keys, panel and text.
    /// </summary>
    public void Show02AutoMachine()
    {
        UTCTimeFromServer = GlobalDataHandler.instance.currentUTCTime;
        UTCGameTime = UTCTimeFromServer.AddSeconds(Time.realtimeSinceStartup);
        AutoOfferScreenPanel_02.SetActive(true);
        if (PlayerPrefs.GetInt("AutoMachineTimer_02") != 1)
        {
            PlayerPrefs.SetInt("AutoMachineTimer_02", 1);
            timeAtDB = UTCGameTime;
            timeAtDB = timeAtDB.AddDays(3);
            GlobalDataHandler.instance.setLevel02AutoTime(timeAtDB);
        }

        timeAtDB = GlobalDataHandler.instance.getLevel02AutoTime();

        InvokeRepeating("getRemaingAutoTime02", 0.1f, 1f);
        
    }

    /// <summary>
    /// The clock is rebuilt from the same base each tick, so it advances with real time even while
    /// the game is paused by timeScale.
    /// </summary>
    void getRemaingAutoTime01()
    {
        UTCGameTime = UTCTimeFromServer.AddSeconds(Time.realtimeSinceStartup);
        interval = timeAtDB.Subtract(UTCGameTime);
        // Hours use TotalHours so days fold into hours: 2 days 5 h 7 min 9 s shows as
        // "53h:07m:09s".
        TimerText01.text = ((int)interval.TotalHours).ToString("00") + "h:" + interval.Minutes.ToString("00") + "m:" + interval.Seconds.ToString("00") + "s";
        // Once under one second remains, including a deadline that has already passed, the
        // countdown stops and the offer panel hides; an expired offer therefore closes on its
        // first tick.
        if (interval.TotalSeconds < 1)
        {
            CancelInvoke("getRemaingAutoTime01");
            AutoOfferScreenPanel_01.SetActive(false);
        }
    }

    /// <summary>
    /// Countdown for the second offer panel; same rules as getRemaingAutoTime01.
    /// </summary>
    void getRemaingAutoTime02()
    {
        UTCGameTime = UTCTimeFromServer.AddSeconds(Time.realtimeSinceStartup);
        interval = timeAtDB.Subtract(UTCGameTime);
        TimerText02.text = ((int)interval.TotalHours).ToString("00") + "h:" + interval.Minutes.ToString("00") + "m:" + interval.Seconds.ToString("00") + "s";
        if (interval.TotalSeconds < 1)
        {
            CancelInvoke("getRemaingAutoTime02");
            AutoOfferScreenPanel_02.SetActive(false);
        }
    }

    /// <summary>
    /// Countdown for the third offer panel; same rules as getRemaingAutoTime01.
    /// </summary>
    void getRemaingAutoTime03()
    {
        UTCGameTime = UTCTimeFromServer.AddSeconds(Time.realtimeSinceStartup);
        interval = timeAtDB.Subtract(UTCGameTime);
        TimerText03.text = ((int)interval.TotalHours).ToString("00") + "h:" + interval.Minutes.ToString("00") + "m:" + interval.Seconds.ToString("00") + "s";
        if (interval.TotalSeconds < 1)
        {
            CancelInvoke("getRemaingAutoTime03");
            AutoOfferScreenPanel_03.SetActive(false);
        }
    }

    /// <summary>
    /// Buys the machine for the current arena with gems. Arena "1" needs at least 10 gems and takes
    /// 10, arena "2" needs at least 20 and takes 10, and arena "5" needs at least 20 and takes 20;
    /// each passes an XP amount to setCurrentXP, reports the purchase to APIClass, and sets the
    /// arena's enable flag so Start will not offer it again.
    /// </summary>
    public void AutoMaticMachineOfferPurchased()
    {
        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":
                {
                    if (GlobalDataHandler.instance.getCurrentGem() > 9)
                    {
                        GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem() - 10);
                        GlobalDataHandler.instance.setCurrentXP(100);
                        DynamicUIScript.instance.updateUpperMenu();

                        APIClass._Inst.ArenaAutoMaticMachinePurchased(DynamicUIScript.instance.ArenaNum, 18, "true");

                        PlayerPrefs.SetInt("AutoMachineEnable_01", 1);
                        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.adsButtonClickClip);

                        // Every offer panel and every timer is closed, not only the current
                        // arena's, since Show calls share state.
                        AutoOfferScreenPanel_03.SetActive(false);
                        AutoOfferScreenPanel_02.SetActive(false);
                        AutoOfferScreenPanel_01.SetActive(false);
                        CancelInvoke("getRemaingAutoTime01");
                        CancelInvoke("getRemaingAutoTime03");
                        CancelInvoke("getRemaingAutoTime02");

                        GlobalDataHandler.instance.SetCurrentAutoMaticMachineBool(Convert.ToInt32(DynamicUIScript.instance.ArenaNum), true);
                    }

                    else
                    {
                        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
                        // Not enough gems: no change is made and the low-funds message is shown.
                        DynamicUIScript.instance.LessOnMoney(false);
                    }

                    break;
                }
            case "2":
                {
                    if (GlobalDataHandler.instance.getCurrentGem() > 19)
                    {
                        GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem() - 10);
                        GlobalDataHandler.instance.setCurrentXP(100);
                        DynamicUIScript.instance.updateUpperMenu();

                        APIClass._Inst.ArenaAutoMaticMachinePurchased(DynamicUIScript.instance.ArenaNum, 18, "true");

                        PlayerPrefs.SetInt("AutoMachineEnable_02", 1);
                        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.adsButtonClickClip);

                        AutoOfferScreenPanel_03.SetActive(false);
                        AutoOfferScreenPanel_02.SetActive(false);
                        AutoOfferScreenPanel_01.SetActive(false);
                        CancelInvoke("getRemaingAutoTime01");
                        CancelInvoke("getRemaingAutoTime03");
                        CancelInvoke("getRemaingAutoTime02");

                        GlobalDataHandler.instance.SetCurrentAutoMaticMachineBool(Convert.ToInt32(DynamicUIScript.instance.ArenaNum), true);
                    }

                    else
                    {
                        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
                        DynamicUIScript.instance.LessOnMoney(false);
                    }

                    break;
                }
            case "5":
                {
                    if (GlobalDataHandler.instance.getCurrentGem() > 19)
                    {
                        GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem() - 20);
                        GlobalDataHandler.instance.setCurrentXP(150);
                        DynamicUIScript.instance.updateUpperMenu();

                        APIClass._Inst.ArenaAutoMaticMachinePurchased(DynamicUIScript.instance.ArenaNum, 18, "true");

                        PlayerPrefs.SetInt("AutoMachineEnable_03", 1);
                        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.adsButtonClickClip);

                        AutoOfferScreenPanel_03.SetActive(false);
                        AutoOfferScreenPanel_02.SetActive(false);
                        AutoOfferScreenPanel_01.SetActive(false);
                        CancelInvoke("getRemaingAutoTime01");
                        CancelInvoke("getRemaingAutoTime03");
                        CancelInvoke("getRemaingAutoTime02");

                        GlobalDataHandler.instance.SetCurrentAutoMaticMachineBool(Convert.ToInt32(DynamicUIScript.instance.ArenaNum), true);
                    }

                    else
                    {
                        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
                        DynamicUIScript.instance.LessOnMoney(false);
                    }

                    break;
                }
        }

        // A purchase may cause an XP level-up, so the reward check runs after the switch, even
        // when nothing was bought or the arena matched no case.
        if (GlobalDataHandler.instance.getXpRewardRecived())
        {
            DynamicUIScript.instance.NewXPLevelAvalable();
        }
    }

    /// <summary>
    /// Closes all three offers and stops all three countdowns; the stored deadline stays, so the
    /// offer returns with the remaining time on a later visit.
    /// </summary>
    public void AutoMaticMachineOfferCloseButtonClicked()
    {
        AutoOfferScreenPanel_03.SetActive(false);
        AutoOfferScreenPanel_02.SetActive(false); 
        AutoOfferScreenPanel_01.SetActive(false);
        CancelInvoke("getRemaingAutoTime01");
        CancelInvoke("getRemaingAutoTime02");
        CancelInvoke("getRemaingAutoTime03");

        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.closeButtonClip);
    }
}
