// Stand-in for the game's HTTP server: one player's data as the server keeps it (in memory), in the
// shapes that APIClass and AchivementAPIClass read back.
using System.Text.Json.Nodes;

namespace GameServer
{
	class Player
	{
		public string Token, EncryptId, DeviceId;
		public JsonObject Device = new JsonObject();
		public Progress Data = new Progress();
	}

	// Everything that POST /user/resetAll puts back to a new player's start.
	class Progress
	{
		// The game's own start values (GlobalDataHandler.SetDataForNewUser): 500 gold, 10 gems, XP level 0.
		public long Gold = 500, Gem = 10, XpLevel, XpValue, GoldTips;
		public string Name = "", PicUrl = "", Email = "", SocialId = "", SocialType = "";
		public bool FbLoggedIn, GoogleLoggedIn, FriendInvite, Liked, CasinoUnlocked;
		public DateTime? GemUnlocked, RewardClaimed;
		public JsonArray Purchases = new JsonArray();
		public JsonObject AdsCount = new JsonObject();
		public JsonObject Claimed = NewClaimed();
		public JsonObject AchievementData = new JsonObject
		{
			["gemSpent"] = 0L, ["goldSpentOnUpgrades"] = 0L, ["burnedDishes"] = 0L,
			["repairCount"] = 0L, ["drinkSold"] = 0L, ["goldSpentInCasino"] = 0L
		};
		// Index = arenaNumber 1..5 (0 unused); each object is the `data` of GET /user-arena/get.
		public JsonObject[] Arenas = Enumerable.Range(0, 6).Select(NewArena).ToArray();

		// The counters each arena's case in APIClass.getUserArenaStoredData reads.
		static readonly string[][] Counters =
		{
			new string[0],
			new[] { "GuysWithMoustaches", "ServerBunOmelette", "ServerChicken" },
			new[] { "LobsterServed", "TipEarned" },
			new[] { "BakeCakes", "UnhappyCustomer", "BurnDish" },
			new[] { "ExtraFoodServed", "PizzaServed", "FoodOnDustBin" },
			new[] { "IceTea", "CaramelUsed", "IceUsed" }
		};

		static JsonObject NewClaimed()
		{
			var claimed = new JsonObject();
			for (int i = 1; i <= 23; i++)
				claimed["A" + i] = false;
			return claimed;
		}

		// Arena 1 is open from the start (the hub never locks it); 40 levels with no stars, so the
		// restore unlocks level 1; no upgrades or tasks sent yet.
		static JsonObject NewArena(int number)
		{
			var levels = new JsonArray();
			for (int i = 0; i < 40; i++)
				levels.Add(new JsonObject { ["itemNumber"] = (long)i, ["isLocked"] = i > 0, ["stars"] = 0L });
			var arena = new JsonObject
			{
				["isLocked"] = number != 1, ["isAutoMate"] = false, ["levels"] = levels,
				["foodUpgrade"] = new JsonArray(), ["kitchenUpgrade"] = new JsonArray(),
				["exteriorUpgrade"] = new JsonArray(), ["taskList"] = new JsonArray()
			};
			foreach (string counter in Counters[number])
				arena[counter] = 0L;
			return arena;
		}
	}
}
