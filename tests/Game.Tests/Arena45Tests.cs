// The pizzeria (Arena04) and the frozen-dessert restaurant (Arena05): their kitchens,
// dishes, drinks, machines and the level-1 tutorial, played through the host's taps and drags.
using System.Linq;
using Host;
using UnityEngine;
using Xunit;
using static Game.Tests.GameRun;

namespace Game.Tests
{
	/// <summary>
	/// The tests here use their own Play, which opens the arena's levels and skips the map tutorial
	/// before entering a level. Each fixes saved flags, counters or owned machines before Play,
	/// then checks plates' children, sprites, coins, XP and gold.
	/// </summary>
	public class Arena45Tests
	{
		// The map's tutorial seen and the levels up to `level` open, then the hub's way to the level.
		static void Play(int arena, int level)
		{
			// Menu01tut is set to 1 so the hub skips the map's tutorial on the way in.
			PlayerPrefs.SetInt("Menu01tut", 1);
			// The levels are opened one by one from 1 to level, e.g. Play(4, 19) opens 4-Levels-1
			// through 4-Levels-19.
			for (int n = 1; n <= level; n++) GameRun.Data.setMissionTypeLockStatus(arena + "-Levels-" + n, true);
			// GameRun.Play is named in full here: a bare Play would call this method again.
			GameRun.Play(arena, level);
		}

		[Fact]
		public void Arena4PizzasGetToppingsBakeInOvensGoToPlatesOfTheirShapeAndBurnAndAWrongPizzaIsRefused()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				// The upgrade status is set before Play so the level loads with it.
				GameRun.Data.setUpgradeStatus("4-PizzaKitchenUpgrades-2", 1, true);
				Play(4, 19);
				const string square = "Kitchen/SquareTable0/FoodGroup", round = "Kitchen/RoundTable0/FoodGroup";
				foreach (string tap in new[] { "SquareCrust", "RoundCrustStation/RoundCrust", "PatotoMachine" }) Player.Tap("Kitchen/" + tap);
				foreach (string topping in new[] { "CheeseServing", "SauceStation/SauceServingSpoon", "PepperoniStation/PepperoniServing" }) Player.Drag("Kitchen/" + topping, square);
				foreach (string topping in new[] { "CheeseServing", "SauceStation/SauceServingSpoon", "OnionsStation/OnionsServing" }) Player.Drag("Kitchen/" + topping, round);
				Player.Wait(0.5f);
				// The square table shows its first four of seven children after the three
				// toppings; the last three stay hidden.
				Assert.Equal(new[] { true, true, true, true, false, false, false }, Enumerable.Range(0, 7).Select(i => GameRun.Find(square).transform.GetChild(i).gameObject.activeSelf));
				Player.Drag(square, "Kitchen/Grill-1");
				Player.Drag(round, "Kitchen/Grill-2");
				Player.Wait(0.5f);
				Assert.False(Shown(square));
				Assert.True(Shown("Kitchen/Grill-1/SquarePizza"));
				Assert.True(Shown("Kitchen/Grill-2/RoundPizza"));
				// 14.5 bakes both pizzas to their cooked sprites.
				Player.Wait(14.5f);
				Assert.Equal("PizzaCoockedSquareOven0", Sprite("Kitchen/Grill-1/SquarePizza/PizzaBaseRenderer"));
				Assert.Equal("PizzaCoockedRound0", Sprite("Kitchen/Grill-2/RoundPizza/PizzaBaseRenderer"));

				// The first customer (Order01 "4,66") wants a square cheese, sauce and pepperoni pizza
				// and fries: the round pizza is refused and goes back into its oven.
				string customer = Wanting(LevelManagerScript.Orders04.PIZZACHEESE_SAUCE_PEPPERONI);
				Player.Drag("Kitchen/Grill-2/RoundPizza", customer);
				Player.Wait(1);
				// Refused, the round pizza is back in its oven at the position asserted.
				Assert.Equal(new Vector3(3, 4, 0), GameRun.Find("Kitchen/Grill-2/RoundPizza").transform.position);
				// A round pizza goes on a round plate only.
				Player.Drag("Kitchen/Grill-2/RoundPizza", "Kitchen/plateSQ_1");
				Player.Wait(1);
				// The square plate does not take the round pizza; the round plate then takes it,
				// and the pizza leaves the oven.
				Assert.False(Shown("Kitchen/plateSQ_1/PlatePizza"));
				Player.Drag("Kitchen/Grill-2/RoundPizza", "Kitchen/plateCircle_1");
				Player.Wait(0.5f);
				Assert.False(Shown("Kitchen/Grill-2/RoundPizza"));
				Assert.True(Shown("Kitchen/plateCircle_1/PlatePizza"));
				// On the round plate, children 0, 1, 2 and 6 of seven are shown.
				Assert.Equal(new[] { true, true, true, false, false, false, true }, Enumerable.Range(0, 7).Select(i => GameRun.Find("Kitchen/plateCircle_1/PlatePizza").transform.GetChild(i).gameObject.activeSelf));
				Player.Drag("Kitchen/Grill-1/SquarePizza", customer);
				Player.Drag("Kitchen/PotatoSpot0/Patoto", customer);
				Collect();
				// 14 for the pizza, 5 for the fries, 7 in tips.
				Assert.Equal(26, Earned);
				// XP reads 3 after this customer is served.
				Assert.Equal(3, GameRun.Data.getCurrentXP());

				// A cheese pizza left in the oven burns; in the bin it costs its crust and cheese.
				Player.Tap("Kitchen/SquareCrust");
				Player.Drag("Kitchen/CheeseServing", square);
				Player.Drag(square, "Kitchen/Grill-1");
				// 26 takes the cheese pizza past cooked to burnt; the cheese renderer is then
				// hidden.
				Player.Wait(26);
				Assert.Equal("PizzaOverCoockedSquareOven0", Sprite("Kitchen/Grill-1/SquarePizza/PizzaBaseRenderer"));
				Assert.False(Shown("Kitchen/Grill-1/SquarePizza/ChessseRenderer"));
				Player.Drag("Kitchen/Grill-1/SquarePizza", "Kitchen/dustbin_main");
				Player.Wait(1);
				// The burnt pizza costs 7 + 2, taking 26 down to 17.
				Assert.Equal(26 - 7 - 2, Earned);

				// The third customer (Order03 "46,66,0") takes the round pizza from its plate.
				Until(() => Wanting(LevelManagerScript.Orders04.ROUNDPIZZACHEESE_SAUCE_ONIONS) != null, 30);
				customer = Wanting(LevelManagerScript.Orders04.ROUNDPIZZACHEESE_SAUCE_ONIONS);
				Player.Drag("Kitchen/plateCircle_1/PlatePizza", customer);
				Player.Wait(1);
				Assert.False(Shown("Kitchen/plateCircle_1/PlatePizza"));
				// After the round pizza is taken, only the potato remains in the customer's order.
				Assert.Equal(new[] { LevelManagerScript.Orders04.POTATO }, GameRun.Find(customer).GetComponent<CustomerScript>().myOrder04);
				game.NoExceptions();
			}
		}

		[Fact]
		public void Arena4JuiceCupsRefillAndTheWornFriesMachineIsRepairedFor200GoldThatAPoorPlayerCannotPay()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				// The three PlayerPrefs are set before Play so the fries machine loads worn: 26
				// uses against a target of 25.
				PlayerPrefs.SetInt("Level04MachineRepair", 1);
				PlayerPrefs.SetInt("TargetForMachineBust04", 25);
				PlayerPrefs.SetInt("MachineUsedNum04", 26);
				Play(4, 1);
				const string fries = "Kitchen/PatotoMachine/";
				Until(() => Shown(fries + "CorrectButton"), 5);
				Player.Tap("Kitchen/PatotoMachine");
				Assert.False(Shown(fries + "Machine/OnCookingMode0"));
				GameRun.Data.setCurrentGold(150);
				// 150 gold is under the 200 the repair costs, so nothing is taken and the button
				// stays.
				Player.Tap(fries + "CorrectButton");
				Assert.Equal(150, GameRun.Data.getCurrentGold());
				Assert.True(Shown(fries + "CorrectButton"));
				GameRun.Data.setCurrentGold(500);
				// With 500 the repair takes 200 and leaves 300, and the button goes.
				Player.Tap(fries + "CorrectButton");
				Assert.Equal(300, GameRun.Data.getCurrentGold());
				Assert.False(Shown(fries + "CorrectButton"));
				// After 10.5 the counter is back to 0 and the machine blast is not shown.
				Player.Wait(10.5f);
				Assert.Equal(0, PlayerPrefs.GetInt("MachineUsedNum04"));
				Assert.False(Shown(fries + "machineBlast"));
				Player.Tap("Kitchen/PatotoMachine");
				Assert.True(Shown(fries + "Machine/OnCookingMode0"));

				// The first customer (Order01 "65,0") wants a juice; the cup goes back and fills again.
				Until(() => Sprite("Drinks/CupBlank0") == "waterCupFill0" && Wanting(LevelManagerScript.Orders04.JUICE) != null, 20);
				Player.Drag("Drinks/CupBlank0", Wanting(LevelManagerScript.Orders04.JUICE));
				Collect();
				// 4 for the juice, 4 in tips.
				Assert.Equal(8, Earned);
				// The served cup goes back empty and refills within 17.
				Assert.Equal("WaterCupBlank0", Sprite("Drinks/CupBlank0"));
				Until(() => Sprite("Drinks/CupBlank0") == "waterCupFill0", 17);
				Until(() => Shown("Kitchen/PotatoSpot0/Patoto"), 5);
				// The counter reads 1 after one fries batch from the repaired machine.
				Assert.Equal(1, PlayerPrefs.GetInt("MachineUsedNum04"));
				game.NoExceptions();
			}
		}

		[Fact]
		public void Arena5IceCreamsAreReadyOnPansAfterTheirTimeKeepInTheChillerTakeToppingsAndIcedTeaAndAWrongPlateIsRefused()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				// ServeIceCream, which the tutorial test finds at 1 once its customer is served,
				// is set before Play here.
				PlayerPrefs.SetInt("ServeIceCream", 1);
				Play(5, 17);
				const string plate = "Kitchen/plate_1/FoodGroup";
				foreach (string tap in new[] { "PlateStack", "DatesStation/DatesIceCreamOnTable", "CaramelStation/CaramelIceCreamOnTable", "CherryStation/CherryIceCreamOnTable" }) Player.Tap("Kitchen/" + tap);
				Assert.True(Shown(plate));
				// Until its cap opens, the ice cream stays on its pan when dragged to the plate.
				Assert.Equal("CapClose", Sprite("Kitchen/Pans/DatesPan0/DatesIceCream/Cap"));
				Player.Drag("Kitchen/Pans/DatesPan0/DatesIceCream", plate);
				Player.Wait(0.5f);
				Assert.True(Shown("Kitchen/Pans/DatesPan0/DatesIceCream"));
				// After 11 the cap shows open and the ice cream can be plated.
				Player.Wait(11);
				Assert.Equal("capOpen", Sprite("Kitchen/Pans/DatesPan0/DatesIceCream/Cap"));
				Player.Drag("Kitchen/Pans/DatesPan0/DatesIceCream", plate);
				Player.Drag("Kitchen/candySeving", plate);
				// The caramel moved to the chiller leaves its pan and waits there.
				Player.Drag("Kitchen/Pans/CaramelPan0/CaramelIceCream", "Kitchen/Chiller");
				Player.Wait(0.5f);
				Assert.False(Shown("Kitchen/Pans/DatesPan0/DatesIceCream"));
				// With the dates and candy, children 0, 3 and 4 of the plate's seven are active.
				Assert.Equal(new[] { true, false, false, true, true, false, false }, Enumerable.Range(0, 7).Select(i => GameRun.Find(plate).transform.GetChild(i).gameObject.activeSelf));
				Assert.False(Shown("Kitchen/Pans/CaramelPan0/CaramelIceCream"));
				Assert.True(Shown("Kitchen/Chiller/Caramel/CaramelIceCream"));

				// The first customer (Order01 "21,25,0") wants dates with candy and cactus, and an iced
				// tea: the plate without its cactus is refused.
				string customer = Wanting(LevelManagerScript.Orders05.DATES_CHOCOLATECANDY_CACTUSCANDY);
				Player.Drag(plate, customer);
				Player.Wait(1);
				// Refused, the plate is back at its position.
				Assert.Equal(new Vector3(0, 8, 0), GameRun.Find(plate).transform.position);
				Player.Drag("Kitchen/CactusStation/cactusServing", plate);
				Player.Drag(plate, customer);
				Until(() => Sprite("Drinks/CupBlank0") == "waterCupFill0", 5);
				Player.Drag("Drinks/CupBlank0", customer);
				Collect();
				// 8 for the dates, 1 the plate, 2 the candy, 3 the cactus, 4 the tea, 4 in tips.
				Assert.Equal(22, Earned);
				Assert.Equal(3, GameRun.Data.getCurrentXP());

				// The cherry left on its pan spoils; in the bin it costs its price.
				Until(() => Sprite("Kitchen/Pans/CherryPan0/CherryIceCream") == "CherryIceOverCoocked0", 5);
				Player.Drag("Kitchen/Pans/CherryPan0/CherryIceCream", "Kitchen/dustbin_main");
				Player.Wait(1);
				// The cherry costs 6, taking 22 down to 16.
				Assert.Equal(22 - 6, Earned);
				// The chilled caramel goes on the next plate.
				Player.Tap("Kitchen/PlateStack");
				Player.Drag("Kitchen/Chiller/Caramel/CaramelIceCream", plate);
				Player.Drag("Kitchen/sauceIceServing", plate);
				Player.Wait(0.5f);
				// With the caramel and sauce, children 0, 1 and 5 are active, and the chiller's
				// caramel slot is hidden.
				Assert.Equal(new[] { true, true, false, false, false, true, false }, Enumerable.Range(0, 7).Select(i => GameRun.Find(plate).transform.GetChild(i).gameObject.activeSelf));
				Assert.False(Shown("Kitchen/Chiller/Caramel"));
				game.NoExceptions();
			}
		}

		[Fact]
		public void Arena5AutomaticMachineMakesTheIceCreamsAndTheCamelMilkMachineIsRepairedFor200GoldThatAPoorPlayerCannotPay()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				PlayerPrefs.SetInt("ServeIceCream", 1);
				PlayerPrefs.SetInt("TargetForMachineBust03", 25);
				// The counters are set before Play so the camel-milk machine loads worn, 26 uses
				// against a target of 25.
				PlayerPrefs.SetInt("MachineUsedNum03", 26);
				// Owning the arena 5 automatic machine hides the pans and the caramel station.
				GameRun.Data.SetCurrentAutoMaticMachineBool(5, true);
				Play(5, 26);
				const string milk = "Kitchen/CamelStation/", caramel = "Kitchen/AutomaticMachine/CaramelSlot/CaramelIceCream";
				Assert.False(Shown("Kitchen/Pans"));
				Assert.False(Shown("Kitchen/CaramelStation"));
				Until(() => Shown(milk + "CamelMilkDispencer/CorrectButton"), 5);
				GameRun.Data.setCurrentGold(150);
				// 150 gold cannot pay the 200 repair; the button text shows and the gold stays.
				Player.Tap(milk + "CamelMilkDispencer/CorrectButton");
				Assert.Equal(150, GameRun.Data.getCurrentGold());
				Assert.True(Shown(milk + "CamelMilkDispencer/CorrectButtonText"));
				GameRun.Data.setCurrentGold(500);
				Player.Tap(milk + "CamelMilkDispencer/CorrectButton");
				// With 500 the repair takes 200, leaving 300.
				Assert.Equal(300, GameRun.Data.getCurrentGold());
				Player.Wait(10.5f);
				// After 10.5 the counter is back to 0 and the dispenser can be started.
				Assert.Equal(0, PlayerPrefs.GetInt("MachineUsedNum03"));
				Player.Tap(milk + "CamelMilkDispencer");
				Assert.True(Shown(milk + "CamelMachine/OnCookingMode0"));

				// The machine's caramel is ready once its cap shows open.
				Until(() => Shown(caramel) && Sprite(caramel + "/Cap") == "capOpen", 5);
				Player.Tap("Kitchen/PlateStack");
				Player.Drag(caramel, "Kitchen/plate_1/FoodGroup");
				Player.Wait(0.5f);
				Assert.True(Shown("Kitchen/plate_1/FoodGroup/Part1"));
				// The machine shows a new caramel within 5 after one is taken.
				Until(() => Shown(caramel), 5);
				Until(() => Shown(milk + "MilkSpot0/CamelMilkCup"), 15);
				// The counter reads 1 after one milk batch.
				Assert.Equal(1, PlayerPrefs.GetInt("MachineUsedNum03"));
				// The first customer (Order01 "1,26,0") wants a caramel and a camel milk.
				string customer = Wanting(LevelManagerScript.Orders05.CAMELMILK);
				Player.Drag(milk + "MilkSpot0/CamelMilkCup", customer);
				Player.Drag("Kitchen/plate_1/FoodGroup", customer);
				Collect();
				// 6 for the caramel, 1 the plate, 5 the milk, 6 in tips.
				Assert.Equal(18, Earned);
				Assert.False(Shown(milk + "MilkSpot0/CamelMilkCup"));
				game.NoExceptions();
			}
		}

		[Fact]
		public void TheFrozenDessertsFirstLevelTutorialTeachesAPlateACaramelIceCreamItsToppingsAndItsServingThenOpensTheLevel()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				// No ServeIceCream flag is set here, so level 1 opens on its tutorial.
				Play(5, 1);
				const string tut = "GameManager/tutorial", plate = "Kitchen/plate_1/FoodGroup";
				Until(() => Shown(tut + "0"), 10);
				// Only the hinted place takes a touch.
				Player.Tap("Kitchen/CaramelStation/CaramelIceCreamOnTable");
				Assert.False(Shown("Kitchen/Pans/CaramelPan0/CaramelIceCream"));
				Player.Tap("Kitchen/PlateStack");
				Assert.True(Shown(plate));
				Assert.True(Shown(tut + "1"));
				Player.Tap("Kitchen/CaramelStation/CaramelIceCreamOnTable");
				Assert.True(Shown("Kitchen/Pans/CaramelPan0/CaramelIceCream"));
				Assert.True(Shown(tut + "2"));
				// 11.5 lets the caramel get ready, and tutorial3 follows.
				Player.Wait(11.5f);
				Assert.True(Shown(tut + "3"));
				Player.Drag("Kitchen/Pans/CaramelPan0/CaramelIceCream", plate);
				Player.Wait(0.5f);
				Assert.True(Shown(tut + "4"));
				// The hints then ask for the candy and the sauce, as the tutorial customer orders.
				Player.Drag("Kitchen/candySeving", plate);
				Assert.True(Shown(tut + "5"));
				Player.Drag("Kitchen/sauceIceServing", plate);
				Assert.True(Shown(tut + "6"));
				Player.Drag(plate, Wanting(LevelManagerScript.Orders05.CARAMEL_CHOCOLATECANDY_SYRUB));
				Collect();
				// The tutorial customer pays 17 for the caramel with candy and sauce.
				Assert.Equal(17, Earned);
				Assert.Equal(1, PlayerPrefs.GetInt("ServeIceCream"));
				// 6 customers of the level are left to come once the tutorial ends.
				Until(() => Text("GUI/CustomerText") == "6", 15);
				game.NoExceptions();
			}
		}
	}
}
