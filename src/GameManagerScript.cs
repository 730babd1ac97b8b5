/*
 * Sets up the kitchen for the current level and tracks the coins earned in it. Awake keeps the
 * first instance as the shared singleton and loads the level model keyed by arena name plus level
 * number. Start then switches on ingredients, plates, warmers, pans and the corn boiler according
 * to mission lock checks and stored upgrade levels. OnEnable resets the level's coin, bonus and
 * star counters and derives the coin target. goldBarProgress animates the gold bar over up to 20
 * frames and shares the count field with stopCoinUIAnimation, which resets it to zero.
 */
using UnityEngine;
using System.Collections;

public class GameManagerScript : MonoBehaviour {

	/// <summary>
	/// Set by the first Awake to run; any later copy destroys its own GameObject.
	/// </summary>
	public static GameManagerScript instance = null;
	public bool customerInIt;
    public Availability[] hotDogPlateOnTable;
    public Availability[] BreadOmelettePlateOnTable;
	public Availability[] CornOnTable;
	public GameObject[] WarmerOnTable;
	public GameObject[] PanL;
	public GameObject[] PanR;
	public SpriteRenderer[] hotDogonPlates;
	public SpriteRenderer[] BreadOmeletteonPlates;
	private string currentSelectedLevelKey;
	public LevelModel currentModel;
	/// <summary>
	/// Reused scratch value: each block in Start overwrites it with the upgrade level it just read,
	/// so after Start it holds the last one read.
	/// </summary>
	public int upgradeOnTable;

	public UnityEngine.Sprite[] waterCups;
	public UnityEngine.Sprite[] bunsOnTable;
	public UnityEngine.Sprite[] buns;
	public UnityEngine.Sprite[] breadOnTable;
	public UnityEngine.Sprite[] bread;
	public UnityEngine.Sprite[] eggOntable;
	public UnityEngine.Sprite[] chickenOnTable;
	public UnityEngine.Sprite[] lettuceOnTable;
	public UnityEngine.Sprite[] lettuce;
	public UnityEngine.Sprite[] tomatoOnTable;
	public UnityEngine.Sprite[] tomato;
	public UnityEngine.Sprite[] scallionOnTable;
	public UnityEngine.Sprite[] scallion;
	public UnityEngine.Sprite[] corn;
	public UnityEngine.Sprite[] berry;
	public UnityEngine.Sprite[] chickenUncooked;
	public UnityEngine.Sprite[] chickenCooked;
	public UnityEngine.Sprite[] chickenOverCooked;
	public UnityEngine.Sprite[] eggUncooke;
	public UnityEngine.Sprite[] eggCooked;
	public UnityEngine.Sprite[] eggOverCooked;
	public UnityEngine.Sprite[] coconutMachine;
	public UnityEngine.Sprite[] eggFryPan;
	public UnityEngine.Sprite[] chickenFryPan;
	public UnityEngine.Sprite[] foodWarmer;
	public UnityEngine.Sprite[] cornBoilerEmptyBucket;
	public UnityEngine.Sprite[] cornBoilerHandle;
	public UnityEngine.Sprite[] cornBoilerBase;
	public UnityEngine.Sprite[] CustomerBun;
	public UnityEngine.Sprite[] CustomerEggs;
	public UnityEngine.Sprite[] CustomerBread;
	public UnityEngine.Sprite[] CustomerChicken;
	public UnityEngine.Sprite[] customerWaterCup;
	public UnityEngine.Sprite[] CustomerLettuce;
	public UnityEngine.Sprite[] CustomerTomato;
	public UnityEngine.Sprite[] CustomerScallion;
	public UnityEngine.Sprite[] CustomerCorn;
	public UnityEngine.Sprite[] CustomerBerry;
	public GameObject AutoMaticFoodMachine;
	public GameObject FryPan;
	public GameObject Boiler;
	public GameObject chickenOnTableObj;
	public GameObject chickenBread;
	public GameObject scallionOnTableObj;
	public GameObject lettuceOnTableObj;
	public GameObject tomatoOnTableObj;
	/// <summary>
	/// Frame counter for goldBarProgress. That loop stops at 20, and only stopCoinUIAnimation sets
	/// it back to 0, so a new progress run animates only after a reset.
	/// </summary>
	private int count;
	public int speedOfObjects = 40;

	public UnityEngine.Sprite FlamableBurnerSprite;
	public UnityEngine.Sprite plateUnlockSprite;
	public UnityEngine.SpriteRenderer[] BurnersSetsL;
	public UnityEngine.SpriteRenderer[] BurnersSetsR;
	public UnityEngine.SpriteRenderer[] PlateLeft;
	public UnityEngine.SpriteRenderer[] PlateRight;
	public UnityEngine.Animator UICoinAnimator;
	public GameObject uiCoins;
	private int levelCoin;
	private int levelBonus;
	private int levelXp;
	private int requiredCoin;
	private int noOfStars;
	public int totalPlateFilled;
	private int dustBinCount;
	private LevelSelectScript levelSelect;
	/// <summary>
	/// Coin mark halfway between the level goal and the required coin total, set in OnEnable.
	/// </summary>
	int star2Coins;
	private void Awake()
	{
		levelSelect = new LevelSelectScript();
		if (instance == null)
		{
			instance = this;
		}
		else
		{
			// Destroy takes effect at the end of the frame, so the rest of Awake still runs for a
			// duplicate.
			Destroy(gameObject);
		}
		Debug.Log ("............." + levelSelect.LevelNumber);
		// The level key is the arena name joined directly to the level number.
		currentSelectedLevelKey = DynamicUIScript.instance.ArenaName + levelSelect.LevelNumber;
		currentModel = GlobalDataHandler.instance.getLevelForKey (currentSelectedLevelKey);
	}
	void Start()
	{
		// Each feature is switched on only when the lock-status call returns false. The same check
		// on mission 4 also gates the hot dog plates, the warmers and the right pans.
		if (!GlobalDataHandler.instance.setMissionTypeLockStatus ("1-Levels-" +8, false)) {
			scallionOnTableObj.SetActive (true);
		}
		if (!GlobalDataHandler.instance.setMissionTypeLockStatus ("1-Levels-" + 11, false)) {
			lettuceOnTableObj.SetActive (true);
		}
		if (!GlobalDataHandler.instance.setMissionTypeLockStatus ("1-Levels-" + 12, false)) {
			tomatoOnTableObj.SetActive (true);
		}
		if (!GlobalDataHandler.instance.setMissionTypeLockStatus ("1-Levels-"+4, false)) {
			chickenOnTableObj.SetActive (true);
			chickenBread.SetActive (true);
			upgradeOnTable = GlobalDataHandler.instance.setUpgradeStatus ("1-KitchenUpgrades-"+4, 0, false);
			// The loop bound is inclusive: upgrade level 0 unlocks one plate and level 2 unlocks
			// three, so the arrays need at least level+1 entries.
			for (int f=0; f <= upgradeOnTable; f++) {
				hotDogPlateOnTable [f].available=true;
				PlateRight [f].sprite = plateUnlockSprite;
			}
		}
		// Bread-omelette plates and left pans are unlocked with no mission check.
		upgradeOnTable = GlobalDataHandler.instance.setUpgradeStatus ("1-KitchenUpgrades-"+3, 0, false);
		for (int h=0; h <= upgradeOnTable; h++) {
			BreadOmelettePlateOnTable[h].available=true;
			PlateLeft [h].sprite = plateUnlockSprite;
		}
		if (!GlobalDataHandler.instance.setMissionTypeLockStatus ("1-Levels-"+4, false)) {
			upgradeOnTable = GlobalDataHandler.instance.setUpgradeStatus ("1-KitchenUpgrades-"+5, 0, false);
			for (int l=0; l <= upgradeOnTable; l++) {
				WarmerOnTable [l].SetActive (true);
			}
		}
		upgradeOnTable = GlobalDataHandler.instance.setUpgradeStatus ("1-KitchenUpgrades-"+1, 0, false);
		for (int p=0; p <= upgradeOnTable; p++) {
			PanL [p].SetActive (true);
			BurnersSetsL [p].sprite = FlamableBurnerSprite;
		}
		if (!GlobalDataHandler.instance.setMissionTypeLockStatus ("1-Levels-"+4, false)) {
			upgradeOnTable = GlobalDataHandler.instance.setUpgradeStatus ("1-KitchenUpgrades-"+2, 0, false);
			for (int i=0; i <= upgradeOnTable; i++) {
				PanR [i].SetActive (true);
				BurnersSetsR [i].sprite = FlamableBurnerSprite;
			}
		}
		if (!GlobalDataHandler.instance.setMissionTypeLockStatus ("1-Levels-"+18, false)) {
			Boiler.SetActive (true);
			upgradeOnTable = GlobalDataHandler.instance.setUpgradeStatus ("1-KitchenUpgrades-"+6, 0, false);
			for (int i=0; i <= upgradeOnTable; i++) {
				// Indices 0 and 1 both unlock slot 0, and higher indices unlock their own slot, so
				// level 3 sets slots 0, 2 and 3.
				if (i == 0 || i == 1) {
					CornOnTable [0].available = true;
				} else {
					CornOnTable [i].available = true;
				}
			}
		}

		// The animator stays off until stopCoinUIAnimation briefly enables it.
		UICoinAnimator.enabled = false;
	}

	void OnEnable(){
		DynamicUIScript.instance.OnClick ("hideTaskPanel");
		DynamicUIScript.instance.OnClick ("hideGamePlayUpperMenu");
		// Per-level totals restart each time the object is enabled.
		levelCoin = 0;
		levelBonus = 0;
		requiredCoin = 0;
		noOfStars = 0;
		levelXp = GlobalDataHandler.instance.getCurrentXP();
		// The arena number is converted to int to ask whether the automatic machine should be
		// shown in place of the fry pan.
		if (GlobalDataHandler.instance.getCurrentAutoMaticMachineBool (System.Convert.ToInt32 (DynamicUIScript.instance.ArenaNum))) {
			AutoMaticFoodMachine.SetActive (true);
			FryPan.SetActive (false);
		} else {
			AutoMaticFoodMachine.SetActive (false);
			FryPan.SetActive (true);
		}

		// This call is made for its side effect of setting requiredCoin; the next line recomputes
		// the value.
		totalRequitedCoin();
		// Example: goal 70 gives required 100, so star2Coins = (100 - 70)/2 + 70 = 85.
		star2Coins = ((totalRequitedCoin() - (currentModel.levelGoal))/2) + currentModel.levelGoal;
	}
	public int totalRequitedCoin(){
		// Integer math: goal 70 gives 700/7 = 100, and goal 50 gives 500/7 = 71, with the
		// remainder dropped.
		requiredCoin = (currentModel.levelGoal*10)/7; 
		return requiredCoin;
	}
	/// <summary>
	/// Total earned this level, gold plus bonus.
	/// </summary>
	public int earnedMoney{ get { 
			return levelCoin + levelBonus;
		} }
	public int earnedGold{ get { 
			return levelCoin;
		} }
	public int earnedBonus{ get { 
			return levelBonus;
		} }
	public int earnedStar{ get { 
			return noOfStars;
		} }

	public void updateGoldDB(){
		int updatedGold = GlobalDataHandler.instance.getCurrentGold ();
		// Adds this level's gold and bonus to the stored total.
		updatedGold += (earnedGold + earnedBonus);
		GlobalDataHandler.instance.setCurrentGold (updatedGold);
	}
	/// <summary>
	/// Waits 0.25 s, plays the coin animator for 0.5 s, then stops it and restores the coin icon's
	/// scale to 1.
	/// </summary>
	IEnumerator stopCoinUIAnimation()
	{
		count=0;
		yield return new WaitForSeconds(.25f);
		UICoinAnimator.enabled = true;
		yield return new WaitForSeconds(.5f);
		UICoinAnimator.enabled = false;
		uiCoins.transform.localScale = new Vector3 (1, 1, 1);
	}
	/// <summary>
	/// Moves the gold bar one step per frame for up to 20 frames. A gain adds ((amount + bonus)*100
	/// / required)/2000 per step, with the percent integer-divided first. With required 100, amount
	/// 10 and bonus 5, each step adds 0.0075, and twenty steps add 0.15. In dustbin mode the step
	/// is subtracted instead: it uses myAmount while earnings are within the target, and only the
	/// overflow once they exceed it.
	/// </summary>
	IEnumerator goldBarProgress( int myAmount, int bonusVal, bool dustbinBool)	
	{
		dustBinCount = 0;
		while (count < 20) {
			count += 1;
			if (dustbinBool == true) {
				if ((levelCoin + levelBonus) <= totalRequitedCoin ()) {
					GUIScript.instance.goldBar.fillAmount = GUIScript.instance.goldBar.fillAmount - ((myAmount*100/totalRequitedCoin ())/2000f);
				} else if ((levelCoin + levelBonus) > totalRequitedCoin ()) {
					// Overflow above the target; the bar drops by this amount only when myAmount
					// is larger than it.
					dustBinCount = ((levelCoin + levelBonus) - totalRequitedCoin ());
					if (myAmount > dustBinCount) {
						GUIScript.instance.goldBar.fillAmount = GUIScript.instance.goldBar.fillAmount - ((dustBinCount*100/totalRequitedCoin ())/2000f);
					}
				}
			} else {
				// This guard keeps the gain step from dividing by zero when the target is 0.
				if (totalRequitedCoin () > 0) {
					GUIScript.instance.goldBar.fillAmount = GUIScript.instance.goldBar.fillAmount + (((myAmount+bonusVal)*100/totalRequitedCoin ())/2000f);
				}
			}
			// Yields one frame between steps.
			yield return 0;		
		}
		yield return new WaitForEndOfFrame ();
	}
	/// <summary>
	/// The body is empty, so calling it changes nothing.
	/// </summary>
	public void updateGemsDB(){
	}
}
