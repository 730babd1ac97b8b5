// Runs the game as the host does: the server stand-in in-process on a free loopback port, a fresh
// persistentDataPath and PlayerPrefs file, the host's scenes, simulated time.
using System.Collections;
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
			Engine.PersistentDataPath = DataPath;
			Scenes.Register();
			Engine.Start();
		}

		/// <summary>A new player's way to the hub: the terms are agreed to, then the start runs on.</summary>
		public void StartToHub()
		{
			Start();
			Player.Wait(1);
			if (Find("APIClass/TermsAndServices").activeInHierarchy) Player.Tap("APIClass/TermsAndServices/IAgree");
			Player.Wait(4);
		}

		public static GameObject Find(string path) { return Player.Find(path); }
		public static GlobalDataHandler Data { get { return GlobalDataHandler.instance; } }
		public static string Scene { get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; } }

		public void NoExceptions() { Assert.Empty(Engine.Exceptions.Select(e => e.ToString())); }
		public static string Exceptions { get { return string.Join("\n", Engine.Exceptions); } }

		public void Dispose()
		{
			Engine.Reset();
			if (Directory.Exists(DataPath)) Directory.Delete(DataPath, true);
		}
	}
}
