// Runs the game as the host does: the server stand-in in-process on a free loopback port, a fresh
// persistentDataPath and PlayerPrefs file, the host's scenes, simulated time; and the steps the tests
// share (objects shown, texts and sprites, entering a level, serving, the server's records).
using System.Collections;
using System.Text.Json.Nodes;
using Host;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	public sealed class GameRun : IDisposable
	{
		public readonly WebApplication Server;
		public readonly string DataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

		public GameRun(WebApplication server = null)
		{
			Server = server ?? GameServer.Server.Start("http://127.0.0.1:0");
			Engine.ServerUrl = Server.Urls.First();
			Engine.DeviceId = "test-device";
			Engine.Log = TextWriter.Null;
		}

		/// <summary>Starts the game on this install (a later call is the same install started again).</summary>
		public void Start()
		{
			Engine.Reset();
			// Each start is a new process: billing (Purchaser's static store) is connected anew.
			typeof(Purchaser).GetField("m_StoreController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
			Engine.PersistentDataPath = DataPath;
			Scenes.Register();
			Engine.Start();
		}

		/// <summary>A new player's way to the hub: the terms are agreed to, then the start runs on.</summary>
		public void StartToHub()
		{
			Start();
			Player.Wait(1);
			if (Shown("APIClass/TermsAndServices")) Player.Tap("APIClass/TermsAndServices/IAgree");
			Player.Wait(4);
		}

		public static GameObject Find(string path) { return Player.Find(path); }
		public static GlobalDataHandler Data { get { return GlobalDataHandler.instance; } }
		public static string Scene { get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; } }
		public static bool Shown(string path) { return Find(path).activeInHierarchy; }
		public static string Text(string path) { return Find(path).GetComponent<UnityEngine.UI.Text>().text; }
		public static string Sprite(string path) { return Find(path).GetComponent<SpriteRenderer>().sprite.name; }
		public static CustomerHandlerScript Handler { get { return CustomerHandlerScript._instance; } }
		public static int Earned { get { return int.Parse(Text("GUI/GoldText")); } }

		public static void Until(Func<bool> done, float seconds = 150)
		{
			for (float t = 0; t < seconds && !done(); t += 0.25f) Player.Wait(0.25f);
			Assert.True(done());
		}

		/// <summary>A restaurant's button in the hub, for a player who unlocked it and has its download.</summary>
		public static void OpenRestaurant(string restaurant)
		{
			if (restaurant != "Moon") PlayerPrefs.SetInt(restaurant.ToLower() + "Unlocked", 1);
			Player.Tap("Hub/" + restaurant);
			if (!Shown("DynamicUI/DLCLoadingPopUp")) return;
			Player.Tap("DynamicUI/DLCLoadingPopUp/Download");
			Player.Wait(2);
			Player.Tap("Hub/" + restaurant);
		}

		/// <summary>The hub's restaurant (with its download), its panel's Play, then the level on the map
		/// (a new player, whose map shows its tutorial, plays level 1 from there).</summary>
		public static void Play(int arena, int level)
		{
			OpenRestaurant(new[] { "Moon", "Seafood", "Bakery", "Pizzeria", "Egypt" }[arena - 1]);
			Player.Tap("Hub/multiCuisinePanel/Play");
			Player.Wait(3);
			UnityEngine.Random.InitState(1);
			Player.Tap(Shown("Menu/tut_01") ? "Menu/tut_01/PlayLevel1" : "Map/Map-Level-" + level);
			Player.Wait(1);
			Assert.Equal("Arena0" + arena, Scene);
		}

		/// <summary>A player past the first tutorials with the arena's levels up to `level` open.</summary>
		public static void Returning(int arena, int level)
		{
			foreach (string done in new[] { "Arena01Tut_01", "Menu01tut", "MainMenutut", "Arena01Tut_03", "CornMachine", "Scallion", "Tomato", "Lettuce", "Foodburn", "FinalResultTut_1", "ServeCake", "serveCoffee", "ServeDoNut", "ServeIceCream" })
				PlayerPrefs.SetInt(done, 1);
			for (int n = 1; n <= level; n++) Data.setMissionTypeLockStatus(arena + "-Levels-" + n, true);
		}

		/// <summary>The seated customer whose order shows the dish (of any arena's orders), or null.</summary>
		public static string Wanting(object dish)
		{
			CustomerScript c = Handler.mainCustomerPool.Find(s => s.orderPlaced && s.myOrder01.Cast<object>().Concat(s.myOrder02.Cast<object>()).Concat(s.myOrder03.Cast<object>()).Concat(s.myOrder04.Cast<object>()).Concat(s.myOrder05.Cast<object>()).Contains(dish));
			return c == null ? null : "Customers/" + c.name;
		}

		/// <summary>Taps the coin a leaving customer left and waits for it to reach the counter.</summary>
		public static void Collect()
		{
			Until(() => Array.Exists(Handler.coinImages, c => c.gameObject.activeSelf), 5);
			Player.Tap("Coins/" + Array.Find(Handler.coinImages, c => c.gameObject.activeSelf).name);
			Player.Wait(3);
		}

		/// <summary>What the server stand-in answers this player (token from PlayerPrefs) for a GET of /api/v2 + path.</summary>
		public static JsonNode ServerData(string path)
		{
			using (var http = new HttpClient())
			{
				http.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", PlayerPrefs.GetString("Token"));
				return JsonNode.Parse(http.GetStringAsync(Engine.ServerUrl + "/api/v2" + path).Result)["data"];
			}
		}

		/// <summary>The arena's record on the server, as GET /user-arena/get answers the player.</summary>
		public static JsonNode ServerArena(int arena) { return ServerData("/user-arena/get?arenaNumber=" + arena); }

		public void NoExceptions() { Assert.Empty(Engine.Exceptions.Select(e => e.ToString())); }
		public static string Exceptions { get { return string.Join("\n", Engine.Exceptions); } }

		public void Dispose()
		{
			Engine.Reset();
			if (Directory.Exists(DataPath)) Directory.Delete(DataPath, true);
		}
	}
}
