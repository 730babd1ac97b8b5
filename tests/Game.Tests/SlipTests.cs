// Plain slips of the game's rules (shared/GAPS.md section 5), grouped by the job each belongs to.
// Hub and upgrade screens are played through their scenes. Where a job's scene is not built yet
// (the arenas), the rule is run on the game's own code after the start to the hub, with the data
// loaded; the small objects a rule needs are made here, as the arena scenes will hold them.
using Host;
using TouchScript.Gestures;
using TouchScript.Gestures.TransformGestures;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Host.Kit;

namespace Game.Tests
{
	public class SlipTests
	{
		static GameObject Find(string path) { return GameRun.Find(path); }
		static bool Shown(string path) { return Find(path).activeInHierarchy; }
		static string Text(string path) { return Find(path).GetComponent<Text>().text; }

		/// <summary>A restaurant's button in the hub, for a player who unlocked it and has its download.</summary>
		static void OpenRestaurant(string restaurant)
		{
			if (restaurant != "Moon") PlayerPrefs.SetInt(restaurant.ToLower() + "Unlocked", 1);
			Player.Tap("Hub/" + restaurant);
			if (!Shown("DynamicUI/DLCLoadingPopUp")) return;
			Player.Tap("DynamicUI/DLCLoadingPopUp/Download");
			Player.Wait(2);
			Player.Tap("Hub/" + restaurant);
		}

		// The hub's restaurant (with its download), its panel's Play, then the level on the map.
		static void Play(int arena, int level)
		{
			OpenRestaurant(arena == 1 ? "Moon" : "Seafood");
			Player.Tap("Hub/multiCuisinePanel/Play");
			Player.Wait(3);
			UnityEngine.Random.InitState(1);
			Player.Tap("Map/Map-Level-" + level);
			Player.Wait(1);
			Assert.Equal("Arena0" + arena, GameRun.Scene);
		}

		// A player past the first tutorials with the levels up to `level` open.
		static void Returning(int arena, int level)
		{
			foreach (string done in new[] { "Arena01Tut_01", "Menu01tut", "MainMenutut", "Arena01Tut_03", "CornMachine", "Scallion", "Tomato", "Lettuce", "Foodburn", "FinalResultTut_1" })
				PlayerPrefs.SetInt(done, 1);
			for (int n = 1; n <= level; n++) GameRun.Data.setMissionTypeLockStatus(arena + "-Levels-" + n, true);
		}

		static CustomerHandlerScript Handler { get { return CustomerHandlerScript._instance; } }

		static void Until(Func<bool> done, float seconds)
		{
			for (float t = 0; t < seconds && !done(); t += 0.25f) Player.Wait(0.25f);
			Assert.True(done());
		}

		// The seated customer whose order shows the dish.
		static string Wanting(object dish)
		{
			CustomerScript c = Handler.mainCustomerPool.Find(s => s.orderPlaced && s.myOrder01.Cast<object>().Concat(s.myOrder02.Cast<object>()).Contains(dish));
			return c == null ? null : "Customers/" + c.name;
		}

		// ---- Hub: a restaurant's panel and the downloads ----

		[Fact]
		public void ARestaurantsBarsReachAHundredPercentOnlyWhenAllIsDone()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				// Frozen Dessert (arena 5) with every task done.
				for (int i = 0; i < 23; i++) GameRun.Data.setTaskDoneStatus("5-TaskArena05-" + i, true, true);
				OpenRestaurant("Egypt");
				Player.Wait(2);
				Assert.Equal("100%", Text("Hub/completedTasksText"));
				Player.Tap("Hub/multiCuisinePanel/Close");

				// The pizzeria with nine of its ten dishes' prices raised to the top.
				for (int i = 0; i < 9; i++) GameRun.Data.setUpgradeStatus("4-PizzaFoodUpgrades-" + i, 3, true);
				OpenRestaurant("Pizzeria");
				Player.Wait(2);
				Assert.Equal(0.9f, Find("Hub/dishPriceUpgrade").GetComponent<Image>().fillAmount, 3);
				game.NoExceptions();
			}
		}

		[Fact]
		public void TheSeafoodDownloadOnTheDeviceOpensTheSeafoodAndLeavesThePizzeriasLoaderAlone()
		{
			using (var game = new GameRun())
			{
				// The last of the seafood bundles, the one its check goes by, is on the device already.
				Directory.CreateDirectory(game.DataPath);
				File.WriteAllText(Path.Combine(game.DataPath, "beachbackground_android"), "");
				game.StartToHub();
				Assert.False(BeingAndAfterDownLoad.instance.spriteDownloaded);
				PlayerPrefs.SetInt("seafoodUnlocked", 1);
				Player.Tap("Hub/Seafood");
				Assert.True(Shown("Hub/multiCuisinePanel"));
				Assert.False(Shown("DynamicUI/DLCLoadingPopUp"));
				game.NoExceptions();
			}
		}

		// ---- Hub: achievements for every level of an arena with 3 stars ----

		[Fact]
		public void ThreeStarsOnAllFortyLevelsCompletesTheArenasAchievement()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Player.Tap("Hub/Achievements");
				// Arenas 1, 3 and 5 have achievements 13, 14 and 15; a passed level's result checks them.
				string[] arenas = { "1", "3", "5" };
				for (int a = 0; a < 3; a++)
				{
					for (int level = 1; level <= 40; level++) GameRun.Data.setLevelStatus(arenas[a] + "-Levels-" + level, 3, true);
					GameRun.Data.setWinAllLevelWith3Stars(arenas[a]);
					Assert.Equal(2, PlayerPrefs.GetInt("A" + (13 + a)));
					Assert.True(AchievementsManager.instance.achievementItemsList["A" + (13 + a)].progressType[1].activeSelf);
				}
				game.NoExceptions();
			}
		}

		// ---- Upgrade screens: food and kitchen cards ----

		const string Food = "Upgrades/_foodUpgrades/foodUpgrades/", Kitchen = "Upgrades/_foodUpgrades/kitchenUpgrades/";

		[Fact]
		public void TheTomatoPureeCardTellsTheLevelItsStationComesAt()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				OpenRestaurant("Pizzeria");
				Player.Tap("Hub/multiCuisinePanel/FoodUpgrades");
				Player.Wait(3);
				Assert.Equal("Tomato Puree", Text(Food + "Food6/foodText"));
				Assert.Equal("Unlocks at 12 location level", Text(Food + "Food6/UnlockText"));
				game.NoExceptions();
			}
		}

		[Fact]
		public void AMaxedKitchenCardOffersNoUpgradeAfterItsMachineIsSwitchedOff()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				// Frozen Dessert's automatic machine is bought and on; its caramel fridge is at the top level.
				GameRun.Data.SetCurrentAutoMaticMachineBool(5, true);
				PlayerPrefs.SetInt("AutoMachineEnable_03", 1);
				GameRun.Data.setUpgradeStatus("5-IceCreamKitchenUpgrades-1", 3, true);
				OpenRestaurant("Egypt");
				Player.Tap("Hub/multiCuisinePanel/FoodUpgrades");
				Player.Wait(3);
				Player.Tap("Upgrades/_foodUpgrades/KitchenTab");
				Assert.Equal("Caramel Ice fridge", Text(Kitchen + "Kitchen1/foodText"));
				Player.Tap(Kitchen + "Kitchen1/toogleButton");
				Assert.False(GameRun.Data.getCurrentAutoMaticMachineBool(5));
				Assert.False(Shown(Kitchen + "Kitchen1/UpgradeButton"));

				// The older arena 1 card (FoodItemUpgrades, in no scene now) redraws the same way: its egg pan.
				GUIHandlerScript.instance.kitchenUpgradesCount = 1;
				GameRun.Data.setUpgradeStatus("1-KitchenUpgrades-1", 3, true);
				FoodItemUpgrades pan = Script<FoodItemUpgrades>(Obj("Pan", (Transform)null, null, false));
				Obj("On", pan.toogleButton);
				Obj("Off", pan.toogleButton);
				pan.UnlockText.gameObject.SetActive(false);
				pan.gameObject.SetActive(true);
				Player.Wait(0.1f);
				pan.toggleButtonClicked(false);
				Assert.Equal("Egg Frying Pan", pan.foodText.text);
				Assert.False(pan.UpgradeButton.gameObject.activeSelf);
				game.NoExceptions();
			}
		}

		// ---- Arenas 3 and 4: a plate's items name the dish a customer ordered ----

		[Fact]
		public void VanillaCakeWithBoneCandyAndRoundPizzasNameTheirOwnDishes()
		{
			Assert.Equal(LevelManagerScript.Orders03.CAKEVANILLA_BONECANDY, FoodManagerAssistance.foodType03(new List<int> { 1, 5 }));
			Assert.Equal(LevelManagerScript.Orders04.ROUNDPIZZACHEESE_PEPPERONI_CAPSICUM_ONIONS, FoodManagerAssistance.foodType04(new List<int> { 0, 2, 3, 5 }, false));
			Assert.Equal(LevelManagerScript.Orders04.ROUNDPIZZACHEESE_PEPPERONI_OLIVES_ONIONS, FoodManagerAssistance.foodType04(new List<int> { 0, 2, 4, 5 }, false));
		}

		// ---- Arena 1: a served dish pays the portion prices of the items on it ----

		[Fact]
		public void Arena1DishesPayForTheirOwnToppingsAndCorn()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(1, 20);
				// Food slots: 1 bun, 2 bread, 3 eggs, 4 chicken, 5 lettuce, 6 tomato, 7 scallion, 8 corn.
				int[] levels = { 0, 0, 0, 0, 0, 1, 2, 0, 1 };
				for (int i = 0; i < levels.Length; i++) GameRun.Data.setUpgradeStatus("1-FoodUpgrades-" + i, levels[i], true);
				Play(1, 20);
				// The first customer (Order01 "3,5") wants a bun omelette with lettuce and a coconut water.
				Player.Tap("Kitchen/BunTray");
				Player.Tap("Kitchen/EggTray");
				Player.Wait(11);
				Player.Drag("Kitchen/Burners/OmelettePan0/Omelette", "Kitchen/BunSpot0/FoodGroup");
				Player.Drag("Kitchen/lettuceServingStation/lettuceServing", "Kitchen/BunSpot0/FoodGroup");
				string customer = Wanting(LevelManagerScript.Orders01.BUN_OMELETTE_LETTUCE);
				Player.Drag("Kitchen/BunSpot0/FoodGroup", customer);
				Until(() => Find("Kitchen/CupBlank0").GetComponent<SpriteRenderer>().sprite.name == "waterCupFill0", 20);
				Player.Drag("Kitchen/CupBlank0", customer);
				// Its coin: bun 2, eggs 5 and lettuce at level 1 3, the cup 3.
				Until(() => Array.Exists(Handler.coinImages, c => c.gameObject.activeSelf), 5);
				Assert.Equal(2 + 5 + 3 + 3, Array.Find(Handler.coinImages, c => c.gameObject.activeSelf).myAmount);

				// The other dishes with toppings, and corn, by the same rule.
				Assert.Equal(2 + 5 + 4, FoodManagerAssistance.currentGoldSpent01(LevelManagerScript.Orders01.BUN_OMELETTE_TAMOTO));
				Assert.Equal(2 + 5 + 3 + 4, FoodManagerAssistance.currentGoldSpent01(LevelManagerScript.Orders01.BUN_OMELETTE_LETTUCE_TOMATO));
				Assert.Equal(2 + 6 + 2, FoodManagerAssistance.currentGoldSpent01(LevelManagerScript.Orders01.BREAD_CHICKEN_SCALLION));
				Assert.Equal(5, FoodManagerAssistance.currentGoldSpent01(LevelManagerScript.Orders01.CORN));
				game.NoExceptions();
			}
		}

		// ---- Arenas 2 and 4: serving a customer counts drink sales ----

		[Fact]
		public void ASeafoodJuiceCountsAsADrinkSale()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(2, 2);
				Play(2, 2);
				// The first customer of level 2 (Order01 "25,0") wants a juice.
				Until(() => Wanting(LevelManagerScript.Orders02.JUICE) != null, 15);
				Until(() => Find("Kitchen/CupBlank0").GetComponent<SpriteRenderer>().sprite.name == "waterCupFill0", 20);
				Player.Drag("Kitchen/CupBlank0", Wanting(LevelManagerScript.Orders02.JUICE));
				Player.Wait(1);
				Assert.Equal(1, GameRun.Data.getSellDrinks());
				game.NoExceptions();
			}
		}

		[Fact]
		public void APizzeriaJuiceCountsAsADrinkSaleAndAPizzaDoesNot()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Arena("4");
				CustomerScript customer = Customer("Femalecustomer-1", new Vector3(300, 0, 0));
				customer.myOrder04.AddRange(new[] { LevelManagerScript.Orders04.PIZZACHEESE_CAPSICUM, LevelManagerScript.Orders04.JUICE, LevelManagerScript.Orders04.JUICE });
				customer.RemoveOrder04FromBoard(LevelManagerScript.Orders04.PIZZACHEESE_CAPSICUM);
				Assert.Equal(0, GameRun.Data.getSellDrinks());
				customer.RemoveOrder04FromBoard(LevelManagerScript.Orders04.JUICE);
				Assert.Equal(1, GameRun.Data.getSellDrinks());
				game.NoExceptions();
			}
		}

		// ---- Arena 3: serving doughnuts; customers leaving ----

		[Fact]
		public void ServedDoughnutsAreCountedTowardsFourHundred()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Arena("3");
				Arena03GameManager.instance = Manager<Arena03GameManager>();
				CustomerScript customer = Customer("Femalecustomer-1", new Vector3(300, 0, 0));
				customer.myOrder03.AddRange(new[] { LevelManagerScript.Orders03.DONUTS, LevelManagerScript.Orders03.DONUTS });
				GameObject doughnut = Item("Doughnut", new Vector3(0, 0, 0));
				var onDoughnut = doughnut.AddComponent<OnTriggerOtherObjectArena03>();
				onDoughnut.DoNutBool = true;
				onDoughnut.canMove = true;
				onDoughnut.myType = LevelManagerScript.Orders03.DONUTS;
				Show(doughnut);
				Player.Wait(0.1f);

				Player.Drag("Doughnut", "Femalecustomer-1");
				Player.Wait(0.2f);
				Assert.Single(customer.myOrder03);
				Assert.False(doughnut.activeSelf);
				Assert.Equal(1, GameRun.Data.getServe400Doughnuts());
				game.NoExceptions();
			}
		}

		[Fact]
		public void OnlyACustomerLeftWithLittlePatienceLeavesUnhappy()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Arena("3");
				CustomerScript happy = Customer("Femalecustomer-1", new Vector3(300, 0, 0)), angry = Customer("Malecustomer-1", new Vector3(600, 0, 0));
				happy.myWaitingTime = 2;
				angry.myWaitingTime = 18;
				foreach (CustomerScript c in new[] { happy, angry })
				{
					c.orderPanel.SetActive(true);
					c.orderPlaced = true;
				}
				Player.Wait(1);

				happy.MoveToEndPosition();
				Assert.Equal(0, GameRun.Data.getUnHappyCustomer());
				angry.MoveToEndPosition();
				Assert.Equal(1, GameRun.Data.getUnHappyCustomer());
				game.NoExceptions();
			}
		}

		// ---- Arena 4: a round pizza on its plate and in the oven ----

		[Fact]
		public void ARoundPizzaShowsTheRoundCrustsUpgrade()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Arena("4");
				Arena04GameManager.instance = Manager<Arena04GameManager>();
				GameRun.Data.setUpgradeStatus("4-PizzaFoodUpgrades-2", 0, true);
				GameRun.Data.setUpgradeStatus("4-PizzaFoodUpgrades-7", 2, true);

				GameObject plate = Item("Plate", new Vector3(0, 0, 0), Obj("plateCircle_1"));
				plate.transform.parent.gameObject.AddComponent<BoxCollider>();
				OnTriggerOtherObjectArena04 onPlate = Script<OnTriggerOtherObjectArena04>(plate);
				Show(plate);
				Assert.Equal("PizzaUnCoockedRound2", onPlate.PizzaBaseRenderer.sprite.name);

				GameObject pizza = Item("RoundPizza", new Vector3(0, 0, 0), Obj("Oven"));
				pizza.transform.parent.gameObject.AddComponent<BoxCollider>();
				Obj("Base", pizza);
				Add<Animator>("Glow", pizza);
				PIzzaScriptArena04 inOven = Script<PIzzaScriptArena04>(pizza);
				inOven.plateFoodItemsList.Add(0);
				Show(pizza);
				Assert.Equal("PizzaUnCoockedRound2", inOven.PizzaBaseRenderer.sprite.name);
				game.NoExceptions();
			}
		}

		// ---- Arena 5: an ice cream plate that was swapped, then served; the camel milk machine ----

		[Fact]
		public void AServedPlateComesBackEmptyAfterASwap()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Arena("5");
				GameObject plate = Item("IceCream", new Vector3(0, 0, 0), Obj("plate_1"));
				plate.transform.parent.gameObject.AddComponent<BoxCollider>();
				foreach (string child in new[] { "Base", "Caramel", "Cherry", "Dates", "Chocolate", "Syrup", "Cactus", "Shadow" }) Obj(child, plate);
				var onPlate = plate.AddComponent<OnTriggerOtherObjectArena05>();
				// As a swap leaves the plate it was moved to: a caramel ice cream to rebuild.
				onPlate.isPlateSwap = true;
				onPlate.tempPlateFoodItemsList.Add(0);
				Show(plate);
				Assert.Equal(LevelManagerScript.Orders05.CARAMEL, onPlate.myType);

				// Served (the plate hides), then the next ice cream is put on it.
				plate.SetActive(false);
				plate.SetActive(true);
				Assert.Equal(LevelManagerScript.Orders05.NONE, onPlate.myType);
				Assert.False(plate.transform.Find("Caramel").gameObject.activeSelf);
				game.NoExceptions();
			}
		}

		[Fact]
		public void TheCamelMilkMachineKeepsItsOwnWearAndABrokenOneDoesNotDispense()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Arena("5");
				Arena05GameManager.instance = Manager<Arena05GameManager>();
				Arena05GameManager.instance.CamelMilkMachineUpgradeValue = 3;
				SoundManagerScriptArena05.instance = Manager<SoundManagerScriptArena05>();
				GameObject machine = Item("CamelMilkDispencer", new Vector3(0, 0, 0));
				OnClickEnabledArena05 dispenser = Script<OnClickEnabledArena05>(machine, new Dictionary<string, int> { { "items", 2 } });
				dispenser.camelMilk = Script<CamelMilkMachineArena05>(Obj("CamelMilkMachine"));
				foreach (GameObject cup in dispenser.items)
				{
					cup.AddComponent<Availability>();
					Obj("Milk", cup, null, false);
				}
				machine.SetActive(true);
				// The player has used arena 1's corn machine before.
				PlayerPrefs.SetInt("Level01MachineRepair", 1);

				Player.Tap("CamelMilkDispencer");
				Player.Wait(6);
				Assert.True(dispenser.items[0].transform.GetChild(0).gameObject.activeSelf);
				Assert.InRange(PlayerPrefs.GetInt("TargetForMachineBust03"), 20, 29);
				Assert.False(dispenser.CorrectButton.activeSelf);

				// Worn out: a press dispenses nothing until the repair.
				PlayerPrefs.SetInt("MachineUsedNum03", 30);
				dispenser.items[0].transform.GetChild(0).gameObject.SetActive(false);
				Player.Tap("CamelMilkDispencer");
				Player.Wait(6);
				Assert.False(dispenser.items[0].transform.GetChild(0).gameObject.activeSelf);
				Assert.Equal(30, PlayerPrefs.GetInt("MachineUsedNum03"));
				game.NoExceptions();
			}
		}

		// ---- Arenas 1 and 2: the end of a level (CustomerHandlerScript, the result screen in GUIScript) ----

		[Fact]
		public void AfterAllCustomersHavePassedExtraTimeRunsOneClock()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(1, 1);
				Play(1, 1);
				// Nobody is served: the customers leave before the time is over, and extra time is offered.
				Until(() => Shown("GUI/ExtraTime"), 150);
				Assert.True(Handler.gameTimer > 0);
				Player.Tap("GUI/ExtraTime/PayGems");
				Player.Wait(1);
				float left = Handler.gameTimer;
				Player.Wait(2);
				Assert.Equal(left - 2, Handler.gameTimer, 1);
				game.NoExceptions();
			}
		}

		[Fact]
		public void APassedSeafoodLevelsNextGoesToItsUpgradesAndKeepsRockHeadsResultTutorial()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(2, 1);
				// A player who has not seen Rock Head's result tutorial (on a new install, say).
				PlayerPrefs.SetInt("FinalResultTut_1", 0);
				Play(2, 1);
				// The coins of the customers served (level 1's goal is 35).
				GUIScript.instance.earnedLevelMoney(40, 0, 0, false);
				Until(() => Shown("GUI/PassUI/Next"), 200);
				Player.Tap("GUI/PassUI/Next");
				Player.Wait(1);
				Assert.Equal("Arena02Upgrades", GameRun.Scene);
				Assert.Equal(0, PlayerPrefs.GetInt("FinalResultTut_1"));
				game.NoExceptions();
			}
		}

		[Fact]
		public void TheAdAfterALevelPassedWithNoCustomerLostCountsTheStreakOnce()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(1, 1);
				Play(1, 1);
				// Every customer served, and the level's goal earned.
				Player.Wait(1);
				Handler.CustomerSurved = DynamicUIScript.instance.totalCustomerOnCurrentLevel;
				GUIScript.instance.earnedLevelMoney(30, 0, 0, false);
				Until(() => Shown("GUI/PassUI/Ads"), 200);
				Assert.Equal(1, GameRun.Data.getDontLoseAnyCustomer7levelRow());
				Assert.Equal(1, GameRun.Data.getLevel21WithoutLosingASingle());
				Player.Tap("GUI/PassUI/Ads");
				Player.Wait(1);
				Assert.False(Shown("GUI/PassUI/Ads"));
				Assert.Equal(1, GameRun.Data.getDontLoseAnyCustomer7levelRow());
				Assert.Equal(1, GameRun.Data.getLevel21WithoutLosingASingle());
				game.NoExceptions();
			}
		}

		// ---- Arena 1: a hint closed by a tap (OnClick) ----

		[Fact]
		public void AHintShownAgainStillClosesOnATap()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(1, 1);
				Play(1, 1);
				GameObject hint = Find("GameManager/tutObjects/Tut10");
				hint.SetActive(true);
				Player.Tap("GameManager/tutObjects/Tut10/Ok");
				Assert.False(hint.activeSelf);
				hint.SetActive(true);
				Player.Tap("GameManager/tutObjects/Tut10/Ok");
				Assert.False(hint.activeSelf);
				game.NoExceptions();
			}
		}

		// The arena's session values and the singletons its customers use (the arena scenes hold them).
		static void Arena(string arena)
		{
			DynamicUIScript.instance.ArenaNum = arena;
			CustomerHandlerScript._instance = Manager<CustomerHandlerScript>();
			CustomerHandlerScript._instance.CustomerDynamicData = Enumerable.Repeat(20, 9).ToArray();
			SoundScript._instance = Manager<SoundScript>();
		}

		// A manager singleton a rule reads, with placeholder art (inactive: its own start does not run).
		static T Manager<T>() where T : Component { return Script<T>(Obj(typeof(T).Name, (Transform)null, null, false)); }

		// A seated customer, with the plate its served dishes show on.
		static CustomerScript Customer(string name, Vector3 position)
		{
			GameObject go = Obj(name, (Transform)null, null, false);
			go.transform.position = position;
			go.AddComponent<BoxCollider>().isTrigger = true;
			go.AddComponent<AudioSource>();
			CustomerScript customer = Script<CustomerScript>(go);
			customer.plateOfEatableOrder.SetActive(true);
			for (int i = 0; i < 8; i++) Obj("Dish" + i, customer.plateOfEatableOrder).AddComponent<DestroyScript>();
			go.SetActive(true);
			return customer;
		}

		// A draggable item (inactive until its script is set up).
		static GameObject Item(string name, Vector3 position, GameObject parent = null)
		{
			GameObject go = Obj(name, parent, null, false);
			go.transform.position = position;
			go.AddComponent<BoxCollider>();
			go.AddComponent<PressGesture>();
			go.AddComponent<ReleaseGesture>();
			go.AddComponent<TransformGesture>();
			go.AddComponent<AudioSource>();
			go.AddComponent<SpriteRenderer>();
			return go;
		}

		// Shows an item whose every direct child is drawn (the arenas move them between sorting layers).
		static void Show(GameObject item)
		{
			foreach (Transform child in item.transform) if (child.GetComponent<SpriteRenderer>() == null) child.gameObject.AddComponent<SpriteRenderer>();
			item.SetActive(true);
		}
	}
}
