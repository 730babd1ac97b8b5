/*
 * Works out the gold lost when an order is thrown away and plays the bin's feedback.
 * playDustBinSound first calls currentGoldLoss, which zeroes goldLoss and adds one amount per food
 * item in the order through progressCalculater, or, for order types with no case, through the item
 * name. Each amount comes from a four-step table chosen by the value
 * GlobalDataHandler.setUpgradeStatus returns for that item's upgrade key. The total is then passed
 * to GUIScript and shown as "-N" on dustBinText, and the bin's sound and animation play until
 * stopEatAnimation hides the bin 1.9 seconds later. goldLoss, tempUpgrade and defaltValue are
 * fields shared across these calls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class OnDustbin : MonoBehaviour
{
	/// <summary>
	/// Set by the first instance to wake; any later copy destroys its own game object in Awake, so
	/// other scripts reach the dustbin through this field.
	/// </summary>
	public static OnDustbin instance;
	public Text dustBinText;
	public GameObject dustBin;

	/// <summary>
	/// Running total for the current discard. The per-item methods only add to it, so
	/// currentGoldLoss must zero it before each order.
	/// </summary>
	int goldLoss;
	/// <summary>
	/// Holds the last value returned by setUpgradeStatus and is handed back as that call's second
	/// argument on the next lookup, so it carries over between items and between discards.
	/// </summary>
	int tempUpgrade;
	/// <summary>
	/// Set only by the order switch's default branch, so the name-based lookup runs just for order
	/// types with no case of their own; it is cleared again after that lookup.
	/// </summary>
	bool defaltValue;
	Animator anim;
	AudioSource audio;

	void Awake()
	{
		if (instance == null)
		{
			instance = this;
		}
		else
		{
			Destroy(gameObject);
		}

		anim = GetComponent<Animator>();
		audio = GetComponent<AudioSource>();
		// The animator stays off until playDustBinSound turns it on, and stopEatAnimation turns it
		// off again.
		anim.enabled = false;
	}

	public void endeatAnimation()
	{
	}

	/// <summary>
	/// Waits 0.5 s before stopping the animator, then 1.4 s more before hiding the bin, so the bin
	/// stays visible for 1.9 s after each discard.
	/// </summary>
	IEnumerator stopEatAnimation()
	{
		yield return new WaitForSeconds(0.5f);
		anim.enabled = false;
		yield return new WaitForSeconds(1.4f);
		dustBin.SetActive(false);
	}

	/// <summary>
	/// The loss is computed before anything is reported, so the GUI total and the "-N" text use the
	/// same value; name is only consulted when myType has no case in currentGoldLoss.
	/// </summary>
	public void playDustBinSound(LevelManagerScript.Orders myType, string name)
	{
		currentGoldLoss(myType, name);
		// goldLoss is passed as a positive number; the minus sign appears only in the text below.
		GUIScript.instance.earnedLevelMoney( goldLoss, 0,0,true);
		dustBinText.text = "-" + goldLoss.ToString();
		dustBin.SetActive(true);
		audio.PlayOneShot(SoundScript._instance.dustbin);
		anim.enabled = true;
		StartCoroutine(stopEatAnimation());
	}

	/// <summary>
	/// Zeroes goldLoss, then sums one table amount per ingredient of the order. Example: a HOTDOG
	/// when the chicken lookup returns 1 and the bread lookup returns 2 costs 6 + 4 = 10, shown as
	/// "-10".
	/// </summary>
	void currentGoldLoss(LevelManagerScript.Orders orderNo,string name)
	{
		goldLoss = 0;

		// Each order case lists its ingredients, and every listed item adds its own amount, so
		// orders with more parts cost more.
		switch (orderNo)
		{
			case LevelManagerScript.Orders.HOTDOG:
				progressCalculater("chickenUpgrade");
				progressCalculater("breadUpgrade");
				break;
			case LevelManagerScript.Orders.BREAD_OMELETTE:
				progressCalculater("OmeletteUpgrade");
				progressCalculater("BunUpgrade");
				break;
			case LevelManagerScript.Orders.COCONUT_WATER:
				progressCalculater("CoconutwaterUpgrade");
				break;
			case LevelManagerScript.Orders.BREAD_OMELETTE_SAUSIGE:
				progressCalculater("OmeletteUpgrade");
				progressCalculater("BunUpgrade");
				progressCalculater("LettuceUpgrade");
				break;
			case LevelManagerScript.Orders.BREAD_OMELETTE_TAMOTO:
				progressCalculater("OmeletteUpgrade");
				progressCalculater("BunUpgrade");
				progressCalculater("TamotoUpgrade");
				break;
			case LevelManagerScript.Orders.HOTDOG_COMPLETE:
				progressCalculater("chickenUpgrade");
				progressCalculater("breadUpgrade");
				progressCalculater("ScallionUpgrade");
				break;
			case LevelManagerScript.Orders.BREAD_OMELETTE_COMPLETE:
				progressCalculater("OmeletteUpgrade");
				progressCalculater("BunUpgrade");
				progressCalculater("TamotoUpgrade");
				progressCalculater("LettuceUpgrade");
				break;
			case LevelManagerScript.Orders.CORN:
				progressCalculater("CornUpgrade");
				break;
			// Unlisted order types add nothing here; the flag sends them to the name switch below.
			default:
				defaltValue = true;
				break;
		}

		if (defaltValue)
		{
			// Names not listed here leave goldLoss at 0, so the bin then shows "-0".
			switch (name)
			{
				// Each name maps to one upgrade key and to the same table progressCalculater uses
				// for that key. Lookup results 0 to 3 give base plus result, with base 5 for
				// chicken and omelette, 2 for bread, bun, coconut water and corn, and 1 for
				// tomato, lettuce and scallion; any other result adds nothing.
				case "tikki":
					tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + (int)LevelManagerScript.FoodUpgradeType.chickenUpgrade, tempUpgrade);
					switch (tempUpgrade)
					{
						case 0: goldLoss += 5; break;
						case 1: goldLoss += 6; break;
						case 2: goldLoss += 7; break;
						case 3: goldLoss += 8; break;
					} break;

				case "omelettle":
					tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + (int)LevelManagerScript.FoodUpgradeType.OmeletteUpgrade, tempUpgrade);
					switch (tempUpgrade)
					{
						case 0: goldLoss += 5; break;
						case 1: goldLoss += 6; break;
						case 2: goldLoss += 7; break;
						case 3: goldLoss += 8; break;
					} break;

				case "hotdogonplate-0":
				case "hotdogonplate-1":
				case "hotdogonplate-2":
					tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + (int)LevelManagerScript.FoodUpgradeType.breadUpgrade, tempUpgrade);
					switch (tempUpgrade)
					{
						case 0: goldLoss += 2; break;
						case 1: goldLoss += 3; break;
						case 2: goldLoss += 4; break;
						case 3: goldLoss += 5; break;
					} break;

				case "breadonplate-0":
				case "breadonplate-1":
				case "breadonplate-2":
				case "breadUpgrade":
					tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + (int)LevelManagerScript.FoodUpgradeType.BunUpgrade, tempUpgrade);
					switch (tempUpgrade)
					{
						case 0: goldLoss += 2; break;
						case 1: goldLoss += 3; break;
						case 2: goldLoss += 4; break;
						case 3: goldLoss += 5; break;
					} break;

				case "tomato":
					tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + (int)LevelManagerScript.FoodUpgradeType.TamotoUpgrade, tempUpgrade);
					switch (tempUpgrade)
					{
						case 0: goldLoss += 1; break;
						case 1: goldLoss += 2; break;
						case 2: goldLoss += 3; break;
						case 3: goldLoss += 4; break;
					} break;

				case "lettucepot":
					tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + (int)LevelManagerScript.FoodUpgradeType.LettuceUpgrade, tempUpgrade);
					switch (tempUpgrade)
					{
						case 0: goldLoss += 1; break;
						case 1: goldLoss += 2; break;
						case 2: goldLoss += 3; break;
						case 3: goldLoss += 4; break;
					} break;

				case "creamstick":
					tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + (int)LevelManagerScript.FoodUpgradeType.ScallionUpgrade, tempUpgrade);
					switch (tempUpgrade)
					{
						case 0: goldLoss += 1; break;
						case 1: goldLoss += 2; break;
						case 2: goldLoss += 3; break;
						case 3: goldLoss += 4; break;
					} break;

				case "CoconutWaterCup":
					tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + (int)LevelManagerScript.FoodUpgradeType.CoconutwaterUpgrade, tempUpgrade);
					switch (tempUpgrade)
					{
						case 0: goldLoss += 2; break;
						case 1: goldLoss += 3; break;
						case 2: goldLoss += 4; break;
						case 3: goldLoss += 5; break;
					} break;

				case "chickenpice":
					tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + (int)LevelManagerScript.FoodUpgradeType.CornUpgrade, tempUpgrade);
					switch (tempUpgrade)
					{
						case 0: goldLoss += 2; break;
						case 1: goldLoss += 3; break;
						case 2: goldLoss += 4; break;
						case 3: goldLoss += 5; break;
					} break;
			}

			// Cleared so that the next discard with a listed order type skips the name switch.
			defaltValue = false;
		}
	}

	/// <summary>
	/// Adds the amount for one upgrade name to goldLoss. It builds the key "1-FoodUpgrades-"
	/// followed by the integer value of the matching FoodUpgradeType, stores the lookup's result in
	/// tempUpgrade and picks the amount from that result. Unknown names change neither field, and
	/// this method never zeroes goldLoss itself.
	/// </summary>
	public void progressCalculater(string name)
	{
		switch (name)
		{
			case "chickenUpgrade":
				tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + (int)LevelManagerScript.FoodUpgradeType.chickenUpgrade, tempUpgrade);
				// Result 0 adds 5 and each higher result adds one more, up to 8 at 3; results
				// outside 0 to 3 add nothing.
				switch (tempUpgrade)
				{
					case 0: goldLoss += 5; break;
					case 1: goldLoss += 6; break;
					case 2: goldLoss += 7; break;
					case 3: goldLoss += 8; break;
				} break;

			case "breadUpgrade":
				tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + (int)LevelManagerScript.FoodUpgradeType.breadUpgrade, tempUpgrade);
				switch (tempUpgrade)
				{
					case 0: goldLoss += 2; break;
					case 1: goldLoss += 3; break;
					case 2: goldLoss += 4; break;
					case 3: goldLoss += 5; break;
				} break;

			case "OmeletteUpgrade":
				tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + (int)LevelManagerScript.FoodUpgradeType.OmeletteUpgrade, tempUpgrade);
				switch (tempUpgrade)
				{
					case 0: goldLoss += 5; break;
					case 1: goldLoss += 6; break;
					case 2: goldLoss += 7; break;
					case 3: goldLoss += 8; break;
				} break;

			case "BunUpgrade":
				tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + (int)LevelManagerScript.FoodUpgradeType.BunUpgrade, tempUpgrade);
				switch (tempUpgrade)
				{
					case 0: goldLoss += 2; break;
					case 1: goldLoss += 3; break;
					case 2: goldLoss += 4; break;
					case 3: goldLoss += 5; break;
				} break;

			case "ScallionUpgrade":
				tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + (int)LevelManagerScript.FoodUpgradeType.ScallionUpgrade, tempUpgrade);
				switch (tempUpgrade)
				{
					case 0: goldLoss += 1; break;
					case 1: goldLoss += 2; break;
					case 2: goldLoss += 3; break;
					case 3: goldLoss += 4; break;
				} break;

			case "LettuceUpgrade":
				tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + (int)LevelManagerScript.FoodUpgradeType.LettuceUpgrade, tempUpgrade);
				switch (tempUpgrade)
				{
					case 0: goldLoss += 1; break;
					case 1: goldLoss += 2; break;
					case 2: goldLoss += 3; break;
					case 3: goldLoss += 4; break;
				} break;

			case "TamotoUpgrade":
				tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + (int)LevelManagerScript.FoodUpgradeType.TamotoUpgrade, tempUpgrade);
				switch (tempUpgrade)
				{
					case 0: goldLoss += 1; break;
					case 1: goldLoss += 2; break;
					case 2: goldLoss += 3; break;
					case 3: goldLoss += 4; break;
				} break;

			case "CornUpgrade":
				tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + (int)LevelManagerScript.FoodUpgradeType.CornUpgrade, tempUpgrade);
				switch (tempUpgrade)
				{
					case 0: goldLoss += 2; break;
					case 1: goldLoss += 3; break;
					case 2: goldLoss += 4; break;
					case 3: goldLoss += 5; break;
				} break;

			case "CoconutwaterUpgrade":
				tempUpgrade = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-" + (int)LevelManagerScript.FoodUpgradeType.CoconutwaterUpgrade, tempUpgrade);
				switch (tempUpgrade)
				{
					case 0: goldLoss += 2; break;
					case 1: goldLoss += 3; break;
					case 2: goldLoss += 4; break;
					case 3: goldLoss += 5; break;
				} break;
		}
	}
}
