// The saved game's plist format (PListManager) and the shipped data files, read through GlobalDataHandler.
using System.Collections;
using Xunit;

namespace Game.Tests
{
	public class DataTests
	{
		[Fact]
		public void ASavedTableWithEveryTypeLoadsBackEqual()
		{
			string path = Path.GetTempFileName();
			var table = new Hashtable
			{
				{ "gold", 500 }, { "ratio", 0.25f }, { "ok", true }, { "no", false }, { "name", "Sofie & <Chef>" },
				{ "when", new DateTime(2026, 3, 4, 5, 6, 7, DateTimeKind.Local) },
				{ "list", new ArrayList { 1, "two", new Hashtable { { "lock", true } } } },
			};
			Assert.True(PListManager.SavePlistToFile(path, table));
			var loaded = new Hashtable();
			// The file's text is parsed, not its path, and `loaded` is filled in place through the
			// ref argument.
			PListManager.ParsePListFile(File.ReadAllText(path), ref loaded, false);
			File.Delete(path);

			// Assert.Equal compares the boxed values, so each must come back as the same type it
			// was saved as: 500 as an int and 0.25f as a float. The string's ampersand and angle
			// brackets must also come back unchanged.
			foreach (string key in new[] { "gold", "ratio", "ok", "no", "name", "when" }) Assert.Equal(table[key], loaded[key]);
			// The nested array keeps its order, and its third element comes back as a Hashtable of
			// its own.
			var list = (ArrayList)loaded["list"];
			Assert.Equal(1, list[0]);
			Assert.Equal("two", list[1]);
			Assert.Equal(true, ((Hashtable)list[2])["lock"]);
		}

		[Fact]
		public void AMalformedFileIsRefused()
		{
			var table = new Hashtable();
			// The integer element is never closed before `</dict>`, so the XML reader fails.
			// ThrowsAny also accepts any subtype of XmlException.
			Assert.ThrowsAny<System.Xml.XmlException>(() => PListManager.ParsePListFile("<plist><dict><key>gold</key><integer>5</dict>", ref table, false));
		}

		[Fact]
		public void TheShippedFilesGiveALevelAnUpgradeAndATaskOfEveryArena()
		{
			using (var game = new GameRun())
			{
				// The normal start loads the shipped files, so GlobalDataHandler.instance is ready
				// before Data is read.
				game.StartToHub();
				// Entry n - 1 of each array names arena n's upgrade and task files.
				string[] food = { "FoodUpgrades", "MalibuSeaFoodUpgrades", "BakeryFoodUpgrades", "PizzaFoodUpgrades", "IceCreamFoodUpgrades" };
				string[] tasks = { "FoodTasks", "SeaFoodTasks", "BakeryFoodTasks", "PizzaFoodTasks", "IceCreamTasks" };
				for (int n = 1; n <= 5; n++)
				{
					// The key is made of arena, scene and level: n = 3 gives "3-Arena03-40", level
					// 40 of arena 3.
					LevelModel level = GameRun.Data.getLevelForKey(n + "-Arena0" + n + "-40");
					Assert.True(level.totalCustomer > 0 && level.levelGoal > 0);
					Assert.EndsWith(",0", level.Order01);
					// The upgrade and task keys use item 1; n = 2 gives
					// "2-MalibuSeaFoodUpgrades-1".
					Assert.NotEmpty(GameRun.Data.getupgradesForKey(n + "-" + food[n - 1] + "-1").foodName);
					Assert.NotEmpty(GameRun.Data.gettasksForKey(n + "-" + tasks[n - 1] + "-1").taskTitle);
					Assert.Equal(0, GameRun.Data.setUpgradeStatus(n + "-" + food[n - 1] + "-0"));
				}
				game.NoExceptions();
			}
		}
	}
}
