/*
 * Drives the hub screen that lists the five restaurant arenas: it shows each arena as locked or
 * playable, opens a stats panel for the chosen arena, sells unlocks for gold and gems, runs a
 * per-arena 24-hour earning timer, and checks the server for a daily reward. Selecting an arena in
 * CallPutCompletedTasks writes the arena's identifiers into DynamicUIScript, and every later step
 * (star and upgrade percentages, the earning timer, the unlock purchase, scene loading) reads
 * DynamicUIScript.instance.ArenaNum or the stored buttonClickNum. Init must run before any arena
 * is selected, because it builds the jagged sprite and title tables that the panel indexes.
 * Progress values come from GlobalDataHandler and PlayerPrefs; this class turns them into integer
 * percentages and animates bars toward them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.Networking;
using Facebook.MiniJSON;
using UnityEngine.UI;

/// <summary>
/// Scene singleton for the hub; the bird group and fountain are hidden whenever an overlay panel
/// opens and shown again when it closes, so each open/close handler pairs those two SetActive
/// calls.
/// </summary>
public class FoodCourtManager : MonoBehaviour
{

    /// <summary>
    /// Set by the first instance to run Awake; other scripts reach the hub through it.
    /// </summary>
    public static FoodCourtManager instance;
    /// <summary>
    /// One entry per arena tile in the order pizzeria, bakery, Egypt, seafood (indices 0 to 3);
    /// Init and disableUnlockPanel swap in imageOnMat to show a tile as unlocked.
    /// </summary>
    public Image[] ArenaOn;
    /// <summary>
    /// Parallel to ArenaOn: the play-button image of each tile, switched between PlayButtonImage
    /// and DLCDownloadButtonSprite.
    /// </summary>
    public Image[] ArenaPlauButton;
    public Sprite PlayButtonImage;
    public Sprite DLCDownloadButtonSprite;


    public Material imageOnMat;
    /// <summary>
    /// Four star-distribution bars; MultiCuisinePanel fills them in reverse order of starValues, so
    /// barFill[0] shows the three-star share and barFill[3] the remainder.
    /// </summary>
    public Image[] barFill;
    public Text[] barText;
    public Image completedTasksFill;
    public Text completedTasksText;
    public Image kithchenUpgradesFill;
    public Text kithchenUpgradesText;
    public Image dishPriceUpgrade, cookingTimeUpgrade;
    public Image exteriorUpgradesFill;
    public Text exteriorUpgradesText;
    public Image customerWaitTimeUpgrade, tipTimeUpgrade, tipAmountUpgrade, extraCustomerUpgrade;
    public Text sceneTitle;
    public GameObject multiCuisinePanel;
    public GameObject EarningHelpPanel, SlotPanel, tut_1, tut_2, tut_3, clickBlocker, birdGroup, Fountain,CasinoButton;
    public Button rockHeadButton;
    /// <summary>
    /// Indexed by the stored current playing level minus one, so the array needs at least as many
    /// entries as that level's highest value.
    /// </summary>
    public Animator[] currentPlayingLevelAnim;
    public Image UnlockImageText;
    public GameObject MainParticleObject;

    [Header("Differentiative Objects Down Here.")]
    [Space(5)]
    public Image[] imageReferencesOfObject;
    public Text[] titleReferencesOfObject;
    public Text[] quantitiesReferencesOfObject;

    /// <summary>
    /// Five title arrays, one per selectable arena; Init packs them so that arena number scneno
    /// uses row scneno - 1, and each row needs at least three entries.
    /// </summary>
    public string[] titlesOfObjects1; //array to hold titles of objects
    public string[] titlesOfObjects2; //array to hold titles of objects
    public string[] titlesOfObjects3; //array to hold titles of objects
    public string[] titlesOfObjects4; //array to hold titles of objects
    public string[] titlesOfObjects5; //array to hold titles of objects

    /// <summary>
    /// Sprite rows matching titlesOfObjects1 to 5 row for row, also read three entries at a time.
    /// </summary>
    public Sprite[] imagesOfEnvironment1; //array to hold images of environment
    public Sprite[] imagesOfEnvironment2; //array to hold images of environment
    public Sprite[] imagesOfEnvironment3; //array to hold images of environment
    public Sprite[] imagesOfEnvironment4; //array to hold images of environment
    public Sprite[] imagesOfEnvironment5; //array to hold images of environment

    public GameObject unlockPanel;
    public Text unlockPanelTitle;

    [Tooltip("Reference to the image holder.")]
    public Image imageRef;
    [Tooltip("Reference to the bg header holder.")]
    public Image imageTopRef;
    [Tooltip("Reference to the description holder.")]
    public Image descRef;
    [Tooltip("Reference to the requirement holder.")]
    public Text reqRef;
    [Tooltip("Reference to the gold amount holder.")]
    public Text goldRef;
    [Tooltip("Reference to the gem amount holder.")]
    public Text gemRef;

    /// <summary>
    /// Indexed by scneno - 1 when a locked arena is clicked, so entries 0 to 3 belong to pizzeria,
    /// bakery, Egypt and seafood.
    /// </summary>
    public UnlockPanelObject[] unlockPanelObjects;

    [SerializeField]
    private string[][] array2DObjectTitles = new string[5][];
    [SerializeField]
    private Sprite[][] array2DObjectImages = new Sprite[5][];


    /// <summary>
    /// Star distribution for the open arena, each entry a percentage: index 1, 2 and 3 hold the
    /// shares of one-, two- and three-star levels, index 0 the remainder up to 100. Written by
    /// GotStars.
    /// </summary>
    int[] starValues = new int[4];
    public Animator leafanim;

    public GameObject DailyRewardGO, earningClimedButton, earningTimerObject;

    public Text DailyEarningText, EarningTimeToLeft;
    public Image TimeBarImage;
    public Image imageToDisplay;
    public Text userName;
    public Button FBButton;
    public GameObject FBImageBackGround, FBImageFrame;
    public Image testImage;
    public GameObject LoadObjectPizza, LoadObjectBeach;

    /// <summary>
    /// Keeps a single hub manager; a second copy destroys its own GameObject and leaves the
    /// existing instance in place.
    /// </summary>
    void Awake()
    {
        if (!instance)
        {
            instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }

    }

    // Use this for initialization
    void Start()
    {
        // Init runs before the daily-reward request so the arena tiles are already styled when any
        // reward popup appears.
        Init();
        // Opening the hub checks for a daily reward.
        CallDailyRewardIenum();
    }

    /// <summary>
    /// Runs each time the hub becomes active: restores the logged-in profile view, resets the
    /// shared upper menu, starts the tutorial or hides it, and highlights the arena currently being
    /// played.
    /// </summary>
    void OnEnable()
    {
        // A stored login flag of 1 swaps the login button for the profile frame and loads the
        // saved name and picture URL from PlayerPrefs.
        if (PlayerPrefs.GetInt("FBLogin") == 1)
        {
            FBButton.interactable = false;
            FBButton.gameObject.SetActive(false);
            FBImageBackGround.gameObject.SetActive(true);
            FBImageFrame.gameObject.SetActive(true);
            userName.text = PlayerPrefs.GetString("FBName");
            FaceBookScript.instance.loadingUserFBImage(PlayerPrefs.GetString("FBURL"));
        }
        DynamicUIScript.instance.GamePlayUpperMenu.SetActive(true);
        DynamicUIScript.instance.topPanelAnim.enabled = true;
        leafanim.SetBool("LeafAnimBool", false);
        DynamicUIScript.instance.updateUpperMenu();
        StartCoroutine(DynamicUIScript.instance.loadMainMenuLeafDelayAnimation());
        // The task and main-menu buttons are disabled while the hub is shown, since the player is
        // already on this screen.
        DynamicUIScript.instance.taskButton.interactable = false;
        DynamicUIScript.instance.mainMenuButton.interactable = false;


        // A tutorial flag of 0 means the hub tutorial has not finished; the click blocker stays up
        // until startTut shows the first step after its delay.
        if (PlayerPrefs.GetInt("MainMenutut") == 0)
        {
            clickBlocker.SetActive(true);
            StartCoroutine(startTut());
        }
        else
        {
            clickBlocker.SetActive(false);
            tut_1.SetActive(false);
        }

        StartCoroutine(checkForXPRecived());

        DynamicUIScript.instance.TaskPanel.SetActive(false);
        DynamicUIScript.instance.TaskPanel_GameObject.SetActive(false);

        // currentPlayingLevel is stored one-based, so level 1 maps to animator index 0; without a
        // stored key the first animator is used.
        if (PlayerPrefs.HasKey("currentPlayingLevel"))
            CurrentPlayingLevelFoodAnimationOnMainMenu(PlayerPrefs.GetInt("currentPlayingLevel") - 1);
        else
            CurrentPlayingLevelFoodAnimationOnMainMenu(0);
    }

    /// <summary>
    /// Enables the food animation for the given zero-based index; an index outside
    /// currentPlayingLevelAnim throws.
    /// </summary>
    void CurrentPlayingLevelFoodAnimationOnMainMenu(int num)
    {
        currentPlayingLevelAnim[num].enabled = true;
    }


    /// <summary>
    /// Waits three seconds so the hub's opening animations finish before any XP-level popup
    /// appears.
    /// </summary>
    IEnumerator checkForXPRecived()
    {
        yield return new WaitForSeconds(3f);
        if (GlobalDataHandler.instance.getXpRewardRecived())
        {
            DynamicUIScript.instance.NewXPLevelAvalable();
        }
    }
    /// <summary>
    /// Re-reads the tutorial flag after the five-second wait because it may have been set to 1 in
    /// the meantime, in which case the first step is not shown.
    /// </summary>
    IEnumerator startTut()
    {
        yield return new WaitForSeconds(5f);
        if (PlayerPrefs.GetInt("MainMenutut") == 0)
        {
            clickBlocker.SetActive(false);
            tut_1.SetActive(true);
        }
        else
        {
            clickBlocker.SetActive(false);
            tut_1.SetActive(false);
        }
    }
    /// <summary>
    /// Styles every unlocked arena tile from PlayerPrefs and then builds the jagged lookup tables
    /// used by CallPutCompletedTasks; a tile whose flag is not 1 keeps its inspector look.
    /// </summary>
    public void Init()
    {
        if (PlayerPrefs.GetInt("pizzeriaUnlocked") == 1)
        {
            ArenaOn[0].material = imageOnMat;
            // On Android the pizzeria tile shows the download sprite until BeingAndAfterDownLoad
            // reports its sprites downloaded; other platforms always get the play sprite.
            if (Application.platform == RuntimePlatform.Android)
            {
                if (!BeingAndAfterDownLoad.instance.spriteDownloaded)
                {
                    ArenaPlauButton[0].sprite = DLCDownloadButtonSprite;
                }
                else
                {
                    ArenaPlauButton[0].sprite = PlayButtonImage;
                }
            }
            else
            {
                ArenaPlauButton[0].sprite = PlayButtonImage;
            }
        }

        if (PlayerPrefs.GetInt("egyptUnlocked") == 1)
        {
            ArenaOn[2].material = imageOnMat;
            ArenaPlauButton[2].sprite = PlayButtonImage;
        }


        if (PlayerPrefs.GetInt("bakeryUnlocked") == 1)
        {
            ArenaOn[1].material = imageOnMat;
            ArenaPlauButton[1].sprite = PlayButtonImage;
        }

        if (PlayerPrefs.GetInt("seafoodUnlocked") == 1)
        {
            ArenaOn[3].material = imageOnMat;
            // Same Android download check as the pizzeria tile, read from the beach flag instead.
            if (Application.platform == RuntimePlatform.Android)
            {
                if (!BeingAndAfterDownLoad.instance.spriteDownloadedBeach)
                {
                    ArenaPlauButton[3].sprite = DLCDownloadButtonSprite;
                }
                else
                {
                    ArenaPlauButton[3].sprite = PlayButtonImage;
                }
            }
            else
            {
                ArenaPlauButton[3].sprite = PlayButtonImage;
            }
        }

        // Row order follows scneno minus one: row 0 for pizzeria, 1 bakery, 2 Egypt, 3 seafood, 4
        // the fifth arena.
        array2DObjectImages = new Sprite[][] { imagesOfEnvironment1, imagesOfEnvironment2, imagesOfEnvironment3, imagesOfEnvironment4, imagesOfEnvironment5 };
        array2DObjectTitles = new string[][] { titlesOfObjects1, titlesOfObjects2, titlesOfObjects3, titlesOfObjects4, titlesOfObjects5 };
    }



    /// <summary>
    /// Shows a percentage on one star bar: amount 63.6 gives the text "64%" and a fill of 0.636.
    /// </summary>
    public void PutStarRatings(int category, float amount)
    {
        barText[category].text = Mathf.Round(amount).ToString() + "%";
        barFill[category].fillAmount = amount / 100;
    }

    public void mainMenuAdsButtonClicked(string value)
    {
        AdsManagerScript.instance.ShowRewardedAd(value);
    }


    public void mainMenuFBLoginButtonClicked()
    {
        FaceBookScript.instance.Login();
    }


    /// <summary>
    /// Calls CallPutCompletedTasks with its default arena number 0, which only plays the click
    /// sound and opens no panel.
    /// </summary>
    public void ShowFoodCourtPanelVfx()
    {
       CallPutCompletedTasks();
    }

    /// <summary>
    /// Shows the loader, records which upgrade panel the upgrades scene should open (false for num
    /// 0, true for any other value) and starts the scene load.
    /// </summary>
    public void GoToUpgradesScene(int num)
    {
        loaderScene.SetActive(true);
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.levelStatusUpgradeClipSound);
        if (num == 0)
        {
            DynamicUIScript.instance.UpgradePaneltype = false;
        }
        else
        {
            DynamicUIScript.instance.UpgradePaneltype = true;
        }
        StartCoroutine(LoadGame());
    }

    /// <summary>
    /// Fills the loading image to 0.8 by itself first, at half the frame time per frame, about 1.6
    /// seconds, and only then starts the asynchronous load.
    /// </summary>
    IEnumerator LoadGame()
    {
        loadingImage.fillAmount = 0.0f;
        birdGroup.SetActive(false);
        Fountain.SetActive(false);

        while (loadingImage.fillAmount < 0.8f)
        {
            loadingImage.fillAmount += Time.deltaTime / 2f;
            yield return null;
        }

        // The scene name is built from ArenaNum, so ArenaNum "4" loads "Arena04Upgrades"; ArenaNum
        // must already be set by an arena selection.
        async = Application.LoadLevelAsync("Arena0" + DynamicUIScript.instance.ArenaNum + "Upgrades");
        while (!async.isDone)
        {
            // Async progress is added on top of the 0.8 reached earlier, so the bar overshoots 1
            // and Unity clamps fillAmount to 1.
            loadingImage.fillAmount = async.progress + 0.8f;
            yield return null;
        }
    }

    /// <summary>
    /// Close handler for the arena panel: restores the bird group and fountain hidden while the
    /// panel was open.
    /// </summary>
    public void closeCallPutCompletedTasks()
    {
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.closeButtonClip);
        birdGroup.SetActive(true);
        Fountain.SetActive(true);
    }

    /// <summary>
    /// Maps the value passed from UnLockLevels to a particle child: 1 (pizzeria) uses child 2, 2
    /// (bakery) child 0, 3 (Egypt) child 1, 4 (seafood) child 3. Each case schedules
    /// stopParticleOnArenaUnlock after 7.5 seconds; other values do nothing.
    /// </summary>
    void PlayUnlockArenaParticle(int ArenaInt)
    {
        switch (ArenaInt)
        {
            case 1:
                MainParticleObject.SetActive(true);
                MainParticleObject.transform.GetChild(2).gameObject.SetActive(true);
                SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.ParticleSound);
                Invoke("stopParticleOnArenaUnlock", 7.5f);
                break;
            case 2:
                MainParticleObject.SetActive(true);
                MainParticleObject.transform.GetChild(0).gameObject.SetActive(true);
                SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.ParticleSound);
                Invoke("stopParticleOnArenaUnlock", 7.5f);
                break;
            case 3:
                MainParticleObject.SetActive(true);
                MainParticleObject.transform.GetChild(1).gameObject.SetActive(true);
                SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.ParticleSound);
                Invoke("stopParticleOnArenaUnlock", 7.5f);
                break;
            case 4:
                MainParticleObject.SetActive(true);
                MainParticleObject.transform.GetChild(3).gameObject.SetActive(true);
                SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.ParticleSound);
                Invoke("stopParticleOnArenaUnlock", 7.5f);
                break;

        }
    }

    /// <summary>
    /// Turns off all four particle children before the parent, so the next unlock starts from a
    /// state where only its own child is active.
    /// </summary>
    void stopParticleOnArenaUnlock()
    {
        MainParticleObject.transform.GetChild(0).gameObject.SetActive(false);
        MainParticleObject.transform.GetChild(1).gameObject.SetActive(false);
        MainParticleObject.transform.GetChild(2).gameObject.SetActive(false);
        MainParticleObject.transform.GetChild(3).gameObject.SetActive(false);
        MainParticleObject.SetActive(false);
    }
    /// <summary>
    /// Arena number from the last CallPutCompletedTasks call; UnLockLevels and disableUnlockPanel
    /// read it to know which arena is being bought.
    /// </summary>
    int buttonClickNum;
    /// <summary>
    /// Time left until the earning deadline, recomputed each second by getRemaingEarningTime.
    /// </summary>
    TimeSpan interval;
    /// <summary>
    /// Deadline at which the current arena's earning can be claimed, read from storage by
    /// stratEarningTimer.
    /// </summary>
    DateTime timeAtDB;
    /// <summary>
    /// Server UTC time copied from GlobalDataHandler; the running clock is this value plus seconds
    /// since startup.
    /// </summary>
    DateTime UTCTimeFromServer;
    /// <summary>
    /// Current estimated UTC time, UTCTimeFromServer plus Time.realtimeSinceStartup.
    /// </summary>
    DateTime UTCGameTime;
    /// <summary>
    /// Holds the parsed DateTime.ToBinary value read back from PlayerPrefs.
    /// </summary>
    long temp;
    private AsyncOperation async = null;
    public GameObject loaderScene;
    public Image loadingImage;
    /// <summary>
    /// Handles a click on an arena tile, scneno 1 to 5. A locked arena opens the unlock panel and
    /// returns; an Android arena without downloaded content shows the download popup and returns;
    /// otherwise the arena's identifiers are written to DynamicUIScript, the server is told about
    /// it, three counters are read and MultiCuisinePanel opens the stats panel. scneno 0 only plays
    /// the click sound.
    /// </summary>
    public void CallPutCompletedTasks(int scneno = 0)
    {
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
        int[] starStatusCheck = new int[3];
        // Stored before any early return so UnLockLevels knows which arena the unlock panel was
        // opened for.
        buttonClickNum = scneno;
        switch (scneno)
        {
            case 1: //pizzeria
                if (PlayerPrefs.GetInt("pizzeriaUnlocked") == 0)
                {
                    unlockPanel.SetActive(true);
                    // unlockPanelObjects is indexed by scneno - 1, so the pizzeria uses entry 0.
                    unlockPanelObjects[scneno - 1].SetUnlockPanel(imageTopRef, imageRef, descRef, reqRef, goldRef, gemRef);
                    unlockPanelTitle.text = "PIZZERIA";
                    birdGroup.SetActive(false);
                    Fountain.SetActive(false);

                    // Returning here skips the tile fill at the end of the method, since the stats
                    // panel is not shown for a locked arena.
                    return;
                }
                // ArenaNum is set before the download check, so it changes even when the method
                // returns early below.
                DynamicUIScript.instance.ArenaNum = "4";
                if (Application.platform == RuntimePlatform.Android && !BeingAndAfterDownLoad.instance.spriteDownloaded)
                  {
                    // While LoadObjectPizza is active in the hierarchy the click does nothing at
                    // all; otherwise the download popup is opened.
                    if (LoadObjectPizza.activeInHierarchy)
                      {
                        return;
                      }
                    DynamicUIScript.instance.DLCLoadingPopUp.SetActive(true);
                    return;
                  }
                DynamicUIScript.instance.ArenaName = "4-Arena04-";
                DynamicUIScript.instance.upgradeType = "-PizzaFoodTasks-";
                DynamicUIScript.instance.upgradeListName = "-TaskArena04-";
                sceneTitle.text = "PIZZERIA";
                APIClass._Inst.ArenaUnlock("4");

                // The three counters fill the panel's quantity texts in this order, matching the
                // pizzeria row of the title and image tables.
                starStatusCheck = new int[]
                {
                    GlobalDataHandler.instance.getExtraFoodServed(),
                    GlobalDataHandler.instance.getPizzaServed(),
                    GlobalDataHandler.instance.getOnDustBinFood()
                };
                MultiCuisinePanel();
                break;
            case 2://bakery
                if (PlayerPrefs.GetInt("bakeryUnlocked") == 0)
                {
                    unlockPanel.SetActive(true);
                    unlockPanelObjects[scneno - 1].SetUnlockPanel(imageTopRef, imageRef, descRef, reqRef, goldRef, gemRef);
                    unlockPanelTitle.text = "FROST CAFE";
                    birdGroup.SetActive(false);
                    Fountain.SetActive(false);
                    return;
                }
                sceneTitle.text = "FROST CAFE";
                DynamicUIScript.instance.ArenaName = "3-Arena03-";
                DynamicUIScript.instance.ArenaNum = "3";
                DynamicUIScript.instance.upgradeType = "-BakeryFoodTasks-";
                DynamicUIScript.instance.upgradeListName = "-TaskArena03-";
                APIClass._Inst.ArenaUnlock("3");

                starStatusCheck = new int[]
                {
                    GlobalDataHandler.instance.getCakeServed() /1000,
                    GlobalDataHandler.instance.getUnHappyCustomer(),
                    GlobalDataHandler.instance.getBurnedCake()
                };
                MultiCuisinePanel();
                break;
            case 3: //Egypt

                if (PlayerPrefs.GetInt("egyptUnlocked") == 0)
                {
                    unlockPanel.SetActive(true);
                    unlockPanelObjects[scneno - 1].SetUnlockPanel(imageTopRef, imageRef, descRef, reqRef, goldRef, gemRef);
                    unlockPanelTitle.text = "FROZEN DESSERT";
                    birdGroup.SetActive(false);
                    Fountain.SetActive(false);
                    return;
                }
                DynamicUIScript.instance.ArenaName = "5-Arena05-";
                DynamicUIScript.instance.ArenaNum = "5";
                DynamicUIScript.instance.upgradeType = "-IceCreamTasks-";
                DynamicUIScript.instance.upgradeListName = "-TaskArena05-";
                sceneTitle.text = "FROZEN DESSERT";
                APIClass._Inst.ArenaUnlock("5");
                starStatusCheck = new int[]
                {
                    GlobalDataHandler.instance.getIceTeaServed(),
                    GlobalDataHandler.instance.getCaramelCreamUsed(),
                    GlobalDataHandler.instance.getTotalIceUsed()
                };
                MultiCuisinePanel();
                break;
            case 4: //Seafood


                if (PlayerPrefs.GetInt("seafoodUnlocked") == 0)
                {
                    unlockPanel.SetActive(true);
                    unlockPanelObjects[scneno - 1].SetUnlockPanel(imageTopRef, imageRef, descRef, reqRef, goldRef, gemRef);
                    unlockPanelTitle.text = "SEAFOOD";
                    birdGroup.SetActive(false);
                    Fountain.SetActive(false);
                    return;
                }
                // Same early-return pattern as the pizzeria case, using the beach download flag
                // and LoadObjectBeach.
                DynamicUIScript.instance.ArenaNum = "2";
                if (Application.platform == RuntimePlatform.Android && !BeingAndAfterDownLoad.instance.spriteDownloadedBeach)
                  {
                    if (LoadObjectBeach.activeInHierarchy)
                      {
                        return;
                      }
                    DynamicUIScript.instance.DLCLoadingPopUp.SetActive(true);
                    return;
                  }
                DynamicUIScript.instance.ArenaName = "2-Arena02-";
                DynamicUIScript.instance.upgradeType = "-SeaFoodTasks-";
                DynamicUIScript.instance.upgradeListName = "-TaskArena02-";
                sceneTitle.text = "SEAFOOD";
                APIClass._Inst.ArenaUnlock("2");
                // CustomerWaitTime reads ArenaNum, which is already "2" here, so it returns the
                // seafood wait-time percentage. A value of 100 gives 40 + 2100 / 200 = 40 + 10 =
                // 50, the integer division dropping the half.
                starStatusCheck = new int[]
                {
                    40 +((CustomerWaitTime()*21)/200),
                    GlobalDataHandler.instance.getServedLobster(),
                    GlobalDataHandler.instance.getTipEarned()
                };
                MultiCuisinePanel();
                break;
            // The fifth arena has no lock check and no download check, so it always opens the
            // stats panel.
            case 5: //Moon
                DynamicUIScript.instance.ArenaName = "1-Arena01-";
                DynamicUIScript.instance.ArenaNum = "1";
                DynamicUIScript.instance.upgradeType = "-FoodTasks-";
                DynamicUIScript.instance.upgradeListName = "-TaskArena01-";
                birdGroup.SetActive(false);
                Fountain.SetActive(false);
                // During the hub tutorial, selecting this arena moves the tutorial from the second
                // step to the third.
                if (PlayerPrefs.GetInt("MainMenutut") == 0)
                {
                    tut_2.SetActive(false);
                    tut_3.SetActive(true);
                }
                APIClass._Inst.ArenaUnlock("1");
                sceneTitle.text = "ROCK HEAD";
                starStatusCheck = new int[]
                {
                    GlobalDataHandler.instance.getServedMousTachedGuy(),
                    GlobalDataHandler.instance.getServed12BreadOmlette(),
                    GlobalDataHandler.instance.getServed30Chicken()
                };
                MultiCuisinePanel();
                break;

        }

        // Skipped for scneno 0; for 1 to 5 the row scneno - 1 of both tables is used, which
        // requires Init to have built them.
        if (scneno != 0)
        {
            for (int cc = 0; cc < 3; cc++)
            {
                imageReferencesOfObject[cc].sprite = array2DObjectImages[scneno - 1][cc];
                titleReferencesOfObject[cc].text = array2DObjectTitles[scneno - 1][cc];
                quantitiesReferencesOfObject[cc].text = starStatusCheck[cc].ToString();
            }
        }
    }


    /// <summary>
    /// Opens the stats panel for the arena in ArenaNum: starts the earning timer, computes the star
    /// distribution, then starts one fill animation per bar. GotStars must run before the first
    /// four coroutines start, since they read starValues at that moment.
    /// </summary>
    public void MultiCuisinePanel()
    {
        // An exception from the earning timer, such as a stored deadline string that cannot be
        // parsed, is logged and the panel still opens.
        try
        {
            stratEarningTimer();
        }
        catch (System.Exception e)
        {
            Debug.Log("stratEarningTimer  " + e.ToString());
        }
        multiCuisinePanel.SetActive(true);
        GotStars();

        // The star bars take starValues in reverse: bar 0 gets the three-star share, bar 3 the
        // remainder.
        StartCoroutine(PutCompletedTasks(barFill[0], starValues[3], barText[0]));
        StartCoroutine(PutCompletedTasks(barFill[1], starValues[2], barText[1]));
        StartCoroutine(PutCompletedTasks(barFill[2], starValues[1], barText[2]));
        StartCoroutine(PutCompletedTasks(barFill[3], starValues[0], barText[3]));

        StartCoroutine(PutCompletedTasks(completedTasksFill, Taskdone(), completedTasksText));
        StartCoroutine(PutCompletedTasks(kithchenUpgradesFill, KitchenUpgrade(), kithchenUpgradesText));
        StartCoroutine(PutCompletedTasks(exteriorUpgradesFill, ExteriorUpgrade(), exteriorUpgradesText));
        // The six upgrade images get no text argument, so only their fill is animated.
        StartCoroutine(PutCompletedTasks(dishPriceUpgrade, DishPriceIncresed()));
        StartCoroutine(PutCompletedTasks(cookingTimeUpgrade, CoockingTimeDecresed()));
        StartCoroutine(PutCompletedTasks(customerWaitTimeUpgrade, CustomerWaitTime()));
        StartCoroutine(PutCompletedTasks(tipTimeUpgrade, CustomerTipTime()));
        StartCoroutine(PutCompletedTasks(tipAmountUpgrade, Tipamount()));
        StartCoroutine(PutCompletedTasks(extraCustomerUpgrade, ExtraCustomer()));
    }

    /// <summary>
    /// Builds the star distribution for ArenaNum over levels 1 to 40. Levels for which
    /// setMissionTypeLockStatus returns true are skipped; for the rest the star count from
    /// setLevelStatus (1, 2 or 3) increments the matching counter, and any other value is ignored.
    /// </summary>
    private int[] GotStars()
    {
        bool getStatus = true;
        for (int i = 0; i < 4; i++)
        {
            starValues[i] = 0;
        }

        for (int i = 1; i <= 40; i++)
        {
            getStatus = GlobalDataHandler.instance.setMissionTypeLockStatus(DynamicUIScript.instance.ArenaNum + "-Levels-" + i, false);
            if (getStatus)
            {
            }
            else
            {
                switch (GlobalDataHandler.instance.setLevelStatus(DynamicUIScript.instance.ArenaNum + "-Levels-" + i, 0, false))
                {
                    case 1:
                        starValues[1] += 1;
                        break;
                    case 2:
                        starValues[2] += 1;
                        break;
                    case 3:
                        starValues[3] += 1;
                        break;
                }
            }
        }
        // Counts become percentages of 40 levels by multiplying by 10 and dividing by 4,
        // truncating: 12 three-star, 8 two-star and 4 one-star levels give 30, 20 and 10.
        starValues[1] = (starValues[1] * 10) / 4;
        starValues[2] = (starValues[2] * 10) / 4;
        starValues[3] = (starValues[3] * 10) / 4;
        // The remainder takes whatever is left, 100 - (10 + 20 + 30) = 40 in the example above.
        starValues[0] = 100 - (starValues[1] + starValues[2] + starValues[3]);

        return starValues;
    }

    /// <summary>
    /// Sums the values returned for the arena's food and kitchen upgrade keys with second argument
    /// 1 and divides by a fixed total per arena. For arena "1" a sum of 20 gives 20 * 100 / 47 =
    /// 42; an ArenaNum outside "1" to "5" returns 0.
    /// </summary>
    private int KitchenUpgrade()
    {
        int returnValues = 0;
        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":
                for (int i = 0; i < 9; i++)
                {
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-FoodUpgrades-" + i, 1, false);
                }

                for (int i = 0; i < 7; i++)
                {
                    // Kitchen upgrade 4 of arena "1" contributes one less than its returned value.
                    if (i == 4)
                    {
                        returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-KitchenUpgrades-" + i, 1, false) - 1;
                    }
                    else
                    {
                        returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-KitchenUpgrades-" + i, 1, false);
                    }
                }
                returnValues = ((returnValues * 100) / 47);
                break;
            case "2":
                for (int i = 0; i < 8; i++)
                {
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-MalibuSeaFoodUpgrades-" + i, 1, false);
                }
                for (int i = 0; i < 8; i++)
                {
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-MalibuSeaKitchenUpgrades-" + i, 1, false);
                }
                returnValues = ((returnValues * 100) / 47);
                break;
            case "3":
                for (int i = 0; i < 9; i++)
                {
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-BakeryFoodUpgrades-" + i, 1, false);
                }
                for (int i = 0; i < 4; i++)
                {
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-BakeryKitchenUpgrades-" + i, 1, false);

                }
                returnValues = ((returnValues * 100) / 38);
                break;
            case "4":
                for (int i = 0; i < 10; i++)
                {
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-PizzaFoodUpgrades-" + i, 1, false);
                }
                for (int i = 0; i < 5; i++)
                {
                    // Kitchen upgrade 3 of arena "4" likewise contributes one less than its
                    // returned value.
                    if (i == 3)
                    {
                        returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-PizzaKitchenUpgrades-" + i, 1, false) - 1;
                    }
                    else
                    {
                        returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-PizzaKitchenUpgrades-" + i, 1, false);
                    }
                }
                returnValues = ((returnValues * 100) / 44);
                break;
            case "5":
                for (int i = 0; i < 9; i++)
                {
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-IceCreamFoodUpgrades-" + i, 1, false);
                }
                for (int i = 0; i < 7; i++)
                {
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-IceCreamKitchenUpgrades-" + i, 1, false);
                }
                returnValues = ((returnValues * 100) / 48);
                break;
        }
        return returnValues;
    }

    /// <summary>
    /// Same summing scheme for the arena's interior upgrade keys with second argument 1; for arena
    /// "3" a sum of 21 gives 2100 / 42 = 50.
    /// </summary>
    private int ExteriorUpgrade()
    {
        int returnValues = 0;
        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":
                for (int i = 0; i < 11; i++)
                {
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-InteriorUpgrades-" + i, 1, false);
                }
                returnValues = ((returnValues * 100) / 33);
                break;

            case "2":
                for (int i = 0; i < 14; i++)
                {
                    // Interior upgrade 4 of arena "2" is left out of the sum.
                    if (i == 4)
                    {
                        continue;
                    }
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-MalibuSeaInteriorUpgrades-" + i, 1, false);
                }
                returnValues = ((returnValues * 100) / 39);
                break;

            case "3":

                for (int i = 0; i < 14; i++)
                {
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-BakeryInteriorUpgrades-" + i, 1, false);
                }
                returnValues = ((returnValues * 100) / 42);
                break;
            case "4":

                for (int i = 0; i < 13; i++)
                {
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-PizzaInteriorUpgrades-" + i, 1, false);
                }
                returnValues = ((returnValues * 100) / 39);
                break;
            case "5":
                for (int i = 0; i < 15; i++)
                {
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-IceCreamInteriorUpgrades-" + i, 1, false);
                }
                returnValues = ((returnValues * 100) / 45);
                break;
        }
        return returnValues;

    }

    /// <summary>
    /// Counts the arena's tasks whose done status returns true, leaving out the task indices listed
    /// in each case, and turns the count into a percentage of a fixed total. For arena "4", 9
    /// counted tasks give 900 / 15 = 60.
    /// </summary>
    private int Taskdone()
    {
        int returnValues = 0;
        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":
                for (int i = 0; i < 25; i++)
                {
                    if (GlobalDataHandler.instance.setTaskDoneStatus(DynamicUIScript.instance.ArenaNum + "-TaskArena01-" + i, true, false))
                    {
                        // Task 15 of arena "1" is never counted even when done.
                        if (i == 15)
                        {
                            continue;
                        }
                        returnValues += 1;
                    }
                }
                returnValues = ((returnValues * 100) / 24);
                break;
            case "2":
                for (int i = 0; i < 23; i++)
                {
                    if (GlobalDataHandler.instance.setTaskDoneStatus(DynamicUIScript.instance.ArenaNum + "-TaskArena02-" + i, true, false))
                    {
                        if (i == 7 || i == 9 || i == 12)
                        {
                            continue;
                        }
                        returnValues += 1;
                    }
                }
                returnValues = ((returnValues * 100) / 20);
                break;
            case "3":
                for (int i = 0; i < 23; i++)
                {
                    if (GlobalDataHandler.instance.setTaskDoneStatus(DynamicUIScript.instance.ArenaNum + "-TaskArena03-" + i, true, false))
                    {
                        if (i == 13 || i == 19)
                        {
                            continue;
                        }
                        returnValues += 1;
                    }
                }
                returnValues = ((returnValues * 100) / 21);
                break;
            case "4":
                for (int i = 0; i < 20; i++)
                {
                    if (GlobalDataHandler.instance.setTaskDoneStatus(DynamicUIScript.instance.ArenaNum + "-TaskArena04-" + i, true, false))
                    {
                        if (i == 5 || i == 7 || i == 8 || i == 13 || i == 14)
                        {
                            continue;
                        }
                        returnValues += 1;
                    }
                }
                returnValues = ((returnValues * 100) / 15);
                break;
            case "5":
                for (int i = 0; i < 23; i++)
                {
                    if (GlobalDataHandler.instance.setTaskDoneStatus(DynamicUIScript.instance.ArenaNum + "-TaskArena05-" + i, true, false))
                    {
                        if (i == 0 || i == 6 || i == 9 || i == 12 || i == 18 || i == 22)
                        {
                            continue;
                        }
                        returnValues += 1;
                    }
                }
                returnValues = ((returnValues * 100) / 17);
                break;
        }
        return returnValues;
    }


    /// <summary>
    /// Reads the same food upgrade keys as KitchenUpgrade but with second argument 0, and scales
    /// the sum by a fixed total per arena; for arena "4" a sum of 12 gives 1200 / 30 = 40.
    /// </summary>
    private int DishPriceIncresed()
    {
        int returnValues = 0;
        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":
                for (int i = 0; i < 9; i++)
                {
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-FoodUpgrades-" + i, 0, false);
                }
                returnValues = ((returnValues * 100) / 27);
                return returnValues;
            case "2":
                for (int i = 0; i < 8; i++)
                {
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-MalibuSeaFoodUpgrades-" + i, 0, false);
                }

                returnValues = ((returnValues * 100) / 24);
                return returnValues;
            case "3":
                for (int i = 0; i < 9; i++)
                {
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-BakeryFoodUpgrades-" + i, 0, false);
                }

                returnValues = ((returnValues * 100) / 27);
                return returnValues;
            case "4":
                for (int i = 0; i < 10; i++)
                {
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-PizzaFoodUpgrades-" + i, 0, false);
                }

                returnValues = ((returnValues * 100) / 30);
                return returnValues;
            case "5":
                for (int i = 0; i < 9; i++)
                {
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-IceCreamFoodUpgrades-" + i, 0, false);
                }

                returnValues = ((returnValues * 100) / 27);
                return returnValues;
            default:
                return returnValues;

        }
    }

    /// <summary>
    /// Reads the arena's kitchen upgrade keys with second argument 0, leaving out the listed
    /// indices, and scales the sum; for arena "4" a sum of 6 gives 600 / 9 = 66.
    /// </summary>
    private int CoockingTimeDecresed()
    {
        int returnValues = 0;
        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":
                for (int i = 0; i < 7; i++)
                {
                    if (i == 3 || i == 4 || i == 5)
                    {
                        continue;
                    }
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-KitchenUpgrades-" + i, 0, false);
                }
                returnValues = ((returnValues * 100) / 12);
                return returnValues;

            case "2":
                for (int i = 0; i < 8; i++)
                {
                    if (i == 4 || i == 6)
                    {
                        continue;
                    }
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-MalibuSeaKitchenUpgrades-" + i, 0, false);
                }
                returnValues = ((returnValues * 100) / 18);
                return returnValues;

            case "3":
                for (int i = 0; i < 4; i++)
                {
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-BakeryKitchenUpgrades-" + i, 0, false);
                }

                returnValues = ((returnValues * 100) / 12);
                return returnValues;
            case "4":

                for (int i = 0; i < 5; i++)
                {
                    if (i == 3 || i == 4)
                    {
                        continue;
                    }
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-PizzaKitchenUpgrades-" + i, 0, false);

                }
                returnValues = ((returnValues * 100) / 9);
                return returnValues;
            case "5":
                for (int i = 0; i < 7; i++)
                {
                    if (i == 2 || i == 3)
                    {
                        continue;
                    }
                    returnValues += GlobalDataHandler.instance.setUpgradeStatus(DynamicUIScript.instance.ArenaNum + "-IceCreamKitchenUpgrades-" + i, 0, false);
                }
                returnValues = ((returnValues * 100) / 15);
                return returnValues;
            default:
                return returnValues;
        }
    }

    /// <summary>
    /// Sums a hand-picked set of interior upgrade keys per arena; the keys carry a fixed arena
    /// prefix rather than ArenaNum, so each case reads only its own arena. For arena "1" a sum of 9
    /// gives 900 / 15 = 60.
    /// </summary>
    private int CustomerWaitTime()
    {
        int returnValues = 0;
        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("1-InteriorUpgrades-0", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("1-InteriorUpgrades-1", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("1-InteriorUpgrades-2", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("1-InteriorUpgrades-9", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("1-InteriorUpgrades-8", 1, false);

                returnValues = ((returnValues * 100) / 15);
                return returnValues;

            case "3":
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("3-BakeryInteriorUpgrades-0", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("3-BakeryInteriorUpgrades-1", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("3-BakeryInteriorUpgrades-2", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("3-BakeryInteriorUpgrades-3", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("3-BakeryInteriorUpgrades-4", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("3-BakeryInteriorUpgrades-8", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("3-BakeryInteriorUpgrades-12", 1, false);

                returnValues = ((returnValues * 100) / 21);
                return returnValues;

            case "5":
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-1", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-2", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-3", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-5", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-6", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-7", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-8", 1, false);

                returnValues = ((returnValues * 100) / 21);
                return returnValues;


            case "4":
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("4-PizzaInteriorUpgrades-0", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("4-PizzaInteriorUpgrades-1", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("4-PizzaInteriorUpgrades-2", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("4-PizzaInteriorUpgrades-3", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("4-PizzaInteriorUpgrades-4", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("4-PizzaInteriorUpgrades-5", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("4-PizzaInteriorUpgrades-6", 1, false);

                returnValues = ((returnValues * 100) / 21);
                return returnValues;

            case "2":
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-0", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-1", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-2", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-3", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-4", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-5", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-6", 1, false);

                returnValues = ((returnValues * 100) / 21);
                return returnValues;

            default:
                return returnValues;
        }
    }
    /// <summary>
    /// Same scheme as CustomerWaitTime with a different key set per arena; arena "3" and "2" divide
    /// by 24, so a sum of 12 gives 50.
    /// </summary>
    private int CustomerTipTime()
    {
        int returnValues = 0;
        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("1-InteriorUpgrades-0", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("1-InteriorUpgrades-1", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("1-InteriorUpgrades-2", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("1-InteriorUpgrades-8", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("1-InteriorUpgrades-5", 1, false);

                returnValues = ((returnValues * 100) / 15);
                return returnValues;

            case "3":

                returnValues += GlobalDataHandler.instance.setUpgradeStatus("3-BakeryInteriorUpgrades-0", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("3-BakeryInteriorUpgrades-1", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("3-BakeryInteriorUpgrades-2", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("3-BakeryInteriorUpgrades-3", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("3-BakeryInteriorUpgrades-4", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("3-BakeryInteriorUpgrades-5", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("3-BakeryInteriorUpgrades-6", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("3-BakeryInteriorUpgrades-8", 1, false);

                returnValues = ((returnValues * 100) / 24);
                return returnValues;

            case "5":
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-1", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-2", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-3", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-4", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-5", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-6", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-8", 1, false);

                returnValues = ((returnValues * 100) / 21);
                return returnValues;


            case "4":
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("4-PizzaInteriorUpgrades-0", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("4-PizzaInteriorUpgrades-1", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("4-PizzaInteriorUpgrades-2", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("4-PizzaInteriorUpgrades-3", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("4-PizzaInteriorUpgrades-4", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("4-PizzaInteriorUpgrades-6", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("4-PizzaInteriorUpgrades-7", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("4-PizzaInteriorUpgrades-8", 1, false);

                returnValues = ((returnValues * 100) / 24);
                return returnValues;

            case "2":
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-0", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-1", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-2", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-3", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-4", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-5", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-9", 1, false);
                returnValues += GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-10", 1, false);

                returnValues = ((returnValues * 100) / 24);
                return returnValues;

            default:
                return returnValues;
        }
    }

    /// <summary>
    /// Reads one stored tip-amount value from the arena's key with suffix 0 and scales it; for
    /// arena "5" a value of 9 gives 900 / 18 = 50.
    /// </summary>
    private int Tipamount()
    {
        int returnValues = 0;

        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":

                returnValues = GlobalDataHandler.instance.setLevelDynamicTipAmountDataStatus("1-Arena01-" + 0, true);
                returnValues = ((returnValues * 100) / 6);
                return returnValues;

            case "2":
                returnValues = GlobalDataHandler.instance.setLevelDynamicTipAmountDataStatus("2-Arena02-" + 0, true);
                returnValues = ((returnValues * 100) / 12);
                return returnValues;

            case "3":
                returnValues = GlobalDataHandler.instance.setLevelDynamicTipAmountDataStatus("3-Arena03-" + 0, true);
                returnValues = ((returnValues * 100) / 12);
                return returnValues;

            case "4":
                returnValues = GlobalDataHandler.instance.setLevelDynamicTipAmountDataStatus("4-Arena04-" + 0, true);
                returnValues = ((returnValues * 100) / 9);
                return returnValues;

            case "5":
                returnValues = GlobalDataHandler.instance.setLevelDynamicTipAmountDataStatus("5-Arena05-" + 0, true);
                returnValues = ((returnValues * 100) / 18);
                return returnValues;

            default:
                return returnValues;
        }
    }
    /// <summary>
    /// Reads one extra-customer value per arena and divides by 3, so the values 1, 2 and 3 give 33,
    /// 66 and 100.
    /// </summary>
    private int ExtraCustomer()
    {
        int returnValues = 0;

        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":

                returnValues = GlobalDataHandler.instance.setLevelDynamicExtraCustomerDataStatus("1-Arena01-" + 0, true);
                returnValues = ((returnValues * 100) / 3);
                return returnValues;

            case "2":
                returnValues = GlobalDataHandler.instance.setLevelDynamicExtraCustomerDataStatus("2-Arena02-" + 0, true);
                returnValues = ((returnValues * 100) / 3);
                return returnValues;

            case "3":
                returnValues = GlobalDataHandler.instance.setLevelDynamicExtraCustomerDataStatus("3-Arena03-" + 0, true);
                returnValues = ((returnValues * 100) / 3);
                return returnValues;

            case "4":
                returnValues = GlobalDataHandler.instance.setLevelDynamicExtraCustomerDataStatus("4-Arena04-" + 0, true);
                returnValues = ((returnValues * 100) / 3);
                return returnValues;

            case "5":
                returnValues = GlobalDataHandler.instance.setLevelDynamicExtraCustomerDataStatus("5-Arena05-" + 0, true);
                returnValues = ((returnValues * 100) / 3);
                return returnValues;

            default:
                return returnValues;
        }
    }



    /// <summary>
    /// Stops the repeating earning countdown before the scene change, then hides hub decorations,
    /// starts the leaf animation and closes the last tutorial step if it is showing.
    /// </summary>
    public void playButtonClicked()
    {
        cancelEarningInvoke();
        birdGroup.SetActive(false);
        Fountain.SetActive(false);
        leafanim.SetBool("LeafAnimBool", true);
        DynamicUIScript.instance.topPanelAnim.enabled = false;
        if (tut_3.activeInHierarchy)
        {
            tut_3.SetActive(false);
        }
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.playButtonClip);
        StartCoroutine(PreplayButtonClickedAnim());
    }

    public void helpButtonClicked()
    {
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
        EarningHelpPanel.SetActive(true);
    }

    /// <summary>
    /// The half-second wait lets the leaf animation start before the upper menu hides, and the
    /// following second lets that hide play before the arena's menu scene ("Menu0" + ArenaNum)
    /// replaces the hub.
    /// </summary>
    IEnumerator PreplayButtonClickedAnim()
    {
        yield return new WaitForSeconds(0.5f);
        DynamicUIScript.instance.OnClick("hideGamePlayUpperMenu");
        yield return new WaitForSeconds(1.0f);
        SceneManager.LoadScene("Menu0" + DynamicUIScript.instance.ArenaNum, LoadSceneMode.Single);
    }


    /// <summary>
    /// Buys the arena opened last by CallPutCompletedTasks. Each arena needs a minimum XP level and
    /// must not already be unlocked; then gold and gems are checked and deducted before any unlock
    /// state is written. A low XP level or an already unlocked arena shows the XP message, too
    /// little currency shows the money message, and both return without unlocking.
    /// </summary>
    public void UnLockLevels(GameObject obj)
    {
        Debug.Log(" buttonClickNum  " + buttonClickNum);
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
        if (buttonClickNum == 2)
        {
            // For the bakery (buttonClickNum 2): XP level 7 or more, then 10000 gold and 20 gems.
            if (GlobalDataHandler.instance.getXpLevel() >= 7 && PlayerPrefs.GetInt("bakeryUnlocked") != 1)
            {
                if (
                  GlobalDataHandler.instance.getCurrentGold() >= 10000 &&
                  GlobalDataHandler.instance.getCurrentGem() >= 20)
                {
                    GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() - 10000);
                    GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem() - 20);
                    DynamicUIScript.instance.updateUpperMenu();
                }
                else
                {
                    LessGoldGemCheck();
                    return;
                }
            }
            else
            {
                DynamicUIScript.instance.LowOnXP("8");
                return;
            }
        }
        else if (buttonClickNum == 3)
        {
            // For Egypt (buttonClickNum 3): XP level 11 or more, then 15000 gold and 30 gems.
            if (GlobalDataHandler.instance.getXpLevel() >= 11 && PlayerPrefs.GetInt("egyptUnlocked") != 1)
            {
                if (
                  GlobalDataHandler.instance.getCurrentGold() >= 15000 &&
                  GlobalDataHandler.instance.getCurrentGem() >= 30)
                {
                    GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() - 15000);
                    GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem() - 30);
                    DynamicUIScript.instance.updateUpperMenu();
                }
                else
                {
                    LessGoldGemCheck();
                    return;
                }
            }
            else
            {
                DynamicUIScript.instance.LowOnXP("12");
                return;
            }
        }
        else if (buttonClickNum == 1)
        {
            // For the pizzeria (buttonClickNum 1): XP level 15 or more, then 18000 gold and 35
            // gems.
            if (GlobalDataHandler.instance.getXpLevel() >= 15 && PlayerPrefs.GetInt("pizzeriaUnlocked") != 1)
            {
                if (
                  GlobalDataHandler.instance.getCurrentGold() >= 18000 &&
                  GlobalDataHandler.instance.getCurrentGem() >= 35)
                {
                    GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() - 18000);
                    GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem() - 35);
                    DynamicUIScript.instance.updateUpperMenu();
                }
                else
                {
                    LessGoldGemCheck();
                    return;
                }
            }
            else
            {
                DynamicUIScript.instance.LowOnXP("16");
                return;
            }
        }
        else if (buttonClickNum == 4)
        {
            // For seafood (buttonClickNum 4): XP level 19 or more, then 20000 gold and 40 gems.
            if (GlobalDataHandler.instance.getXpLevel() >= 19 && PlayerPrefs.GetInt("seafoodUnlocked") != 1)
            {
                if (
                  GlobalDataHandler.instance.getCurrentGold() >= 20000 &&
                  GlobalDataHandler.instance.getCurrentGem() >= 40)
                {
                    GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() - 20000);
                    GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem() - 40);
                    DynamicUIScript.instance.updateUpperMenu();
                }
                else
                {
                    LessGoldGemCheck();
                    return;
                }
            }
            else
            {
                DynamicUIScript.instance.LowOnXP("20");
                return;
            }
        }
        else
        {
            // Any other buttonClickNum, including 0 and 5, returns without a purchase.
            return;
        }
        // Only reached after payment; each case marks the arena unlocked in PlayerPrefs, reports
        // it to the server, plays the unlock particle, opens level 1 and seeds every upgrade key
        // of the arena.
        switch (buttonClickNum)
        {
            case 3:
                disableUnlockPanel(obj);
                PlayerPrefs.SetInt("egyptUnlocked", 1);
                APIClass._Inst.ArenaUnlock("5");
                PlayUnlockArenaParticle(3);
                GlobalDataHandler.instance.setMissionTypeLockStatus("5-Levels-" + 1, true);
                GlobalDataHandler.instance.setLevelStatus("5-Levels-" + 1, 0, true);
                GlobalDataHandler.instance.setMissionStartTypeLockStatus("5-Levels-" + 1);
                // Food upgrades 0 to 8 of arena "5" are set to 0 and upgrade 9 to 1.
                for (int i = 0; i < 10; i++)
                {
                    if (i < 9)
                    {
                        GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-" + i, 0, true);
                    }
                    else
                    {
                        GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-" + i, 1, true);
                    }
                }
                for (int i = 0; i < 7; i++)
                {
                    GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamKitchenUpgrades-" + i, 0, true);
                }
                for (int i = 0; i < 15; i++)
                {
                    if (i < 15)
                    {
                        GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + i, 0, true);
                    }
                }
                AnalyticsTracker.instance.AnalyticsArenaUnlockCustomEvents("Frozen Dessert");
                break;
            case 2:
                disableUnlockPanel(obj);
                PlayerPrefs.SetInt("bakeryUnlocked", 1);
                APIClass._Inst.ArenaUnlock("3");
                PlayUnlockArenaParticle(2);
                GlobalDataHandler.instance.setMissionTypeLockStatus("3-Levels-" + 1, true);
                GlobalDataHandler.instance.setLevelStatus("3-Levels-" + 1, 0, true);
                GlobalDataHandler.instance.setMissionStartTypeLockStatus("3-Levels-" + 1);
                for (int i = 0; i < 10; i++)
                {
                    if (i < 9)
                    {
                        GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-" + i, 0, true);
                    }
                    else
                    {
                        GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-" + i, 1, true);
                    }
                }
                // The loop runs to 7 but only kitchen upgrades 0 to 3 of arena "3" are written.
                for (int i = 0; i < 7; i++)
                {
                    if (i < 4)
                    {
                        GlobalDataHandler.instance.setUpgradeStatus("3-BakeryKitchenUpgrades-" + i, 0, true);
                    }
                }
                // Only interior upgrades 0 to 13 of arena "3" are written.
                for (int i = 0; i < 15; i++)
                {
                    if (i < 14)
                    {
                        GlobalDataHandler.instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" + i, 0, true);
                    }
                }
                AnalyticsTracker.instance.AnalyticsArenaUnlockCustomEvents("Frost Cafe");
                break;
            case 1:
                disableUnlockPanel(obj);
                PlayerPrefs.SetInt("pizzeriaUnlocked", 1);
                APIClass._Inst.ArenaUnlock("4");
                PlayUnlockArenaParticle(1);
                GlobalDataHandler.instance.setMissionTypeLockStatus("4-Levels-" + 1, true);
                GlobalDataHandler.instance.setLevelStatus("4-Levels-" + 1, 0, true);
                GlobalDataHandler.instance.setMissionStartTypeLockStatus("4-Levels-" + 1);
                // Pizzeria food upgrades 0 to 9 are set to 0 and upgrade 10 to 1.
                for (int i = 0; i < 11; i++)
                {
                    if (i < 10)
                    {
                        GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-" + i, 0, true);
                    }
                    else
                    {
                        GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-" + i, 1, true);
                    }
                }
                for (int i = 0; i < 5; i++)
                {
                    GlobalDataHandler.instance.setUpgradeStatus("4-PizzaKitchenUpgrades-" + i, 0, true);
                }
                for (int i = 0; i < 13; i++)
                {
                    GlobalDataHandler.instance.setUpgradeStatus("4-PizzaInteriorUpgrades-" + i, 0, true);
                }
                AnalyticsTracker.instance.AnalyticsArenaUnlockCustomEvents("pizzeria");
                break;
            case 4:
                disableUnlockPanel(obj);
                PlayerPrefs.SetInt("seafoodUnlocked", 1);
                APIClass._Inst.ArenaUnlock("2");
                PlayUnlockArenaParticle(4);
                GlobalDataHandler.instance.setMissionTypeLockStatus("2-Levels-" + 1, true);
                GlobalDataHandler.instance.setLevelStatus("2-Levels-" + 1, 0, true);
                GlobalDataHandler.instance.setMissionStartTypeLockStatus("2-Levels-" + 1);
                // Seafood food upgrades 0 to 7 are set to 0 and upgrade 8 to 1.
                for (int i = 0; i < 9; i++)
                {
                    if (i < 8)
                    {
                        GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-" + i, 0, true);
                    }
                    else
                    {
                        GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-" + i, 1, true);
                    }
                }
                for (int i = 0; i < 8; i++)
                {
                    GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaKitchenUpgrades-" + i, 0, true);
                }
                for (int i = 0; i < 14; i++)
                {
                    GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" + i, 0, true);
                }
                AnalyticsTracker.instance.AnalyticsArenaUnlockCustomEvents("seafoodUnlocked");
                break;
        }


    }

    /// <summary>
    /// Swaps a tile's download sprite for the play sprite; num is the ArenaOn index (0 pizzeria, 3
    /// seafood).
    /// </summary>
    public void afterDLCButtonChange(int num)
    {
        ArenaPlauButton[num].sprite = PlayButtonImage;
    }

    /// <summary>
    /// Hides the unlock panel and styles the bought tile; the tile index is buttonClickNum - 1, so
    /// this relies on buttonClickNum still holding the arena just purchased.
    /// </summary>
    void disableUnlockPanel(GameObject _obj)
    {
        _obj.SetActive(false);
        ArenaOn[buttonClickNum - 1].material = imageOnMat;
        // Pizzeria (1) and seafood (4) get the download sprite after purchase on every platform,
        // while Init shows the play sprite for them outside Android.
        if (buttonClickNum == 1 || buttonClickNum == 4)
        {
          ArenaPlauButton[buttonClickNum - 1].sprite = DLCDownloadButtonSprite;
        }
        else
        {
          ArenaPlauButton[buttonClickNum - 1].sprite = PlayButtonImage;
        }
        birdGroup.SetActive(true);
        Fountain.SetActive(true);
    }

    public void openSPCLOfferScreen()
    {
        DynamicUIScript.instance.specialOfferPanel.SetActive(true);
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
    }

    /// <summary>
    /// Plays the click sound and shows the not-enough-currency message.
    /// </summary>
    void LessGoldGemCheck()
    {
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
        DynamicUIScript.instance.LessOnMoney(true);
    }

    /// <summary>
    /// Animates an image fill and optional percentage text from 0 up to amount. Each frame adds
    /// deltaTime * amount * 0.85, so any positive amount takes about 1 / 0.85, roughly 1.18
    /// seconds; at 60 frames per second an amount of 50 rises by about 0.71 per frame.
    /// </summary>
    public IEnumerator PutCompletedTasks(Image FImageToFill, float amount, Text TextToShow = null)
    {
        float TempFloat = 0;
        // For an amount of 0 or less the loop never runs and the final values are written at once.
        while (TempFloat < amount)
        {
            TempFloat += Time.deltaTime * amount * 0.85f;
            if (TextToShow != null)
            {
                TextToShow.text = (int)TempFloat + "%";
            }
            FImageToFill.fillAmount = ((float)TempFloat / 100);
            yield return new WaitForEndOfFrame();
        }

        // A negative amount shows "0%" in the text, while the fill is still set from the original
        // value, which Unity clamps to 0.
        if (TextToShow != null)
        {
            if (amount < 0)
            {
                amount = 0;
            }
            TextToShow.text = (int)amount + "%";
        }
        // The final write replaces the overshoot of the last loop step with the exact target.
        FImageToFill.fillAmount = ((float)amount / 100);
    }

    public void PutPanelStuff()
    {

    }

    public void PutKitchenUpgrades()
    {
    }

    public void PutExteriorUpgrades()
    {
    }

    public void PutEarnings()
    {
    }


    /// <summary>
    /// Copies the text of the scene object named "CopyToClipBoardText" to the system clipboard
    /// through a TextEditor; if no object has that name, GameObject.Find returns null and the next
    /// line throws.
    /// </summary>
    public void CopyToClipboard()
    {
        GameObject clipBOardString = GameObject.Find("CopyToClipBoardText");

        TextEditor _textEditor = new TextEditor();
        _textEditor.text = clipBOardString.GetComponent<Text>().text;
        _textEditor.SelectAll();
        _textEditor.Copy();
    }
    /// <summary>
    /// Starts the daily-reward check after a 1.5-second delay.
    /// </summary>
    public void CallDailyRewardIenum()
    {
        StartCoroutine(CheckForDailyReward(1.5f));
    }
    /// <summary>
    /// Asks the server for the daily reward count with the stored token as the Authorization
    /// header. A count above 0 opens the reward panel and hides decorations and the settings panel;
    /// a count of 0 after the hub tutorial shows the special offers instead. A request error skips
    /// both.
    /// </summary>
    IEnumerator CheckForDailyReward(float DelayTime)
    {
        yield return new WaitForSeconds(DelayTime);
        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers.Add("Authorization", PlayerPrefs.GetString("Token"));

        WWW wwRequest = new WWW(APIClass.serverIp + APIClass.dailyRewardCount, null, headers);
        yield return wwRequest;

        if (wwRequest.error == null)
        {
            // The response must be a JSON object with a "data" object holding "count" and, when
            // count is above 0, "timeToNextReward"; a missing key throws and ends the coroutine.
            var rewardDictionary = Json.Deserialize(wwRequest.text) as Dictionary<string, object>;
            var resDict = rewardDictionary["data"] as Dictionary<string, object>;
            int rewardCountNum = Convert.ToInt32(resDict["count"]);


            if (rewardCountNum > 0)
            {
                long rewardTimeInt = Convert.ToInt64(resDict["timeToNextReward"]);

                // The dailyOpened flag only gates the SetActive call; ShowReward is called
                // whenever the count is above 0.
                if (PlayerPrefs.GetInt("dailyOpened") == 0)
                {
                    DailyRewardGO.SetActive(true);
                    PlayerPrefs.SetInt("dailyOpened", 1);
                }
                birdGroup.SetActive(false);
                Fountain.SetActive(false);
                DynamicUIScript.instance.BottomRightSettingPanel.SetActive(false);
                DailyRewardGO.GetComponent<DailyRewards>().ShowReward(rewardCountNum, rewardTimeInt);
                SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.DailyRewardOpen);
            }
            else if (PlayerPrefs.GetInt("MainMenutut") == 1)
            {
                // The offers panel is shown only when SpecialOffersScript has an instance.
                if (SpecialOffersScript._inst)
                    SpecialOffersScript._inst.ShowOffersPanel(0);
            }
        }
    }

    public void OpenSlotButtonClicked()
    {
        birdGroup.SetActive(false);
        Fountain.SetActive(false);
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
    }
    public void CloseSlotButtonClicked()
    {
        birdGroup.SetActive(true);
        Fountain.SetActive(true);
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.closeButtonClip);
        SoundControllerMenuScript.instance.SlotIsRunningForBackGroundMusic(false);
    }

    /// <summary>
    /// Shows the decorations again only if neither the slot panel nor the unlock panel is still
    /// open, since those panels keep them hidden.
    /// </summary>
    public void CloseButtonClickedOnDailyReward()
    {
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.closeButtonClip);
        if (SlotPanel.activeInHierarchy || unlockPanel.activeInHierarchy)
        {
        }
        else
        {
            birdGroup.SetActive(true);
            Fountain.SetActive(true);
        }
        DynamicUIScript.instance.BottomRightSettingPanel.SetActive(true);

    }
    public void EarningHelpButtonClosed()
    {
        EarningHelpPanel.SetActive(false);
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.closeButtonClip);
    }

    /// <summary>
    /// Starts or resumes the 24-hour earning countdown for ArenaNum. When the arena's flag is not
    /// 1, it sets the flag, draws an earning between 150 and 499 (Random.Range excludes its integer
    /// maximum) and stores a deadline one day after the current game time. The deadline is then
    /// read back from storage, so a countdown started earlier keeps its original end.
    /// </summary>
    public void stratEarningTimer()
    {
        UTCTimeFromServer = GlobalDataHandler.instance.currentUTCTime;
        // Game time is the server UTC time plus seconds since startup; if GlobalDataHandler's time
        // was taken at a different moment, every deadline shifts by that difference.
        UTCGameTime = UTCTimeFromServer.AddSeconds(Time.realtimeSinceStartup);
        Debug.Log("stratEarningTimer" + 1);
        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":
                if (PlayerPrefs.GetInt("EarningTimer_1") != 1)
                {
                    PlayerPrefs.SetInt("EarningTimer_1", 1);
                    PlayerPrefs.SetInt("Earning_1", UnityEngine.Random.Range(150, 500));
                    timeAtDB = UTCGameTime;
                    timeAtDB = timeAtDB.AddDays(1);
                    // Arena "1" keeps its deadline in GlobalDataHandler; the other arenas store it
                    // in PlayerPrefs as the string form of DateTime.ToBinary.
                    GlobalDataHandler.instance.setLevel01EarningTime(timeAtDB);
                }
                timeAtDB = GlobalDataHandler.instance.getLevel01EarningTime();
                APIClass._Inst.ArenaEarningClaimed(DynamicUIScript.instance.ArenaNum);
                break;
            case "2":
                if (PlayerPrefs.GetInt("EarningTimerNew_2") != 1)
                {
                    Debug.Log("stratEarningTimer" + 2);
                    PlayerPrefs.SetInt("EarningTimerNew_2", 1);
                    Debug.Log("stratEarningTimer" + 3);
                    PlayerPrefs.SetInt("Earning_2", UnityEngine.Random.Range(150, 500));
                    timeAtDB = UTCGameTime;
                    Debug.Log("stratEarningTimer" + 4);
                    timeAtDB = timeAtDB.AddDays(1);
                    Debug.Log("stratEarningTimer" + 5);
                    PlayerPrefs.SetString("EarningTimer_2_dateTime", timeAtDB.ToBinary().ToString());
                }
                // Parsing fails and throws if the stored string is missing or empty;
                // MultiCuisinePanel catches that case.
                temp = Convert.ToInt64(PlayerPrefs.GetString("EarningTimer_2_dateTime"));
                Debug.Log("stratEarningTimer" + 6);
                timeAtDB = DateTime.FromBinary(temp);
                Debug.Log("stratEarningTimer" + 7);
                APIClass._Inst.ArenaEarningClaimed(DynamicUIScript.instance.ArenaNum);
                Debug.Log("stratEarningTimer" + 8);
                break;

            case "3":
                if (PlayerPrefs.GetInt("EarningTimer3") != 1)
                {
                    PlayerPrefs.SetInt("EarningTimer3", 1);
                    PlayerPrefs.SetInt("Earning_3", UnityEngine.Random.Range(150, 500));
                    timeAtDB = UTCGameTime;
                    timeAtDB = timeAtDB.AddDays(1);
                    PlayerPrefs.SetString("EarningTimer_3_dateTime", timeAtDB.ToBinary().ToString());
                }
                temp = Convert.ToInt64(PlayerPrefs.GetString("EarningTimer_3_dateTime"));
                timeAtDB = DateTime.FromBinary(temp);
                APIClass._Inst.ArenaEarningClaimed(DynamicUIScript.instance.ArenaNum);
                break;

            case "4":
                if (PlayerPrefs.GetInt("EarningTimer_4") != 1)
                {
                    PlayerPrefs.SetInt("EarningTimer_4", 1);
                    PlayerPrefs.SetInt("Earning_4", UnityEngine.Random.Range(150, 500));
                    timeAtDB = UTCGameTime;
                    timeAtDB = timeAtDB.AddDays(1);
                    PlayerPrefs.SetString("EarningTimer_4_dateTime", timeAtDB.ToBinary().ToString());
                }
                temp = Convert.ToInt64(PlayerPrefs.GetString("EarningTimer_4_dateTime"));
                timeAtDB = DateTime.FromBinary(temp);
                APIClass._Inst.ArenaEarningClaimed(DynamicUIScript.instance.ArenaNum);
                break;

            case "5":
                if (PlayerPrefs.GetInt("EarningTimer_5") != 1)
                {
                    PlayerPrefs.SetInt("EarningTimer_5", 1);
                    PlayerPrefs.SetInt("Earning_5", UnityEngine.Random.Range(150, 500));
                    timeAtDB = UTCGameTime;
                    timeAtDB = timeAtDB.AddDays(1);
                    PlayerPrefs.SetString("EarningTimer_5_dateTime", timeAtDB.ToBinary().ToString());
                }
                temp = Convert.ToInt64(PlayerPrefs.GetString("EarningTimer_5_dateTime"));
                timeAtDB = DateTime.FromBinary(temp);
                APIClass._Inst.ArenaEarningClaimed(DynamicUIScript.instance.ArenaNum);
                break;
        }
        earningTimerObject.SetActive(true);
        earningClimedButton.SetActive(false);
        Debug.Log("stratEarningTimer" + 9);
        // First tick after 0.1 seconds, then once per second, until the deadline passes or
        // cancelEarningInvoke is called.
        InvokeRepeating("getRemaingEarningTime", 0.1f, 1f);
    }


    /// <summary>
    /// Recomputes the time left each second, updates the progress bar and the hh:mm:ss text, and
    /// swaps the countdown for the claim button once less than a second remains.
    /// </summary>
    void getRemaingEarningTime()
    {
        Debug.Log("=============Time at DB  " + timeAtDB + "  =============UTC  " + UTCTimeFromServer);
        UTCGameTime = UTCTimeFromServer.AddSeconds(Time.realtimeSinceStartup);
        Debug.Log("stratEarningTimer" + 10);
        interval = timeAtDB.Subtract(UTCGameTime);
        Debug.Log("stratEarningTimer" + 11);
        // The bar shows elapsed time out of a day: with 6 hours (21600 seconds) left, (86400 -
        // 21600) / 86400 = 0.75.
        TimeBarImage.fillAmount = (float)(86400 - interval.TotalSeconds) / 86400;
        Debug.Log("stratEarningTimer" + 12);
        // Uses the Hours, Minutes and Seconds parts of the TimeSpan, so any whole days are not
        // shown.
        EarningTimeToLeft.text = interval.Hours.ToString("00") + ":" + interval.Minutes.ToString("00") + ":" + interval.Seconds.ToString("00");
        if (interval.TotalSeconds < 1)
        {
            CancelInvoke("getRemaingEarningTime");
            earningTimerObject.SetActive(false);
            earningClimedButton.SetActive(true);
            // Shows the earning drawn for this arena when its countdown was started.
            switch (DynamicUIScript.instance.ArenaNum)
            {
                case "1":
                    DailyEarningText.text = PlayerPrefs.GetInt("Earning_1").ToString();
                    break;
                case "2":
                    DailyEarningText.text = PlayerPrefs.GetInt("Earning_2").ToString();
                    Debug.Log("stratEarningTimer" + 13);
                    break;
                case "3":
                    DailyEarningText.text = PlayerPrefs.GetInt("Earning_3").ToString();
                    break;
                case "4":
                    DailyEarningText.text = PlayerPrefs.GetInt("Earning_4").ToString();
                    break;
                case "5":
                    DailyEarningText.text = PlayerPrefs.GetInt("Earning_5").ToString();
                    break;
            }
        }
    }
    public void cancelEarningInvoke()
    {
        CancelInvoke("getRemaingEarningTime");
    }

    /// <summary>
    /// Adds the arena's stored earning to the gold balance and clears its timer flag; clearing the
    /// flag before stratEarningTimer runs makes it draw a new amount and a new deadline 24 hours
    /// ahead.
    /// </summary>
    public void ClaimLevelEarning()
    {
        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":
                AnalyticsTracker.instance.AnalyticsClaimCustomEvents("Rock Head", PlayerPrefs.GetInt("Earning_1").ToString());
                GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + PlayerPrefs.GetInt("Earning_1"));
                PlayerPrefs.SetInt("EarningTimer_1", 0);

                break;
            case "2":
                AnalyticsTracker.instance.AnalyticsClaimCustomEvents("Malibu Sea", PlayerPrefs.GetInt("Earning_2").ToString());
                GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + PlayerPrefs.GetInt("Earning_2"));
                PlayerPrefs.SetInt("EarningTimerNew_2", 0);
                Debug.Log("stratEarningTimer" + 14);
                break;
            case "3":
                AnalyticsTracker.instance.AnalyticsClaimCustomEvents("Frost Cafe", PlayerPrefs.GetInt("Earning_3").ToString());
                GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + PlayerPrefs.GetInt("Earning_3"));
                PlayerPrefs.SetInt("EarningTimer3", 0);

                break;
            case "4":
                AnalyticsTracker.instance.AnalyticsClaimCustomEvents("Pizzeria", PlayerPrefs.GetInt("Earning_4").ToString());

                GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + PlayerPrefs.GetInt("Earning_4"));
                PlayerPrefs.SetInt("EarningTimer_4", 0);

                break;
            case "5":
                AnalyticsTracker.instance.AnalyticsClaimCustomEvents("Frozen Dessert", PlayerPrefs.GetInt("Earning_5").ToString());

                GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + PlayerPrefs.GetInt("Earning_5"));
                PlayerPrefs.SetInt("EarningTimer_5", 0);

                break;
        }
        DynamicUIScript.instance.updateUpperMenu();
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.claimButtonClip);
        stratEarningTimer();
    }

    void OnApplicationQuit()
    {

    }

    /// <summary>
    /// Forwards to DynamicUIScript's coming-soon handler.
    /// </summary>
    public void comingSoonPopUp()
    {
        DynamicUIScript.instance.comingSoonClick();
    }
}
