/*
 * Drives one upgrade panel for a bakery food or kitchen item. It takes its item index from a
 * shared counter on GUIHandlerScript and loads that item's data through DBAccessBridge. From that
 * data and the current level (0 to 3) it fills the price, time, portion, cost and XP texts, the
 * level indicators and the item sprite. The level is stored in GlobalDataHandler under a key made
 * of arena number, upgrade type and item index. A purchase runs clickUpgrade and then the
 * upgradeClick coroutine, which spends the gold and gem prices cached by the last refresh, saves
 * the new level, reloads the panel and plays a three-second effect. Some food items stay locked
 * until a location level is reached, and one item can also be unlocked or refilled with extra food
 * for three gems.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
public class FoodUpgrades03 : MonoBehaviour
{	
    /// <summary>
    /// Selects the food lookups, save keys and sprite arrays when true, and the kitchen ones when
    /// false.
    /// </summary>
    public bool IAmFoodItem;
    public GameObject ValueBar_1;
    public GameObject ValueBar_2;
    public Text foodText;
    public Text	HeadText_1;
    public Text	HeadText_2;
    public Text ValText_1;
    public Text ValText_2;
    public Text NeedGoldText;
    public Text NeedGemText;
    public Text XpText;
    public Image foodItem;
    /// <summary>
    /// Level indicator images; the first `upgrade` entries get the indicator sprite, so at least
    /// three are needed to show level 3.
    /// </summary>
    public Image[] upgradeImageButton;
    public Button UpgradeButton;
    public Button BerryEnabledButton;
    public Button FillExtraFoodButton;
    public GameObject NeedGold;
    public GameObject NeedGem;
    public GameObject Xp;
    public GameObject UpgradeBox;
	/// <summary>
	/// One-based item number as text (shared counter plus one), passed to the database lookup;
	/// kitchentemp is the same for kitchen items.
	/// </summary>
	string foodtemp = string.Empty;
	string kitchentemp = string.Empty;
    /// <summary>
    /// Gold and gem prices of the next level as text, written by needGoldGem and parsed in
    /// upgradeClick; both start at "0" in Start.
    /// </summary>
    string coin;
    string gem;
    string arenaNum = string.Empty;
    /// <summary>
    /// Middle part of the save key, either "-BakeryFoodUpgrades-" or "-BakeryKitchenUpgrades-".
    /// </summary>
    string upgradeType;
    /// <summary>
    /// Raw XP reward of the next level, written by getXP without its " +XP" suffix so upgradeClick
    /// can parse it.
    /// </summary>
    string xp = string.Empty;
    /// <summary>
    /// Current level, clamped to at most 3 after every read; 3 is the finished state.
    /// </summary>
    int upgrade;
    /// <summary>
    /// Zero-based item indices taken from the shared counters; they index the sprite arrays and end
    /// the save key.
    /// </summary>
    int count;
    int kitchencount;
    /// <summary>
    /// Extra food stock of this arena, read in Start and raised by GetMoreExtraFood.
    /// </summary>
    int ExtraFoodNumber;
    public Text UnlockText;
    public Text FillExtraFoodNumberText;
    public Text FillExtraFoodNeedGemText;
	string value = string.Empty;
	public GameObject toogleButton;
	public GameObject AllUpgrdaeDoneImage;
	private bool toogleButtonBool;
	public GameObject UpgradeParticleBackGroundGlow;
	public GameObject UpgradeParticleBackStarGlow;
	public Animator foodImageAnim;
	int currentGold;
	int currentGem;

	public AudioClip ButtonClickSoundClip;

	/// <summary>
	/// Restores the idle look each time the panel is shown. Unity stops a GameObject's coroutines
	/// when it is deactivated, so if the panel closes during upgradeClick's three-second wait, the
	/// glow, animator, scale and button would otherwise stay as the effect left them.
	/// </summary>
	public void OnEnable()
	{
		UpgradeParticleBackGroundGlow.SetActive(false);
		UpgradeParticleBackStarGlow.SetActive(false);
        foodImageAnim.enabled = false;
        foodImageAnim.transform.localScale = new Vector3 (1f,1f,1f);
		UpgradeButton.interactable = true;
	}
	/// <summary>
	/// Reads the shared counters before getUpgradeValuesFromDB advances them, so the next panel
	/// that starts gets the next item. Example: foodUpgradesCount 2 gives count 2 and foodtemp "3".
	/// </summary>
	void Start ()
    {
		coin = "0";
		gem = "0";
		arenaNum = DynamicUIScript.instance.ArenaNum;
		ValueBar_1.SetActive(false);
		ValueBar_2.SetActive(false);
		foodtemp = (GUIHandlerScript.instance.foodUpgradesCount+1).ToString();
		kitchentemp = (GUIHandlerScript.instance.kitchenUpgradesCount+1).ToString();
		count = GUIHandlerScript.instance.foodUpgradesCount;
		kitchencount = GUIHandlerScript.instance.kitchenUpgradesCount;
		// With the false flag, this overload's result is taken as the stored extra food count for
		// this arena.
		ExtraFoodNumber = GlobalDataHandler.instance.setCustomerExtraFoodAvalibality(Convert.ToInt32(DynamicUIScript.instance.ArenaNum),0,false);


		getUpgradeValuesFromDB();
		// Sets upgradeType and reads the level again after the lookup, so both are set even when
		// the database lookup returned false; clickUpgrade calls Contains on upgradeType.
		if(IAmFoodItem){
			upgradeType = "-BakeryFoodUpgrades-";
			// Save key example: arena "3", food type and count 2 give "3-BakeryFoodUpgrades-2".
			upgrade = GlobalDataHandler.instance.setUpgradeStatus(arenaNum+upgradeType+count,upgrade,false);
			if(upgrade>3){
				upgrade=3;
			}

		}else{
			upgradeType = "-BakeryKitchenUpgrades-";
			upgrade = GlobalDataHandler.instance.setUpgradeStatus(arenaNum+upgradeType+kitchencount,upgrade,false);
			if(upgrade>3){
				upgrade=3;
			}
		}
		// Shows the finished image instead of the upgrade button and costs once the level is at
		// its maximum. The item whose number text contains "10" takes a separate branch with the
		// same effect after clamping.
		if (foodtemp.Contains ("10")) {
			if (upgrade > 2) {
				UpgradeButton.gameObject.SetActive (false);
				AllUpgrdaeDoneImage.SetActive (true);
				NeedGold.SetActive (false);
				NeedGem.SetActive (false);
			} else {
				AllUpgrdaeDoneImage.SetActive (false);

			}
		} else if(upgrade >= 3)
        {
            UpgradeButton.gameObject.SetActive(false);
            AllUpgrdaeDoneImage.SetActive(true);
            NeedGold.SetActive(false);
            NeedGem.SetActive(false);
        }
        else
        {
			AllUpgrdaeDoneImage.SetActive (false);

		}
	}

	/// <summary>
	/// Loads the current item's row into DBAccessBridge.instanceDB.currentUpgradeModel and redraws
	/// the whole panel from it and the stored level. The shared food or kitchen counter advances
	/// only on a successful lookup. The method is called from Start, after each upgrade and after
	/// unlocking extra food, and each of these calls advances the counter again.
	/// </summary>
	void getUpgradeValuesFromDB()	{
		// Food panels query only the food table, so a failed food lookup does nothing; the kitchen
		// lookup runs only for non-food panels.
		if(IAmFoodItem){
			if(DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades(foodtemp,arenaNum,"-BakeryFoodUpgrades-")){
				upgradeType = "-BakeryFoodUpgrades-";
				upgrade = GlobalDataHandler.instance.setUpgradeStatus(arenaNum+upgradeType+count,upgrade,false);
				if(upgrade>3){
					upgrade=3;
				}
				foodText.text = DBAccessBridge.instanceDB.currentUpgradeModel.foodName;
			Debug.Log(DBAccessBridge.instanceDB.currentUpgradeModel.foodName + "  Food temp is     ===========  " + foodtemp);

                // Lock checks by item name: a true lock status for the given location level hides
                // the upgrade button and shows the level needed.
                switch(foodText.text){
                            case "Straw Berries":
					if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + 5, false) == true) {
						UnlockText.gameObject.SetActive (true);
						UnlockText.text = "Unlocks at 5 location level";
						UpgradeButton.gameObject.SetActive (false);
						}

                                break;

                            case "Vanilla Cream":
					if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + 9, false) == true) {
						UnlockText.gameObject.SetActive (true);
						UnlockText.text = "Unlocks at 9 location level";
						UpgradeButton.gameObject.SetActive (false);
					}
                                break;

                            case "Candy":
					if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + 13, false) == true) {
						UnlockText.gameObject.SetActive (true);
						UnlockText.text = "Unlocks at 13 location level";
						UpgradeButton.gameObject.SetActive (false);
					}
                                break;

                            case "Chocolate Cream":
					if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + 20, false) == true) {
						UnlockText.gameObject.SetActive (true);
						UnlockText.text = "Unlocks at 20 location level";
						UpgradeButton.gameObject.SetActive (false);
					}
                                break;

                            case "Bone Candy":
					if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + 23, false) == true) {
						UnlockText.gameObject.SetActive (true);
						UnlockText.text = "Unlocks at 23 location level";
						UpgradeButton.gameObject.SetActive(false);
					}
                                break;

                           // Pop Corn counts as locked only while level 15 is locked and extra
                           // food has not been made available; the extra food purchase button is
                           // then shown. Otherwise extra food is marked available, the refill
                           // button is shown, and the status under the fixed key
                           // "3-BakeryFoodUpgrades-9" is raised from 0 to 1.
                           case "Pop Corn":
					if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + 15, false) == true
					    && GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (int.Parse (DynamicUIScript.instance.ArenaNum), false) == false) {
						UnlockText.gameObject.SetActive (true);
						UnlockText.text = "Unlocks at 15 location level";
						UpgradeButton.gameObject.SetActive (false);
						BerryEnabledButton.gameObject.SetActive (true);
					} else {
						
						Debug.Log("<Color=Green> 1 Value of testBool ----------------------------- </Color>  " + GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (int.Parse (DynamicUIScript.instance.ArenaNum), false));
						GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (int.Parse (DynamicUIScript.instance.ArenaNum),true);
						FillExtraFoodButton.gameObject.SetActive(true);

                        if(GlobalDataHandler.instance.setUpgradeStatus("3" + "-BakeryFoodUpgrades-" + 9, 1, false) == 0)
                        {
						      GlobalDataHandler.instance.setUpgradeStatus("3" + "-BakeryFoodUpgrades-" + 9, 1, true);
                        }
					}

                                break;
                            }
            // Food panels show a single price bar.
            ValueBar_1.SetActive(true);
            ValueBar_2.SetActive(false);
            HeadText_1.text = "Price";
           
            NeedGold.SetActive(true);
            NeedGem.SetActive(true);
				string textNumber = foodText.text;
				// For levels 0 to 2, each case shows the price as "current to next", the gold cost
				// and XP of the next level, and the gem cost only when it is not "0". needGoldGem
				// also stores the prices in coin and gem, so the gem call in the condition records
				// the gem price even when it is zero. Level 3 shows only the current value and
				// hides all costs; coin and gem keep their last values, and upgradeClick refuses
				// because the level is already 3.
				switch(textNumber){
				case "Cappuccino":
					switch(upgrade){
					case 0:
					case 1:
					case 2:
						ValText_1.text = values(0,false,upgrade);
						NeedGoldText.text = needGoldGem(0,upgrade);
						XpText.text = getXP(upgrade);
						if(needGoldGem(1,upgrade) != "0"){
							NeedGemText.text = needGoldGem(1,upgrade);
						}else{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values(0,true,upgrade);
						NeedGold.SetActive(false);
						NeedGem.SetActive(false);
						Xp.SetActive (false);
						break;
					}
					break;
				case "Doughnut":
					switch(upgrade){
					case 0:
					case 1:
					case 2:
						ValText_1.text = values(0,false,upgrade);
						NeedGoldText.text = needGoldGem(0,upgrade);
						XpText.text = getXP(upgrade);
						if(needGoldGem(1,upgrade) != "0"){
							NeedGemText.text = needGoldGem(1,upgrade);
						}else{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
                        ValText_1.text = values(0, true, upgrade);
                        Xp.SetActive (false);
						NeedGold.SetActive(false);
						NeedGem.SetActive(false);
						break;
					}
					break;
				case "Cake Base":
					switch(upgrade){
					case 0:
					case 1:
					case 2:	
						ValText_1.text = values(0,false,upgrade);
						NeedGoldText.text = needGoldGem(0,upgrade);
						XpText.text = getXP(upgrade);
						if(needGoldGem(1,upgrade) != "0"){
							NeedGemText.text = needGoldGem(1,upgrade);
						}else{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values(0,true,upgrade);
						NeedGold.SetActive(false);
						NeedGem.SetActive(false);
						Xp.SetActive (false);
						break;
					}
					break;
				case "Butter Scotch Cream":
				case "Vanilla Cream":
				case "Chocolate Cream":
					switch(upgrade){
					case 0:
					case 1:
					case 2:
						ValText_1.text = values(0,false,upgrade);
						NeedGoldText.text = needGoldGem(0,upgrade);
						XpText.text = getXP(upgrade);
						if(needGoldGem(1,upgrade) != "0"){
							NeedGemText.text = needGoldGem(1,upgrade);
						}else{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values(0,true,upgrade);
						NeedGold.SetActive(false);
						NeedGem.SetActive(false);
						Xp.SetActive (false);
						break;
					}
					break;
				case "Straw Berries":
				case "Candy":
				case "Bone Candy":
					switch(upgrade){
					case 0:
					case 1:
					case 2:
						ValText_1.text = values(0,false,upgrade);
						NeedGoldText.text = needGoldGem(0,upgrade);
						XpText.text = getXP(upgrade);
						if(needGoldGem(1,upgrade) != "0"){
							NeedGemText.text = needGoldGem(1,upgrade);
						}else{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values(0,true,upgrade);
						NeedGold.SetActive(false);
						NeedGem.SetActive(false);
						Xp.SetActive (false);
						break;
					}
					break;
				// Pop Corn repeats the lock test. When locked, both costs are hidden; when
				// unlocked, the gold cost is hidden, the upgrade button is shown, and the extra
				// food stock and its three-gem price are filled in. The level switch below only
				// hides objects, so a cost hidden here stays hidden while coin and gem are still
				// recorded.
				case "Pop Corn":
					if (GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNum + "-Levels-" + 15, false) == true
						&& GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (int.Parse (DynamicUIScript.instance.ArenaNum), false) == false) {
						NeedGold.SetActive (false);
						NeedGem.SetActive (false);
						Debug.Log ("<Color=Green> Berry Lock  ----------------------------- </Color>  ");
					} else {
						NeedGold.SetActive (false);
						UpgradeButton.gameObject.SetActive(true);
						FillExtraFoodNumberText.text = "You have " + ExtraFoodNumber;
						FillExtraFoodNeedGemText.text = "3";
						Debug.Log ("<Color=Green> Now berry is Unlocked </Color>  ");
					}
					switch (upgrade) {
					case 0:
					case 1:
					case 2:
						ValText_1.text = values(0, false, upgrade);
						NeedGoldText.text = needGoldGem (0, upgrade);
						XpText.text = getXP (upgrade);
						if (needGoldGem (1, upgrade) != "0") {
							NeedGemText.text = needGoldGem (1, upgrade);
						} else {
							NeedGem.SetActive (false);
						}
						break;
					case 3:
						ValText_1.text = values (0, true, upgrade);
						// Pop Corn also hides the upgrade button at the top level, because the
						// unlocked branch above showed it.
						UpgradeButton.gameObject.SetActive (false);
						NeedGold.SetActive (false);
						NeedGem.SetActive (false);
						Xp.SetActive (false);
						break;
					}
					break;
				}

			// Marks one indicator per reached level; level 2, for example, sets indices 0 and 1.
			// Indicators above the level are not reset here.
			for (int i = 0; i < upgrade; i++) {
				upgradeImageButton [i].overrideSprite = GUIHandlerScript.instance.upGradeIndicator;
			}
			// Picks the item sprite for the level from four parallel arrays indexed by count.
			switch(upgrade){
			case 0:
					foodItem.overrideSprite = GUIHandlerScript.instance.foodUpgrades_0[count];
				break;
			case 1:
					foodItem.overrideSprite = GUIHandlerScript.instance.foodUpgrades_1[count];
				break;
			case 2:
					foodItem.overrideSprite = GUIHandlerScript.instance.foodUpgrades_2[count];
				break;
			case 3:
					foodItem.overrideSprite = GUIHandlerScript.instance.foodUpgrades_3[count];
				break;
			}
			// Advances the shared counter so the next panel's Start reads the next item.
			GUIHandlerScript.instance.foodUpgradesCount++;
			}
		}
		else if(DBAccessBridge.instanceDB.getCurrentLevelValuesForUpgrades(kitchentemp,arenaNum,"-BakeryKitchenUpgrades-")){
			upgradeType = "-BakeryKitchenUpgrades-";
			upgrade = GlobalDataHandler.instance.setUpgradeStatus(arenaNum+upgradeType+kitchencount,upgrade,false);
			if(upgrade>3){
				upgrade=3;
			}
			foodText.text = DBAccessBridge.instanceDB.currentUpgradeModel.foodName;

			// Kitchen panels show preparation time on the first bar and portions on the second.
			ValueBar_1.SetActive(true);
			ValueBar_2.SetActive(true);
			HeadText_1.text = "Time";
			HeadText_2.text = "Portion";
			NeedGold.SetActive(true);
			NeedGem.SetActive(true);
				string textNumber = foodText.text;
				// Follows the food items' level pattern: values(2) gives time with " sec" and
				// values(1) gives portions, as a range below level 3 and the current value at it.
				switch(textNumber){
					case "Cappuccino Dispenser":
					switch(upgrade){
					case 0:
					case 1:
					case 2:
						ValText_1.text = values(2,false,upgrade);
						ValText_2.text = values(1,false,upgrade);
						NeedGoldText.text = needGoldGem(0,upgrade);
						XpText.text = getXP(upgrade);
						if(needGoldGem(1,upgrade) != "0"){
							NeedGemText.text = needGoldGem(1,upgrade);
						}else{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values(2,true,upgrade);
						ValText_2.text = values(1,true,upgrade);
						NeedGold.SetActive(false);
						NeedGem.SetActive(false);
						Xp.SetActive (false);
						break;
					}
						break;
					case "Doughnut Machine":
					switch(upgrade){
					case 0:
					case 1:
					case 2:
						ValText_1.text = values(2,false,upgrade);
						ValText_2.text = values(1,false,upgrade);
						NeedGoldText.text = needGoldGem(0,upgrade);
						XpText.text = getXP(upgrade);
						if(needGoldGem(1,upgrade) != "0"){
							NeedGemText.text = needGoldGem(1,upgrade);
						}else{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values(2,true,upgrade);
						ValText_2.text = values(1,true,upgrade);
						NeedGold.SetActive(false);
						NeedGem.SetActive(false);
						Xp.SetActive (false);
						break;
					}
					break;
					case "Oven":
					switch(upgrade){
					case 0:
					case 1:
					case 2:
						ValText_1.text = values(2,false,upgrade);
						ValText_2.text = values(1,false,upgrade);
						NeedGoldText.text = needGoldGem(0,upgrade);
						XpText.text = getXP(upgrade);
						if(needGoldGem(1,upgrade) != "0"){
							NeedGemText.text = needGoldGem(1,upgrade);
						}else{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValText_1.text = values(2,true,upgrade);
						ValText_2.text = values(1,true,upgrade);
						NeedGold.SetActive(false);
						NeedGem.SetActive(false);
						Xp.SetActive (false);
						break;
					}
					break;
				// Table Top has no time value, so its first bar is hidden and only portions are
				// shown.
				case "Table Top":
					switch(upgrade){
					case 0:
					case 1:
					case 2:
							ValueBar_1.SetActive(false);
						ValText_2.text = values(1,false,upgrade);
						NeedGoldText.text = needGoldGem(0,upgrade);
						XpText.text = getXP(upgrade);
						if(needGoldGem(1,upgrade) != "0"){
							NeedGemText.text = needGoldGem(1,upgrade);
						}else{
							NeedGem.SetActive(false);
						}
						break;
					case 3:
						ValueBar_1.SetActive(false);
						ValText_2.text = values(1,true,upgrade);
						NeedGold.SetActive(false);
						NeedGem.SetActive(false);
						Xp.SetActive (false);
						break;
					}
					break;
				}
				for (int i = 0; i < upgrade; i++) {
					upgradeImageButton [i].overrideSprite = GUIHandlerScript.instance.upGradeIndicator;
				}
				switch(upgrade){
				case 0:
						foodItem.overrideSprite = GUIHandlerScript.instance.kitchenUpgrades_0[kitchencount];
					break;
				case 1:
						foodItem.overrideSprite = GUIHandlerScript.instance.kitchenUpgrades_1[kitchencount];
					break;
				case 2:
						foodItem.overrideSprite = GUIHandlerScript.instance.kitchenUpgrades_2[kitchencount];
					break;
				case 3:
						foodItem.overrideSprite = GUIHandlerScript.instance.kitchenUpgrades_3[kitchencount];
					break;
				}
				GUIHandlerScript.instance.kitchenUpgradesCount++;
		}
		
	}
	/// <summary>
	/// Button handler that starts the purchase for the food or kitchen index. For the item whose
	/// number text contains "10" it starts only below level 3; for the others, upgradeClick checks
	/// the level itself.
	/// </summary>
	public void clickUpgrade(){
		if(upgradeType.Contains("BakeryFoodUpgrades")){
			if(foodtemp.Contains ("10"))
			{
				if (upgrade < 3) {
					StartCoroutine (upgradeClick (count));
				}
			} else {
				StartCoroutine(upgradeClick(count));
			}
		}else{
				StartCoroutine (upgradeClick(kitchencount));
		}
	}
	/// <summary>
	/// Spends the cached prices only if both balances cover them and the level is below 3. Example:
	/// gold 1000, coin "250", gem "0" leaves 750 gold, takes no gems, and raises and saves the
	/// level by one. The parameter hides the count field and supplies the save key index, so
	/// kitchen panels pass kitchencount.
	/// </summary>
	IEnumerator upgradeClick(int count){
		if(GlobalDataHandler.instance.getCurrentGold() >= int.Parse(coin) && GlobalDataHandler.instance.getCurrentGem() >= int.Parse(gem)){
			if(upgrade < 3)
          {
				// Disabled for the length of the effect so the purchase cannot be started again
				// during the wait.
				UpgradeButton.interactable = false;
				upgrade++;
				if(upgrade > 3){
					upgrade = 3;
				}
				if(int.Parse(coin) > 0){
	                currentGold = GlobalDataHandler.instance.getCurrentGold() - int.Parse(coin);
					GlobalDataHandler.instance.setCurrentGold (currentGold);
					GlobalDataHandler.instance.setSpend10000GoldOnUpgrades(int.Parse(coin));
				}
				if(int.Parse(gem) > 0){
					currentGem = GlobalDataHandler.instance.getCurrentGem() - int.Parse(gem);
					GlobalDataHandler.instance.setCurrentGems(currentGem);
				}
				// Saves the new level; the returned value is later sent to analytics.
				int analyticsCurLevel = GlobalDataHandler.instance.setUpgradeStatus(arenaNum+upgradeType+count,upgrade,true);
				// xp still holds the reward read for the level just bought, because the reload
				// below overwrites it.
				GlobalDataHandler.instance.setCurrentXP(int.Parse(xp));
				DynamicUIScript.instance.updateUpperMenu();
				// Reloading refreshes the texts, sprite and indicators, and the cached coin, gem
				// and xp for the next level.
				getUpgradeValuesFromDB();
				UpgradeParticleBackGroundGlow.SetActive(true);
				UpgradeParticleBackStarGlow.SetActive(true);
				foodImageAnim.enabled = true;
				if(GUIHandlerScript.instance.aud.isPlaying)
				{
					GUIHandlerScript.instance.aud.Stop();
				}
				GUIHandlerScript.instance.aud.clip =  ButtonClickSoundClip;
				GUIHandlerScript.instance.aud.Play();
				// The button stays disabled and the glow and animation run for three seconds
				// before the idle state is restored.
				yield return new WaitForSeconds(3f);
				foodImageAnim.enabled = false;
				foodImageAnim.transform.localScale= new Vector3(1f,1f,1f);
				UpgradeParticleBackGroundGlow.SetActive(false);
				UpgradeParticleBackStarGlow.SetActive(false);
				// At level 3 the panel switches to its finished state.
				if(upgrade < 3){
					UpgradeButton.interactable = true;
				}else{
					UpgradeButton.interactable = false;
					UpgradeButton.gameObject.SetActive(false);
					AllUpgrdaeDoneImage.SetActive(true);
					NeedGold.SetActive(false);
					NeedGem.SetActive(false);
				}

				// Reports the upgrade with fixed arguments for each item type, then sends the
				// arena, saved level, item name and type to analytics.
				if (IAmFoodItem) {
					APIClass._Inst.UpgradedIt (IAmFoodItem, "3", "-BakeryFoodUpgrades-", 10);
					AnalyticsTracker.instance.AnalyticsUpgradeCustomEvents(DynamicUIScript.instance.ArenaNum,analyticsCurLevel.ToString(),foodText.text,"BakeryFoodUpgrades");
				} else {
					APIClass._Inst.UpgradedIt (IAmFoodItem, "3", "-BakeryKitchenUpgrades-", 4);
					AnalyticsTracker.instance.AnalyticsUpgradeCustomEvents(DynamicUIScript.instance.ArenaNum,analyticsCurLevel.ToString(),foodText.text,"BakeryKitchenUpgrades");
				}

			}
			else
            {
				yield return null;
			}
		}else{
			// Not enough currency: plays the click sound and shows the shortage message, true for
			// gold and false for gems; gold is checked first.
			SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
			if(GlobalDataHandler.instance.getCurrentGold() < int.Parse(coin)){
				DynamicUIScript.instance.LessOnMoney (true);
			} else if(GlobalDataHandler.instance.getCurrentGem() < int.Parse(gem)){
				DynamicUIScript.instance.LessOnMoney (false);
			}
			yield return null;
		}
		// Runs on every path, and after the three-second wait on a successful purchase.
		if(GlobalDataHandler.instance.getXpRewardRecived()){
			DynamicUIScript.instance.NewXPLevelAvalable();
		}
	}
	/// <summary>
	/// Formats one stat of the current model from its part at index _upgrade: num 0 is price per
	/// portion, 1 is portions at once, and 2 is preparation time with a " sec" suffix. Below the
	/// maximum it returns "current to next", so _upgrade 1 joins parts 1 and 2; with case03 true it
	/// returns only the current part. Any other num gives "0".
	/// </summary>
	string values(int num,bool case03,int _upgrade){
		value = string.Empty;
		switch(num){
		case 0:
			if(!case03){
				value =""+ FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion,_upgrade) +" to "+ FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, _upgrade+1);
			}else{
				value =""+ FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.pricePerPortion, _upgrade);
			}
			return value;
		case 1:
			if(!case03){
				value =""+ FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.portionsAtOnce,_upgrade) +" to "+ FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.portionsAtOnce, _upgrade+1);
			}else{
				value =""+ FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.portionsAtOnce, _upgrade);
			}
			return value;
		case 2:
			if(!case03){
				value =""+ FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.preparationTime,_upgrade) +" to "+ FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.preparationTime, _upgrade+1)+" sec";
			}else{
				value =""+ FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.preparationTime, _upgrade)+" sec";
			}
			return value;
		}
		return "0";
	}
	/// <summary>
	/// Returns the gold (num 0) or gem (num 1) cost at index _upgrade and stores it in coin or gem
	/// for upgradeClick. A "null" result becomes "0", so the later int.Parse gets a number and a
	/// zero cost is skipped.
	/// </summary>
	string needGoldGem(int num,int _upgrade){
		switch(num){
		case 0:
			coin = ""+ FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.needGold,_upgrade);
			if(coin == "null"){
				coin = "0";
			}
			return coin;
		case 1:
			gem = "" + FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.needGem,_upgrade);
			if(gem == "null"){
				gem = "0";
			}
			return gem;
		}
		return "0";
	}
	/// <summary>
	/// Stores the raw XP at index _upgrade in xp for upgradeClick and returns it with a " +XP"
	/// suffix for display.
	/// </summary>
	string getXP(int _upgrade){
		xp = "0";		
		xp = ""+FoodManagerAssistance.gerStringValuesByParts(DBAccessBridge.instanceDB.currentUpgradeModel.xp,_upgrade);
		return xp+" +XP";
	}
	/// <summary>
	/// Unlocks extra food for three gems. It sets the fixed status key to 1, takes the gems, marks
	/// extra food available for this arena and reports it. It then hides the unlock button and
	/// reloads the panel, which now takes Pop Corn's unlocked branch. Without three gems it plays
	/// the click sound and shows the gem shortage message.
	/// </summary>
	public void UpgradeExtraFood(){

		if (GlobalDataHandler.instance.getCurrentGem () >= 3) {
			UnlockText.gameObject.SetActive (false);
			GlobalDataHandler.instance.setUpgradeStatus ("3" + "-BakeryFoodUpgrades-" + 9, 1, true);

			currentGem = GlobalDataHandler.instance.getCurrentGem () - 3;
			GlobalDataHandler.instance.setCurrentGems (currentGem);
			DynamicUIScript.instance.updateUpperMenu ();
			
			GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (int.Parse (DynamicUIScript.instance.ArenaNum), true);
			APIClass._Inst.UpgradedIt (IAmFoodItem, DynamicUIScript.instance.ArenaNum, "-BakeryFoodUpgrades-", 10);
			
			BerryEnabledButton.gameObject.SetActive (false);
			getUpgradeValuesFromDB ();
		} else {
			SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
			DynamicUIScript.instance.LessOnMoney (false);
		}
	}
	/// <summary>
	/// Buys eight more extra food for three gems and saves the new stock for this arena; a stock of
	/// 5, for example, becomes 13. Without three gems it shows the gem shortage message.
	/// </summary>
	public void GetMoreExtraFood(){
		if(GlobalDataHandler.instance.getCurrentGem() >= 3){
			ExtraFoodNumber = ExtraFoodNumber + 8;
			GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (Convert.ToInt32 (DynamicUIScript.instance.ArenaNum), ExtraFoodNumber, true);
			FillExtraFoodNumberText.text = "You have " + ExtraFoodNumber;
			FillExtraFoodNeedGemText.text = "3";

			currentGem = GlobalDataHandler.instance.getCurrentGem () - 3;
			GlobalDataHandler.instance.setCurrentGems (currentGem);
			DynamicUIScript.instance.updateUpperMenu ();
		} else {
			SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
			DynamicUIScript.instance.LessOnMoney (false);
		}

	}
}
