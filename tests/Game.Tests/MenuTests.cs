// The level map (Menu0N) and the loading of a level's arena.
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Each test starts a fresh GameRun at the hub, sets saved level data, then taps through the
	/// Moon restaurant's level map and checks what it shows and which arena scene it loads.
	/// </summary>
	public class MenuTests
	{
		// The hub's Moon restaurant, then its panel's Play.
		static void OpenMoonMap()
		{
			Player.Tap("Hub/Moon");
			Player.Wait(1);
			Player.Tap("Hub/multiCuisinePanel/Play");
			// The three-second wait gives the map scene time to load before callers look up its
			// objects.
			Player.Wait(3);
		}

		/// <summary>
		/// Gives the sprite name of one star on a level's map entry: Star(2, 3) reads
		/// "Map/Map-Level-2/Stars/Star3", which is expected to be "emptyStar" when level 2 has two
		/// stars.
		/// </summary>
		static string Star(int level, int star) { return GameRun.Sprite("Map/Map-Level-" + level + "/Stars/Star" + star); }

		[Fact]
		public void TheMapShowsTheSavedLevelsAndAnUnlockedOneLoadsItsArena()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				// Marks the map tutorial as seen, so tut_01 stays inactive below; the second test
				// leaves this unset and gets the tutorial.
				PlayerPrefs.SetInt("Menu01tut", 1);
				GameRun.Data.setLevelStatus("1-Levels-1", 3, true);
				GameRun.Data.setMissionTypeLockStatus("1-Levels-2", true);
				GameRun.Data.setLevelStatus("1-Levels-2", 2, true);
				GameRun.Data.setMissionTypeLockStatus("1-Levels-3", true);
				OpenMoonMap();
				Assert.False(GameRun.Find("Menu/tut_01").activeSelf);
				Assert.Equal("fillStarArena01", Star(1, 3));
				Assert.Equal("fillStarArena01", Star(2, 2));
				Assert.Equal("emptyStar", Star(2, 3));
				Assert.Equal("3", GameRun.Find("Map/Map-Level-3/Number").GetComponent<TextMesh>().text);
				Assert.True(GameRun.Find("Map/Map-Level-3/LockImage").activeSelf);
				Assert.False(GameRun.Find("Map/Map-Level-4/Stars").activeSelf);
				Assert.Equal(300f, GameRun.Find("PC2DPanTarget").transform.position.x);

				Player.Tap("Menu/mainMenuButton");
				Player.Wait(3);
				Assert.Equal("ArenaHub", GameRun.Scene);

				OpenMoonMap();
				Player.Tap("Map/Map-Level-3");
				Player.Wait(1);
				Assert.Equal("Arena01", GameRun.Scene);
				Assert.Equal(3, DynamicUIScript.instance.LevelHitNumber);
				// The level number is also checked on a newly constructed LevelSelectScript, not
				// on an instance taken from the map.
				Assert.Equal("3", new LevelSelectScript().LevelNumber);
				game.NoExceptions();
			}
		}

		[Fact]
		public void TheFirstVisitShowsTheTutorialWithBackOffAndALockedLevelDoesNothing()
		{
			using (var game = new GameRun())
			{
				game.StartToHub();
				OpenMoonMap();
				Assert.True(GameRun.Find("Menu/tut_01").activeInHierarchy);
				Player.Tap("Menu/mainMenuButton");
				// While the tutorial is open, neither the main menu button nor the locked level 2
				// changes the scene or shows the loading bar.
				Player.Tap("Map/Map-Level-2");
				Player.Wait(3);
				Assert.Equal("Menu01", GameRun.Scene);
				Assert.False(GameRun.Find("Menu/loadingBar").activeSelf);

				Player.Tap("Menu/tut_01/PlayLevel1");
				Player.Wait(1);
				Assert.Equal("Arena01", GameRun.Scene);
				Assert.Equal(1, DynamicUIScript.instance.LevelHitNumber);
				game.NoExceptions();
			}
		}
	}
}
