// The restaurants Arena01 and Arena02 (kitchens, customers, coins), the bin and
// the level's end, played through the host's taps and drags.
using System.Linq;
using Host;
using UnityEngine;
using Xunit;
using static Game.Tests.GameRun;

namespace Game.Tests
{
	/// <summary>
	/// Each test opens a GameRun in a using block, starts at the hub, sets saved progress, enters
	/// an Arena01 or Arena02 level and drives it with Player taps, drags and waits. It then checks
	/// what is shown, sprites, coins, XP, gold and PlayerPrefs, and ends by calling
	/// game.NoExceptions.
	/// </summary>
	public class Arena12Tests
	{
		/// <summary>
		/// Unlike the tests below, no Returning call comes before Play here, and the level opens on
		/// its tutorial objects under GameManager/tutObjects.
		/// </summary>
		[Fact]
		public void TheFirstLevelsTutorialTeachesABunOmeletteAndCoconutWaterThenOpensTheLevel()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Play(1, 1);
				// Until polls its condition with an upper bound, here 10, so the test does not
				// depend on the exact moment Tut0 appears.
				Until(() => Shown("GameManager/tutObjects/Tut0"), 10);
				Player.Wait(0.5f);
				Player.Tap("GameManager/tutObjects/Tut0/Ok");
				Player.Wait(0.5f);
				Assert.True(Shown("GameManager/tutObjects/Tut1"));
				Player.Tap("Kitchen/BunTray");
				Player.Wait(0.5f);
				Assert.True(Shown("Kitchen/BunSpot0/FoodGroup"));
				Assert.True(Shown("GameManager/tutObjects/Tut2"));
				Player.Tap("Kitchen/EggTray");
				Player.Wait(0.5f);
				Assert.True(Shown("GameManager/tutObjects/Tut3"));
				// The 11 covers the omelette's cooking: the next test sees the pan's sprite go
				// from uncooked to cooked over the same wait, and Tut4 is expected once it has.
				Player.Wait(11);
				Assert.True(Shown("GameManager/tutObjects/Tut4"));
				Player.Drag("Kitchen/Burners/OmelettePan0/Omelette", "Kitchen/BunSpot0/FoodGroup");
				Player.Wait(0.5f);
				Assert.True(Shown("GameManager/tutObjects/Tut5"));
				Player.Drag("Kitchen/BunSpot0/FoodGroup", Wanting(LevelManagerScript.Orders01.BUN_OMELETTE));
				Player.Wait(1);
				Assert.True(Shown("GameManager/tutObjects/Tut6"));
				Collect();
				// The same bun omelette also earns 13 in the automatic-machine test below.
				Assert.Equal(13, Earned);
				// The second customer asks for coconut water; the tutorial fills the first cup for it.
				Until(() => Shown("GameManager/tutObjects/Tut8"), 25);
				Player.Drag("Kitchen/CupBlank0", Wanting(LevelManagerScript.Orders01.COCONUT_WATER));
				Player.Wait(1);
				// Both tutorial flags are stored as 1 once the coconut water is served, and Tut9
				// is not expected to show.
				Assert.Equal(1, PlayerPrefs.GetInt("Menu01tut"));
				Assert.Equal(1, PlayerPrefs.GetInt("Arena01Tut_01"));
				Assert.False(Shown("GameManager/tutObjects/Tut9"));
				Collect();
				// 21 - 13 = 8 earned for the coconut water.
				Assert.Equal(21, Earned);
				// The level's own customers come now: 3 of its 6 are still to come.
				Until(() => Text("GUI/CustomerText") == "3", 10);
				game.NoExceptions();
			}
		}

		[Fact]
		public void Arena1PansTraysWarmersAndToppingsMakeTheDishesAWrongOneIsRefusedAndTheBinCharges()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				// Returning comes before Play in every test that should skip the tutorial and
				// start the level's own customers.
				Returning(1, 20);
				Play(1, 20);
				// Nothing earned yet: the bin takes the plate but charges nothing.
				Player.Tap("Kitchen/BunTray");
				Player.Drag("Kitchen/BunSpot0/FoodGroup", "Kitchen/dustbin_mainArena01");
				Player.Wait(1);
				Assert.False(Shown("Kitchen/BunSpot0/FoodGroup"));
				// With nothing earned, a binned plate leaves Earned at 0, so a charge does not
				// take it below zero.
				Assert.Equal(0, Earned);

				// One loop taps all four trays: a bun and a bread plate appear, an omelette starts
				// on its pan and chicken on its pan.
				foreach (string tray in new[] { "BunTray", "BreadTray", "EggTray", "ChickenStation/ChickenTray" }) Player.Tap("Kitchen/" + tray);
				Assert.Equal("OmeletteUncooked0", Sprite("Kitchen/Burners/OmelettePan0/Omelette"));
				Player.Wait(11);
				Assert.Equal("OmeletteCoocked0", Sprite("Kitchen/Burners/OmelettePan0/Omelette"));
				// A cooked chicken moved to the warmer leaves its pan and waits in Warmer0 until
				// it is dragged onto a plate.
				Player.Drag("Kitchen/Burners/ChickenPan0/Chicken", "Kitchen/Warmer0");
				Player.Wait(0.5f);
				Assert.False(Shown("Kitchen/Burners/ChickenPan0/Chicken"));
				Assert.True(Shown("Kitchen/Warmer0/Chicken"));
				Player.Drag("Kitchen/Burners/OmelettePan0/Omelette", "Kitchen/BunSpot0/FoodGroup");
				Player.Drag("Kitchen/lettuceServingStation/lettuceServing", "Kitchen/BunSpot0/FoodGroup");
				Player.Drag("Kitchen/Warmer0/Chicken", "Kitchen/BreadSpot0/FoodGroup");
				Player.Drag("Kitchen/scallionServingStation/scallionServing", "Kitchen/BreadSpot0/FoodGroup");
				Player.Wait(0.5f);
				// The bun plate has two of its three parts shown after the omelette and the
				// lettuce; the bread plate below has both parts shown after the chicken and the
				// scallion.
				Assert.Equal(new[] { true, true, false }, new[] { 0, 1, 2 }.Select(i => Shown("Kitchen/BunSpot0/FoodGroup/Part" + i)));
				Assert.Equal(new[] { true, true }, new[] { 0, 1 }.Select(i => Shown("Kitchen/BreadSpot0/FoodGroup/Part" + i)));
				Assert.False(Shown("Kitchen/Warmer0/Chicken"));

				// The first customer (Order01 "3,5") wants a bun omelette with lettuce and a coconut water.
				string customer = Wanting(LevelManagerScript.Orders01.BUN_OMELETTE_LETTUCE);
				// The bread plate with chicken goes to the customer who wants the bun omelette; it
				// is refused, so it stays shown and its position is checked after the wait.
				Player.Drag("Kitchen/BreadSpot0/FoodGroup", customer);
				Player.Wait(1);
				Assert.True(Shown("Kitchen/BreadSpot0/FoodGroup"));
				Assert.Equal(new Vector3(7, 8, 0), GameRun.Find("Kitchen/BreadSpot0/FoodGroup").transform.position);
				Player.Drag("Kitchen/BunSpot0/FoodGroup", customer);
				// Until, not a fixed wait, because the cup fills on its own timer; 20 is the upper
				// bound.
				Until(() => Sprite("Kitchen/CupBlank0") == "waterCupFill0", 20);
				Player.Drag("Kitchen/CupBlank0", customer);
				Collect();
				Assert.True(Earned > 0);
				Assert.Equal(3, GameRun.Data.getCurrentXP());
				// The cup goes back empty and fills again.
				Assert.Equal("WaterCupBlank0", Sprite("Kitchen/CupBlank0"));
				Until(() => Sprite("Kitchen/CupBlank0") == "waterCupFill0", 15);

				// An omelette left on the pan burns; in the bin it costs its price.
				int earned = Earned;
				Player.Tap("Kitchen/EggTray");
				// 18 is past the 11 it takes to cook, so the omelette has moved on to its
				// overcooked sprite.
				Player.Wait(18);
				Assert.Equal("OmeletteOverCoocked0", Sprite("Kitchen/Burners/OmelettePan0/Omelette"));
				Player.Drag("Kitchen/Burners/OmelettePan0/Omelette", "Kitchen/dustbin_mainArena01");
				Player.Wait(1);
				// The burnt omelette costs 5 from the level's coins.
				Assert.Equal(earned - 5, Earned);
				game.NoExceptions();
			}
		}

		[Fact]
		public void Arena1CornMachineBreaksDownAndIsRepairedFor200GoldThatAPoorPlayerCannotPay()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(1, 18);
				// These three PlayerPrefs are set before Play so the level loads with the corn
				// machine worn: 26 uses against a target of 25. The repair button is then expected
				// within 5.
				PlayerPrefs.SetInt("Level01MachineRepair", 1);
				PlayerPrefs.SetInt("TargetForMachineBust", 25);
				PlayerPrefs.SetInt("MachineUsedNum", 26);
				Play(1, 18);
				const string corn = "Kitchen/CornStation/", repair = corn + "CornDispencer/CorrectButton";
				Until(() => Shown(repair), 5);
				// Tapping the broken dispenser starts no cooking.
				Player.Tap(corn + "CornDispencer");
				Assert.False(Shown(corn + "CornMachine/OnCookingMode0"));

				// 150 gold is under the 200 the repair costs: the tap takes nothing and the
				// button's text is shown.
				GameRun.Data.setCurrentGold(150);
				Player.Tap(repair);
				Assert.Equal(150, GameRun.Data.getCurrentGold());
				Assert.True(Shown(corn + "CornDispencer/CorrectButtonText"));
				// With 500 gold the repair goes through and leaves 300, so it costs 200, and the
				// repair button goes.
				GameRun.Data.setCurrentGold(500);
				Player.Tap(repair);
				Assert.Equal(300, GameRun.Data.getCurrentGold());
				Assert.False(Shown(repair));
				// After 10.5 the use counter is back to 0 and the blast is not shown, so the
				// machine works again.
				Player.Wait(10.5f);
				Assert.Equal(0, PlayerPrefs.GetInt("MachineUsedNum"));
				Assert.False(Shown(corn + "CornDispencer/machineBlast"));

				Player.Tap(corn + "CornDispencer");
				Assert.True(Shown(corn + "CornMachine/OnCookingMode0"));
				// 13.5 lets one corn batch finish; the counter then reads 1 for this use.
				Player.Wait(13.5f);
				Assert.True(Shown(corn + "CornSpot0/Corn"));
				Assert.Equal(1, PlayerPrefs.GetInt("MachineUsedNum"));
				// The first customer of level 18 (Order01 "8,0") wants corn.
				Player.Drag(corn + "CornSpot0/Corn", Wanting(LevelManagerScript.Orders01.CORN));
				Collect();
				Assert.True(Earned > 0);
				Assert.Equal(1, GameRun.Data.getCurrentXP());
				game.NoExceptions();
			}
		}

		[Fact]
		public void TheAutomaticMachinesCookInPlaceOfThePansAndPotsWhenOwned()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(1, 1);
				// The automatic machine for arena 1 is owned before Play, so the level loads
				// without the burners and the egg tray.
				GameRun.Data.SetCurrentAutoMaticMachineBool(1, true);
				Play(1, 1);
				const string omelette = "Kitchen/AutomaticMachine/OmeletteParent/Omelette";
				Assert.False(Shown("Kitchen/Burners"));
				Assert.False(Shown("Kitchen/EggTray"));
				// The machine's omelette is ready once it is shown with its cooked sprite; a plain
				// wait could act before that.
				Until(() => Shown(omelette) && Sprite(omelette) == "OmeletteCoocked0", 10);
				Player.Tap("Kitchen/BunTray");
				Player.Drag(omelette, "Kitchen/BunSpot0/FoodGroup");
				Player.Wait(0.5f);
				Assert.True(Shown("Kitchen/BunSpot0/FoodGroup/Part0"));
				// After one omelette is taken, the machine is expected to show another cooked one
				// within 5.
				Until(() => Shown(omelette) && Sprite(omelette) == "OmeletteCoocked0", 5);
				Until(() => Wanting(LevelManagerScript.Orders01.BUN_OMELETTE) != null, 10);
				Player.Drag("Kitchen/BunSpot0/FoodGroup", Wanting(LevelManagerScript.Orders01.BUN_OMELETTE));
				Collect();
				Assert.Equal(13, Earned);
				// The pause menu's Hub button leaves the level; the wait of 3 lets the hub load
				// before the second level starts.
				Player.Tap("GUI/gameMenu/MenuButton");
				Player.Tap("DynamicUI/PausePanel/Hub");
				Player.Wait(3);

				Returning(2, 1);
				// Arena 2's automatic machine is owned before its Play, so the lobster tank is
				// hidden and the lobster comes from the machine's slot.
				GameRun.Data.SetCurrentAutoMaticMachineBool(2, true);
				Play(2, 1);
				const string lobster = "Kitchen/AutomaticMachine/LobsterSlot/lobster";
				Assert.False(Shown("Kitchen/lobsterTank"));
				Until(() => Shown(lobster) && Sprite(lobster) == "LobsterCoocked0", 10);
				Player.Tap("Kitchen/PlateStack");
				Player.Drag(lobster, "Kitchen/PlateSpot0/FoodGroup");
				Player.Drag("Kitchen/celerySeving", "Kitchen/PlateSpot0/FoodGroup");
				Until(() => Wanting(LevelManagerScript.Orders02.LOBSTER_CELERY) != null, 10);
				Player.Drag("Kitchen/PlateSpot0/FoodGroup", Wanting(LevelManagerScript.Orders02.LOBSTER_CELERY));
				Collect();
				// The four amounts add to 17 for the lobster with celery.
				Assert.Equal(8 + 2 + 1 + 6, Earned);
				game.NoExceptions();
			}
		}

		[Fact]
		public void Arena2PotsWarmersAndSideItemsMakeSeafoodDishesAWrongDrinkIsRefusedAndTheBinCharges()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(2, 26);
				Play(2, 26);
				// One loop taps the plate stack, the three seafood tanks and the ice-cream
				// dispenser.
				foreach (string tap in new[] { "PlateStack", "shrimpsTank", "lobsterTank", "fishTank", "IceCreamStation/IceCreamDispencer" }) Player.Tap("Kitchen/" + tap);
				// 14 is enough for the lobster to show its cooked sprite.
				Player.Wait(14);
				Assert.Equal("LobsterCoocked0", Sprite("Kitchen/lobsterPot0/lobster"));
				// The cooked lobster moved to the warmer leaves its pot and is shown under the
				// warmer.
				Player.Drag("Kitchen/lobsterPot0/lobster", "Kitchen/Warmer");
				Player.Wait(0.5f);
				Assert.False(Shown("Kitchen/lobsterPot0/lobster"));
				Assert.True(Shown("Kitchen/Warmer/lobster"));
				const string plate = "Kitchen/PlateSpot0/FoodGroup";
				foreach (string food in new[] { "shrimpsPot0/shrimps", "celerySeving", "SauceStation/sauceServing", "lemonServing" }) Player.Drag("Kitchen/" + food, plate);
				Player.Wait(0.5f);
				// Of the plate's six parts, 1, 3, 4 and 5 are shown after the shrimps and the
				// three side items; parts 0 and 2 stay hidden.
				Assert.Equal(new[] { false, true, false, true, true, true }, Enumerable.Range(0, 6).Select(i => Shown(plate + "/Part" + i)));
				// The ice-cream machine filled its cup and stays off until the cup is taken.
				Assert.True(Shown("Kitchen/IceCreamStation/IceCreamSpot0/IceCreamCup"));
				Player.Tap("Kitchen/IceCreamStation/IceCreamDispencer");
				// While the cup stays on its spot, a second tap on the dispenser does not start it
				// again, so the nozzle's Level0 stays hidden.
				Assert.False(Shown("Kitchen/IceCreamStation/Model0/Nozzle/Level0"));

				// The first customer (Order01 "16,0") wants shrimps with celery, sauce and lemon: a juice is refused.
				string customer = Wanting(LevelManagerScript.Orders02.SHRIMPS_CELERY_SAUCE_LEMON);
				// The cup is only filled after it shows waterCupFill0, so the drink is offered
				// full and its refusal is about the order alone.
				Until(() => Sprite("Kitchen/CupBlank0") == "waterCupFill0", 10);
				Player.Drag("Kitchen/CupBlank0", customer);
				Player.Wait(2);
				// Refused, the cup is back at its place and still full.
				Assert.Equal(new Vector3(35, 8, 0), GameRun.Find("Kitchen/CupBlank0").transform.position);
				Assert.Equal("waterCupFill0", Sprite("Kitchen/CupBlank0"));
				Player.Drag(plate, customer);
				Collect();
				// The plate and its items come to 20.
				Assert.Equal(9 + 2 + 3 + 2 + 1 + 3, Earned);
				Assert.Equal(2, GameRun.Data.getCurrentXP());

				// The fish left in its pot burns; in the bin it costs its price.
				Until(() => Sprite("Kitchen/fishPot0/fish") == "FishOverCoocked0", 15);
				int earned = Earned;
				Player.Drag("Kitchen/fishPot0/fish", "Kitchen/dustbin_main");
				Player.Wait(1);
				// The burnt fish costs 7.
				Assert.Equal(earned - 7, Earned);

				// Shrimps with all three side items in the bin take the 10 coins left; a sauce binned
				// after that comes out of the 3 in tips.
				Player.Tap("Kitchen/PlateStack");
				Player.Tap("Kitchen/shrimpsTank");
				Player.Wait(14);
				foreach (string food in new[] { "shrimpsPot0/shrimps", "celerySeving", "SauceStation/sauceServing", "lemonServing" }) Player.Drag("Kitchen/" + food, plate);
				Player.Wait(0.5f);
				Player.Drag(plate, "Kitchen/dustbin_main");
				Player.Wait(1);
				// Earned was 20 - 7 = 13 before this bin, so 3 are left after the shrimp plate.
				Assert.Equal(3, Earned);
				Player.Drag("Kitchen/SauceStation/sauceServing", "Kitchen/dustbin_main");
				Player.Wait(1);
				// The sauce alone costs 1, taking 3 down to 2.
				Assert.Equal(2, Earned);
				game.NoExceptions();
			}
		}

		[Fact]
		public void ABerryDroppedOnACustomerAskingForTheExtraItemIsPaidWithTheDish()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(1, 1);
				// The extra-food option is turned on before Play so the customer can show its
				// extra order panel.
				GameRun.Data.setCustomerExtraFoodAvalibality(1, true);
				Play(1, 1);
				Player.Tap("Kitchen/BunTray");
				Player.Tap("Kitchen/EggTray");
				// Until, because the customer for the bun omelette has to arrive before its panel
				// can be checked.
				Until(() => Wanting(LevelManagerScript.Orders01.BUN_OMELETTE) != null, 15);
				string customer = Wanting(LevelManagerScript.Orders01.BUN_OMELETTE);
				Assert.True(Shown(customer + "/ExtraFoodOrderPanel"));
				Player.Drag("Kitchen/RedBerries", customer);
				Player.Wait(0.5f);
				// The berry dropped on the customer swaps the extra order panel for the normal
				// order panel.
				Assert.False(Shown(customer + "/ExtraFoodOrderPanel"));
				Assert.True(Shown(customer + "/orderPanel"));
				// Four of the berry tray's children stay active after one berry is served.
				Assert.Equal(4, GameRun.Find("Kitchen/BerryTray").transform.Cast<Transform>().Count(t => t.gameObject.activeSelf));

				Until(() => Sprite("Kitchen/Burners/OmelettePan0/Omelette") == "OmeletteCoocked0", 10);
				Player.Drag("Kitchen/Burners/OmelettePan0/Omelette", "Kitchen/BunSpot0/FoodGroup");
				Player.Drag("Kitchen/BunSpot0/FoodGroup", customer);
				Collect();
				// 7 + 15 + 6 = 28, against 13 for the same bun omelette without the berry.
				Assert.Equal(7 + 15 + 6, Earned);
				Assert.Equal(2, GameRun.Data.getCurrentXP());
				game.NoExceptions();
			}
		}

		[Fact]
		public void PassingALevelStoresItsStarsOpensTheNextPaysTheGoldAndTellsTheServerAndTheAdAddsHalfTheCoinsOnce()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(1, 1);
				Play(1, 1);
				Player.Tap("Kitchen/BunTray");
				Player.Tap("Kitchen/EggTray");
				Player.Wait(11);
				Player.Drag("Kitchen/Burners/OmelettePan0/Omelette", "Kitchen/BunSpot0/FoodGroup");
				Player.Drag("Kitchen/BunSpot0/FoodGroup", Wanting(LevelManagerScript.Orders01.BUN_OMELETTE));
				Collect();
				// Both parts are needed: the customer must be seated and the cup full before it
				// can be served.
				Until(() => Wanting(LevelManagerScript.Orders01.COCONUT_WATER) != null && Sprite("Kitchen/CupBlank0") == "waterCupFill0", 20);
				Player.Drag("Kitchen/CupBlank0", Wanting(LevelManagerScript.Orders01.COCONUT_WATER));
				Collect();
				int earned = Earned;
				// 13 for the bun omelette and 8 for the coconut water, as in the tutorial test.
				Assert.Equal(21, earned);

				// The other customers leave unserved; when all have passed the level is won (goal 20).
				Until(() => Shown("GUI/PassUI"), 120);
				// setLevelStatus with false is expected to return the level's stars, 1 here.
				Assert.Equal(1, GameRun.Data.setLevelStatus("1-Levels-1", 0, false));
				// The same call returns true in the failed-level test below, so false here shows
				// level 2 is no longer locked.
				Assert.False(GameRun.Data.setMissionTypeLockStatus("1-Levels-2", false));
				// The gold starts at 500, the value the failed-level test finds unchanged, and the
				// 21 earned are added to it.
				Assert.Equal(500 + earned, GameRun.Data.getCurrentGold());
				// The wait lets the server's arena data catch up before it is read.
				Player.Wait(1);
				var levels = ServerArena(1)["levels"];
				Assert.Equal(1, (int)levels[0]["stars"]);
				Assert.False((bool)levels[1]["isLocked"]);

				// The ad pays half of the level's coins (10, without tips), and its button goes.
				Player.Tap("GUI/PassUI/Ads");
				Player.Wait(1);
				// 500 + 21 + 5 = 526.
				Assert.Equal(500 + earned + 5, GameRun.Data.getCurrentGold());
				Assert.False(Shown("GUI/PassUI/Ads"));
				// The Next button may come later than the ad's reward, so Until is used.
				Until(() => Shown("GUI/PassUI/Next"), 15);
				Player.Tap("GUI/PassUI/Next");
				Player.Wait(1);
				Assert.Equal("Arena01Upgrades", GameRun.Scene);
				game.NoExceptions();
			}
		}

		[Fact]
		public void CustomersLeaveWhenTheirPatienceEndsAndAFailedLevelOffersExtraTimeThatFourGemsCannotBuy()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(1, 1);
				Play(1, 1);
				Until(() => Wanting(LevelManagerScript.Orders01.BUN_OMELETTE) != null, 15);
				string first = Wanting(LevelManagerScript.Orders01.BUN_OMELETTE);
				// 25 after the customer arrives, its patience slider is expected between 0.3 and
				// 0.5 of its height.
				Player.Wait(25);
				Assert.InRange(GameRun.Find(first + "/waitingSlider").transform.localScale.y, 0.3f, 0.5f);
				// The customer leaves within 25 more, and no coin image shows for it afterwards.
				Until(() => !Shown(first + "/orderPanel"), 25);
				Player.Wait(2);
				Assert.DoesNotContain(Handler.coinImages, c => c.gameObject.activeSelf);

				Until(() => Shown("GUI/ExtraTime"), 120);
				// The game is paused while the extra-time offer is shown.
				Assert.Equal(0f, Time.timeScale);
				// 4 gems are not enough: the offer stays and the gems stay at 4.
				GameRun.Data.setCurrentGems(4);
				Player.Tap("GUI/ExtraTime/PayGems");
				Assert.True(Shown("GUI/ExtraTime"));
				Assert.Equal(4, GameRun.Data.getCurrentGem());
				Player.Tap("GUI/ExtraTime/Close");
				Player.Wait(1);
				Assert.True(Shown("GUI/FailUI"));
				Assert.Equal("6/0", Text("GUI/FailUI/Values/Line2/Text3"));
				// A failed level pays no gold and leaves level 2 locked.
				Assert.Equal(500, GameRun.Data.getCurrentGold());
				Assert.True(GameRun.Data.setMissionTypeLockStatus("1-Levels-2", false));
				Player.Tap("GUI/FailUI/Upgrades");
				Player.Wait(1);
				Assert.Equal("Arena01Upgrades", GameRun.Scene);
				game.NoExceptions();
			}
		}

		/// <summary>
		/// The two rows take each offer in turn; gems is the count expected after it, 5 after
		/// paying and 10 after the ad, and each row leaves the failed level by a different button
		/// for its expected scene.
		/// </summary>
		[Theory]
		[InlineData("PayGems", 5, "Restart", "Arena01")]
		[InlineData("WatchAd", 10, "Hub", "ArenaHub")]
		public void ExtraTimeForFiveGemsOrAnAdBringsMoreCustomersAndTheFailedResultsButtonsLeave(string offer, int gems, string button, string scene)
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(1, 1);
				Play(1, 1);
				Until(() => Shown("GUI/ExtraTime"), 150);
				// A customer count of 0 means every customer of the level has come before the
				// offer shows.
				Assert.Equal("0", Text("GUI/CustomerText"));
				Player.Tap("GUI/ExtraTime/" + offer);
				Player.Wait(1);
				Assert.False(Shown("GUI/ExtraTime"));
				Assert.Equal(gems, GameRun.Data.getCurrentGem());
				// Accepting the offer closes it and sets the time scale back to 1.
				Assert.Equal(1f, Time.timeScale);
				// Half the level's customers come again.
				Until(() => Text("GUI/CustomerText") != "0", 15);
				Until(() => Shown("GUI/FailUI"), 90);
				// The offer is not shown a second time: the failed panel comes up directly.
				Assert.False(Shown("GUI/ExtraTime"));
				Player.Tap("GUI/FailUI/" + button);
				Player.Wait(2);
				Assert.Equal(scene, GameRun.Scene);
				game.NoExceptions();
			}
		}
	}
}
