// Plain slips of the game's rules, grouped by the job each belongs to,
// played through the hub, upgrade and arena scenes; a few rules are run on the game's own code.
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game.Tests.GameRun;
using static Host.Kit;

namespace Game.Tests
{
	public class SlipTests
	{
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
				// The seafood bundles are on the device already.
				Directory.CreateDirectory(game.DataPath);
				foreach (string name in GameServer.Server.Bundles.Where(n => n.StartsWith("beach") && n.EndsWith("_android"))) File.WriteAllText(Path.Combine(game.DataPath, name), "");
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
		public void APizzeriaJuiceCountsAsADrinkSale()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(4, 1);
				Play(4, 1);
				// The first customer (Order01 "65,0") wants a juice.
				Until(() => Find("Drinks/CupBlank0").GetComponent<SpriteRenderer>().sprite.name == "waterCupFill0" && Wanting(LevelManagerScript.Orders04.JUICE) != null, 20);
				Player.Drag("Drinks/CupBlank0", Wanting(LevelManagerScript.Orders04.JUICE));
				Player.Wait(1);
				Assert.Equal(1, GameRun.Data.getSellDrinks());
				game.NoExceptions();
			}
		}

		// ---- Arena 3: serving doughnuts; customers leaving ----

		[Fact]
		public void AServedDoughnutIsCountedItsCustomerLeavesHappyAndOnlyAnUnservedOneLeavesUnhappy()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(3, 1);
				Play(3, 1);
				Player.Tap("Kitchen/DoNutMachine");
				Player.Wait(13.5f);
				// The third customer (Order03 "14,0") wants a doughnut.
				Until(() => Wanting(LevelManagerScript.Orders03.DONUTS) != null, 30);
				Player.Drag("Kitchen/DoNutSpot0/DoNut", Wanting(LevelManagerScript.Orders03.DONUTS));
				Player.Wait(1);
				Assert.Equal(1, GameRun.Data.getServe400Doughnuts());
				Assert.True(Array.Exists(Handler.coinImages, c => c.gameObject.activeSelf));
				Assert.Equal(0, GameRun.Data.getUnHappyCustomer());
				// The others are not served and leave when their patience ends.
				Until(() => GameRun.Data.getUnHappyCustomer() > 0, 90);
				game.NoExceptions();
			}
		}

		// ---- Arena 4: a round pizza on its table and in the oven ----

		[Fact]
		public void ARoundPizzaShowsTheRoundCrustsUpgrade()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(4, 19);
				GameRun.Data.setUpgradeStatus("4-PizzaFoodUpgrades-7", 2, true);
				Play(4, 19);
				const string round = "Kitchen/RoundTable0/FoodGroup";
				Player.Tap("Kitchen/RoundCrustStation/RoundCrust");
				Assert.Equal("PizzaUnCoockedRound2", Find(round).GetComponent<OnTriggerOtherObjectArena04>().PizzaBaseRenderer.sprite.name);
				Player.Drag("Kitchen/CheeseServing", round);
				Player.Drag(round, "Kitchen/Grill-1");
				Player.Wait(0.5f);
				Assert.Equal("PizzaUnCoockedRound2", Find("Kitchen/Grill-1/RoundPizza/PizzaBaseRenderer").GetComponent<SpriteRenderer>().sprite.name);
				game.NoExceptions();
			}
		}

		// ---- Arena 5: an ice cream plate moved to another plate, then binned; the camel milk machine ----

		[Fact]
		public void APlateAnIceCreamWasMovedToComesBackEmpty()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(5, 1);
				// The table top's first upgrade opens a second plate place.
				GameRun.Data.setUpgradeStatus("5-IceCreamKitchenUpgrades-2", 1, true);
				Play(5, 1);
				Until(() => Shown("Kitchen/plate_2"), 5);
				const string pan = "Kitchen/Pans/CaramelPan0/CaramelIceCream";
				Player.Tap("Kitchen/PlateStack");
				Player.Tap("Kitchen/CaramelStation/CaramelIceCreamOnTable");
				Until(() => Find(pan + "/Cap").GetComponent<SpriteRenderer>().sprite.name == "capOpen", 15);
				Player.Drag(pan, "Kitchen/plate_1/FoodGroup");
				Player.Drag("Kitchen/plate_1/FoodGroup", "Kitchen/plate_2");
				Player.Wait(0.5f);
				Assert.True(Shown("Kitchen/plate_2/FoodGroup/Part1"));
				Player.Drag("Kitchen/plate_2/FoodGroup", "Kitchen/dustbin_main");
				Player.Wait(0.5f);
				Assert.False(Shown("Kitchen/plate_2/FoodGroup"));

				// Two new plates: the second one goes where the ice cream was.
				Player.Tap("Kitchen/PlateStack");
				Player.Tap("Kitchen/PlateStack");
				Assert.True(Shown("Kitchen/plate_2/FoodGroup"));
				Assert.False(Shown("Kitchen/plate_2/FoodGroup/Part1"));
				game.NoExceptions();
			}
		}

		[Fact]
		public void TheCamelMilkMachineKeepsItsOwnWearAndABrokenOneDoesNotDispense()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(5, 26);
				// The player has used Rock Head's corn machine before.
				PlayerPrefs.SetInt("Level01MachineRepair", 1);
				Play(5, 26);
				const string milk = "Kitchen/CamelStation/";
				Player.Tap(milk + "CamelMilkDispencer");
				Until(() => Shown(milk + "MilkSpot0/CamelMilkCup"), 16);
				Player.Wait(0.5f);
				Assert.InRange(PlayerPrefs.GetInt("TargetForMachineBust03"), 20, 29);
				Assert.False(Shown(milk + "CamelMilkDispencer/CorrectButton"));

				// Worn out: a press starts nothing until the repair.
				PlayerPrefs.SetInt("MachineUsedNum03", 30);
				Player.Tap(milk + "CamelMilkDispencer");
				Assert.False(Shown(milk + "CamelMachine/OnCookingMode0"));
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

		// ---- Arena 2: a customer served one of two like drinks; the fish-with-sauce price ----

		[Fact]
		public void AServedJuiceTakesOneOfTwoFromTheOrderAndFishWithSauceChargesItsPlate()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(2, 2);
				// Level 2's first customer wants a juice, a lobster and a second juice.
				GameRun.Data.getLevelForKey("2-Arena02-2").Order01 = "25,1,25,0";
				Play(2, 2);
				Until(() => Wanting(LevelManagerScript.Orders02.JUICE) != null && Find("Kitchen/CupBlank0").GetComponent<SpriteRenderer>().sprite.name == "waterCupFill0", 20);
				string customer = Wanting(LevelManagerScript.Orders02.JUICE);
				Player.Drag("Kitchen/CupBlank0", customer);
				Player.Wait(1);
				Assert.Equal(new[] { LevelManagerScript.Orders02.LOBSTER, LevelManagerScript.Orders02.JUICE }, GameRun.Find(customer).GetComponent<CustomerScript>().myOrder02);
				// Fish 10, sauce 3 and the plate 1, at level 0.
				Assert.Equal(10 + 3 + 1, FoodManagerAssistance.currentGoldSpent02(LevelManagerScript.Orders02.FISH_SAUCE));
				game.NoExceptions();
			}
		}

		// ---- Hub: the reward of an XP level past the gold table's end ----

		[Fact]
		public void XpLevel36ShowsTheGoldTablesLastReward()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				PlayerPrefs.SetInt("TargetXpLevel", 36);
				PlayerPrefs.SetInt("XpRewardRecived", 1);
				game.Start();
				Player.Wait(9);
				Assert.Equal("2700", Text("DynamicUI/XPLevelUpGoldText"));
				game.NoExceptions();
			}
		}

		// ---- Saved state: money, weapons and a timed achievement ----

		[Fact]
		public void MoneyIsSavedAWeaponLookupFindsNoneAndServesAMinuteApartAreNotWithinSevenSeconds()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				new GameObject("GlobalGameController").AddComponent<GlobalGameController>().setMoney(40);
				Assert.Equal(40, GameRun.Data.getCurrentMoney());
				Assert.Null(GameRun.Data.getWeaponModelForKey("M24"));
				// Two coconut waters served 61 seconds apart.
				GameRun.Data.setCoconutWaterTime(1);
				GameRun.Data.gameStateTable["CoconutWater01"] = System.DateTime.Now.AddSeconds(-61);
				GameRun.Data.setCoconutWaterTime(2);
				Assert.False(GameRun.Data.getcup2Time());
				game.NoExceptions();
			}
		}
	}
}
