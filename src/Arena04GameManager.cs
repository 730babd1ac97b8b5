/*
 * Applies the player's saved unlocks and upgrade levels to the level-4 pizza kitchen scene when it
 * loads. Awake registers a single scene-wide instance and starts the current level through
 * DBAccessBridge. Start resets the task counters and launches checkUpgrades. That coroutine reads
 * each stored level from GlobalDataHandler, uses it as an index into the sprite arrays, and shows
 * or hides machines, ovens and table tops. The public customer… and …UpgradeValue fields keep the
 * levels read here. Extra square and round table tops are revealed by two coroutines, and
 * PlayerPrefs flags record each reveal so its lock animation plays only once.
 */
using UnityEngine;
using System.Collections;

public class Arena04GameManager : MonoBehaviour {
	/// <summary>
	/// Set by the first instance to wake; any later copy destroys its own GameObject in Awake.
	/// </summary>
	public static Arena04GameManager instance;

	/// <summary>
	/// Both task counters are set to 0 in Start; nothing in this class changes them after that.
	/// </summary>
	public int ServePizzaTask;
	public int ServeJuicetask;
	public GameObject[] FoodOnTable;
	public GameObject[] FoodOnTableSquarePizza;
	public GameObject[] FoodOnTableRoundPizza;
	public GameObject[] JuiceMachine;
	public GameObject[] PotatoMachine;
	public GameObject[] Potato;
	public GameObject[] OvenForCoocking;
	public GameObject[] OvenWindowCoocking;
	public GameObject[] SquarePizzaTableTop;
	public GameObject[] RoundPizzaTableTop;
	public Sprite[] PizzaUnCoockedSquare;
	public Sprite[] PizzaCoockedSquare;
	public Sprite[] PizzaUnCoockedRound;
	public Sprite[] PizzaCoockedRound;
	public Sprite[] PizzaUnCoockedSquareOven;
	public Sprite[] PizzaCoockedSquareOven;
	public Sprite[] PizzaOverCoockedSquare;
	public Sprite[] PizzaOverCoockedRound;
	public Sprite[] PizzaOverCoockedSquareOven;
	public Sprite[] Grill;
	public Sprite[] PotatoCoockedSprite;
	public Sprite[] JuiceCupSprite;
	public Sprite[] CheeseUnCoockedSquare;
	public Sprite[] CheeseCoockedSquare;
	public Sprite[] CheeseUnCoockedRound;
	public Sprite[] CheeseCoockedRound;
	public Sprite[] CheeseUnCoockedSquareOven;
	public Sprite[] CheeseCoockedSquareOven;
	public Sprite[] SauceUnCoockedSquare;
	public Sprite[] SauceCoockedSquare;
	public Sprite[] SauceUnCoockedRound;
	public Sprite[] SauceCoockedRound;
	public Sprite[] SauceUnCoockedSquareOven;
	public Sprite[] SauceCoockedSquareOven;
	public Sprite[] PepperoniUnCoockedSquare;
	public Sprite[] PepperoniCoockedSquare;
	public Sprite[] PepperoniUnCoockedRound;
	public Sprite[] PepperoniCoockedRound;
	public Sprite[] PepperoniUnCoockedSquareOven;
	public Sprite[] PepperoniCoockedSquareOven;
	public Sprite[] CapsicumUnCoockedSquare;
	public Sprite[] CapsicumCoockedSquare;
	public Sprite[] CapsicumUnCoockedRound;
	public Sprite[] CapsicumCoockedRound;
	public Sprite[] CapsicumUnCoockedSquareOven;
	public Sprite[] CapsicumCoockedSquareOven;
	public Sprite[] OlivesUnCoockedSquare;
	public Sprite[] OlivesCoockedSquare;
	public Sprite[] OlivesUnCoockedRound;
	public Sprite[] OlivesCoockedRound;
	public Sprite[] OlivesUnCoockedSquareOven;
	public Sprite[] OlivesCoockedSquareOven;
	public Sprite[] OninsUnCoockedSquare;
	public Sprite[] OninsCoockedSquare;
	public Sprite[] OninsUnCoockedRound;
	public Sprite[] OninsCoockedRound;
	public Sprite[] OninsUnCoockedSquareOven;
	public Sprite[] OninsCoockedSquareOven;
	/// <summary>
	/// From here to SauceSpoonSprite, each array is indexed directly by a stored upgrade level in
	/// checkUpgrades. Each array needs an entry for every level that can be stored, or the lookup
	/// throws IndexOutOfRangeException.
	/// </summary>
	public Sprite[] SquarePizzaBaseOnTableSprite;
	public Sprite[] RoundPizzaBaseOnTableSprite;
	public Sprite[] sauceSpriteOntable;
	public Sprite[] ServingsauceSprite;
	public Sprite[] CheeseSpriteOntable;
	public Sprite[] ServingCheeseSprite;
	public Sprite[] PepperoniSpriteOntable;
	public Sprite[] ServingPepperoniSprite;
	public Sprite[] OlivesSpriteOntable;
	public Sprite[] ServingOlivesSprite;
	public Sprite[] OnionsSpriteOntable;
	public Sprite[] ServingOnionsSprite;
	public Sprite[] CapsicumSpriteOntable;
	public Sprite[] ServingCapsicumSprite;
	public Sprite[] SauceSpoonSprite;
	LevelSelectScript levelSelect;

	[Header("-- Food On Plate--")]
	public SpriteRenderer[] JuiceCup;
	[Header("-- Food On Plate--")]
	public SpriteRenderer[] PotatoSpriteRenderer;
	[Header("-- Food On Plate--")]
	public SpriteRenderer [] OvenWindow;
	[Header("-- On Plate Food --")]
	public SpriteRenderer SquarePizzaBaseOnTableSpriteRenderer;
	[Header("-- On Plate Food --")]
	public SpriteRenderer RoundPizzaBaseOnTableSpriteRenderer;
	[Header("-- On Plate Food --")]
	public SpriteRenderer sauceSpriteRendererOntable;
	[Header("-- On Plate Food --")]
	public SpriteRenderer ServingsauceSpriteRenderer;
	[Header("-- On Plate Food --")]
	public SpriteRenderer CheeseSpriteRendererOntable;
	[Header("-- On Plate Food --")]
	public SpriteRenderer ServingCheeseSpriteRenderer;
	[Header("-- On Plate Food --")]
	public SpriteRenderer PepperoniSpriteRendererOntable;
	[Header("-- On Plate Food --")]
	public SpriteRenderer ServingPepperoniSpriteRenderer;
	[Header("-- On Plate Food --")]
	public SpriteRenderer OnionsSpriteRendererOntable;
	[Header("-- On Plate Food --")]
	public SpriteRenderer ServingOnionsSpriteRenderer;
	[Header("-- On Plate Food --")]
	public SpriteRenderer OlivesSpriteRendererOntable;
	[Header("-- On Plate Food --")]
	public SpriteRenderer ServingOlivesSpriteRenderer;
	[Header("-- On Plate Food --")]
	public SpriteRenderer CapsicumSpriteRendererOntable;
	[Header("-- On Plate Food --")]
	public SpriteRenderer ServingCapsicumSpriteRenderer;
	[Header("-- On Plate Food --")]
	public SpriteRenderer SauceSpoonSpriteRenderer;
	/// <summary>
	/// Scratch value reused for every upgrade read in checkUpgrades; after that coroutine finishes
	/// it holds whichever level was read last.
	/// </summary>
	private int upgrdae;
	public int waterCupUpgradeValue;
	public int drinkMachineUpgradeValue;
	public int potatoMachineUpgradeValue;
	public Sprite[] CustomerJuiceCupsSprite;
	public Sprite[] CustomerPotatoSprite;
	public Sprite[] CustomerSquarePizzaSprite;
	public Sprite[] CustomerSquareSauceSprite;
	public Sprite[] CustomerSquareCheeseSprite;
	public Sprite[] CustomerSquarePepperoniSprite;
	public Sprite[] CustomerSquareOnionsSprite;
	public Sprite[] CustomerSquareOlivesSprite;
	public Sprite[] CustomerSquareCapsicumSprite;
	public Sprite[] CustomerRoundPizzaSprite;
	public Sprite[] CustomerRoundSauceSprite;
	public Sprite[] CustomerRoundCheeseSprite;
	public Sprite[] CustomerRoundPepperoniSprite;
	public Sprite[] CustomerRoundOnionsSprite;
	public Sprite[] CustomerRoundOlivesSprite;
	public Sprite[] CustomerRoundCapsicumSprite;
	/// <summary>
	/// Each customer… field is filled in checkUpgrades with the same level that picks the matching
	/// table sprite.
	/// </summary>
	public int customerDrinkcupUpgrade;
	public int customerPotatoUpgrade;
	public int customerSquarePizzaCrustUpgrade;
	public int customerRoundPizzaCrustUpgrade;
	public int customerSauceUpgrade;
	public int customerCheeseUpgrade;
	public int customerPepperoniUpgrade;
	public int customerOnionsUpgrade;
	public int customerOlivesUpgrade;
	public int customerCapsicumUpgrade;
	public int CustomerExtraFood;

	/// <summary>
	/// Table-top slots, locks and lock animators are addressed by fixed indices 0 to 2 in the
	/// reveal coroutines, so each array needs at least three entries.
	/// </summary>
	public GameObject[] SquareTableTopObjectLock;
	public GameObject[] RoundTableTopObjectLock;
	public Animator[] SquareTableTopLockAnimation;
	public Animator[] RoundTableTopLockAnimation;

	/// <summary>
	/// Each of these objects is only switched on in checkUpgrades, when its level check allows it;
	/// none is switched off in this class.
	/// </summary>
	public GameObject RoundPizzaBaseCrustOnTableObj;
	public GameObject PepperoniOnTableObj;
	public GameObject OnionOnTableObj;
	public GameObject TomatoPureeOnTableObj;
	public GameObject OlivesOnTableObj;
	public GameObject CapsicumOnTableObj;

	public Sprite[] ExtraFoodBerrySprite;
	public Sprite[] ExtraFoodBerryCustomerSprite;
	public SpriteRenderer[] ExtraFoodBerrySpriteRenderer;
	/// <summary>
	/// The StartCurrentLevel call sits outside the else branch, so it runs for every instance that
	/// wakes, including one whose GameObject is being destroyed.
	/// </summary>
	void Awake () {
		levelSelect = new LevelSelectScript ();
		if (instance == null) {
			instance = this;
		} else {
			Destroy (this.gameObject);
		}
		DBAccessBridge.instanceDB.StartCurrentLevel ();
	}

	// Use this for initialization
	void Start () {
		// Reset before the upgrade coroutine starts, so every scene load begins with zero served
		// tasks.
		ServePizzaTask = 0;
		ServeJuicetask = 0;
		StartCoroutine (checkUpgrades ());

		// Records 4 under the "currentPlayingLevel" key in PlayerPrefs each time the scene starts.
		PlayerPrefs.SetInt ("currentPlayingLevel", 4);
	}

	/// <summary>
	/// Runs once per scene load. It works through a fixed list of keys built as
	/// "4-&lt;group&gt;-&lt;n&gt;": "Levels" keys gate ingredient objects, "PizzaFoodUpgrades" keys
	/// pick sprites, and "PizzaKitchenUpgrades" keys choose which machines and table tops are
	/// shown.
	/// </summary>
	IEnumerator checkUpgrades(){
		// A zero-second wait still suspends the coroutine until a later frame, so everything below
		// runs after the Start calls of objects present at load.
		yield return new WaitForSeconds (0.0f);
		// When the lock check for key "4-Levels-4" returns false, the pepperoni object is shown.
		// The same test follows for keys 7, 12, 24 and 29, each with its own ingredient.
		if (!GlobalDataHandler.instance.setMissionTypeLockStatus ("4" + "-" + "Levels" + "-" + 4.ToString (), false)) {
			PepperoniOnTableObj.SetActive (true);
		}
		if (!GlobalDataHandler.instance.setMissionTypeLockStatus ("4" + "-" + "Levels" + "-" + 7.ToString (), false)) {
			OnionOnTableObj.SetActive (true);
		}
		if (!GlobalDataHandler.instance.setMissionTypeLockStatus ("4" + "-" + "Levels" + "-" + 12.ToString (), false)) {
			TomatoPureeOnTableObj.SetActive (true);
		}
		if (!GlobalDataHandler.instance.setMissionTypeLockStatus ("4" + "-" + "Levels" + "-" + 24.ToString (), false)) {
			OlivesOnTableObj.SetActive (true);
		}
		if (!GlobalDataHandler.instance.setMissionTypeLockStatus ("4" + "-" + "Levels" + "-" + 29.ToString (), false)) {
			CapsicumOnTableObj.SetActive (true);
		}
		 //drink cup
		upgrdae = GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaFoodUpgrades" + "-" + 0.ToString (), 0, false);
		// upgrdae now holds the level for "4-PizzaFoodUpgrades-0". It is copied to both cup fields
		// and used as the sprite index for every juice cup renderer.
		waterCupUpgradeValue = upgrdae;
		customerDrinkcupUpgrade = upgrdae;
		for (var i = 0; i < JuiceCup.Length; i++) {
			JuiceCup [i].sprite = JuiceCupSprite [upgrdae];
		}
		//coocked potato
		upgrdae = GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaFoodUpgrades" + "-" + 1.ToString (), 0, false);
		// The potato level picks one cooked-potato sprite, which is applied to every potato
		// renderer.
		customerPotatoUpgrade = upgrdae;
		for (var i = 0; i < PotatoSpriteRenderer.Length; i++) {
			PotatoSpriteRenderer [i].sprite = PotatoCoockedSprite [upgrdae];
		}
		//Square CrustOnTable
		upgrdae = GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaFoodUpgrades" + "-" + 2.ToString (), 0, false);
		customerSquarePizzaCrustUpgrade = upgrdae;
		// The square crust is read from food key 2, while the round crust further down uses key 7;
		// the key numbers do not follow the order of the blocks.
		SquarePizzaBaseOnTableSpriteRenderer.sprite = SquarePizzaBaseOnTableSprite [upgrdae];

		//Cheese on table
		upgrdae = GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaFoodUpgrades" + "-" + 3.ToString (), 0, false);
		// The table renderer and the serving renderer take the same index, so their two sprite
		// arrays must be the same length. The same holds for each topping block below.
		CheeseSpriteRendererOntable.sprite = CheeseSpriteOntable [upgrdae];
		ServingCheeseSpriteRenderer.sprite = ServingCheeseSprite [upgrdae];
		customerCheeseUpgrade = upgrdae;

		//Pepperoni on table
		upgrdae = GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaFoodUpgrades" + "-" + 4.ToString (), 0, false);
		PepperoniSpriteRendererOntable.sprite = PepperoniSpriteOntable [upgrdae];
		ServingPepperoniSpriteRenderer.sprite = ServingPepperoniSprite [upgrdae];
		customerPepperoniUpgrade = upgrdae;

		//Onions on table
		upgrdae = GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaFoodUpgrades" + "-" + 5.ToString (), 0, false);
		OnionsSpriteRendererOntable.sprite = OnionsSpriteOntable [upgrdae];
		ServingOnionsSpriteRenderer.sprite = ServingOnionsSprite [upgrdae];
		customerOnionsUpgrade = upgrdae;

		//sauce on table
		upgrdae = GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaFoodUpgrades" + "-" + 6.ToString (), 0, false);
		sauceSpriteRendererOntable.sprite = sauceSpriteOntable [upgrdae];
		ServingsauceSpriteRenderer.sprite = ServingsauceSprite [upgrdae];
		// Sauce is the only item that also changes a third renderer, the spoon, from the same
		// level.
		SauceSpoonSpriteRenderer.sprite = SauceSpoonSprite [upgrdae];
		customerSauceUpgrade = upgrdae;

		//Round CrustOnTable
		upgrdae = GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaFoodUpgrades" + "-" + 7.ToString (), 0, false);
		RoundPizzaBaseOnTableSpriteRenderer.sprite = RoundPizzaBaseOnTableSprite [upgrdae];
		customerRoundPizzaCrustUpgrade = upgrdae;

		//Olives on table
		upgrdae = GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaFoodUpgrades" + "-" + 8.ToString (), 0, false);
		OlivesSpriteRendererOntable.sprite = OlivesSpriteOntable [upgrdae];
		ServingOlivesSpriteRenderer.sprite = ServingOlivesSprite [upgrdae];
		customerOlivesUpgrade = upgrdae;

		//Capsicum on table
		upgrdae = GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaFoodUpgrades" + "-" + 9.ToString (), 0, false);
		CapsicumSpriteRendererOntable.sprite = CapsicumSpriteOntable [upgrdae];
		ServingCapsicumSpriteRenderer.sprite = ServingCapsicumSprite [upgrdae];
		customerCapsicumUpgrade = upgrdae;

		//Extra food berry
		upgrdae = GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaFoodUpgrades" + "-" + 10.ToString (), 0, false);
		// Food key 10 sets the extra-food level and the berry sprite on every berry renderer.
		CustomerExtraFood = upgrdae;
		for (var i = 0; i < ExtraFoodBerrySpriteRenderer.Length; i++) {
			ExtraFoodBerrySpriteRenderer [i].sprite = ExtraFoodBerrySprite [upgrdae];
		}

		// drinkmachine
		upgrdae = GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaKitchenUpgrades" + "-" + 0.ToString (), 0, false);
		// Kitchen key 0 chooses one drink machine: only the machine whose index equals the level
		// stays active. If the level is not below JuiceMachine.Length, all of them are hidden.
		drinkMachineUpgradeValue = upgrdae;
		for (var i = 0; i < JuiceMachine.Length; i++) {
			if (i == upgrdae) {
				JuiceMachine [i].gameObject.SetActive (true);
			} else {
				JuiceMachine [i].gameObject.SetActive (false);

			}
		}
		// potato machine
		upgrdae = GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaKitchenUpgrades" + "-" + 1.ToString (), 0, false);
		// Same single-active rule for the potato machines, driven by kitchen key 1.
		potatoMachineUpgradeValue = upgrdae;
		for (var i = 0; i < PotatoMachine.Length; i++) {
			if (i == upgrdae) {
				PotatoMachine [i].gameObject.SetActive (true);
			} else {
				PotatoMachine [i].gameObject.SetActive (false);
			}
			// This switch sits inside the machine loop, so it repeats once per machine with the
			// same result. Levels 0 and 1 show one potato, 2 shows two and 3 shows three. Any
			// other level shows none, and nothing here hides potatoes.
			switch (upgrdae) {
				
			case 0:
				Potato [0].SetActive (true);
				break;

			case 1:
				Potato [0].SetActive (true);
				break;
			case 2:
				Potato [0].SetActive (true);
				Potato [1].SetActive (true);
				break;
			case 3:
				Potato [0].SetActive (true);
				Potato [1].SetActive (true);
				Potato [2].SetActive (true);
				break;
			}
		}
		//  oven cooking
		upgrdae = GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaKitchenUpgrades" + "-" + 2.ToString (), 0, false);

		// Every oven window gets Grill[level]. The loop is bounded by OvenForCoocking.Length, so
		// OvenWindow must be at least that long.
		for (var i = 0; i < OvenForCoocking.Length; i++) {
			OvenWindow [i].sprite = Grill [upgrdae];
		}

		// Starts at 1, so oven 0 is never changed here. Example: level 2 with four ovens shows
		// ovens 1 and 2 and hides their window objects; oven 3 is hidden and its window object is
		// shown.
		for (var i = 1; i < OvenForCoocking.Length; i++) {
			if (i <= upgrdae) {
				OvenForCoocking [i].gameObject.SetActive (true);
				OvenWindowCoocking [i].gameObject.SetActive (false);
			} else {
				OvenForCoocking [i].gameObject.SetActive (false);
				OvenWindowCoocking [i].gameObject.SetActive (true);
			}
		}
		// square pizza table top
		upgrdae = GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaKitchenUpgrades" + "-" + 3.ToString (), 0, false);
		// upgrdae was read before this possible write, so the write does not change the level used
		// by the switch below.
		if (GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaKitchenUpgrades" + "-" + 3.ToString (), 1, false) == 0) {
			GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaKitchenUpgrades" + "-" + 3.ToString (), 1, true);
		}
		// The break after the switch ends the loop after one pass. The switch uses fixed indices,
		// not i, so the array length only decides whether the switch runs at all.
		for (int i = 0; i < SquarePizzaTableTop.Length; i++) {
			// Levels 0 and 1 only show the first table top. Level 2 also starts the reveal
			// coroutine. Level 3 also shows the second top if its reveal flag is already set, then
			// starts the coroutine. Any other level changes nothing.
			switch (upgrdae) {
			case 0:
				SquarePizzaTableTop [0].SetActive (true);
				SquareTableTopObjectLock [0].SetActive (false);
				break;
			case 1:
				SquarePizzaTableTop [0].SetActive (true);
				SquareTableTopObjectLock [0].SetActive (false);
				break;
			case 2:
				SquarePizzaTableTop [0].SetActive (true);
				SquareTableTopObjectLock [0].SetActive (false);
				StartCoroutine (playLockAnimationSquare (upgrdae));

				break;
			case 3:
				SquarePizzaTableTop [0].SetActive (true);
				// A flag of 1 means the second top's reveal already played on an earlier load, so
				// it is shown at once without animation.
				if (PlayerPrefs.GetInt ("LockSquarePizzaUpgrade2") == 1) {
					SquarePizzaTableTop [1].SetActive (true);
					SquareTableTopObjectLock [1].SetActive (false);
				}

				SquareTableTopObjectLock [0].SetActive (false);
				StartCoroutine (playLockAnimationSquare (upgrdae));
				break;
			
			}
			break;
		}
		//  round pizza table top
		if (!GlobalDataHandler.instance.setMissionTypeLockStatus ("4" + "-" + "Levels" + "-" + 19.ToString (), false)) {
			RoundPizzaBaseCrustOnTableObj.SetActive (true);
			if (GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaKitchenUpgrades" + "-" + 4.ToString (), 1, false) == 0) {
				GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaKitchenUpgrades" + "-" + 4.ToString (), 1, true);
			}
			// Unlike the square block, the level is read after the possible write, so a first-time
			// write is reflected in the switch.
			upgrdae = GlobalDataHandler.instance.setUpgradeStatus ("4" + "-" + "PizzaKitchenUpgrades" + "-" + 4.ToString (), 0, false);
			for (int i = 0; i < RoundPizzaTableTop.Length; i++) {
				switch (upgrdae) {
				// At level 0 the round top is hidden and its lock shown; the square block has no
				// such locked state.
				case 0:
					RoundPizzaTableTop [0].SetActive (false);
					RoundTableTopObjectLock [0].SetActive (true);

					break;
				case 1:
					RoundPizzaTableTop [0].SetActive (true);
					RoundTableTopObjectLock [0].SetActive (false);

					break;
				case 2:
					RoundPizzaTableTop [0].SetActive (true);
					RoundTableTopObjectLock [0].SetActive (false);
					StartCoroutine (playLockAnimationRound (upgrdae));
					break;
				case 3:
					RoundPizzaTableTop [0].SetActive (true);
					if (PlayerPrefs.GetInt ("LockRoundPizzaUpgrade2") == 1) {
						RoundPizzaTableTop [1].SetActive (true);
						RoundTableTopObjectLock [1].SetActive (false);
					}

					RoundTableTopObjectLock [0].SetActive (false);
					StartCoroutine (playLockAnimationRound (upgrdae));

					break;


				}
				// Ends the loop after one pass, as in the square block.
				break;
			}

		}
	}

	/// <summary>
	/// Reveals the extra square table tops in three timed steps. Step 1 (immediate) shows the tops
	/// at once if their flag is already 1. After 3 s, locks are shown and their Animators enabled
	/// for tops not yet revealed. After another 1.5 s, the flags are saved as 1 and the tops are
	/// shown. The whole sequence takes about 4.5 s, and the stored flags keep it from replaying on
	/// later loads.
	/// </summary>
	IEnumerator playLockAnimationSquare(int num){
		
		switch (num) {
		case 2:
			if (PlayerPrefs.GetInt ("LockSquarePizzaUpgrade2") == 1) {
				SquarePizzaTableTop[0].SetActive(true);
				SquarePizzaTableTop[1].SetActive (true);

				SquareTableTopObjectLock [0].SetActive (false);
				SquareTableTopObjectLock [1].SetActive (false);
			}
			break;

		case 3:
			if (PlayerPrefs.GetInt ("LockSquarePizzaUpgrade3") == 1) {
				SquarePizzaTableTop[0].SetActive(true);
				SquarePizzaTableTop[1].SetActive (true);
				SquarePizzaTableTop[2].SetActive (true);

				SquareTableTopObjectLock [0].SetActive (false);
				SquareTableTopObjectLock [1].SetActive (false);
				SquareTableTopObjectLock [2].SetActive (false);
			}

			break;
		}
		// Waits 3 s after the scene starts before the lock animation, so the first step's state is
		// visible first.
		yield return new WaitForSeconds (3.0f);
		switch (num) {
		case 2:
			if (PlayerPrefs.GetInt ("LockSquarePizzaUpgrade2") == 0) {
				SquareTableTopObjectLock [0].SetActive (false);
				SquareTableTopObjectLock [1].SetActive (true);
				SquareTableTopLockAnimation [1].enabled = true;
			}
			break;

		case 3:
			if (PlayerPrefs.GetInt ("LockSquarePizzaUpgrade3") == 0) {
				// If the second top was revealed on an earlier load, only the third lock animates;
				// otherwise locks 1 and 2 animate together.
				if (PlayerPrefs.GetInt ("LockSquarePizzaUpgrade2") == 0) {
					SquareTableTopObjectLock [0].SetActive (false);
					SquareTableTopObjectLock [1].SetActive (true);
					SquareTableTopObjectLock [2].SetActive (true);

					SquareTableTopLockAnimation [1].enabled = true;
					SquareTableTopLockAnimation [2].enabled = true;
				} else {
					SquareTableTopObjectLock [0].SetActive (false);
					SquareTableTopObjectLock [1].SetActive (false);
					SquareTableTopObjectLock [2].SetActive (true);
					SquareTableTopLockAnimation [2].enabled = true;
				}
			}

			break;
		}
		// Gives the lock animations 1.5 s to play before the tops replace them.
		yield return new WaitForSeconds (1.5f);
		switch (num) {
		case 2:
			if (PlayerPrefs.GetInt ("LockSquarePizzaUpgrade2") == 0) {
				PlayerPrefs.SetInt ("LockSquarePizzaUpgrade2", 1);
				SquareTableTopObjectLock [0].SetActive (false);
				SquareTableTopObjectLock [1].SetActive (false);
				SquarePizzaTableTop [0].SetActive (true);
				SquarePizzaTableTop [1].SetActive (true);
				// At level 2 only two tops are used, so the third is explicitly hidden.
				SquarePizzaTableTop [2].SetActive (false);
			}
			break;

		case 3:
			if (PlayerPrefs.GetInt ("LockSquarePizzaUpgrade3") == 0) {
				PlayerPrefs.SetInt ("LockSquarePizzaUpgrade3", 1);
				// Level 3 also sets the level-2 flag, so a later load with level 2 or 3 skips the
				// second top's animation.
				PlayerPrefs.SetInt ("LockSquarePizzaUpgrade2", 1);
				SquareTableTopObjectLock [0].SetActive (false);
				SquareTableTopObjectLock [1].SetActive (false);
				SquareTableTopObjectLock [2].SetActive (false);
				SquarePizzaTableTop [0].SetActive (true);
				SquarePizzaTableTop [1].SetActive (true);
				SquarePizzaTableTop [2].SetActive (true);
			}

			break;
		}
	}
	/// <summary>
	/// Same three-step reveal as playLockAnimationSquare, applied to the round table tops and locks
	/// with the "LockRoundPizzaUpgrade2" and "LockRoundPizzaUpgrade3" flags.
	/// </summary>
	IEnumerator playLockAnimationRound(int num){
		switch (num) {
		case 2:
			if (PlayerPrefs.GetInt ("LockRoundPizzaUpgrade2") == 1) {
				RoundPizzaTableTop[0].SetActive(true);
				RoundPizzaTableTop[1].SetActive (true);

				RoundTableTopObjectLock [0].SetActive (false);
				RoundTableTopObjectLock [1].SetActive (false);
			}
			break;

		case 3:
			if (PlayerPrefs.GetInt ("LockRoundPizzaUpgrade3") == 1) {
				RoundPizzaTableTop[0].SetActive(true);
				RoundPizzaTableTop[1].SetActive (true);
				RoundPizzaTableTop[2].SetActive (true);

				RoundTableTopObjectLock [0].SetActive (false);
				RoundTableTopObjectLock [1].SetActive (false);
				RoundTableTopObjectLock [2].SetActive (false);
			}

			break;
		}

		// Same 3 s delay before the round locks appear.
		yield return new WaitForSeconds (3.0f);
		switch (num) {
		case 2:
			if (PlayerPrefs.GetInt ("LockRoundPizzaUpgrade2") == 0) {
				RoundTableTopObjectLock [0].SetActive (false);
				RoundTableTopObjectLock [1].SetActive (true);
				RoundTableTopLockAnimation [1].enabled = true;
			}
			break;

		case 3:
			if (PlayerPrefs.GetInt ("LockRoundPizzaUpgrade3") == 0) {
				// Picks whether one or two round locks animate, depending on whether the second
				// round top was already revealed.
				if (PlayerPrefs.GetInt ("LockRoundPizzaUpgrade2") == 0) {
					RoundTableTopObjectLock [0].SetActive (false);
					RoundTableTopObjectLock [1].SetActive (true);
					RoundTableTopObjectLock [2].SetActive (true);

					RoundTableTopLockAnimation [1].enabled = true;
					RoundTableTopLockAnimation [2].enabled = true;
				} else {
					RoundTableTopObjectLock [0].SetActive (false);
					RoundTableTopObjectLock [1].SetActive (false);
					RoundTableTopObjectLock [2].SetActive (true);
					RoundTableTopLockAnimation [2].enabled = true;
				}
			}

			break;
		}
		// Same 1.5 s animation window before the round tops are shown.
		yield return new WaitForSeconds (1.5f);
		switch (num) {
		case 2:
			if (PlayerPrefs.GetInt ("LockRoundPizzaUpgrade2") == 0) {
				PlayerPrefs.SetInt ("LockRoundPizzaUpgrade2", 1);
				RoundTableTopObjectLock [0].SetActive (false);
				RoundTableTopObjectLock [1].SetActive (false);
				RoundPizzaTableTop [0].SetActive (true);
				RoundPizzaTableTop [1].SetActive (true);
				// At level 2 only two round tops are used, so the third is hidden.
				RoundPizzaTableTop [2].SetActive (false);
			}
			break;

		case 3:
			if (PlayerPrefs.GetInt ("LockRoundPizzaUpgrade3") == 0) {
				PlayerPrefs.SetInt ("LockRoundPizzaUpgrade3", 1);
				// Setting both round flags means a later load at level 2 or 3 shows the round tops
				// without any animation.
				PlayerPrefs.SetInt ("LockRoundPizzaUpgrade2", 1);
				RoundTableTopObjectLock [0].SetActive (false);
				RoundTableTopObjectLock [1].SetActive (false);
				RoundTableTopObjectLock [2].SetActive (false);
				RoundPizzaTableTop [0].SetActive (true);
				RoundPizzaTableTop [1].SetActive (true);
				RoundPizzaTableTop [2].SetActive (true);
			}

			break;
		}

	}

}
