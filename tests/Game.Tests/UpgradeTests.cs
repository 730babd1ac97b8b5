// The upgrade scenes (Arena01Upgrades..Arena05Upgrades): food and kitchen cards, exterior
// items with their timers, the extra food, the automatic-machine offer and its toggle.
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game.Tests.GameRun;

namespace Game.Tests
{
	/// <summary>
	/// Each test starts at the hub, sets gold, gems, tutorial flags and upgrade levels, opens an
	/// arena's upgrade scene through the hub, taps cards and checks the wallet, the card texts, the
	/// saved upgrade levels and the arena record the server holds.
	/// </summary>
	public class UpgradeTests
	{
		/// <summary>
		/// Path prefixes of the three card containers; card names such as "Food0" or "Item1" are
		/// appended to them.
		/// </summary>
		const string Food = "Upgrades/_foodUpgrades/foodUpgrades/", Kitchen = "Upgrades/_foodUpgrades/kitchenUpgrades/", Ext = "Upgrades/_ExtUpgrades/";

		/// <summary>The hub's way in: the restaurant's button (a player who unlocked it and has its download),
		/// then its panel's food/kitchen or exterior upgrades button.</summary>
		static void OpenUpgrades(int arena, bool exterior)
		{
			// The arena number picks the hub button by index arena - 1, so only 1 to 5 are valid;
			// arena 4 opens "Pizzeria".
			string restaurant = new[] { "Moon", "Seafood", "Bakery", "Pizzeria", "Egypt" }[arena - 1];
			OpenRestaurant(restaurant);
			// The exterior flag taps the panel's InteriorUpgrades button; otherwise the food and
			// kitchen screen opens.
			Player.Tap("Hub/multiCuisinePanel/" + (exterior ? "InteriorUpgrades" : "FoodUpgrades"));
			Player.Wait(3);
			// Arena 3, for example, must end in the scene "Arena03Upgrades".
			Assert.Equal("Arena0" + arena + "Upgrades", GameRun.Scene);
		}

		/// <summary>
		/// Gives the detailed-information popup's text when it is shown, and "" otherwise, so a
		/// test can assert that no popup appeared.
		/// </summary>
		static string Popup { get { return Shown("DynamicUI/Detailed_Information") ? Text("DynamicUI/DetailedInformation_Text") : ""; } }

		/// <summary>
		/// Each row gives an arena and the middle part of its food, kitchen and exterior data keys.
		/// </summary>
		[Theory]
		[InlineData(1, "FoodUpgrades", "KitchenUpgrades", "InteriorUpgrades")]
		[InlineData(2, "MalibuSeaFoodUpgrades", "MalibuSeaKitchenUpgrades", "MalibuSeaInteriorUpgrades")]
		[InlineData(3, "BakeryFoodUpgrades", "BakeryKitchenUpgrades", "BakeryInteriorUpgrades")]
		[InlineData(4, "PizzaFoodUpgrades", "PizzaKitchenUpgrades", "PizzaInteriorUpgrades")]
		[InlineData(5, "IceCreamFoodUpgrades", "IceCreamKitchenUpgrades", "IceCreamInteriorUpgrades")]
		public void EachArenaShowsItsItemsInTheirSlotOrder(int arena, string food, string kitchen, string exterior)
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				// Only arena 1 has the upgrade tutorials; elsewhere they neither show nor lock the way out.
				if (arena == 1) PlayerPrefs.SetInt("KitchenUpgradeTut_01", 1);
				if (arena == 1) PlayerPrefs.SetInt("ExtUpgradeTut_01", 1);
				OpenUpgrades(arena, false);
				// For arena 2 this checks cards Food0, Food1 and so on against keys
				// "2-MalibuSeaFoodUpgrades-1", "-2" and onward.
				Slots(Food, "Food", arena + "-" + food + "-");
				Player.Tap("Upgrades/_foodUpgrades/KitchenTab");
				Slots(Kitchen, "Kitchen", arena + "-" + kitchen + "-");
				Player.Tap("Upgrades/_foodUpgrades/ExteriorTab");
				Assert.False(Shown("Upgrades/ExtTut_01"));
				Assert.True(GameRun.Find("Upgrades/nextButton").GetComponent<Button>().interactable);
				// Loops over every child of the exterior container except the last one; each item
				// is tapped so its info panel shows its name.
				for (int n = 0; n < GameRun.Find(Ext.TrimEnd('/')).transform.childCount - 1; n++)
				{
					Player.Tap(Ext + "Item" + n);
					// Item n is matched to key n + 1, so Item0 is checked against
					// "1-InteriorUpgrades-1" in arena 1.
					Assert.Equal(GameRun.Data.getupgradesForKey(arena + "-" + exterior + "-" + (n + 1)).foodName, Text(Ext + "Item" + n + "/Info/ItemNameText"));
				}
				game.NoExceptions();
			}
		}

		/// <summary>
		/// Checks that card n of a tab shows the food name stored under key + (n + 1), for every
		/// child of the tab's container.
		/// </summary>
		static void Slots(string tab, string card, string key)
		{
			for (int n = 0; n < GameRun.Find(tab.TrimEnd('/')).transform.childCount; n++)
				Assert.Equal(GameRun.Data.getupgradesForKey(key + (n + 1)).foodName, Text(tab + card + n + "/foodText"));
		}

		[Fact]
		public void BuyingAFoodOrKitchenUpgradePaysRaisesTheLevelAndTheArenaPriceUntilTheCardIsDone()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				// 1500 gold covers every purchase below: 150 + 100 + 300 + 700.
				GameRun.Data.setCurrentGold(1500);
				OpenUpgrades(1, false);

				// First visit: the kitchen tutorial opens the kitchen tab on the Coconut Machine.
				Assert.True(Shown("Upgrades/KitchenTut_01"));
				Player.Tap("Upgrades/KitchenTut_01/Next");
				Assert.True(Shown("Upgrades/KitchenTut_02"));
				Assert.Equal("Coconut Machine", Text(Kitchen + "Kitchen0/foodText"));
				// Values for the Coconut Machine at level 0: the first step takes it from 8 to 7
				// seconds and raises the second value from 1 to 2, for 150 gold and no gems.
				Assert.Equal("8 to 7 sec", Text(Kitchen + "Kitchen0/ValText_1"));
				Assert.Equal("1 to 2", Text(Kitchen + "Kitchen0/ValText_2"));
				Assert.Equal("150", Text(Kitchen + "Kitchen0/NeedGoldText"));
				Assert.False(Shown(Kitchen + "Kitchen0/NeedGem"));
				Player.Tap(Kitchen + "Kitchen0/UpgradeButton");
				Player.Wait(4);
				// 1500 - 150 = 1350; the level goes from 0 to 1 and the purchase gives 8 XP.
				Assert.Equal(1350, GameRun.Data.getCurrentGold());
				Assert.Equal(1, GameRun.Data.setUpgradeStatus("1-KitchenUpgrades-0"));
				Assert.Equal(8, GameRun.Data.getCurrentXP());
				Assert.Equal("7 to 6 sec", Text(Kitchen + "Kitchen0/ValText_1"));
				Assert.Equal("400", Text(Kitchen + "Kitchen0/NeedGoldText"));
				// The next step costs 400 gold and 2 gems, so the gem price now shows.
				Assert.Equal("2", Text(Kitchen + "Kitchen0/NeedGemText"));
				Assert.Equal(1, PlayerPrefs.GetInt("KitchenUpgradeTut_01"));
				Assert.True(Shown("Upgrades/KitchenTut_03"));
				// The purchase has reached the server's arena 1 record as kitchen card 0's
				// upgradeValue.
				Assert.Equal(1, (int)ServerArena(1)["kitchenUpgrade"][0]["upgradeValue"]);

				// The food tab: the cup's price per portion, what arena 1 charges for a coconut water.
				Player.Tap("Upgrades/_foodUpgrades/FoodTab");
				Assert.Equal("Coconut water Cup", Text(Food + "Food0/foodText"));
				Assert.Equal("3 to 4", Text(Food + "Food0/ValText_1"));
				Assert.Equal("100", Text(Food + "Food0/NeedGoldText"));
				// Arena 1 charges the cup's current value for a coconut water, 3 at level 0 and 4
				// after the first step.
				Assert.Equal(3, FoodManagerAssistance.currentGoldSpent01(LevelManagerScript.Orders01.COCONUT_WATER));
				Player.Tap(Food + "Food0/UpgradeButton");
				Player.Wait(4);
				Assert.Equal(4, FoodManagerAssistance.currentGoldSpent01(LevelManagerScript.Orders01.COCONUT_WATER));
				Assert.Equal("4 to 5", Text(Food + "Food0/ValText_1"));
				// The first step marker of the card now shows the scene's upgrade indicator
				// sprite.
				Assert.Equal(GameRun.Find("Upgrades").GetComponent<GUIHandlerScript>().upGradeIndicator, GameRun.Find(Food + "Food0/upgradeImageButton0").GetComponent<Image>().overrideSprite);
				Player.Tap(Food + "Food0/UpgradeButton");
				Player.Wait(4);
				// After two steps, the third step costs 700 gold and 3 gems.
				Assert.Equal("700", Text(Food + "Food0/NeedGoldText"));
				Assert.Equal("3", Text(Food + "Food0/NeedGemText"));
				Assert.Equal("5 to 6", Text(Food + "Food0/ValText_1"));
				Player.Tap(Food + "Food0/UpgradeButton");
				Player.Wait(4);
				Assert.Equal(6, FoodManagerAssistance.currentGoldSpent01(LevelManagerScript.Orders01.COCONUT_WATER));

				Assert.Equal(3, GameRun.Data.setUpgradeStatus("1-FoodUpgrades-0"));
				// 1350 - 100 - 300 - 700 = 250, so the second food step cost 300.
				Assert.Equal(1350 - 100 - 300 - 700, GameRun.Data.getCurrentGold());
				// Gems go from 10 to 7, so of the food steps only the third one cost gems.
				Assert.Equal(7, GameRun.Data.getCurrentGem());
				// XP adds up as 8 from the kitchen step, then 5, 10 and 20 from the three food
				// steps, for 43.
				Assert.Equal(8 + 5 + 10 + 20, GameRun.Data.getCurrentXP());
				Assert.True(Shown(Food + "Food0/AllUpgrdaeDoneImage"));
				Assert.False(Shown(Food + "Food0/UpgradeButton"));
				Assert.Equal(3, (int)ServerArena(1)["foodUpgrade"][0]["upgradeValue"]);
				// No refusal popup appeared during any of the purchases.
				Assert.Equal("", Popup);
				game.NoExceptions();
			}
		}

		[Fact]
		public void AnUpgradeIsRefusedWithoutGoldOrGemsOrBeforeItsLocationLevel()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				PlayerPrefs.SetInt("KitchenUpgradeTut_01", 1);
				GameRun.Data.setUpgradeStatus("1-FoodUpgrades-1", 2, true);
				GameRun.Data.setUpgradeStatus("1-KitchenUpgrades-0", 2, true);
				// With 800 gold and 2 gems, the bun falls short only in gems, while the Coconut
				// Machine falls short in both gold and gems.
				GameRun.Data.setCurrentGold(800);
				GameRun.Data.setCurrentGems(2);
				OpenUpgrades(1, false);

				// The bun's last step costs 770 gold and 3 gems; the Coconut Machine's 900 gold and 5 gems.
				Player.Tap(Food + "Food1/UpgradeButton");
				Player.Wait(1);
				Assert.Equal("You don't have enough gems.", Popup);
				Player.Tap("DynamicUI/Detailed_Information/Close");
				Player.Tap("Upgrades/_foodUpgrades/KitchenTab");
				Player.Tap(Kitchen + "Kitchen0/UpgradeButton");
				Player.Wait(1);
				// When both gold and gems fall short, the gold message is the one shown.
				Assert.Equal("You don't have enough gold.", Popup);
				// The refusals left both levels and the whole wallet unchanged.
				Assert.Equal(2, GameRun.Data.setUpgradeStatus("1-FoodUpgrades-1"));
				Assert.Equal(2, GameRun.Data.setUpgradeStatus("1-KitchenUpgrades-0"));
				Assert.Equal(800, GameRun.Data.getCurrentGold());
				Assert.Equal(2, GameRun.Data.getCurrentGem());

				// Bread is offered only from location level 4 on.
				Player.Tap("Upgrades/_foodUpgrades/FoodTab");
				Assert.Equal("Unlocks at 4 location level", Text(Food + "Food2/UnlockText"));
				Assert.False(Shown(Food + "Food2/UpgradeButton"));
				game.NoExceptions();
			}
		}

		[Fact]
		public void AKitchenCardsLastStepLeftDuringItsEffectChargesNothingMoreWhenItIsBack()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				// Level 2 leaves only the Ice Tea Dispenser's last step to buy.
				GameRun.Data.setUpgradeStatus("5-IceCreamKitchenUpgrades-0", 2, true);
				GameRun.Data.setCurrentGold(5000);
				GameRun.Data.setCurrentGems(50);
				OpenUpgrades(5, false);
				Player.Tap("Upgrades/_foodUpgrades/KitchenTab");
				// The Ice Tea Dispenser's last step (1800 gold, 10 gems); the food tab is opened during its effect.
				Assert.Equal("1800", Text(Kitchen + "Kitchen0/NeedGoldText"));
				Player.Tap(Kitchen + "Kitchen0/UpgradeButton");
				Player.Tap("Upgrades/_foodUpgrades/FoodTab");
				Player.Tap("Upgrades/_foodUpgrades/KitchenTab");
				// The second tap comes before the four-second wait, while the first purchase's
				// effect is still running.
				Player.Tap(Kitchen + "Kitchen0/UpgradeButton");
				Player.Wait(4);
				Assert.Equal(3, GameRun.Data.setUpgradeStatus("5-IceCreamKitchenUpgrades-0"));
				// 5000 - 1800 = 3200 and 50 - 10 = 40: the step is charged once despite the two
				// taps.
				Assert.Equal(3200, GameRun.Data.getCurrentGold());
				Assert.Equal(40, GameRun.Data.getCurrentGem());
				// Once the card is at its top level, its Xp reward no longer shows.
				Assert.False(Shown(Kitchen + "Kitchen0/Xp"));
				game.NoExceptions();
			}
		}

		[Fact]
		public void AnExteriorUpgradePaysRunsItsTimerAndRaisesTheLevelWhenTheTimerEnds()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				GameRun.Data.setCurrentGold(1000);
				OpenUpgrades(1, true);

				// First visit: the exterior tutorial leads to the first item and locks the navigation.
				Assert.True(Shown("Upgrades/ExtTut_01"));
				// During the exterior tutorial, the button back to the food and kitchen tabs
				// cannot be used.
				Assert.False(GameRun.Find("Upgrades/_ExtUpgrades/extTofoodButton").GetComponent<Button>().interactable);
				Player.Tap("Upgrades/ExtTut_01/Next");
				Player.Wait(2);
				Assert.True(Shown("Upgrades/ExtTut_02"));
				Player.Tap(Ext + "Item0");
				Assert.True(Shown("Upgrades/ExtTut_03"));
				Assert.Equal("Tables", Text(Ext + "Item0/Info/ItemNameText"));
				Assert.Equal("200", Text(Ext + "Item0/Info/OnlyCoinNeedGoldText"));
				Player.Tap(Ext + "Item0/Info/UpgradeButton");
				Player.Wait(5);
				// 1000 - 200 = 800; buying the tables gives 10 XP.
				Assert.Equal(800, GameRun.Data.getCurrentGold());
				Assert.Equal(10, GameRun.Data.getCurrentXP());
				Assert.True(Shown(Ext + "Item0/Info/TimeBar"));
				// While the timer runs, 3 gems would finish the tables at once.
				Assert.Equal("3", Text(Ext + "Item0/Info/UpgradeNowNeedGemText"));
				Assert.True(GameRun.Data.getInteriorUpgradeBoolStatus("1-InteriorUpgrades-0"));
				// The running flag is set, but the level stays 0 until the timer ends.
				Assert.Equal(0, GameRun.Data.setUpgradeStatus("1-InteriorUpgrades-0"));
				// The server's arena 1 record holds 11 exterior entries.
				Assert.Equal(11, ServerArena(1)["exteriorUpgrade"].AsArray().Count);

				// Tables take 5 minutes at level 0.
				Player.Wait(5 * 60);
				Assert.Equal(1, GameRun.Data.setUpgradeStatus("1-InteriorUpgrades-0"));
				Assert.False(GameRun.Data.getInteriorUpgradeBoolStatus("1-InteriorUpgrades-0"));
				Assert.False(Shown(Ext + "Item0/Info/TimeBar"));
				// At level 1 the tables' next step shows 500 gold.
				Assert.Equal("500", Text(Ext + "Item0/Info/Coin_GemNeedGoldText_1"));
				Assert.Equal(1, PlayerPrefs.GetInt("ExtUpgradeTut_01"));
				// The finished first purchase marks the exterior tutorial done and unlocks the
				// navigation.
				Assert.True(GameRun.Find("Upgrades/_ExtUpgrades/extTofoodButton").GetComponent<Button>().interactable);
				game.NoExceptions();
			}
		}

		[Fact]
		public void GemsFinishAnExteriorUpgradeAtOnceAndAnAdTakesHalfAnHourOff()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				PlayerPrefs.SetInt("ExtUpgradeTut_01", 1);
				GameRun.Data.setUpgradeStatus("1-InteriorUpgrades-1", 1, true);
				GameRun.Data.setCurrentGold(2000);
				GameRun.Data.setCurrentGems(18);
				OpenUpgrades(1, true);

				// Chairs at level 1: 525 gold and 3 gems, 30 minutes, or 6 gems to finish now.
				Player.Tap(Ext + "Item1");
				Player.Tap(Ext + "Item1/Info/UpgradeButton");
				Player.Wait(1);
				// 2000 - 525 = 1475 and 18 - 3 = 15.
				Assert.Equal(1475, GameRun.Data.getCurrentGold());
				Assert.Equal(15, GameRun.Data.getCurrentGem());
				Assert.Equal("6", Text(Ext + "Item1/Info/UpgradeNowNeedGemText"));
				// Tapping UpgradeButton again while the timer runs finishes it for 6 gems: 15 - 6
				// = 9, and the level becomes 2 at once.
				Player.Tap(Ext + "Item1/Info/UpgradeButton");
				Player.Wait(1);
				Assert.Equal(9, GameRun.Data.getCurrentGem());
				Assert.Equal(2, GameRun.Data.setUpgradeStatus("1-InteriorUpgrades-1"));
				Assert.False(GameRun.Data.getInteriorUpgradeBoolStatus("1-InteriorUpgrades-1"));
				Assert.Equal(2, (int)ServerArena(1)["exteriorUpgrade"][1]["upgradeValue"]);

				// Level 2: 1260 gold and 6 gems, 2 hours; an ad moves the end 30 minutes earlier.
				Player.Tap(Ext + "Item1/Info/UpgradeButton");
				// Level 2 costs 1260 gold and 6 gems, leaving 1475 - 1260 = 215 gold and 9 - 6 = 3
				// gems.
				Player.Wait(1);
				System.DateTime end = GameRun.Data.getInteriorUpgradeStatus("1-InteriorUpgrades-1");
				Player.Tap(Ext + "Item1/Info/UpgradeNow/WatchAd");
				Player.Wait(1);
				// The ad moves the stored end time exactly 30 minutes earlier, and the timer keeps
				// running.
				Assert.Equal(end.AddMinutes(-30), GameRun.Data.getInteriorUpgradeStatus("1-InteriorUpgrades-1"));
				Assert.True(GameRun.Data.getInteriorUpgradeBoolStatus("1-InteriorUpgrades-1"));
				// Two hours less 30 minutes gives 1:30, which shows as 01:29 once a second has
				// passed.
				Assert.StartsWith("01:29:", Text(Ext + "Item1/Info/TimeBarText"));
				// The server stores the shortened duration in minutes: 120 - 30 = 90.
				Assert.Equal(90, (int)ServerArena(1)["exteriorUpgrade"][1]["upgrade_duration"]);

				// 3 gems left, 10 needed to finish now; then Floor's 220 gold with 215 left.
				Player.Tap(Ext + "Item1/Info/UpgradeButton");
				Player.Wait(1);
				// 3 gems are short of the 10 needed to finish now, and the level stays 2.
				Assert.Equal("You don't have enough gems.", Popup);
				Assert.Equal(2, GameRun.Data.setUpgradeStatus("1-InteriorUpgrades-1"));
				Player.Tap("DynamicUI/Detailed_Information/Close");
				Player.Tap(Ext + "Item2");
				Player.Tap(Ext + "Item2/Info/UpgradeButton");
				Player.Wait(1);
				// Floor's 220 gold exceeds the 215 left, so nothing is charged and no timer
				// starts.
				Assert.Equal("You don't have enough gold.", Popup);
				Assert.Equal(215, GameRun.Data.getCurrentGold());
				Assert.Equal(3, GameRun.Data.getCurrentGem());
				Assert.False(GameRun.Data.getInteriorUpgradeBoolStatus("1-InteriorUpgrades-2"));
				game.NoExceptions();
			}
		}

		[Fact]
		public void TheExtraFoodIsUnlockedForThreeGemsAndEightMorePortionsCostThreeGems()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				PlayerPrefs.SetInt("KitchenUpgradeTut_01", 1);
				// 7 gems pay for the unlock (3) and one fill (3), leaving 1, which is short of a
				// second fill.
				GameRun.Data.setCurrentGems(7);
				OpenUpgrades(1, false);

				Assert.Equal("Berry", Text(Food + "Food9/foodText"));
				Assert.Equal("Unlocks at 21 location level", Text(Food + "Food9/UnlockText"));
				// The Berry card stays locked behind its location level, but its gem button
				// unlocks it early.
				Assert.False(Shown(Food + "Food9/UpgradeButton"));
				Player.Tap(Food + "Food9/BerryEnabledButton");
				// 7 - 3 = 4 gems, and the unlock saves the card at level 1.
				Assert.Equal(4, GameRun.Data.getCurrentGem());
				// Called with false, it is read here as whether arena 1's extra food is available.
				Assert.True(GameRun.Data.setCustomerExtraFoodAvalibality(1, false));
				Assert.Equal(1, GameRun.Data.setUpgradeStatus("1-FoodUpgrades-9"));
				Assert.False(Shown(Food + "Food9/BerryEnabledButton"));
				Assert.Equal("You have 0", Text(Food + "Food9/FillExtraFoodNumberText"));

				Player.Tap(Food + "Food9/FillExtraFoodButton");
				// One fill adds 8 portions for 3 gems: 4 - 3 = 1 gem left.
				Assert.Equal(8, GameRun.Data.setCustomerExtraFoodAvalibality(1, 0, false));
				Assert.Equal("You have 8", Text(Food + "Food9/FillExtraFoodNumberText"));
				Assert.Equal(1, GameRun.Data.getCurrentGem());
				Player.Tap(Food + "Food9/FillExtraFoodButton");
				Assert.Equal("You don't have enough gems.", Popup);
				// The refused fill leaves the 8 portions and the 1 gem as they were.
				Assert.Equal(8, GameRun.Data.setCustomerExtraFoodAvalibality(1, 0, false));
				Assert.Equal(1, GameRun.Data.getCurrentGem());
				Player.Wait(1);
				// The wait lets the unlock reach the server as food card 9's upgradeValue 1.
				Assert.Equal(1, (int)ServerArena(1)["foodUpgrade"][9]["upgradeValue"]);
				game.NoExceptions();
			}
		}

		/// <summary>
		/// Each row gives the arena, the gems the player needs, the price, the offer panel and the
		/// kitchen card indices that belong to the machine; gems left are needed - price, so 0 for
		/// arenas 1 and 5 and 10 for arena 2.
		/// </summary>
		[Theory]
		[InlineData(1, 10, 10, "AutoOfferScreenPanel_01", new[] { 1, 2 })]
		[InlineData(2, 20, 10, "AutoOfferScreenPanel_02", new[] { 1, 2, 3 })]
		[InlineData(5, 20, 20, "AutoOfferScreenPanel_03", new[] { 1, 4, 5 })]
		public void TheAutomaticMachineIsBoughtWithGemsAndItsToggleSwitchesTheMachine(int arena, int needed, int price, string offer, int[] machines)
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				PlayerPrefs.SetInt("KitchenUpgradeTut_01", 1);
				PlayerPrefs.SetInt("ExtUpgradeTut_01", 1);
				// Level 18 of the arena is marked unlocked, and the gems are set to one less than
				// the price.
				GameRun.Data.setMissionTypeLockStatus(arena + "-Levels-18", true);
				GameRun.Data.setCurrentGems(needed - 1);
				OpenUpgrades(arena, true);

				// The offer runs three days from its first showing.
				Assert.True(Shown("Upgrades/" + offer));
				// offer[^1] is the panel name's last character, so "AutoOfferScreenPanel_03" reads
				// "Upgrades/TimerText03"; 71h:59m shows the timer just under 72 hours after its
				// first showing.
				Assert.StartsWith("71h:59m:", Text("Upgrades/TimerText0" + offer[^1]));
				Player.Tap("Upgrades/" + offer + "/Buy");
				Assert.Equal("You don't have enough gems.", Popup);
				Assert.False(GameRun.Data.getCurrentAutoMaticMachineBool(arena));
				Player.Tap("DynamicUI/Detailed_Information/Close");
				GameRun.Data.setCurrentGems(needed);
				Player.Tap("Upgrades/" + offer + "/Buy");
				Player.Wait(1);
				Assert.Equal(needed - price, GameRun.Data.getCurrentGem());
				Assert.True(GameRun.Data.getCurrentAutoMaticMachineBool(arena));
				Assert.False(Shown("Upgrades/" + offer));
				// The purchase has reached the server's arena record as isAutoMate.
				Assert.True((bool)ServerArena(arena)["isAutoMate"]);

				// The machine stands in for the cookers of the kitchen tab until it is switched off.
				Player.Tap("Upgrades/_ExtUpgrades/extTofoodButton");
				Player.Tap("Upgrades/_foodUpgrades/KitchenTab");
				Player.Wait(1);
				foreach (int n in machines)
				{
					Assert.True(Shown(Kitchen + "Kitchen" + n + "/toogleButton/On"));
					Assert.False(Shown(Kitchen + "Kitchen" + n + "/UpgradeButton"));
				}
				// Switching off at the first card turns off the arena's single machine flag, and
				// every card in the list then shows Off.
				Player.Tap(Kitchen + "Kitchen" + machines[0] + "/toogleButton");
				Assert.False(GameRun.Data.getCurrentAutoMaticMachineBool(arena));
				foreach (int n in machines)
					Assert.True(Shown(Kitchen + "Kitchen" + n + "/toogleButton/Off"));
				// Switching on at the last card sets the same flag again, so any card in the list
				// controls it.
				Player.Tap(Kitchen + "Kitchen" + machines[^1] + "/toogleButton");
				Assert.True(GameRun.Data.getCurrentAutoMaticMachineBool(arena));
				game.NoExceptions();
			}
		}
	}
}
