/*
 * Drives one upgradeable item panel. It reads the item's saved level under a key built from arena
 * number, upgrade type and UpgradesNumberAsPerDynamicDB, then shows that level's model and filled
 * indicator slots, and loads costs, XP and build time from DBAccessBridge's current upgrade model.
 * Clicking upgrade either pays gold and gems and stores a finish time with an in-progress flag,
 * or, while a build runs, pays gems to finish at once. A once-per-second invoke of startTimer
 * counts down to the finish time. On expiry or instant finish the level is raised and saved, and
 * getUpgradeValuesFromDB reloads the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

public class ExteriorItemUpgrades : MonoBehaviour
{
	/// <summary>
	/// Current level of this item: indicator slots 0..upgrade-1 are filled and
	/// UpgradesObjects[upgrade] is the visible model.
	/// </summary>
	private int upgrade;
	/// <summary>
	/// Item total for the arena, sent with the upgrade API call; it stays 0 for an arena number the
	/// switch in Start doesn't list.
	/// </summary>
	private int itemcount;
	public string UpgradesNumberAsPerDB=string.Empty;
	public string UpgradesNumberAsPerDynamicDB=string.Empty;
	private string arenaNum = string.Empty;
	private string upgradeType = "-MalibuSeaInteriorUpgrades-";
	/// <summary>
	/// Costs, XP and build time are kept as strings and parsed with int.Parse only when used, so a
	/// non-numeric value throws at click or tick time.
	/// </summary>
	private  string coin;
	private  string gem;
	private  string xp;
	private string upgradeNowGem;
	private string needTimeToUpgrade;

	public GameObject[] UpgradesObjects;
	public GameObject[] IndicatorButton;
	public Image[]  IndicatorbuttonImage;	
	public Sprite IndicatorbuttonBlankSprite;
	public Sprite IndicatorbuttonFillSprite;

	public GameObject  OnlyCoin;
	public GameObject  Coin_Gem;
	public GameObject  UpgradeNow;
	public GameObject  TimeBar;
	public GameObject _particleSystem;

	public Button UpgradeButton;

	public Text ItemNameText;
	public Text OnlyCoinNeedGoldText;

	public Text Coin_GemNeedGoldText_1;
	public Text Coin_GemNeedGemText_2;

	public Text UpgradeNowNeedGemText;
	public Text TimeBarText;

	/// <summary>
	/// Finish time of the running build as stored in GlobalDataHandler; startTimer reads this field
	/// on every tick, so reassigning it changes the countdown.
	/// </summary>
	private DateTime dbTime;
	/// <summary>
	/// Captured when the countdown starts; CurrentTime plus Time.realtimeSinceStartup is what the
	/// timer code treats as the present moment.
	/// </summary>
	private DateTime CurrentTime;
	private DateTime UTCGameTime;

	private int timeCountInSeconds;
	private System.TimeSpan interval;
	private System.TimeSpan timeAtDB;
	private System.TimeSpan timeNow;

	private Image TimeBarImage;
    /// <summary>
    /// Zero until the first successful load, so only later loads (after a level is gained) play the
    /// glow effect.
    /// </summary>
    int count;
    /// <summary>
    /// Reference to this component, handed to the ads manager in showAds.
    /// </summary>
    private ExteriorItemUpgrades ext;
	private int currentGold;
	private int currentGem;

	void OnEnable(){
		_particleSystem.SetActive(false);
	}

	void Start(){
        ext = this;
        TimeBarImage = TimeBar.transform.GetChild(0).GetComponent<Image> ();
		arenaNum = DynamicUIScript.instance.ArenaNum;
		
		OnlyCoin.SetActive (false);
		Coin_Gem.SetActive (false);
		UpgradeNow.SetActive (false);
		TimeBar.SetActive (false);

		// Arenas 1 to 5 choose the key segment and item count; any other value keeps the initial
		// upgradeType and an itemcount of 0.
		switch (arenaNum) {
		case "1":
			upgradeType = "-InteriorUpgrades-";
			itemcount = 11;
			break;
		case "2":
			upgradeType = "-MalibuSeaInteriorUpgrades-";
			itemcount = 14;
			break;
		case "3":
			upgradeType = "-BakeryInteriorUpgrades-";
			itemcount = 14;
			break;
		case "4":
			upgradeType = "-PizzaInteriorUpgrades-";
			itemcount = 13;
			break;
		case "5":
			upgradeType = "-IceCreamInteriorUpgrades-";
			itemcount = 15;
			break;
		}
		// Called with false, the return value is taken as the stored level for this key;
		// getUpgradeValuesFromDB reads it again the same way.
		upgrade = GlobalDataHandler.instance.setUpgradeStatus (arenaNum+upgradeType+UpgradesNumberAsPerDynamicDB, upgrade, false);

		// Fills slot i-1 for each i from 1 to 3 not above the level, e.g. level 2 fills slots 0
		// and 1; slots are never cleared here.
		for (int i = 1; i < 1 + 3; i++) {
			if (i <= upgrade) {
				IndicatorbuttonImage [i - 1].overrideSprite = IndicatorbuttonFillSprite;
			}

		}
			

		// Only the model whose index equals the level stays active; a level beyond the array
		// leaves all of them hidden.
		for (int i = 0; i < UpgradesObjects.Length; i++) {
			if (upgrade == i) {
				
				UpgradesObjects [i].SetActive (true);

			} else {
				UpgradesObjects [i].SetActive (false);
			}
		}


		getUpgradeValuesFromDB ();
		

		// Level 4 or higher offers no further upgrade, so the button is removed.
		if (upgrade > 3) {
			UpgradeButton.gameObject.SetActive (false);
		}

	}


	void getUpgradeValuesFromDB ()
	{
		// Everything below runs only when the bridge reports it loaded the model for this item;
		// otherwise the panel keeps what Start set.
		if (DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades (UpgradesNumberAsPerDB,arenaNum,upgradeType)) {
			upgrade = GlobalDataHandler.instance.setUpgradeStatus (arenaNum+upgradeType+UpgradesNumberAsPerDynamicDB, upgrade, false);


			for (int i = 1; i < 1 + 3; i++) {
				if (i <= upgrade) {
					IndicatorbuttonImage [i - 1].overrideSprite = IndicatorbuttonFillSprite;
				}

			}
			// Build time is read only while a next level exists, i.e. levels 0 to 2, matching the
			// upgrade < 3 checks below.
			if (upgrade < 3) {
				needTimeToUpgrade = getTime (upgrade);
			}

			// If a build was saved as in progress, the countdown resumes against the stored finish
			// time.
			if (GlobalDataHandler.instance.getInteriorUpgradeBoolStatus (arenaNum+upgradeType+UpgradesNumberAsPerDynamicDB)) {
				checkItemIsUpgrading ();
			} 

			for (int i = 0; i < UpgradesObjects.Length; i++) {
				if (upgrade == i) {
				
					UpgradesObjects [i].SetActive (true);

				} else {
					UpgradesObjects [i].SetActive (false);
				}
			}
            // Only count++ belongs to the else; the name and cost lines after it run on every
            // successful load.
            if (count > 0)
            {
                StartCoroutine(stopGlowEffect());
            }
            else
                count++;
				ItemNameText.text = DBAccessBridge.instanceDB.currentUpgradeModel.foodName;


				// Reset before reading, so a branch that reads no costs leaves zeros for
				// upgradeClick to parse.
				coin = "0";
				gem = "0";

				if (upgrade < 3) {
					getXP (upgrade);
					UpgradeNowNeedGemText.text = getUpgradeNowGem (upgrade);
					// This call also stores the gem cost in gem; a result of "0" (including a
					// "null" entry) picks the gold-only panel, which stays hidden while a build
					// runs.
					if (needGoldGem (1, upgrade) == "0") {
						OnlyCoin.SetActive (!GlobalDataHandler.instance.getInteriorUpgradeBoolStatus (arenaNum + upgradeType + UpgradesNumberAsPerDynamicDB));
						Coin_Gem.SetActive (false);

						needGoldGem (0, upgrade); 
						OnlyCoinNeedGoldText.text = coin;

					} else {
						OnlyCoin.SetActive (false);
						Coin_Gem.SetActive (true);

						 needGoldGem (0, upgrade); 
						Coin_GemNeedGoldText_1.text = coin;

						needGoldGem (1, upgrade); 
						Coin_GemNeedGemText_2.text = gem;

						// While a build runs, the cost panels give way to the instant-finish
						// button and the time bar.
						if (GlobalDataHandler.instance.getInteriorUpgradeBoolStatus (arenaNum + upgradeType + UpgradesNumberAsPerDynamicDB)) {
							OnlyCoin.SetActive (false);
							Coin_Gem.SetActive (false);
							UpgradeNow.SetActive (true);
							TimeBar.SetActive (true);
							
						}

					}
				} else {
					// At level 3 or above no costs are read, and the button and cost panels are
					// hidden.
					UpgradeButton.gameObject.SetActive (false);
					OnlyCoin.SetActive (false);
					Coin_Gem.SetActive (false);
					
				}
		} 
	}

    /// <summary>
    /// Shows the glow and plays the upgrade sound for 5 seconds. While the tutorial flag is unset
    /// and the arena number contains "1", it also closes every tutorial panel, re-enables game
    /// buttons and records the tutorial as done.
    /// </summary>
    IEnumerator stopGlowEffect()
    {
        _particleSystem.SetActive(true);
        GUIHandlerScript.instance.aud.PlayOneShot(GUIHandlerScript.instance.extUpgradeClip);
        if (PlayerPrefs.GetInt("ExtUpgradeTut_01") != 1 && DynamicUIScript.instance.ArenaNum.Contains("1"))
        {
            GUIHandlerScript.instance.ExtTut_01.SetActive(false);
            GUIHandlerScript.instance.ExtTut_02.SetActive(false);
            GUIHandlerScript.instance.ExtTut_03.SetActive(false);
            GUIHandlerScript.instance.ExtTut_04.SetActive(false);
            GUIHandlerScript.instance.ExtTut_05.SetActive(false);
            GUIHandlerScript.instance.enableGameButtons();
            PlayerPrefs.SetInt("ExtUpgradeTut_01", 1);
        }
        yield return new WaitForSeconds(5);
        _particleSystem.SetActive(false);
    }
	public void clickUpgrade (){
		
		StartCoroutine (upgradeClick ());
	}

	/// <summary>
	/// Two paths keyed on the in-progress flag: with no build running, gold and gem costs are paid
	/// and a timed build starts; with one running, upgradeNowGem is paid to finish at once.
	/// </summary>
	IEnumerator upgradeClick(){
		if (!GlobalDataHandler.instance.getInteriorUpgradeBoolStatus (arenaNum + upgradeType+ UpgradesNumberAsPerDynamicDB)) {
			// Both balances are checked before either is charged, so a shortfall in one spends
			// nothing.
			if (GlobalDataHandler.instance.getCurrentGold () >= int.Parse (coin) && GlobalDataHandler.instance.getCurrentGem () >= int.Parse (gem)) {
				if (upgrade < 4) {
					UpgradeButton.interactable = false;
					if (int.Parse (coin) > 0) {
						currentGold = GlobalDataHandler.instance.getCurrentGold () - int.Parse (coin);
						GlobalDataHandler.instance.setCurrentGold (currentGold);
						GlobalDataHandler.instance.setSpend10000GoldOnUpgrades (int.Parse (coin));
					} 
					if (int.Parse (gem) > 0) {
						currentGem = GlobalDataHandler.instance.getCurrentGem () - int.Parse (gem);
						GlobalDataHandler.instance.setCurrentGems (currentGem);
					}
					GUIHandlerScript.instance.aud.PlayOneShot (GUIHandlerScript.instance.extUpgradeButtonClip);
					DynamicUIScript.instance.updateUpperMenu ();
					GlobalDataHandler.instance.setCurrentXP (int.Parse (xp));
					// Build time is in minutes; e.g. "30" gives 1800 seconds.
					timeCountInSeconds = int.Parse (needTimeToUpgrade) * 60;
					timeAtDB = TimeSpan.FromSeconds (timeCountInSeconds);
					AnalyticsTracker.instance.AnalyticsUpgradeCustomEvents (DynamicUIScript.instance.ArenaNum, UpgradesNumberAsPerDynamicDB, ItemNameText.text.ToString (), "ExteriorUpgrade");
					APIClass._Inst.UpgradeExteriorFunc (DynamicUIScript.instance.ArenaNum, itemcount, upgradeType);
					// Finish time = currentUTCTime + Time.realtimeSinceStartup + build time; it is
					// saved with the flag set and read back so dbTime matches the stored value.
					dbTime = GlobalDataHandler.instance.currentUTCTime;
					dbTime = dbTime.AddSeconds (Time.realtimeSinceStartup);
					dbTime = dbTime.Add (timeAtDB);
					GlobalDataHandler.instance.setInteriorUpgradeStatus (arenaNum+upgradeType+UpgradesNumberAsPerDynamicDB, dbTime, true);
					dbTime = GlobalDataHandler.instance.getInteriorUpgradeStatus (arenaNum+upgradeType+UpgradesNumberAsPerDynamicDB);
					// Switches the panel to the countdown and starts startTimer.
					checkItemIsUpgrading ();
                    if (PlayerPrefs.GetInt("ExtUpgradeTut_01") != 1 && DynamicUIScript.instance.ArenaNum.Contains("1"))
                    {
                        GUIHandlerScript.instance.ExtTut_01.SetActive(false);
                        GUIHandlerScript.instance.ExtTut_02.SetActive(false);
                        GUIHandlerScript.instance.ExtTut_03.SetActive(false);
                        GUIHandlerScript.instance.ExtTut_04.SetActive(true);
                        yield return new WaitForSeconds(3f);
                    }
					yield return new WaitForSeconds (0.25f);
				} else {
					yield return null;
				}
				
			} else {
				SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
				// A gold shortfall is reported first with true; a gem shortfall is reported with
				// false only when gold suffices.
				if (GlobalDataHandler.instance.getCurrentGold () < int.Parse (coin)) {
					DynamicUIScript.instance.LessOnMoney (true);
				} else if (GlobalDataHandler.instance.getCurrentGem () < int.Parse (gem)) {
					DynamicUIScript.instance.LessOnMoney (false);
				}
				yield return null;
			}
			// Runs after both the paid and the short-of-funds paths.
			if (GlobalDataHandler.instance.getXpRewardRecived ()) {
				DynamicUIScript.instance.NewXPLevelAvalable ();
			}
		} else {
			// Instant finish costs upgradeNowGem, which getUpgradeValuesFromDB set for the current
			// level.
			if (GlobalDataHandler.instance.getCurrentGem () >= int.Parse (upgradeNowGem)) {
				if (upgrade < 4) {
					UpgradeButton.interactable = false;
					currentGem = GlobalDataHandler.instance.getCurrentGem () - int.Parse (upgradeNowGem);
					GlobalDataHandler.instance.setCurrentGems (currentGem);

					DynamicUIScript.instance.updateUpperMenu ();
					// Clearing the flag and cancelling the invoke stop the countdown before the
					// level is raised, so startTimer cannot reach its own expiry increment as
					// well.
					GlobalDataHandler.instance.setInteriorUpgradeStatus (arenaNum+upgradeType+UpgradesNumberAsPerDynamicDB, dbTime, false);
					UpgradeNow.SetActive (false);
					TimeBar.SetActive (false);
					CancelInvoke ();
					GUIHandlerScript.instance.aud.PlayOneShot (GUIHandlerScript.instance.extUpgradeGemButtonClip);
					yield return new WaitForSeconds (0.25f);

					// Same completion steps as the expiry branch in startTimer (raise, count,
					// save, reload), plus a report of the forced upgrade to the API.
					upgrade++;
					GlobalDataHandler.instance.setFullyUpgratedResNum();
					APIClass._Inst.SetForceExteriorUpgrade (DynamicUIScript.instance.ArenaNum, int.Parse (UpgradesNumberAsPerDynamicDB), ItemNameText.text, upgrade);
					GlobalDataHandler.instance.setUpgradeStatus (arenaNum+upgradeType+UpgradesNumberAsPerDynamicDB, upgrade, true);
					if (upgrade < 3) {
						UpgradeButton.interactable = true;
					} else {
						UpgradeButton.interactable = false;
						UpgradeButton.gameObject.SetActive (false);
					}
					getUpgradeValuesFromDB ();
				} else {
					yield return null;
				}
			} else {
				SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);

				DynamicUIScript.instance.LessOnMoney (false);
				yield return null;
			}
		}

	}
		
	/// <summary>
	/// Shows the countdown UI, reloads dbTime from storage and records the present moment, then
	/// runs startTimer at once and every second after; at level 3 or above the button is hidden.
	/// </summary>
	void checkItemIsUpgrading ()
	{
		OnlyCoin.SetActive (false);
		Coin_Gem.SetActive (false);
		UpgradeNow.SetActive (true);
		TimeBar.SetActive (true);
		dbTime = GlobalDataHandler.instance.getInteriorUpgradeStatus (arenaNum+upgradeType+UpgradesNumberAsPerDynamicDB);
		if (upgrade < 3) {
			UpgradeButton.interactable = true;
		} else {
			UpgradeButton.interactable = false;
			UpgradeButton.gameObject.SetActive (false);
		}

		CurrentTime = GlobalDataHandler.instance.currentUTCTime;
		UTCGameTime = CurrentTime.AddSeconds (Time.realtimeSinceStartup);
		InvokeRepeating ("startTimer", 0f, 1f);
	}

	/// <summary>
	/// num 0 reads the gold cost for _upgrade into coin, and 1 reads the gem cost into gem with
	/// "null" turned into "0"; any other num returns "0" and sets nothing.
	/// </summary>
	private  string needGoldGem (int num,int _upgrade)
	{
		switch (num) {

		case 0:
			coin = FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.needGold, _upgrade);
			return coin;
		case 1:
			gem = FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.needGem, _upgrade);
			if (gem == "null") {
				gem = "0";
			} 
			return gem;

		default:
			return "0";
		}
	}

	/// <summary>
	/// Like needGoldGem, these helpers store their result in a field as well as returning it;
	/// upgradeClick and startTimer read the fields.
	/// </summary>
	private  string  getXP (int _upgrade)
	{
		xp = "0";
		xp = FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.xp, _upgrade);
		return xp;
	}

	private  string  getUpgradeNowGem (int _upgrade)
	{
		upgradeNowGem = "0";
		upgradeNowGem = FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.needGemToUpgradeNow, _upgrade);
		return upgradeNowGem;

	}

	string  getTime (int _upgrade)
	{
		needTimeToUpgrade = string.Empty;
		needTimeToUpgrade = FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.needTimeToUpgrade, _upgrade);
		return needTimeToUpgrade;
	}

	/// <summary>
	/// Flips on each tick to blink the indicator slot of the level under construction.
	/// </summary>
	private bool countBool;

	/// <summary>
	/// Runs once per second while a build is in progress.
	/// </summary>
	private void startTimer ()
	{
		UTCGameTime = CurrentTime.AddSeconds (Time.realtimeSinceStartup);

		// Remaining time = finish time - present moment.
		interval = (dbTime.Subtract (UTCGameTime));
		if (interval.TotalSeconds > 0) {

			if (!countBool) {
				// Slot index upgrade is the next one to fill, because the slots below it are
				// already filled.
				IndicatorbuttonImage [upgrade].overrideSprite = IndicatorbuttonFillSprite;
				countBool = true;
			} else {
				IndicatorbuttonImage [upgrade].overrideSprite = IndicatorbuttonBlankSprite;
				countBool = false;
			}

			// Fill = elapsed / total; e.g. a 30-minute build with 600 s left gives (1800 - 600) /
			// 1800 ≈ 0.67.
			TimeBarImage.fillAmount = (float)((int.Parse (needTimeToUpgrade) * 60) - interval.TotalSeconds) / (int.Parse (needTimeToUpgrade) * 60);
			// Only the Hours, Minutes and Seconds parts are shown, so whole days do not appear.
			TimeBarText.text = string.Format ("{0:00}:{1:00}:{2:00}", interval.Hours, interval.Minutes, interval.Seconds);
            
            if (PlayerPrefs.GetInt("ExtUpgradeTut_01") != 1 && DynamicUIScript.instance.ArenaNum.Contains("1"))
            {
                GUIHandlerScript.instance.ExtTut_04.SetActive(false);
                GUIHandlerScript.instance.ExtTut_05.SetActive(true);
            }
        } 
		else {

			// On expiry the flag is cleared and the level is raised and saved before the panel
			// reloads for the new level.
			GlobalDataHandler.instance.setInteriorUpgradeStatus (arenaNum+upgradeType+UpgradesNumberAsPerDynamicDB, dbTime,false);

			UpgradeNow.SetActive (false);
			TimeBar.SetActive (false);

			upgrade++;

			GlobalDataHandler.instance.setFullyUpgratedResNum();
			int p= GlobalDataHandler.instance.setUpgradeStatus (arenaNum+upgradeType+UpgradesNumberAsPerDynamicDB, upgrade,true);
			if (upgrade < 3) {
				UpgradeButton.interactable = true;
			} else {
				UpgradeButton.interactable = false;
				UpgradeButton.gameObject.SetActive (false);
			}
			getUpgradeValuesFromDB ();

			// Stops the repeating tick; a new build restarts it through checkItemIsUpgrading.
			CancelInvoke ();
		}
	}

    public void showAds()
    {
        AdsManagerScript.instance.ShowAdsAtInteriorUpgrade(ext);
    }
    /// <summary>
    /// Moves the stored finish time 1800 seconds (30 minutes) earlier, reports this to the API and
    /// saves it with the flag still set; a running startTimer uses the new dbTime on its next tick.
    /// </summary>
    public void adsFinished()
    {
        timeCountInSeconds = int.Parse(needTimeToUpgrade) * 60;
        timeAtDB = TimeSpan.FromSeconds(timeCountInSeconds);
        dbTime = GlobalDataHandler.instance.getInteriorUpgradeStatus(arenaNum + upgradeType + UpgradesNumberAsPerDynamicDB);
        TimeSpan sub = TimeSpan.FromSeconds(1800);
        APIClass._Inst.UpgradeExteriorAdsFunc(DynamicUIScript.instance.ArenaNum, int.Parse(UpgradesNumberAsPerDynamicDB), 1800);

        dbTime = dbTime.Subtract(sub);
        GlobalDataHandler.instance.setInteriorUpgradeStatus(arenaNum + upgradeType + UpgradesNumberAsPerDynamicDB, dbTime, true);
        dbTime = GlobalDataHandler.instance.getInteriorUpgradeStatus(arenaNum + upgradeType + UpgradesNumberAsPerDynamicDB);
    }
}
