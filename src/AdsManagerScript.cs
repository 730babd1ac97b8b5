using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Advertisements;


/// <summary>
/// Singleton. Shows a Unity rewarded ad if one is ready, otherwise an AppLovin interstitial, and
/// grants the reward named by adsPlaceName once the ad finishes.
/// </summary>
public class AdsManagerScript : MonoBehaviour
{
    public static AdsManagerScript instance;

    public Text AdsNotReady;

    private const string RewardedPlacementId = "rewardedVideo";
    private const string SDK_KEY = "YOUR_APPLOVIN_SDK_KEY";
    private const string REWARDED_VIDEO_BUTTON_TITLE_PRELOAD = "Preload Rewarded Video";
    private const string REWARDED_VIDEO_BUTTON_TITLE_LOADING = "Show Rewarded Video";
    private const string REWARDED_VIDEO_BUTTON_TITLE_SHOW = "Show Rewarded Video";

    public ExteriorItemUpgrades extUpgrade;

    string androidGameId = "YOUR_ANDROID_GAME_ID";
    string iOSGameId = "YOUR_IOS_GAME_ID";
    string adsPlaceName = string.Empty;

    private void Awake()
    {
        
        // The first instance wins; later copies destroy their whole GameObject.
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    void Start()
    {
        AppLovin.SetSdkKey(SDK_KEY);
        AppLovin.InitializeSdk();
        AppLovin.SetTestAdsEnabled("true");
        // The string names the GameObject that receives AppLovin events.
        AppLovin.SetUnityAdListener("AdsController");

        // Pre-load all interstitial ads
        AppLovin.PreloadInterstitial();
    }

    /// <summary>
    /// Tries the Unity rewarded placement first and falls back to AppLovin. If neither is ready, it
    /// reports no ads and preloads for next time.
    /// </summary>
    private void ShowAppLovinInterstitial(string adsName)
    {
        if (Advertisement.IsReady(RewardedPlacementId))
        {
            Debug.Log("Show Unity ads");
            // adsPlaceName must be set before the ad shows, because the finish callbacks read it
            // to pick the reward.
            adsPlaceName = adsName;
            ShowUnityRewardedAdsAds(adsName);
        }
        else if (AppLovin.HasPreloadedInterstitial())
        {
            Debug.Log("Show Ads AppLovin");
            adsPlaceName = adsName;
            AppLovin.ShowInterstitial();
        }
        else
        {
            DynamicUIScript.instance.NoadsAvalable();
            AppLovin.PreloadInterstitial();
        }
    }

    /// <summary>
    /// Only HIDDENINTER grants the reward, so closing an interstitial counts as finishing it.
    /// </summary>
    private void onAppLovinEventReceived(string ev)
    {
        if (ev.Contains("DISPLAYEDINTER"))
        {
            return;
        }
        if (ev.Contains("HIDDENINTER"))
        {
            AnalyticsTracker.instance.AnalyticsWatchAdsCustomEvents("AppLovinAds");
            APIClass._Inst.setAdsCount("AppLovinAds");
            afterShowingadsResult();
        }
    }

    private void ShowUnityRewardedAdsAds(string adsName)
    {
        AdsNotReady.text = string.Empty;
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.adsButtonClickClip);
        if (!Advertisement.IsReady(RewardedPlacementId))
        {
            Debug.Log(string.Format("Ads not ready for placement '{0}'", RewardedPlacementId));
            adsName = string.Empty;
            return;
        }
        adsPlaceName = adsName;

        var showOptions = new ShowOptions { resultCallback = HandleShowResult };
        Advertisement.Show(RewardedPlacementId, showOptions);
        AnalyticsTracker.instance.AnalyticsWatchAdsCustomEvents("UnityAds");
        APIClass._Inst.setAdsCount("UnityAds");
    }

    void afterShowingadsResult()
    {
        // Keys must match the strings callers pass to ShowRewardedAd. An unknown or empty name
        // grants nothing but still clears the name and preloads.
        switch (adsPlaceName)
        {
            case "Get50Coins":
                DynamicUIScript.instance.playcoinAnimToCoinTopPanel(false, 1);
                break;
            case "Get50CoinsOnMainMenu":
                DynamicUIScript.instance.playcoinAnimToCoinTopPanel(true, 2);
                break;
            case "Get1Gem":
                APIClass._Inst.GetGemByAds();
                // The GemAdsTimer pref is reset to 0 before the timer restarts.
                PlayerPrefs.SetInt("GemAdsTimer", 0);
                DynamicUIScript.instance.stratGemTimer();

                DynamicUIScript.instance.playcoinAnimToCoinTopPanel(false, 3);
                break;
            case "LevelCompletedPassedResult":
                GUIScript.instance.showResultAfterAds();
               
                break;
            case "LevelFailedResult":
                CustomerHandlerScript._instance.payGemsToGetExtraORwatchAds(false);
                break;
            case "interiorUpgrade":
                extUpgrade.adsFinished();
                break;
        }
        // Cleared after each result, so a later callback without a new request grants nothing.
        adsPlaceName = string.Empty;
        AppLovin.PreloadInterstitial();

    }

    /// <summary>
    /// No result callback, so this never grants a reward.
    /// </summary>
    public void ShowDefaultAd()
    {
        if (!Advertisement.IsReady())
        {
            Debug.Log("Ads not ready for default placement");
            return;
        }

        Advertisement.Show();
    }

    public void ShowAdsAtInteriorUpgrade(ExteriorItemUpgrades _extUpgrade)
    {
        // Stored first, because afterShowingadsResult calls adsFinished on it when the ad
        // finishes.
        extUpgrade = _extUpgrade;
        ShowRewardedAd("interiorUpgrade");
    }

    public void ShowRewardedAd(string adsName)
    {
        ShowAppLovinInterstitial(adsName);
    }

    /// <summary>
    /// Only Finished grants the reward. Skipped or failed ads just clear the status text.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                AnalyticsTracker.instance.AnalyticsWatchAdsCustomEvents("UnityAds");

                afterShowingadsResult();
                StartCoroutine(stopAdsText());
                break;
            case ShowResult.Skipped:
                AdsNotReady.text = string.Empty;
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                AdsNotReady.text = string.Empty;
                Debug.LogError("The ad failed to be shown.");
                break;
        }

    }

    IEnumerator stopAdsText()
    {
        yield return new WaitForSeconds(2f);
        AdsNotReady.text = string.Empty;
    }

    /// <summary>
    /// Adds 50 gold and refreshes the upper panel. CoinMoveAnimationThroughScript calls this when
    /// its coin reaches the last point.
    /// </summary>
    public void coinOnMainMenu()
    {
        GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + 50);
        AchievementsManager.instance.UpperPanel();
    }

    public void freeCoin()
    {
        GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + 50);     

        AchievementsManager.instance.UpperPanel();
    }
    /// <summary>
    /// Adds one gem and refreshes the upper panel.
    /// </summary>
    public void freeGem()
    {
        GlobalDataHandler.instance.setCurrentGems(GlobalDataHandler.instance.getCurrentGem()+1);
        AchievementsManager.instance.UpperPanel();
    }
}
