// The bakery (Arena03): plates, creams and toppings, the ovens, espresso and doughnuts, the bin
// and the level-1 tutorial, played through the host's taps and drags.
using Host;
using UnityEngine;
using Xunit;
using static Game.Tests.GameRun;

namespace Game.Tests
{
	public class Arena3Tests
	{
		const string Plate = "Kitchen/plate_1/FoodGroup", Cake = "Kitchen/Grill-1/Cake", Cup = "Kitchen/EspressoMachine/Model0/CupBlank",
			DoNut = "Kitchen/DoNutSpot0/DoNut", Machine = "Kitchen/DoNutMachine", Bin = "Kitchen/dustbin_main";

		// The bakery's first level open, then the hub's way to the level (a new player plays level 1
		// from the map's tutorial).
		static void Play(int level)
		{
			GameRun.Data.setMissionTypeLockStatus("3-Levels-1", true);
			GameRun.Play(3, level);
		}

		static Vector3 At(string path) { return GameRun.Find(path).transform.position; }
		static bool Tut(int n) { return Shown("GameManager/tutorial" + n); }

		// The seated customer whose order shows the dish (waiting for one to come).
		static string Wanting(LevelManagerScript.Orders03 dish)
		{
			Until(() => GameRun.Wanting(dish) != null, 30);
			return GameRun.Wanting(dish);
		}

		[Fact]
		public void TheFirstLevelsTutorialTeachesACakeAnEspressoAndADoughnutThenOpensTheLevel()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Play(1);
				Until(() => Tut(0), 10);
				Player.Tap("Kitchen/PlateStack");
				Assert.True(Shown(Plate));
				Assert.True(Tut(1));
				// The stack, the doughnut machine and the bin take nothing while the cake is taught.
				Player.Tap("Kitchen/PlateStack");
				Player.Tap(Machine);
				Player.Drag(Plate, Bin);
				Player.Wait(1);
				Assert.False(GameRun.Find("Kitchen/plate_2/FoodGroup").activeSelf);
				Assert.False(Shown(Machine + "/OnCookingMode0"));
				Assert.True(Shown(Plate));
				Player.Drag("Kitchen/ButterServingSpoon", Plate);
				Player.Wait(0.5f);
				Assert.True(Tut(2));
				Player.Drag(Plate, "Kitchen/Grill-1");
				Player.Wait(0.5f);
				Assert.True(Shown(Cake));
				Assert.True(Tut(3));
				Player.Wait(15);
				Assert.True(Tut(4));
				// The tutorial's cake does not burn.
				Player.Wait(15);
				Assert.Equal("CakeCoockedButter0", Sprite(Cake + "/CakeBase"));
				Player.Drag(Cake, Wanting(LevelManagerScript.Orders03.CAKEBUTTER));
				Player.Wait(1);
				Assert.True(Tut(5));
				Collect();
				Assert.Equal(14, Earned);
				Assert.Equal(1, PlayerPrefs.GetInt("ServeCake"));
				Assert.False(Tut(5));

				// The second customer asks for an espresso; the tutorial fills the cup for it.
				Until(() => Tut(6), 5);
				Until(() => Tut(7), 20);
				Player.Drag(Cup, Wanting(LevelManagerScript.Orders03.JUICE));
				Player.Wait(1);
				Assert.Equal(1, PlayerPrefs.GetInt("serveCoffee"));
				Collect();

				// The third asks for a doughnut: the machine opens for it.
				Until(() => Tut(8), 5);
				Player.Tap(Machine);
				Assert.True(Tut(9));
				Until(() => Tut(10), 15);
				Player.Drag(DoNut, Wanting(LevelManagerScript.Orders03.DONUTS));
				Player.Wait(1);
				Assert.Equal(1, PlayerPrefs.GetInt("ServeDoNut"));
				Collect();
				Assert.Equal(34, Earned);
				// The level's own customers come now: 3 of its 7 are still to come.
				Until(() => Text("GUI/CustomerText") == "3", 10);
				game.NoExceptions();
			}
		}

		[Fact]
		public void CreamsAndToppingsMakeACakeTheOvenBakesItOntoAPlateForTheCustomerAndBurnsOneLeftInTheBinCharges()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(3, 23);
				Play(23);
				// An empty plate is no cake for the oven.
				Player.Tap("Kitchen/PlateStack");
				Player.Drag(Plate, "Kitchen/Grill-1");
				Player.Wait(1);
				Assert.Equal(new Vector3(0, 8, 0), At(Plate));
				Assert.False(Shown(Cake));
				// One cream and one topping: a second of either is refused.
				Player.Drag("Kitchen/ButterServingSpoon", Plate);
				Player.Drag("Kitchen/StrawberriesStation/TopingsStrawberriesServing", Plate);
				Player.Drag("Kitchen/VanillaStation/VanillaServingSpoon", Plate);
				Player.Drag("Kitchen/CandyStation/TopingsCandyServing", Plate);
				Player.Wait(0.5f);
				Assert.Equal("CakeUnCoockedButter0", Sprite(Plate + "/Part0"));
				Assert.Equal("ToppingsUnCoockedStrawBerries0", Sprite(Plate + "/Part1"));

				Player.Drag(Plate, "Kitchen/Grill-1");
				Player.Wait(0.5f);
				Assert.False(Shown(Plate));
				Assert.Equal("ToppingsUnCoockedStrawBerries0", Sprite(Cake + "/Topping"));
				// The raw cake stays in the oven; baked (14 s) it goes onto the plate.
				Player.Drag(Cake, "Kitchen/plate_1");
				Player.Wait(0.5f);
				Assert.Equal(new Vector3(0, 4, 0), At(Cake));
				Player.Wait(14);
				Assert.Equal("CakeCoockedButter0", Sprite(Cake + "/CakeBase"));
				Player.Drag(Cake, "Kitchen/plate_1");
				Player.Wait(0.5f);
				Assert.False(Shown(Cake));
				Assert.Equal("CakeCoockedButter0", Sprite(Plate + "/Part0"));
				Assert.Equal("ToppingsCoockedStrawBerries0", Sprite(Plate + "/Part1"));
				Assert.True(Shown(Plate + "/Part2"));
				// No topping goes on a baked cake.
				Player.Drag("Kitchen/CandyStation/TopingsCandyServing", Plate);
				Player.Wait(0.5f);
				Assert.Equal("ToppingsCoockedStrawBerries0", Sprite(Plate + "/Part1"));

				// The first customer of level 23 (Order01 "2,0") wants a butter cake with strawberries.
				Player.Drag(Plate, Wanting(LevelManagerScript.Orders03.CAKEBUTTER_STRAWBERRIES));
				Collect();
				Assert.Equal(13, Earned);
				Assert.Equal(2, GameRun.Data.getCurrentXP());

				// A raw chocolate cake with bone candy in the bin costs its price (7 + 1).
				Player.Tap("Kitchen/PlateStack");
				Player.Drag("Kitchen/ChocolateStation/ChocolateServingSpoon", Plate);
				Player.Drag("Kitchen/BoneCandyStation/TopingsBoneCandyServing", Plate);
				Player.Wait(0.5f);
				Assert.Equal("CakeUnCoockedChocolate0", Sprite(Plate + "/Part0"));
				Assert.Equal("ToppingsUnCoockedBoneCandy0", Sprite(Plate + "/Part1"));
				Player.Drag(Plate, Bin);
				Player.Wait(1);
				Assert.False(Shown(Plate));
				Assert.Equal(13 - 8, Earned);

				// A vanilla cake with candy left in the oven burns; no customer takes it; the bin
				// takes it, and the level's coins (5) cannot go below nothing.
				Player.Tap("Kitchen/PlateStack");
				Player.Drag("Kitchen/VanillaStation/VanillaServingSpoon", Plate);
				Player.Drag("Kitchen/CandyStation/TopingsCandyServing", Plate);
				Player.Drag(Plate, "Kitchen/Grill-1");
				Player.Wait(40);
				Assert.Equal("CakeOverCoocked0", Sprite(Cake + "/CakeBase"));
				Assert.False(Shown(Cake + "/Topping"));
				Assert.Equal(1, GameRun.Data.getBurnedCake());
				Until(() => Handler.mainCustomerPool.Exists(c => c.orderPlaced), 20);
				Player.Drag(Cake, "Customers/" + Handler.mainCustomerPool.Find(c => c.orderPlaced).name);
				Player.Wait(1);
				Assert.Equal(new Vector3(0, 4, 0), At(Cake));
				Player.Drag(Cake, Bin);
				Player.Wait(1);
				Assert.False(Shown(Cake));
				Assert.Equal(0, Earned);
				game.NoExceptions();
			}
		}

		[Fact]
		public void TheEspressoCupFillsAndRefillsTheDoughnutMachineBakesAWrongDishIsRefusedAndTheBinCharges()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Returning(3, 1);
				Play(1);
				// The machine brews the cup for 16 s; until then it cannot be carried.
				string cake = Wanting(LevelManagerScript.Orders03.CAKEBUTTER);
				Assert.True(Shown("Kitchen/EspressoMachine/AnimJacobJump0"));
				Player.Drag(Cup, cake);
				Assert.Equal(new Vector3(22, 8, 0), At(Cup));
				Until(() => Sprite(Cup) == "waterCupFill0", 20);
				// A customer who wants a cake refuses it.
				Player.Drag(Cup, cake);
				Player.Wait(2);
				Assert.Equal(new Vector3(22, 8, 0), At(Cup));
				Assert.Equal("waterCupFill0", Sprite(Cup));
				Player.Drag(Cup, Wanting(LevelManagerScript.Orders03.JUICE));
				Player.Wait(0.5f);
				Assert.Equal("WaterCupBlank0", Sprite(Cup));
				Collect();
				Assert.Equal(10, Earned);
				Assert.Equal(1, GameRun.Data.getCurrentXP());
				Until(() => Sprite(Cup) == "waterCupFill0", 20);

				// The doughnut machine bakes for 13 s; a press while it runs starts no second batch.
				Player.Tap(Machine);
				Assert.True(Shown(Machine + "/OnCookingMode0"));
				Player.Wait(10);
				Player.Tap(Machine);
				Player.Wait(3.5f);
				Assert.True(Shown(DoNut));
				Assert.True(Shown(Machine + "/OnRestMode0"));
				Assert.False(Shown(Machine + "/OnCookingMode0"));
				Player.Drag(DoNut, Wanting(LevelManagerScript.Orders03.DONUTS));
				Player.Wait(0.5f);
				Assert.False(Shown(DoNut));
				Collect();
				Assert.Equal(14, Earned);
				Assert.Equal(2, GameRun.Data.getCurrentXP());
				Player.Tap(Machine);
				Player.Wait(13.5f);
				Player.Drag(DoNut, Bin);
				Player.Wait(1);
				Assert.False(Shown(DoNut));
				Assert.Equal(14 - 3, Earned);
				game.NoExceptions();
			}
		}
	}
}
