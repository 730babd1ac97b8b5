/*
 * Runs the in-level HUD and the end-of-level result screens. Each call of earnedLevelMoney updates
 * the running coin and bonus totals, turns that sum into 0 to 3 HUD stars using thresholds Start
 * derives from the level goal, and animates the gold bar and particles. showLevelResult runs once
 * per enable: it saves gold, the next level's unlock, the star record and achievement flags
 * through GlobalDataHandler, then showTextResult fills the pass or fail panel. showResultAfterAds
 * shows the pass panel again with the ad bonus added. The two coroutines started per earning share
 * the count field, so they rely on being started in a fixed order.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Models;
using System.Collections.Generic;
public class GUIScript : MonoBehaviour {

    /// <summary>
    /// Played in earnedLevelMoney only when the matching HUD star becomes filled, one system per
    /// star position.
    /// </summary>
    public ParticleSystem Starpart_01; //star loader particiles
    public ParticleSystem Starpart_02;
    public ParticleSystem Starpart_03;
    
    public GameObject GoldPart;  //Gold particles
    public GameObject XPPart;

    #region Level Data

    /// <summary>
    /// Set to the first instance in Awake; code here also reads shared state through it, for
    /// example instance.earnedMoney and instance.goldBar.
    /// </summary>
    public static GUIScript instance;   //Gui script instance
    public Image star1, star2, star3;    //for setting sprite image
    public Sprite starBlankSprite;       //blank star sprite
    public Sprite starFillSprite;       //Star in progress play
	public Sprite starFillResultSprite;     // fill star result data
    public Text LevelNumber, CustomerText, LevelGoal, coinXpText,GemXpText, levelReachedXpPopUp;  //Level information
    public Text LevelCompleteWinText,LevelCompleteFailedText;
    public GameObject LevelGoalUI, showLevelResultPassUI, showLevelResultFailUI, gameMenu, StartEndSprite, refillberryButton , berryPlusHide, LevelXpRewadsPopUp;    //show goal at starting of the level
    public Transform levelCompletedVales, levelFailedVales;    //show level total goals earned coins at the result of the level
    public Image goldUIIcon, goldBar;    //coin images and goldbar graph
    AudioSource audio;  //Background Audio source
    public LevelSelectScript levelSelect;   //Level Identification
    public Animator starAnim1, starAnim2, starAnim3;    //star loader animation
    public Image[] LevelPassedStars;        //Passed level star images
    public Animator[] PassedStarsAnim;      //show star animation
    public GameObject[] PassedStars;        // Passed level only one star needs to be showing at results
    public GameObject[] IntractableMenu;    //level passed and failed button like retry, menu Etc
    public Button[] IntractablePassedMenu, IntractableFailedMenu;

	private int unlockLevelNum;

    /// <summary>
    /// levelCoin and levelBonus are the running totals for this level; their sum drives the stars,
    /// the gold bar and the gold saved by updateGoldDB. noOfStars is the star count last set by
    /// earnedLevelMoney, reused for the result animation, the confetti and the saved level status.
    /// </summary>
    [HideInInspector] int levelCoin, noOfStars, levelBonus, levelXp;   //level coin are earned, no of star passed, levelBonus Amount
    /// <summary>
    /// Filled in Start from the level goal by the totalRequitedCoinFor methods; all three stay 0
    /// until then.
    /// </summary>
    [HideInInspector] int requiredCoinFor3Star, requiredCoinFor2Star, requiredCoinFor1Star;    //Coins required to pass the level
    /// <summary>
    /// Copied from DynamicUIScript in Start and used to build the saved level status key.
    /// </summary>
    private string arenaNum = string.Empty;
    #endregion


    #region XP Actions

    string targetXP = string.Empty;
    int currentXp;
    int LevelXP;
    //**********XP Text Script******************//
    public Text XpTextLevel;
    public Text XpText;
    public Text GoldText;
    public Text GemText;
    public Image XpImagebar;

    #endregion

    #region MenuActions

    bool showTaskMenuBool;

    bool showLevelResultBool;
    public Button taskButton;
    public Button MenuButton;
    public Text taskDoneText;
    public Animator UICoinAnimator, XPAnimator;
    public GameObject uiCoins;
    /// <summary>
    /// Step counter shared by stopCoinUIAnimation, which resets it to 0, and goldBarProgress, which
    /// counts it up to 4.
    /// </summary>
    int count;
    public GameObject OneStarWinConfetti, TwoStarWinConfetti, ThreeStarWinConfetti; //level passed win Confetti based on the win stars:eg 1star win one star confetti

    #endregion

    int totalamont;
    int dustBinCount;

    private bool DidMissCustomer;

    private static Dictionary<string, int> pp;

    [SerializeField]
	public GameObject allGamePlayParent;
    public GameObject adsButton,adsFailedButton;
    public AudioSource ticticAudioSource;
    
    void Awake()
	{
		// Keeps the first instance as the static singleton; any later copy destroys its own
		// GameObject.
		if (instance == null) 
		{
			instance = this;
		} 
		else 
		{
			Destroy (gameObject);
		} 
        DidMissCustomer = false;
		audio = GetComponent<AudioSource> ();
    }

    void OnEnable()
    {
        StartEndSprite.SetActive(true);
        berryPlusHide.SetActive(true);
        StartCoroutine(hideBerryButton());

        // Clearing the guard lets showLevelResult run again after the object is re-enabled, and
        // marks the result screen as not shown.
        showLevelResultBool = false; enableResultScreen = false;
        DynamicUIScript.instance.OnClick("hideGamePlayUpperMenu");
        DynamicUIScript.instance.taskButton.interactable = true;
        DynamicUIScript.instance.mainMenuButton.interactable = false;
        
    }


    private IEnumerator hideBerryButton()
    {
        // The berry plus overlay stays visible for 3 seconds after enabling, then is hidden.
        yield return  new WaitForSeconds(3);       
        berryPlusHide.SetActive(false);
    }
	void Start ()
	{
        //***********Audio Script****************//
        SoundControllerMenuScript.instance.checkVolumeSetting();


        //********Animation Script*************//
        UICoinAnimator.enabled = false; XPAnimator.enabled = false;

        //*******Level Result Script********//
        levelCoin = 0; levelBonus = 0;
        requiredCoinFor3Star = 0; requiredCoinFor2Star = 0; requiredCoinFor1Star = 0; noOfStars = 0;
        // The 2-star and 1-star methods each call the 3-star method themselves, so these calls set
        // all three threshold fields before any earning is counted.
        totalRequitedCoinFor3Star(); totalRequitedCoinFor2star(); totalRequitedCoinFor1star();

        arenaNum = DynamicUIScript.instance.ArenaNum;
        //********Goal Bar Script*************//
        goldBar.fillAmount = 0;
        // The level number shown in the texts and used in the save keys comes from this object.
        levelSelect = new LevelSelectScript();

       
        // Task and menu buttons stay disabled while the goal is shown; showLevelGoal re-enables
        // them through "hideGoal" about 3 seconds later.
        onClick("showGoal");
        StartCoroutine(showLevelGoal());
        // Hides the result stars and result buttons until EnableStarSyatem shows them. Both arrays
        // need at least 3 entries.
        for (int i = 0; i < 3; i++)
        {
            PassedStars[i].SetActive(false);
            IntractableMenu[i].SetActive(false);
        }


        //***********Xp Bar Script***************//
        xpTextUpgradeBar();
        goldTextUpgradeBar(0);
        LevelCompleteWinText.text = "Level " + levelSelect.LevelNumber + " Completed ";
        LevelCompleteFailedText.text = "LEVEL " + levelSelect.LevelNumber + " FAILED ";
    }

    /// <summary>
    /// Waits 0.5 s, shows the level number and goal for 2.5 s, then hides the intro and brings up
    /// the game menu.
    /// </summary>
    IEnumerator showLevelGoal()
    {
        yield return new WaitForSeconds(0.5f);
        LevelGoalUI.SetActive(true);
        LevelNumber.text = "Level " + (levelSelect.LevelNumber).ToString();
        LevelGoal.text = DBAccessBridge.instanceDB.currentModel.levelGoal.ToString();
        SoundScript._instance.playMe(SoundScript._instance.LevelStartGoal);
        yield return new WaitForSeconds(2.5f);
        onClick("hideGoal");
        LevelGoalUI.SetActive(false);
        StartEndSprite.SetActive(false);
        gameMenu.SetActive(true);
    }


    public void ShowAds()
    {
        AdsManagerScript.instance.ShowRewardedAd("LevelCompletedPassedResult");
    }

    public void PayGemsOnLevelFailed()
    {
        // Needs at least 5 gems; with fewer, nothing happens.
        if (GlobalDataHandler.instance.getCurrentGem() >= 5)
        {
            CustomerHandlerScript._instance.payGemsToGetExtraORwatchAds(true);
        }
        else
        {            
        }
    }


    public void showSpclOffer()
    {
        DynamicUIScript.instance.specialOfferPanel.SetActive(true);
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
    }


    public void ShowLevelFailedAds()
    {
        AdsManagerScript.instance.ShowRewardedAd("LevelFailedResult");
    }

    public void closeExtraTimeCustomerPanel()
    {
        // Sets normal game speed back to 1 before the result is requested, and stops the ticking
        // sound started by playTicTic.
        Time.timeScale = 1;
        DynamicUIScript.instance.GamePlayUpperMenu.SetActive(false);
        gameMenu.SetActive(true);
        adsFailedButton.SetActive(false);
        ticticAudioSource.Stop();
        CustomerHandlerScript._instance.ShowResultByClosingAdsPanel();
    }

    /// <summary>
    /// Show the Result board using the Result Script
    /// </summary>
    public void showLevelResult()
    {
        // Only the first call after OnEnable does anything, so the gold is saved and the unlock
        // happens once per level.
        if (!showLevelResultBool)
        {
            showLevelResultBool = true;

            //***********Hide the level goals**************//
            StartEndSprite.SetActive(false);

            //PayToLose paytolose click
            refillberryButton.SetActive(false);

            // Arena is matched by Contains, so any arena string holding "2" counts. A remainder of
            // zero or less means every customer was served. The flag is written only when not
            // already set.
            if (DynamicUIScript.instance.ArenaNum.Contains("2") && DynamicUIScript.instance.totalCustomerOnCurrentLevel - CustomerHandlerScript._instance.CustomerSurved <= 0)
            {
                if (!GlobalDataHandler.instance.getDontLoseSingleClientArena02())
                {
                    GlobalDataHandler.instance.setDontLoseSingleClientArena02();
                }
            }
            else if (DynamicUIScript.instance.ArenaNum.Contains("3") && DynamicUIScript.instance.totalCustomerOnCurrentLevel - CustomerHandlerScript._instance.CustomerSurved <= 0)
            {
                if (!GlobalDataHandler.instance.getDontLoseSingleClientArena03())
                {
                    GlobalDataHandler.instance.setDontLoseSingleClientArena03();
                }
            }

            // Passing needs earnedMoney (coin plus bonus) to reach the level goal. Example: goal
            // 700, coin 600 and bonus 120 give 720, which passes.
            if (instance.earnedMoney >= DBAccessBridge.instanceDB.currentModel.levelGoal)
            {
				
                //**********Arena Unlocked Script**********//
                unlockLevelNum = int.Parse(levelSelect.LevelNumber) + 1;

                // Gold is saved before the panels read getCurrentGold, so the shown total already
                // includes this level. The next level number is the current one plus 1.
                updateGoldDB();	//Update the player gold who has Passed the Level.

                // Levels run up to 40 per arena. Passing level 40 gives 41, which unlocks nothing
                // here and sends nextLevel to the hub.
                if (unlockLevelNum < 41)
                {
                    // Builds keys such as "2-Levels-7" for the next level. Arena strings other
                    // than "1" to "5" unlock nothing.
                    switch (DynamicUIScript.instance.ArenaNum)
                    {
                        case "1":
                            GlobalDataHandler.instance.setMissionTypeLockStatus("1-Levels-" + unlockLevelNum.ToString(), true);
                            GlobalDataHandler.instance.setLevelStatus("1-Levels-" + unlockLevelNum.ToString(), 0, true);
                            break;
                        case "2":
                            GlobalDataHandler.instance.setMissionTypeLockStatus("2-Levels-" + unlockLevelNum.ToString(), true);
                            GlobalDataHandler.instance.setLevelStatus("2-Levels-" + unlockLevelNum.ToString(), 0, true);
                            break;
                        case "3":
                            GlobalDataHandler.instance.setMissionTypeLockStatus("3-Levels-" + unlockLevelNum.ToString(), true);
                            GlobalDataHandler.instance.setLevelStatus("3-Levels-" + unlockLevelNum.ToString(), 0, true);
                            break;
                        case "4":
                            GlobalDataHandler.instance.setMissionTypeLockStatus("4-Levels-" + unlockLevelNum.ToString(), true);
                            GlobalDataHandler.instance.setLevelStatus("4-Levels-" + unlockLevelNum.ToString(), 0, true);
                            break;
                        case "5":
                            GlobalDataHandler.instance.setMissionTypeLockStatus("5-Levels-" + unlockLevelNum.ToString(), true);
                            GlobalDataHandler.instance.setLevelStatus("5-Levels-" + unlockLevelNum.ToString(), 0, true);
                            break;
                    }
                }



                // The value returned by the call with false is compared with the stars earned now.
                // Only when it is lower is the status written with true and the level data sent
                // through APIClass.
                if (GlobalDataHandler.instance.setLevelStatus(arenaNum + "-Levels-" + levelSelect.LevelNumber, earnedStar, false) < earnedStar)
                {
                    GlobalDataHandler.instance.setLevelStatus(arenaNum + "-Levels-" + levelSelect.LevelNumber, earnedStar, true); //postScoreToBackend
                    APIClass._Inst.SetTheLevelData(DynamicUIScript.instance.ArenaNum);
                }

                // The star animation runs as a coroutine while the pass panel is filled and shown
                // at once.
                StartCoroutine(EnableStarSyatem());
                                allGamePlayParent.SetActive(false);
                adsButton.SetActive(true);
                showTextResult(true, false);
            }
            else
            {
                // A failed level still adds its coin and bonus to the saved gold.
                updateGoldDB();
                allGamePlayParent.SetActive(false);
                showTextResult(false, false);

                AnalyticsTracker.instance.AnalyticsLevelFailedCustomEvents(DynamicUIScript.instance.ArenaNum, levelSelect.LevelNumber);
            }
        }
    }

    public void showXP()
    {
        // The XP popup opens only when the XP reward flag is set.
        if (GlobalDataHandler.instance.getXpRewardRecived())
        {
            DynamicUIScript.instance.NewXPLevelAvalable();
        }       
    }

    /// <summary>
    /// Shows the pass panel again with the ad bonus. Example: earnedGold 150 adds 75 to the saved
    /// gold, and the total row shows earnedMoney plus 75.
    /// </summary>
    public void showResultAfterAds()
    {
        DynamicUIScript.instance.OnClick("ResumeButtonClicked");
        showTextResult(true, true);
    }

    /// <summary>
    /// If Level Completed Passed Show the Star one by one using some ienumerator delay.
    /// Else Level Has Been Failed
    /// </summary>
    /// <param name="isLevelPassed">If set true pass result else failed result</param>

    void showTextResult(bool isLevelPassed,bool adsWatched)
    {
        // Shared by the first result and the after-ad result. The upper menu is refreshed so it
        // shows the updated gold.
        gameMenu.SetActive(false);

        DynamicUIScript.instance.updateUpperMenu();
        DynamicUIScript.instance.GamePlayUpperMenu.SetActive(true);


        if (isLevelPassed)
        {
            // Each button array needs three entries.
            IntractablePassedMenu[0].enabled = true;
            IntractablePassedMenu[1].enabled = true;
            IntractablePassedMenu[2].enabled = true;

        }
        else
        {
            IntractableFailedMenu[0].enabled = true;
            IntractableFailedMenu[1].enabled = true;
            IntractableFailedMenu[2].enabled = true;
        }


        if (isLevelPassed)
        {
			// Child indexes below follow the panel layout: each row is a child of the values
			// transform, and its value text is child 3 of that row.
			GlobalDataHandler.instance.setWinAllLevelWith3Stars(DynamicUIScript.instance.ArenaNum);

            (levelCompletedVales.GetChild(0).GetChild(3)).GetComponent<Text>().text = earnedGold.ToString();

			// This half-gold reward is added on top of the full total that updateGoldDB already
			// saved. Integer division drops odd halves, so 151 gold gives 75.
			if(adsWatched == true)
            {
                adsButton.SetActive(false);
                levelCompletedVales.GetChild(0).GetChild(4).gameObject.SetActive(true);
                levelCompletedVales.GetChild(0).GetChild(4).GetComponent<Text>().text = (earnedGold/2).ToString();
                GlobalDataHandler.instance.setCurrentGold((GlobalDataHandler.instance.getCurrentGold()) + (instance.earnedGold/2));
            }
            (levelCompletedVales.GetChild(1).GetChild(3)).GetComponent<Text>().text = earnedBonus.ToString();
            (levelCompletedVales.GetChild(2).GetChild(3)).GetComponent<Text>().text = CustomerHandlerScript._instance.CustomerSurved.ToString();
            (levelCompletedVales.GetChild(2).GetChild(6)).GetComponent<Text>().text = (DynamicUIScript.instance.totalCustomerOnCurrentLevel - CustomerHandlerScript._instance.CustomerSurved).ToString();
            (levelCompletedVales.GetChild(3).GetChild(3)).GetComponent<Text>().text = "Get Extra Bonus After Every Five level";

            // The total row shows the ad bonus only on the after-ad panel.
            if (adsWatched == false)
            {
                (levelCompletedVales.GetChild(4).GetChild(3)).GetComponent<Text>().text = earnedMoney.ToString();
            }
            else
            {
                (levelCompletedVales.GetChild(4).GetChild(3)).GetComponent<Text>().text = (earnedMoney + (instance.earnedGold/2)).ToString();
            }
				(levelCompletedVales.GetChild(5).GetChild(3)).GetComponent<Text>().text = GlobalDataHandler.instance.getCurrentGold().ToString();
            
            

            // The pass panel is shown after all its texts are set.
            showLevelResultPassUI.SetActive(true);
            

            // Under 1 means all customers were served. The no-loss streak achievement then
            // advances, and any lost customer resets it; the result shown again after the reward
            // ad counts neither.
            if (!adsWatched && DynamicUIScript.instance.totalCustomerOnCurrentLevel - CustomerHandlerScript._instance.CustomerSurved <1)
            {
                GlobalDataHandler.instance.setDontLoseAnyCustomer7levelRow();
                GlobalDataHandler.instance.setLevel21WithoutLosingASingle();
            }
            else if (!adsWatched)
            {
                GlobalDataHandler.instance.setDontLoseAnyCustomer7levelRowReset();
            }

            // Compares earnedMoney, without any ad bonus, with the 1-star threshold. Example:
            // threshold 700 and 900 earned gives 200, which is over 199, so the flag is set.
            if((earnedMoney-requiredCoinFor1Star) > 199)
            {
                GlobalDataHandler.instance.setEarn200GoldMoreThanTargetScore();
            } 

        }
        else
        {
			(levelFailedVales.GetChild(0).GetChild(3)).GetComponent<Text>().text = earnedGold.ToString(); ;
			(levelFailedVales.GetChild(1).GetChild(3)).GetComponent<Text>().text = earnedBonus.ToString();

			(levelFailedVales.GetChild(2).GetChild(3)).GetComponent<Text>().text = DynamicUIScript.instance.totalCustomerOnCurrentLevel +"/"+ CustomerHandlerScript._instance.CustomerSurved.ToString();

            (levelFailedVales.GetChild(3).GetChild(3)).GetComponent<Text>().text = "Get Extra Bonus After Every Five level";
            (levelFailedVales.GetChild(4).GetChild(3)).GetComponent<Text>().text = earnedMoney.ToString();
            (levelFailedVales.GetChild(5).GetChild(3)).GetComponent<Text>().text = GlobalDataHandler.instance.getCurrentGold().ToString();
            

            // On the fail panel the customer row shows the total first, then the served count.
            showLevelResultFailUI.SetActive(true);
            SoundScript._instance.playMe(SoundScript._instance.levelFailed);

            // Unlike the pass path there is no ad check here. A level failed on gold with every
            // customer served still advances the streak.
            if (DynamicUIScript.instance.totalCustomerOnCurrentLevel - CustomerHandlerScript._instance.CustomerSurved <1)
            {
                GlobalDataHandler.instance.setDontLoseAnyCustomer7levelRow();
            }
            else
            {
                GlobalDataHandler.instance.setDontLoseAnyCustomer7levelRowReset();
            }
        }

        // Set after either panel is shown.
        enableResultScreen = true;
    }

    //*******Win confetti Confetti*********//
    public void ConfettiPlay()
    {
        // With 0 stars no confetti plays.
        if (noOfStars == 1)
        {
            OneStarWinConfetti.SetActive(true);
        }
        else if (noOfStars == 2)
        {
            TwoStarWinConfetti.SetActive(true);
        }
        else if (noOfStars == 3)
        {
            ThreeStarWinConfetti.SetActive(true);
        }
    }

    #region UIButtonActions

    public void onClick(string buttonName)
    {
        // Button names are matched exactly; an unknown name does nothing.
        switch (buttonName)
        {
            case "goToMainMenu":
                gameMenu.SetActive(false);
                DynamicUIScript.instance.OnClick("menuButtonClicked");
                break;

            case "restart":
                // In arenas whose string holds "4", restarting a level that was passed sets the
                // repeat flag once.
                if (DynamicUIScript.instance.ArenaNum.Contains("4"))
                {
                    if (!GlobalDataHandler.instance.getRepeatLevel() && instance.earnedMoney >= DBAccessBridge.instanceDB.currentModel.levelGoal)
                    {
                        GlobalDataHandler.instance.setRepeatLevel();
                    }
                }
                SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
                // Reloads the current arena scene, for example "Arena02" for arena "2".
                DynamicUIScript.instance.loadScreenWithSofie("Arena0" + DynamicUIScript.instance.ArenaNum);
                break;

            case "nextLevel":
                //Get First Upgrade Tutorial Once
                if(PlayerPrefs.GetInt("FinalResultTut_1") != 1 && DynamicUIScript.instance.ArenaNum.Contains("1"))
                {
                    PlayerPrefs.SetInt("FinalResultTut_1",1);
                    Arena01GameManager.instance.finalResultTut.SetActive(false);
                }
                SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
                DynamicUIScript.instance.stopScrollOnKitchenUpgrade.SetActive(false);

                // unlockLevelNum is only set on a pass, so it stays 0 after a fail and this goes
                // to the upgrades scene. Above 40 means the arena's last level was passed.
                if (unlockLevelNum > 40)
                {
                    DynamicUIScript.instance.loadScreenWithSofie("ArenaHub");
                }
                else
                {
                    DynamicUIScript.instance.loadScreenWithSofie("Arena0" + DynamicUIScript.instance.ArenaNum + "Upgrades");
                }

                break;

            case "goToMainMenufromGame":
                SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
                DynamicUIScript.instance.loadScreenWithSofie("ArenaHub");

                break;

            case "goToUpgradeMenu":
                // Loads the scene that follows the active one in build order.
                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);

                break;

            case "showTaskMenu":
                DynamicUIScript.instance.taskButton.interactable = false;
                DynamicUIScript.instance.mainMenuButton.interactable = false;
                gameMenu.SetActive(false);
                DynamicUIScript.instance.OnClick("showTaskPanel");
                DynamicUIScript.instance.OnClick("showGamePlayUpperMenu");
                break;

            case "showGoal":
                taskButton.interactable = false;
                MenuButton.interactable = false;
                break;

            case "hideGoal":
                taskButton.interactable = true;
                MenuButton.interactable = true;
                break;
        }

    }

    #endregion

    /// <summary>
    /// Main Level Result Based Script.
    /// Show Star Based On The Level Result
    /// </summary>
 
    #region LevelResults

    public void remaningCustomerTocome(int Customer)
    {

       // Shows the count it is given as is.
       CustomerText.text = (Customer).ToString();

    }

    IEnumerator EnableStarSyatem()
    {

        // Case 1 shows all three star slots but fills only the first. Case 2 fills two with a 1 s
        // gap. Case 3 fills three, 1 s apart. Other values skip straight to the tail.
        switch (noOfStars)
        {
            case 1:

                PassedStars[0].SetActive(true); PassedStars[1].SetActive(true); PassedStars[2].SetActive(true);

                LevelPassedStars[0].overrideSprite = starFillResultSprite;
                PassedStars[0].transform.GetChild(0).gameObject.SetActive(true); SoundScript._instance.playMe(SoundScript._instance.Star01);

               

                PassedStars[0].transform.GetChild(0).gameObject.SetActive(true);
                PassedStars[1].transform.GetChild(0).gameObject.SetActive(true);
                PassedStars[2].transform.GetChild(0).gameObject.SetActive(true);
             

                // The final win sound follows 1.8 s after the last star in each case.
                yield return new WaitForSeconds(1.8f);

                SoundScript._instance.playMe(SoundScript._instance.WinLevelStar01);

                
                break;

            case 2:
                
                PassedStars[0].SetActive(true);
                LevelPassedStars[0].overrideSprite = starFillResultSprite;
                PassedStars[0].transform.GetChild(0).gameObject.SetActive(true); SoundScript._instance.playMe(SoundScript._instance.Star01);

                PassedStars[0].transform.GetChild(0).gameObject.SetActive(true);

                yield return new WaitForSeconds(1f);

                PassedStars[1].SetActive(true);
                LevelPassedStars[1].overrideSprite = starFillResultSprite;
                PassedStars[1].transform.GetChild(0).gameObject.SetActive(true);
                PassedStars[1].transform.GetChild(0).gameObject.SetActive(true);
                PassedStars[2].SetActive(true);
                SoundScript._instance.playMe(SoundScript._instance.Star02);
                

                yield return new WaitForSeconds(1.8f);



                SoundScript._instance.playMe(SoundScript._instance.WinLevelStar02);

                break;

            case 3:
                

                PassedStars[0].SetActive(true);
                LevelPassedStars[0].overrideSprite = starFillResultSprite;
                PassedStars[0].transform.GetChild(0).gameObject.SetActive(true);
                PassedStars[0].transform.GetChild(0).gameObject.SetActive(true); SoundScript._instance.playMe(SoundScript._instance.Star01);
                yield return new WaitForSeconds(1f);

                PassedStars[1].SetActive(true);
                LevelPassedStars[1].overrideSprite = starFillResultSprite;
                PassedStars[1].transform.GetChild(0).gameObject.SetActive(true); SoundScript._instance.playMe(SoundScript._instance.Star02);
                yield return new WaitForSeconds(1f);


                PassedStars[2].SetActive(true);
                LevelPassedStars[2].overrideSprite = starFillResultSprite;
                PassedStars[2].transform.GetChild(0).gameObject.SetActive(true); SoundScript._instance.playMe(SoundScript._instance.Star03);

                yield return new WaitForSeconds(1.8f);

                SoundScript._instance.playMe(SoundScript._instance.WinLevelStar03);
                break;

            default:
                break;
        }

        // Tail timing, for example with 3 stars: 1 + 1 + 1.8 s of stars, 4 s, an extra 5 s when
        // the XP popup opens, then 1 s before the buttons appear. That is 8.8 s, or 13.8 s with
        // XP.
        ConfettiPlay();

        yield return new WaitForSeconds(4);

        if (GlobalDataHandler.instance.getXpRewardRecived())
        {
            yield return new WaitForSeconds(5);
            showXP();
        }
        yield return new WaitForSeconds(1);

        for (int i = 0; i < 3; i++)
        {
            IntractableMenu[i].SetActive(true);
        }

        //level1 Tutorial 
        if (PlayerPrefs.GetInt("FinalResultTut_1") != 1 && DynamicUIScript.instance.ArenaNum.Contains("1"))
        {
            Arena01GameManager.instance.finalResultTut.SetActive(true);
        }
    }

    #endregion



    #region XPProgress

    public void xpTextUpgradeBar()
    {
        // Reads current XP, target and level from GlobalDataHandler; called in Start and after
        // each XP gain.
        currentXp = GlobalDataHandler.instance.getCurrentXP();
        targetXP = GlobalDataHandler.instance.getXpTragetValues().ToString();
        LevelXP = GlobalDataHandler.instance.getXpLevel();

        // The stored level is shown one higher, so stored 0 reads as 1.
        XpTextLevel.text = (LevelXP + 1).ToString();
        XpText.text = currentXp.ToString() + "/" + targetXP;
        // Fill is current over target. Example: 30 of 120 gives 3000 / 120 = 25, then 0.25.
        XpImagebar.fillAmount = ((currentXp * 100f) / int.Parse(targetXP)) / 100f;
    }


    public void goldTextUpgradeBar(int coin)
    {
        GoldText.text = coin.ToString();
    }


    public int totalRequitedCoinFor3Star()
    {
        // The goal is 70% of the 3-star amount. Example: goal 700 gives 70000 / 70 = 1000. Integer
        // division truncates: goal 100 gives 142.
        requiredCoinFor3Star = ((DBAccessBridge.instanceDB.currentModel.levelGoal) * 100) / 70;
        return requiredCoinFor3Star;
    }

    public int totalRequitedCoinFor2star()
    {
        // 85% of the 3-star amount, truncated. Example: 1000 - 150 = 850; for 142 it is 142 - 21 =
        // 121.
        requiredCoinFor2Star = totalRequitedCoinFor3Star() - ((totalRequitedCoinFor3Star() * 15) / 100);
        return requiredCoinFor2Star;
    }

    public int totalRequitedCoinFor1star()
    {
        // 70% of the 3-star amount, which comes back to about the level goal. Example: 1000 - 300
        // = 700; for 142 it is 142 - 42 = 100.
        requiredCoinFor1Star = totalRequitedCoinFor3Star() - ((totalRequitedCoinFor3Star() * 30) / 100);
        return requiredCoinFor1Star;
    }


    #endregion

    public int earnedMoney
    {
        // Coin plus bonus; used for passing, the stars and the saved gold.
        get { return (levelCoin + levelBonus); }
    }
    public int earnedGold
    {
        // Coin alone; the ad reward pays half of this value.
        get { return (levelCoin); }

    }
    public int earnedBonus
    {
        get { return (levelBonus); }

    }
    public int earnedStar
    {
        get { return (noOfStars); }
    }


    /// <summary>
    /// To Update the earned level,bonus,Gold Xp Based On The Correct Order And Claims Using IEnumerator
    /// </summary>
    /// <param name="gold">Level Gold</param>
    /// <param name="bonus">Bonus Added</param>
    /// <param name="xp"> Level Xp</param>
    public void earnedLevelMoney(int gold, int bonus,int xp,bool dustBinBool)
	{
        // stopCoinUIAnimation must start first because it resets count before goldBarProgress
        // loops on it. StartCoroutine runs each body up to its first yield at once, so the first
        // bar step uses the totals from before this call.
        StartCoroutine(stopCoinUIAnimation(xp,dustBinBool));
        StartCoroutine(goldBarProgress(gold,bonus,dustBinBool));

        // In the dust-bin path the gold argument is a loss. If the loss is at least the whole
        // total, coin and bonus both drop to 0. Otherwise it comes out of coin first, and any
        // part bigger than coin comes out of bonus. Nothing happens while the total is zero.
        if (dustBinBool)
        {
            if ((levelCoin + levelBonus) <= 0)
            {

            }
            else if ((levelCoin + levelBonus) <= gold)
            {
                levelCoin = 0;
                levelBonus = 0;
            }
            else
            {
                // Example: coin 50, bonus 30 and a loss of 60. The total 80 is more than 60, coin
                // becomes -10, so bonus drops to 20 and coin goes to 0. A loss of 80 or more
                // zeroes both.
                levelCoin = levelCoin - gold;
                if (levelCoin < 0)
                {
                    levelBonus += levelCoin;
                    levelCoin = 0;
                }
            }
        }
        else
        {
            // Gold and bonus add up, but levelXp holds only this call's XP, which is added
            // straight to the stored XP.
            levelCoin += gold;
            levelBonus += bonus;
            levelXp = xp;

            GlobalDataHandler.instance.setCurrentXPForOnTablePlay(GlobalDataHandler.instance.getCurrentXP() + levelXp);
            xpTextUpgradeBar();

        }

        goldTextUpgradeBar(levelCoin + levelBonus);

        // Bands use the Start thresholds. Example with 1000, 850 and 700: a total of 900 gives 2
        // stars, 700 gives 1, and 699 gives 0. A dust-bin loss can lower the count.
        if (levelCoin + levelBonus >= requiredCoinFor3Star)
        {
            star1.overrideSprite = starFillSprite;
            star2.overrideSprite = starFillSprite;
            star3.overrideSprite = starFillSprite;

            // A disabled animator means the star was not yet reached, so particles play only when
            // a star is newly earned. The third-star sound follows the same rule.
            if (starAnim1.enabled == false) 
            {
                Starpart_01.Play(); 
            }

            if (starAnim2.enabled == false)
            {
                Starpart_02.Play();
            }
            if (starAnim3.enabled == false)
            {
                Starpart_03.Play(); SoundScript._instance.playMe(SoundScript._instance.Star03);

            }

            starAnim1.enabled = true; starAnim2.enabled = true; starAnim3.enabled = true;
            noOfStars = 3;
        }

        else if (levelCoin + levelBonus >= requiredCoinFor2Star && levelCoin + levelBonus < requiredCoinFor3Star)
        {
            star3.overrideSprite = starBlankSprite;
            star2.overrideSprite = starFillSprite;
            star1.overrideSprite = starFillSprite;
            if (starAnim1.enabled == false)
            {
                Starpart_01.Play();
            }
            if (starAnim2.enabled == false)
            {
                Starpart_02.Play();
            }

            starAnim1.enabled = true; starAnim2.enabled = true; starAnim3.enabled = false;	
            noOfStars = 2;
            // Unlike the 3-star case, this sound plays on every call that lands in the 2-star
            // band.
            SoundScript._instance.playMe(SoundScript._instance.Star02);

        }

        else if (levelCoin + levelBonus >= requiredCoinFor1Star && levelCoin + levelBonus < requiredCoinFor2Star)
        {
            star1.overrideSprite = starFillSprite;
            star2.overrideSprite = starBlankSprite;
            star3.overrideSprite = starBlankSprite;

            if (starAnim1.enabled == false)
            {
                Starpart_01.Play();
            }

            starAnim1.enabled = true; starAnim2.enabled = false; starAnim3.enabled = false;
            noOfStars = 1;
            // Also plays on every call that stays in the 1-star band.
            SoundScript._instance.playMe(SoundScript._instance.Star01);

        }

        else
        {
            // Below the 1-star threshold every star is blank and the animators stop.
            star1.overrideSprite = starBlankSprite;
            star2.overrideSprite = starBlankSprite;
            star3.overrideSprite = starBlankSprite;

            starAnim1.enabled = false; starAnim2.enabled = false; starAnim3.enabled = false;
            noOfStars = 0;
        }
  
    }
    /// <summary>
    /// Stop Play The Particiles
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="Playtime"></param>
    /// <returns></returns>
    IEnumerator stopParticleAnimation(GameObject obj, float Playtime)
    {
        // Turning the object off and back on after the frame ends restarts its particles, even if
        // they were still running. It is hidden again after Playtime seconds.
        GoldPart.SetActive(false);
        yield return new WaitForEndOfFrame();
        GoldPart.SetActive(true);
        yield return new WaitForSeconds(Playtime);
        GoldPart.SetActive(false);
    }

    /// <summary>
    /// Play and Stop The XP Particle
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="Playtime"></param>
    /// <returns></returns>
    IEnumerator stopXPParticleAnimation(GameObject obj, float Playtime)
    {
        XPPart.SetActive(false);
        yield return new WaitForEndOfFrame();
        // The XP animator runs only while the particles show. After Playtime the scale is reset to
        // 1 so the icon does not stay mid-animation.
        XPAnimator.enabled = true;
        XPPart.SetActive(true);
        yield return new WaitForSeconds(Playtime);
        XPAnimator.enabled = false;
        XPAnimator.transform.localScale = new Vector3(1, 1, 1);
        XPPart.SetActive(false);
    }


    /// <summary>
    /// Scale UpAnd Down For Gold Earned
    /// </summary>
    /// <param name="getXP"></param>
    /// <param name="dustBinBool"></param>
    /// <returns></returns>
    IEnumerator stopCoinUIAnimation(int getXP, bool dustBinBool)
    {        
        // Resetting count here also restarts a gold bar loop still running from an earlier call.
        count = 0;

        UICoinAnimator.enabled = true;
        // Gold particles play only for gains. XP particles need a positive XP amount as well.
        if(dustBinBool == false)
        {        
            StartCoroutine(stopParticleAnimation(GoldPart, 1));
        }
      
        if (getXP > 0 && dustBinBool == false)
        {
            StartCoroutine(stopXPParticleAnimation(XPPart, 1));
        }
        yield return new WaitForSeconds(1);
        UICoinAnimator.enabled = false;
        // After 1 s the coin animation stops and its scale is set back to normal.
        uiCoins.transform.localScale = new Vector3(1, 1, 1);  
        
    }
    /// <summary>
    /// Goal  Gold Bar Added
    /// </summary>
    /// <param name="myAmount">Gold Amount to be added to the bar</param>
    /// <param name="bonusVal">Bonus InAmount To Be Added To The Bar</param>
    /// <returns></returns>
    IEnumerator goldBarProgress(int myAmount,int bonusVal,bool dustbinBool)
    {
        // Moves the bar in four steps, one per frame, then sets the exact value. For a gain, each
        // step adds a quarter of the gain's share of the 3-star amount.
        dustBinCount = 0;
        while (count < 4)
        {                
            count++;

            if(dustbinBool)
            {
                if (((levelCoin + levelBonus)) <= requiredCoinFor3Star)
                {
                    // While the total is at or under the 3-star amount, each step removes a
                    // quarter of the loss's share. Above it, only the part of the total beyond the
                    // threshold is used, and only when the loss is larger than that part.
                    instance.goldBar.fillAmount = instance.goldBar.fillAmount - (myAmount * 100 / requiredCoinFor3Star) / 400f;
                }
                else if ((levelCoin + levelBonus) > requiredCoinFor3Star )
                {                
                    dustBinCount = (levelCoin + levelBonus) - requiredCoinFor3Star;
                
                    if (myAmount > dustBinCount)
                    {                    
                        instance.goldBar.fillAmount = (instance.goldBar.fillAmount - (dustBinCount * 100 / requiredCoinFor3Star) / 400f);                    
                    }
                }
            }
            else
            {
                if (requiredCoinFor3Star > 0)
                {
                    // Example: 3-star amount 1000 and a gain of 100 + 20. 120 * 100 / 1000 = 12
                    // whole percent, so each step adds 12 / 400 = 0.03.
                    instance.goldBar.fillAmount += ((myAmount + bonusVal) * 100 / requiredCoinFor3Star) / 400f;
                }
            }

            yield return new WaitForEndOfFrame();
        }
        totalamont = myAmount+ bonusVal;    
        // Sets the fill to the whole percent of the 3-star amount earned, for example 850 of 1000
        // gives 0.85. This corrects the step rounding.
        instance.goldBar.fillAmount = (earnedMoney * 100 / requiredCoinFor3Star )/100f;
    }

    public void updateGoldDB()
    {
        // Adds this level's coin plus bonus to the saved gold. Each call adds it again, and
        // showLevelResult calls it once per level.
        int dummy = GlobalDataHandler.instance.getCurrentGold();
        dummy += (levelCoin + levelBonus);
        
        GlobalDataHandler.instance.setCurrentGold(dummy);
    }



    /// <summary>
    /// Set true by showTextResult and cleared in OnEnable.
    /// </summary>
    public bool enableResultScreen = false;

	public void playTicTic(float newPitch)
	{
        // Starts the ticking sound only if it is not already playing, so repeated calls just
        // change the pitch and do not restart the clip.
        if(!ticticAudioSource.isPlaying)
        {
            ticticAudioSource.Play();
        }
        ticticAudioSource.pitch = newPitch;
	}


}
