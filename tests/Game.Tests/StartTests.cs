// The start, from scene 0 to the hub, against the server stand-in.
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Runs the game's start from its first scene against the GameRun's server and checks
	/// registration, the version gate and the restore of saved progress.
	/// </summary>
	public class StartTests
	{
		[Fact]
		public void NewInstallRegistersLoadsTheSavedGameAndOpensTheHub()
		{
			using (var game = new GameRun())
			{
				// Start is used rather than StartToHub, so the terms panel can be checked and then
				// accepted by a tap.
				game.Start();
				Player.Wait(1);
				Assert.True(GameRun.Find("APIClass/TermsAndServices").activeInHierarchy);
				Player.Tap("APIClass/TermsAndServices/IAgree");
				Player.Wait(4);

				Assert.Equal("ArenaHub", GameRun.Scene);
				Assert.Equal(500, GameRun.Data.getCurrentGold());
				Assert.Equal(10, GameRun.Data.getCurrentGem());
				Assert.Equal("500", GameRun.Find("DynamicUI/goldText").GetComponent<Text>().text);
				Assert.Equal("10", GameRun.Find("DynamicUI/gemsText").GetComponent<Text>().text);
				// Kept so the second start can be shown to reuse the registered token.
				string token = PlayerPrefs.GetString("Token");
				game.NoExceptions();

				// A second start of the same install skips registration and keeps the saved game, here
				// XP level 8 without its level 5 achievement flagged yet.
				GameRun.Data.setCurrentGold(740);
				GameRun.Data.setXpLevel(7);
				// Restarts inside the same GameRun, so the PlayerPrefs and saved data from the
				// first start are still there.
				game.Start();
				Player.Wait(5);
				Assert.Equal("ArenaHub", GameRun.Scene);
				// The level stored as 7 above is expected on the label as "8".
				Assert.Equal("8", GameRun.Find("DynamicUI/xpLevelText").GetComponent<Text>().text);
				Assert.False(GameRun.Find("APIClass/TermsAndServices").activeInHierarchy);
				Assert.Equal(token, PlayerPrefs.GetString("Token"));
				Assert.Equal(740, GameRun.Data.getCurrentGold());
				game.NoExceptions();
			}
		}

		[Fact]
		public void ACriticalVersionAboveTheRunningOneStopsTheStartAtTheUpdatePanel()
		{
			// Set before the GameRun is made; the finally clears it, so later tests in the process
			// run without a critical version.
			Environment.SetEnvironmentVariable("GAMESERVER_CRITICAL_VERSION", "3");
			try
			{
				using (var game = new GameRun())
				{
					game.StartToHub();
					Assert.True(GameRun.Find("APIClass/AppVersion").activeInHierarchy);
					Assert.Equal("Start", GameRun.Scene);
					// The start halts at the update panel: the scene stays "Start" and
					// GlobalDataHandler is never activated.
					Assert.False(GameRun.Find("GlobalDataHandler").activeSelf);
					game.NoExceptions();
				}
			}
			finally { Environment.SetEnvironmentVariable("GAMESERVER_CRITICAL_VERSION", null); }
		}

		[Fact]
		public void AKnownPlayerOnANewInstallRestoresTheirProgressFromTheSyncPanel()
		{
			using (var first = new GameRun())
			{
				first.StartToHub();
				GameRun.Data.setLevelStatus("1-Levels-1", 3, true);
				GameRun.Data.setMissionTypeLockStatus("1-Levels-2", true);
				GameRun.Data.setLevelStatus("1-Levels-2", 2, true);
				GameRun.Data.setUpgradeStatus("1-FoodUpgrades-1", 2, true);
				// Sends arena 1's levels and food upgrade to the server; the wait lets them arrive
				// before the second install starts.
				APIClass._Inst.SetTheLevelData("1");
				APIClass._Inst.UpgradedIt(true, "1", "-FoodUpgrades-", 10);
				Player.Wait(1);

				// Shares the first run's server, so the player is already known there while the
				// new install's local data is empty.
				using (var second = new GameRun(first.Server))
				{
					second.StartToHub();
					Assert.Equal("ArenaHub", GameRun.Scene);
					// Called with false, its return value is read as the stored stars: 0 before
					// the sync and 3 after it.
					Assert.Equal(0, GameRun.Data.setLevelStatus("1-Levels-1", 0, false));
					Assert.True(GameRun.Find("DynamicUI/DBSyncPanel").activeInHierarchy);

					Player.Tap("DynamicUI/DBSyncPanel/SyncWithServer");
					Player.Wait(2);
					Assert.Equal(3, GameRun.Data.setLevelStatus("1-Levels-1", 0, false));
					Assert.Equal(2, GameRun.Data.setLevelStatus("1-Levels-2", 0, false));
					Assert.Equal(2, GameRun.Data.setUpgradeStatus("1-FoodUpgrades-1"));
					Assert.False(GameRun.Find("DynamicUI/DBSyncPanel").activeInHierarchy);
					second.NoExceptions();
				}
			}
		}
	}
}
