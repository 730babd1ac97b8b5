// The hub (ArenaHub) and its panels, played through the host's taps against the server stand-in.
using System.Text.Json.Nodes;
using Host;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;
using static Game.Tests.GameRun;

namespace Game.Tests
{
	/// <summary>
	/// Each test builds its own GameRun, with a new data path and an engine reset when it is
	/// disposed. Gold, gems and stored state therefore start from a new player's values in every
	/// test: 500 gold and 10 gems.
	/// </summary>
	public class HubTests
	{
		/// <summary>
		/// Gold and gems are read from the stored data, not from the top bar's text, so the checks
		/// see what was paid even before the screen refreshes.
		/// </summary>
		static int Gold { get { return GameRun.Data.getCurrentGold(); } }
		static int Gems { get { return GameRun.Data.getCurrentGem(); } }

		[Fact]
		public void ARestaurantPanelShowsItsStatsAndPlayOpensItsLevelMap()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				// Level 1 of arena 1 gets three stars before the panel opens, so the star bars
				// have a level to count.
				GameRun.Data.setLevelStatus("1-Levels-1", 3, true);
				Player.Tap("Hub/Moon");
				Player.Wait(2);

				Assert.True(Shown("Hub/multiCuisinePanel"));
				Assert.Equal("ROCK HEAD", Text("Hub/sceneTitle"));
				Assert.Equal("1", DynamicUIScript.instance.ArenaNum);
				// One of 40 levels with three stars: 2.5 % counted as 2, the rest in the no-star share.
				Assert.Equal("2%", Text("Hub/barText0"));
				// The two shares shown add up to 100: 2 % with three stars and 98 % with none.
				Assert.Equal("98%", Text("Hub/barText3"));
				Assert.Equal("Moustached guys served", Text("Hub/titleReferencesOfObject0"));
				Assert.Equal("0", Text("Hub/quantitiesReferencesOfObject0"));
				game.NoExceptions();

				// Play leads to the arena's level map scene, Menu01, not straight into a level.
				Player.Tap("Hub/multiCuisinePanel/Play");
				Player.Wait(2);
				Assert.Equal("Menu01", GameRun.Scene);
			}
		}

		[Fact]
		public void ARestaurantUnlocksWithItsXpLevelGoldAndGemsAndIsRefusedWithoutThem()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				// A new player has not unlocked the bakery, so tapping it opens the unlock panel
				// instead of the restaurant panel.
				Player.Tap("Hub/Bakery");
				Assert.True(Shown("Hub/unlockPanel"));
				Assert.Equal("FROST CAFE", Text("Hub/unlockPanelTitle"));
				Assert.Equal("10000", Text("Hub/goldRef"));
				Assert.Equal("20", Text("Hub/gemRef"));

				// XP level too low (stored 0, shown 1; the bakery needs 8).
				Player.Tap("Hub/unlockPanel/Unlock");
				Assert.Equal("Reach XP level 8 to unlock this restaurant.", Text("DynamicUI/DetailedInformation_Text"));
				Player.Tap("DynamicUI/Detailed_Information/Close");

				// Enough XP and gold, too few gems: refused with the money popup, nothing taken.
				GameRun.Data.setXpLevel(7);
				GameRun.Data.setCurrentGold(10000);
				Player.Tap("Hub/unlockPanel/Unlock");
				Assert.True(Shown("DynamicUI/Detailed_Information"));
				Assert.Equal("You don't have enough gold.", Text("DynamicUI/DetailedInformation_Text"));
				// The refusal takes nothing: gold stays at 10000 and gems at the starting 10.
				Assert.Equal(10000, Gold);
				Assert.Equal(10, Gems);
				Player.Tap("DynamicUI/Detailed_Information/Close");

				GameRun.Data.setCurrentGems(20);
				Player.Tap("Hub/unlockPanel/Unlock");
				// Unlocking takes exactly the price: 10000 - 10000 = 0 gold and 20 - 20 = 0 gems.
				Assert.Equal(0, Gold);
				Assert.Equal(0, Gems);
				Assert.False(Shown("Hub/unlockPanel"));
				Assert.Equal(1, PlayerPrefs.GetInt("bakeryUnlocked"));
				Assert.False(GameRun.Data.setMissionTypeLockStatus("3-Levels-1", false));
				// The server's record for arena 3 agrees that it is unlocked.
				Assert.False((bool)ServerData("/user-arena/get?arenaNumber=3")["isLocked"]);

				// With bakeryUnlocked now 1, the same tap opens the restaurant panel.
				Player.Tap("Hub/Bakery");
				Assert.True(Shown("Hub/multiCuisinePanel"));
				Assert.Equal("FROST CAFE", Text("Hub/sceneTitle"));
				game.NoExceptions();
			}
		}

		[Fact]
		public void TheDailyEarningsCountDownAndAreClaimedOnce()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Player.Tap("Hub/Moon");
				Player.Wait(1);
				// On the first opening the countdown runs and the claim button is hidden.
				Assert.True(Shown("Hub/multiCuisinePanel/earningTimerObject"));
				Assert.False(Shown("Hub/multiCuisinePanel/earningClimedButton"));
				// The countdown starts from a full day, so it reads 23:59 just after starting.
				Assert.StartsWith("23:59:", Text("Hub/EarningTimeToLeft"));
				// Earning_1 holds arena 1's daily amount, set when the countdown began; it must
				// lie between 150 and 499.
				int earning = PlayerPrefs.GetInt("Earning_1");
				Assert.InRange(earning, 150, 499);

				// A day later the countdown has run out.
				GameRun.Data.setLevel01EarningTime(GameRun.Data.currentUTCTime);
				// The panel is closed and the restaurant tapped again, so the panel is shown anew
				// after the earning time is changed.
				Player.Tap("Hub/multiCuisinePanel/Close");
				Player.Tap("Hub/Moon");
				Player.Wait(1);
				Assert.True(Shown("Hub/multiCuisinePanel/earningClimedButton"));
				// The amount offered is the one stored in Earning_1.
				Assert.Equal(earning.ToString(), Text("Hub/DailyEarningText"));

				Player.Tap("Hub/multiCuisinePanel/earningClimedButton");
				Player.Tap("Hub/multiCuisinePanel/earningClimedButton");
				// Two taps pay once: the starting 500 gold plus the earning.
				Assert.Equal(500 + earning, Gold);
				// A new day's countdown has started.
				Assert.True(Shown("Hub/multiCuisinePanel/earningTimerObject"));
				game.NoExceptions();
			}
		}

		[Fact]
		public void TheDailyRewardShowsWhenTheHubOpensAndIsPaidOnceAfterTheServerConfirms()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Player.Wait(2);
				// The reward appears by itself a couple of seconds after the hub opens.
				Assert.True(Shown("Hub/DailyRewardGO"));
				Assert.Equal("100", Text("Hub/DailyRewardGO/rewardText"));

				Player.Tap("Hub/DailyRewardGO/Claim");
				// 500 + 100 = 600.
				Assert.Equal(600, Gold);
				Assert.False(Shown("Hub/DailyRewardGO"));
				// After the claim the server's daily reward count reads 0.
				Assert.Equal(0, (int)ServerData("/user/dailyRewardCount")["count"]);

				// The same day the hub opens without it.
				game.Start();
				Player.Wait(7);
				Assert.Equal("ArenaHub", GameRun.Scene);
				Assert.False(Shown("Hub/DailyRewardGO"));
				Assert.Equal(600, Gold);
				game.NoExceptions();
			}
		}

		[Fact]
		public void SpecialOffersComeFromTheServerWithTheirPicturesAndBuyingThemGoesThroughBilling()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Player.Wait(1);
				// The offer items are filled in from the server's offers, with their amounts, a
				// picture and a price.
				Assert.Equal("1000", Text("DynamicUI/GamePlayUpperMenu/SpecialOffers/Items/Offer0/CoinText"));
				Assert.Equal("20", Text("DynamicUI/GamePlayUpperMenu/SpecialOffers/Items/Offer1/GemText"));
				Assert.True(Shown("DynamicUI/GamePlayUpperMenu/SpecialOffers/Items/Offer0/Coins"));
				Assert.NotNull(Find("DynamicUI/GamePlayUpperMenu/SpecialOffers/Items/Offer0").GetComponent<Image>().sprite);
				Assert.Equal("$0.99", Text("DynamicUI/GamePlayUpperMenu/SpecialOffers/Items/Offer2/CostText"));

				Player.Tap("Hub/SpecialOffers");
				Assert.True(Shown("DynamicUI/GamePlayUpperMenu/SpecialOffers/specialOfferPanel"));
				int gold = Gold;
				Player.Tap("DynamicUI/GamePlayUpperMenu/SpecialOffers/Items/Offer0/Buy");
				// Billing has not answered "paid", so Buy adds nothing.
				Assert.Equal(gold, Gold);

				// AnswerPaid makes billing report the purchase as paid. Only then are the 1000
				// coins added and the product id recorded on the server.
				UnityPurchasing.AnswerPaid();
				Player.Tap("DynamicUI/GamePlayUpperMenu/SpecialOffers/Items/Offer0/Buy");
				Assert.Equal(gold + 1000, Gold);
				Assert.Equal("com.buy.specialproduct", (string)ServerData("/user/inApp/Purchase")[0]["appId"]);
				game.NoExceptions();
			}
		}

		[Fact]
		public void GoldAndGemPacksArePaidOnlyWhenBillingSaysPaid()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Player.Tap("Hub/ShopButton");
				Player.Tap("Hub/Shop/Gold0");
				Player.Tap("Hub/Shop/Gem0");
				// Neither purchase was answered as paid, so gold and gems keep their starting 500
				// and 10.
				Assert.Equal(500, Gold);
				Assert.Equal(10, Gems);

				// AnswerPaid is called once before each of the two purchases.
				UnityPurchasing.AnswerPaid();
				Player.Tap("Hub/Shop/Gold0");
				UnityPurchasing.AnswerPaid();
				Player.Tap("Hub/Shop/Gem0");
				// Gold0 adds 3000 gold (500 → 3500) and Gem0 adds 10 gems (10 → 20).
				Assert.Equal(3500, Gold);
				Assert.Equal(20, Gems);
				JsonNode bought = ServerData("/user/inApp/Purchase");
				// The server lists the two purchases in the order they were made.
				Assert.Equal(new[] { "com.buy.product1", "com.buy.product01" }, bought.AsArray().Select(p => (string)p["appId"]));
				game.NoExceptions();
			}
		}

		[Fact]
		public void AnAdPaysItsCoinWhenItReachesTheTopBarAndTheGemAdCoolsDown()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Player.Tap("Hub/FreeCoins");
				Player.Wait(0.2f);
				// Just after the ad the coin animation is still running and gold is still 500. The
				// 50 gold is added only once the animation is gone, making 550.
				Assert.True(Shown("DynamicUI/coinAnimOnMainMenu"));
				Assert.Equal(500, Gold);
				Player.Wait(3);
				Assert.False(Shown("DynamicUI/coinAnimOnMainMenu"));
				Assert.Equal(550, Gold);
				Assert.Equal("550", Text("DynamicUI/goldText"));

				// The gem ad pays 1 gem (10 → 11) and starts a day-long countdown on its button.
				Player.Tap("DynamicUI/getGemsAdsButton");
				Player.Wait(3);
				Assert.Equal(11, Gems);
				Assert.Equal("11", Text("DynamicUI/gemsText"));
				Assert.StartsWith("23:59:", Text("DynamicUI/getGemsAdsText"));
				Assert.True((bool)ServerData("/user/gem/isUnlock")["flag"]);
				// During the countdown a second tap pays nothing.
				Player.Tap("DynamicUI/getGemsAdsButton");
				Player.Wait(3);
				Assert.Equal(11, Gems);

				// Started again within the day, the button still counts down and pays nothing.
				game.Start();
				Player.Wait(7);
				// The countdown carries over the restart and reads 23:5x, not a fresh day.
				Assert.StartsWith("23:5", Text("DynamicUI/getGemsAdsText"));
				Player.Tap("DynamicUI/getGemsAdsButton");
				Player.Wait(3);
				Assert.Equal(11, Gems);
				game.NoExceptions();
			}
		}

		/// <summary>The symbol each reel shows on its pay line (the one nearest the middle).</summary>
		static string[] Landed()
		{
			// For each of the three reels, the child whose anchored y lies closest to 0 is taken
			// as the symbol on the pay line.
			return Enumerable.Range(0, 3).Select(i => Find("Hub/SlotPanel/Reels/Reel" + i).transform.Cast<Transform>()
				.OrderBy(s => Mathf.Abs(((RectTransform)s).anchoredPosition.y)).First().name).ToArray();
		}

		[Fact]
		public void TheSlotMachineTakesTheBetPaysThreeMatchingSymbolsAndRefusesWithoutGold()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				// 2000 gold covers all three bets placed below: 100, 200 and 500.
				GameRun.Data.setCurrentGold(2000);
				Player.Tap("Hub/CasinoButton");
				Player.Wait(2);

				// The first spin is set to three Gold1: three times the bet.
				Player.Tap("Hub/SlotPanel/Bet100");
				// The bet is taken at the tap: 2000 - 100 = 1900.
				Assert.Equal(1900, Gold);
				// No second bet while the reels turn.
				Player.Tap("Hub/SlotPanel/Bet200");
				Assert.Equal(1900, Gold);
				// Twelve seconds let all three reels stop before their symbols are read.
				Player.Wait(12);
				Assert.Equal(new[] { "Gold1", "Gold1", "Gold1" }, Landed());
				// 1900 + 3 × 100 = 2200.
				Assert.Equal(2200, Gold);

				// Later spins: paid only when the three symbols match.
				foreach (int bet in new[] { 200, 500 })
				{
					// Seeding Random with the bet makes each spin the same on every run. The
					// result is not assumed; it is read from the reels and checked.
					UnityEngine.Random.InitState(bet);
					int before = Gold;
					Player.Tap("Hub/SlotPanel/Bet" + bet);
					Player.Wait(12);
					string[] landed = Landed();
					bool match = landed.Distinct().Count() == 1;
					// A match of a Gold symbol pays the bet times that symbol's ItemType value. A
					// match of any other symbol, or no match, pays 0.
					int paid = !match ? 0 : landed[0].StartsWith("Gold") ? bet * (int)Enum.Parse<SlotControler.ItemType>(landed[0]) : 0;
					Assert.Equal(before - bet + paid, Gold);
				}

				// 50 gold is below the smallest bet of 100, so the spin is refused and the 50 is
				// left as it was.
				GameRun.Data.setCurrentGold(50);
				Player.Tap("Hub/SlotPanel/Bet100");
				Assert.Equal("You don't have enough gold.", Text("DynamicUI/DetailedInformation_Text"));
				Assert.Equal(50, Gold);
				game.NoExceptions();
			}
		}

		[Fact]
		public void FacebookLoginShowsTheNameAndPictureAndTellsTheServer()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Player.Tap("Hub/FBButton");
				Player.Wait(0.5f);
				Assert.False(Shown("Hub/FBButton"));
				Assert.True(Shown("Hub/FBImageBackGround"));
				// The name shown is the user name that FB reports after login.
				Assert.Equal(Facebook.Unity.FB.UserName, Text("Hub/userName"));
				Assert.NotNull(Find("Hub/testImage").GetComponent<Image>().sprite);
				// The server is told that the player is logged in through Facebook.
				Assert.True((bool)ServerData("/user/isInviteFriend/isLiked/isCasinoLockUnlock")["isFbLoggedIn"]);

				game.Start();
				Player.Wait(7);
				// After a restart the login is kept: the button stays hidden and the name stays
				// shown.
				Assert.False(Shown("Hub/FBButton"));
				Assert.Equal(Facebook.Unity.FB.UserName, Text("Hub/userName"));
				game.NoExceptions();
			}
		}

		/// <summary>
		/// This is the path of the first achievement row the list creates; later rows are reached
		/// with an index such as [3].
		/// </summary>
		const string FirstAchievement = "Achievements/achievementPanel/content/achievementItem(Clone)";

		[Fact]
		public void AnAchievementIsClaimedOnceAndTheXpLevelItCrossesPaysItsRewardOnce()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				// 45 XP plus A1's 10 makes 55, past level 1's target of 50, which leaves 5 XP
				// after the level-up.
				PlayerPrefs.SetInt("CurrentXp", 45);
				// A1, "Champion": 21 levels in a row without losing a customer.
				for (int i = 0; i < 20; i++) GameRun.Data.setLevel21WithoutLosingASingle();
				Player.Tap("Hub/Achievements");
				Assert.Equal("20/21", Text(FirstAchievement + "/progress/Count"));
				Assert.False(Shown(FirstAchievement + "/claim"));
				GameRun.Data.setLevel21WithoutLosingASingle();
				// The 21st call shows the claim button without the panel being opened again.
				Assert.True(Shown(FirstAchievement + "/claim"));

				// A1 pays 100 gold and 10 XP, which crosses XP level 1's target of 50.
				Player.Tap(FirstAchievement + "/claim");
				Player.Tap(FirstAchievement + "/claim");
				// The second tap pays nothing: 500 + 100 = 600.
				Assert.Equal(600, Gold);
				Assert.Equal(1, GameRun.Data.getXpLevel());
				Assert.Equal(5, GameRun.Data.getCurrentXP());
				Assert.True(Shown(FirstAchievement + "/done"));
				Player.Wait(1);
				// The wait lets the claim reach the server before its record is read.
				Assert.True((bool)ServerData("/user-achievement/get")["achievment"][0]["A1"]);

				// The next time the hub opens, the new XP level's reward shows: 50 gold and 2 gems, paid once.
				game.Start();
				Player.Wait(9);
				Assert.True(Shown("DynamicUI/XPLevelUpPanel"));
				Assert.Equal("50", Text("DynamicUI/XPLevelUpGoldText"));
				Player.Tap("DynamicUI/XPLevelUpPanel/Claim");
				// 600 + 50 = 650 gold and 10 + 2 = 12 gems.
				Assert.Equal(650, Gold);
				Assert.Equal(12, Gems);
				Assert.False(Shown("DynamicUI/XPLevelUpPanel"));

				// A second restart shows no panel and pays nothing again.
				game.Start();
				Player.Wait(9);
				Assert.False(Shown("DynamicUI/XPLevelUpPanel"));
				Assert.Equal(650, Gold);

				// Any row is claimed: A4, "Novice" (400 gold), the fourth row.
				GameRun.Data.setServe1Customer();
				Player.Tap("Hub/Achievements");
				Assert.Equal("Novice", Text("Achievements/achievementPanel/content/achievementItem(Clone)[3]/titleText"));
				Player.Tap("Achievements/achievementPanel/content/achievementItem(Clone)[3]/claim");
				// 650 + 400 = 1050.
				Assert.Equal(1050, Gold);
				game.NoExceptions();
			}
		}

		[Fact]
		public void TheTaskListShowsTheArenasTasksAndADoneTaskIsClaimedOnce()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				Player.Tap("Hub/Moon");
				// No task is done yet, so the restaurant panel's task bar is empty.
				Assert.Equal(0, Find("Hub/completedTasksFill").GetComponent<Image>().fillAmount);
				// Task 3, "Buy an upgrade" (100 gold, 7 XP): the kitchen tutorial's Coconut Machine (150 gold, 8 XP).
				Player.Tap("Hub/multiCuisinePanel/FoodUpgrades");
				Player.Wait(3);
				// The kitchen tutorial is dismissed first; the upgrade button is tapped after it.
				Player.Tap("Upgrades/KitchenTut_01/Next");
				Player.Tap("Upgrades/_foodUpgrades/kitchenUpgrades/Kitchen0/UpgradeButton");
				Player.Wait(4);
				Player.Tap("DynamicUI/taskButton");
				Player.Wait(0.5f);
				Assert.Equal("Complete level 1", Text("DynamicUI/TaskPanel_GameObject/TaskList(Clone)/Content/Task1/TaskText"));
				// Task 2 is not done, so its claim button is disabled.
				Assert.False(Find("DynamicUI/TaskPanel_GameObject/TaskList(Clone)/Content/Task2/claimButton").GetComponent<Button>().interactable);
				Assert.Equal("Buy an upgrade", Text("DynamicUI/TaskPanel_GameObject/TaskList(Clone)/Content/Task3/TaskText"));
				Assert.True(Find("DynamicUI/TaskPanel_GameObject/TaskList(Clone)/Content/Task3/claimButton").GetComponent<Button>().interactable);

				Player.Tap("DynamicUI/TaskPanel_GameObject/TaskList(Clone)/Content/Task3/claimButton");
				Player.Tap("DynamicUI/TaskPanel_GameObject/TaskList(Clone)/Content/Task3/claimButton");
				// Two taps pay once: 350 + 100 = 450 gold, and 8 + 7 = 15 XP.
				Assert.Equal(450, Gold);
				Assert.Equal(15, GameRun.Data.getCurrentXP());
				// Task 3 is stored under index 2, counting from zero; the server's taskList[2] is
				// the same task.
				Assert.True(GameRun.Data.setClaimedStatus("1-TaskArena01-2", true, false));
				// The server keeps the claim (the restore reads it back).
				Assert.True((bool)ServerData("/user-arena/Task/List?arenaNumber=1")[0]["taskList"][2]["isClaimed"]);
				Player.Wait(2);
				// Two seconds after the claim, the claimed row is gone from the list.
				Assert.Null(Find("DynamicUI/TaskPanel_GameObject/TaskList(Clone)/Content/Task3"));
				// Shown again, the list is built anew.
				Player.Tap("DynamicUI/TaskPanel/Close");
				Player.Tap("DynamicUI/taskButton");
				Player.Wait(0.5f);
				Assert.Equal("Complete level 1", Text("DynamicUI/TaskPanel_GameObject/TaskList(Clone)/Content/Task1/TaskText"));
				// Back in the hub, the restaurant panel's task bar shows the done task (1 of 24).
				Player.Tap("DynamicUI/TaskPanel/Close");
				Player.Tap("DynamicUI/mainMenuButton");
				Player.Wait(3);
				Player.Tap("Hub/Moon");
				Player.Wait(2);
				// 1 of 24 tasks is about 4.2 %, shown as 4 %.
				Assert.Equal("4%", Text("Hub/completedTasksText"));
				game.NoExceptions();
			}
		}

		[Fact]
		public void TheSoundSlidersAndButtonsSetTheMixerAndAreKept()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				SoundControllerMenuScript sound = SoundControllerMenuScript.instance;
				// Setting the slider's value directly is enough for "music" to be stored.
				sound.MusicBarController.value = -20;
				Assert.Equal(-20, PlayerPrefs.GetFloat("music"));
				Player.Tap("DynamicUI/SoundController/MusicBarController/Minus");
				Player.Tap("DynamicUI/SoundController/SoundBarController/Minus");
				Player.Tap("DynamicUI/SoundController/SoundBarController/Minus");
				Player.Tap("DynamicUI/SoundController/SoundBarController/Plus");
				float music, sfx;
				sound.masterMixer.GetFloat("Music", out music);
				sound.masterMixer.GetFloat("SFX", out sfx);
				// Each step is 5 dB. Music goes -20 → -25; SFX goes 0 → -5 → -10 → -5.
				Assert.Equal(-25, music);
				Assert.Equal(-5, sfx);
				Assert.Equal(-5, PlayerPrefs.GetFloat("sfx"));

				// The ends hold: nothing above 0 dB or below -50 dB.
				for (int i = 0; i < 3; i++) Player.Tap("DynamicUI/SoundController/SoundBarController/Plus");
				for (int i = 0; i < 6; i++) Player.Tap("DynamicUI/SoundController/MusicBarController/Minus");
				Assert.Equal(0, PlayerPrefs.GetFloat("sfx"));
				Assert.Equal(-50, PlayerPrefs.GetFloat("music"));

				// On the next start the slider reads the stored -50.
				game.Start();
				Player.Wait(1);
				Assert.Equal(-50, SoundControllerMenuScript.instance.MusicBarController.value);
				game.NoExceptions();
			}
		}

		[Fact]
		public void OnAndroidThePizzeriaPlaysOnlyAfterItsDlcIsDownloaded()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				PlayerPrefs.SetInt("pizzeriaUnlocked", 1);
				// The hub reads pizzeriaUnlocked on start, so the game is started again after it
				// is set.
				game.Start();
				Player.Wait(7);
				// With no bundles on disk, the button shows the download sprite.
				Assert.Equal("DLCDownloadButtonSprite", Find("Hub/Pizzeria/Play").GetComponent<Image>().sprite.name);

				// The server lacks bundle 5: the download stops there, the loader stays and nothing throws.
				GameServer.Server.Bundles.Remove("5_android");
				try
				{
					Player.Tap("Hub/Pizzeria");
					Assert.True(Shown("DynamicUI/DLCLoadingPopUp"));
					Assert.False(Shown("Hub/multiCuisinePanel"));
					Player.Tap("DynamicUI/DLCLoadingPopUp/Download");
					Assert.True(Shown("Hub/LoadObjectPizza"));
					Player.Wait(2);
					Assert.True(Shown("Hub/LoadObjectPizza"));
					// Bundles are fetched in order: bundle 4 is saved and bundle 5 is not.
					Assert.True(File.Exists(Path.Combine(game.DataPath, "4_android")));
					Assert.False(File.Exists(Path.Combine(game.DataPath, "5_android")));
					game.NoExceptions();
				}
				finally { GameServer.Server.Bundles.Add("5_android"); }

				// A later start finishes it; while it downloads, the pizzeria opens nothing.
				game.Start();
				Player.Wait(7);
				Player.Tap("Hub/Pizzeria");
				Player.Tap("DynamicUI/DLCLoadingPopUp/Download");
				Assert.True(Shown("Hub/LoadObjectPizza"));
				// While the download runs, a second tap opens neither the popup nor the panel.
				Player.Tap("Hub/Pizzeria");
				Assert.False(Shown("DynamicUI/DLCLoadingPopUp"));
				Assert.False(Shown("Hub/multiCuisinePanel"));
				Player.Wait(2);
				Assert.False(Shown("Hub/LoadObjectPizza"));
				// After the download, "9_android" is on disk and the button shows the play sprite.
				Assert.True(File.Exists(Path.Combine(game.DataPath, "9_android")));
				Assert.Equal("PlayButtonImage", Find("Hub/Pizzeria/Play").GetComponent<Image>().sprite.name);

				// With an early bundle gone, the button asks for the download again and it finishes.
				File.Delete(Path.Combine(game.DataPath, "1_android"));
				game.Start();
				Player.Wait(7);
				Assert.Equal("DLCDownloadButtonSprite", Find("Hub/Pizzeria/Play").GetComponent<Image>().sprite.name);
				Player.Tap("Hub/Pizzeria");
				Player.Tap("DynamicUI/DLCLoadingPopUp/Download");
				Player.Wait(2);
				Assert.Equal("PlayButtonImage", Find("Hub/Pizzeria/Play").GetComponent<Image>().sprite.name);

				// Started again with the files there, the button shows the restaurant and opens it.
				game.Start();
				Player.Wait(7);
				Assert.Equal("PlayButtonImage", Find("Hub/Pizzeria/Play").GetComponent<Image>().sprite.name);
				Player.Tap("Hub/Pizzeria");
				Assert.True(Shown("Hub/multiCuisinePanel"));
				Assert.Equal("PIZZERIA", Text("Hub/sceneTitle"));
				game.NoExceptions();
				Player.Tap("Hub/multiCuisinePanel/Play");
				Player.Wait(2);
				// The pizzeria's Play leads to its level map scene, Menu04.
				Assert.Equal("Menu04", GameRun.Scene);
			}
		}
	}
}
