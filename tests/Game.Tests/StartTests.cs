// J1-J3: the start, from scene 0 to the hub, against the server stand-in.
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	public class StartTests
	{
		[Fact]
		public void NewInstallRegistersLoadsTheSavedGameAndOpensTheHub()
		{
			using (var game = new GameRun())
			{
				game.Start();
				Player.Wait(1);
				Assert.True(GameRun.Find("APIClass/TermsAndServices").activeInHierarchy);
				Player.Tap("APIClass/TermsAndServices/IAgree");
				Player.Wait(4);

				Assert.Equal("ArenaHub", GameRun.Scene);
				Assert.Equal(500, GameRun.Data.getCurrentGold());
				Assert.Equal(10, GameRun.Data.getCurrentGem());
				Assert.True(File.Exists(Path.Combine(game.DataPath, "GameStateData.plist")));
				game.NoExceptions();
			}
		}
	}
}
