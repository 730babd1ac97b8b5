// Stand-in for the game's HTTP server: every endpoint the game's scripts call (APILinks,
// AchivementAPIList, GlobalDataHandler's currentUtc, FoodCourtManager's daily reward count), the
// special-offer images and the DLC bundles. Routes go by path only (the engine stand-in points every
// host the game names here). Players are kept in memory, per token, per running server.
using System.Globalization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace GameServer
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			int i = Array.IndexOf(args, "--urls");
			WebApplication app = Server.Start(i >= 0 && i + 1 < args.Length ? args[i + 1] : "http://127.0.0.1:5080");
			Console.WriteLine("GameServer listening on " + string.Join(", ", app.Urls));
			app.WaitForShutdown();
		}
	}

	public static class Server
	{
		const string Api = "/api/v2";
		static readonly JsonSerializerOptions Plain = new JsonSerializerOptions();
		static readonly object Done = new { status = true, data = new { } };
		// A 1x1 white PNG: the placeholder for every offer image.
		static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR42mP4DwQACfsD/Wj6HMwAAAAASUVORK5CYII=");
		static readonly TimeSpan Day = TimeSpan.FromHours(24);
		/// <summary>The DLC bundles served: the pizzeria's and the seafood's sprite bundles the game asks for, for Android and PC.</summary>
		public static readonly HashSet<string> Bundles = new HashSet<string>(new[]
		{
			"1", "2", "3", "4", "Italian-Sprite", "5", "6", "Pizzeria-exterior-Sprite", "7", "8", "9",
			"beach-1", "beach-2", "beach-3", "BeachExteriorAssets", "beach-4", "beach-5", "beach-6", "beach-7", "BeachExtBackGroundAssets",
			"beach-8", "beach-9", "beach-10", "beach-11", "beach-12", "Beach-Map-Sprite", "beach-13", "beach-14", "beach-15", "beachbackground"
		}.SelectMany(n => new[] { n.ToLower() + "_android", n.ToLower() + "_pc" }));

		/// <summary>Builds the server, starts it on url ("http://127.0.0.1:0" picks a free port; read app.Urls) and returns it running.</summary>
		public static WebApplication Start(string url)
		{
			// No watching of config files: many servers may run in one test process.
			var builder = WebApplication.CreateBuilder(new WebApplicationOptions
			{
				ContentRootPath = AppContext.BaseDirectory,
				Args = new[] { "--hostBuilder:reloadConfigOnChange=false" }
			});
			builder.WebHost.UseUrls(url);
			builder.Logging.SetMinimumLevel(LogLevel.Warning);
			var app = builder.Build();

			var players = new Dictionary<string, Player>();
			var devices = new Dictionary<string, Player>();
			JsonNode offers = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "offers.json")),
				null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip });

			// Token-checked endpoints: header "Authorization: bearer <token>" (APIClass stores "bearer " + token).
			IResult Answer(HttpContext c, Func<Player, object> handle)
			{
				string token = c.Request.Headers.Authorization.ToString();
				if (token.StartsWith("bearer ", StringComparison.OrdinalIgnoreCase))
					token = token.Substring(7);
				lock (players)
				{
					if (!players.TryGetValue(token.Trim(), out Player p))
						return Reply(new { status = false, message = "Unauthorized" }, 401);
					return Reply(handle(p));
				}
			}
			void Post(string path, Func<Player, IFormCollection, object> handle)
			{
				app.MapPost(Api + path, async (HttpContext c) =>
				{
					IFormCollection form = c.Request.HasFormContentType ? await c.Request.ReadFormAsync() : FormCollection.Empty;
					return Answer(c, p => handle(p, form));
				});
			}
			void Get(string path, Func<Player, IQueryCollection, object> handle)
			{
				app.MapGet(Api + path, (HttpContext c) => Answer(c, p => handle(p, c.Request.Query)));
			}

			// ---- account and start (no token) ----
			app.MapPost(Api + "/user/is_device_registered", async (HttpContext c) =>
			{
				var form = await c.Request.ReadFormAsync();
				lock (players)
					return Reply(new { status = true, exists = devices.ContainsKey(form["device_id"].ToString()) });
			});
			// A device that registered before gets its player back (a known player on a new install).
			app.MapPost(Api + "/user/register", async (HttpContext c) =>
			{
				var form = await c.Request.ReadFormAsync();
				string device = form["device_id"].ToString();
				lock (players)
				{
					if (!devices.TryGetValue(device, out Player p))
					{
						p = new Player { Token = Guid.NewGuid().ToString("N"), EncryptId = Guid.NewGuid().ToString("N").Substring(0, 16), DeviceId = device };
						players[p.Token] = p;
						devices[device] = p;
					}
					Keep(p.Device, form);
					return Reply(new { status = true, data = new { encryptId = p.EncryptId, token = p.Token, appVersion = "2" } });
				}
			});
			// APIClass shows the "new version" panel when criticalVersion > its RunningAppVersion (2).
			app.MapGet(Api + "/user/appVersion", () => Reply(new { status = true, data = new
			{
				criticalVersion = Environment.GetEnvironmentVariable("GAMESERVER_CRITICAL_VERSION") ?? "0"
			} }));
			app.MapGet(Api + "/user/currentUtc", () => Reply(new { status = true, data = new { currentutc = Utc(DateTime.UtcNow) } }));

			Post("/user/appLaunch", (p, f) =>
			{
				Keep(p.Device, f);
				Progress d = p.Data;
				return new { status = true, userData = new
				{
					gem = d.Gem, gold = d.Gold, encryptId = p.EncryptId, device_id = p.DeviceId,
					xp_level = d.XpLevel, xp_value = d.XpValue, pic_url = d.PicUrl, name = d.Name
				} };
			});
			Post("/user/socialLogin", (p, f) =>
			{
				Progress d = p.Data;
				d.Email = f["email"]; d.Name = f["name"]; d.SocialId = f["social_id"]; d.SocialType = f["social_type"]; d.PicUrl = f["pic_url"];
				if (d.SocialType.Contains("google", StringComparison.OrdinalIgnoreCase))
					d.GoogleLoggedIn = true;
				else
					d.FbLoggedIn = true;
				return Done;
			});
			Post("/user/resetAll", (p, f) => { p.Data = new Progress(); return Done; });
			Post("/user/swapArenas", (p, f) =>
			{
				JsonObject[] a = p.Data.Arenas;
				int from = int.Parse(f["prevNumber"]), to = int.Parse(f["newNumber"]);
				(a[from], a[to]) = (a[to], a[from]);
				return Done;
			});

			// ---- wallet and XP ----
			Post("/user/setGold", (p, f) => { p.Data.Gold = long.Parse(f["gold"]); return Done; });
			Post("/user/setGem", (p, f) => { p.Data.Gem = long.Parse(f["gem"]); return Done; });
			Post("/user/setXp", (p, f) => { p.Data.XpLevel = long.Parse(f["xp_level"]); p.Data.XpValue = long.Parse(f["xp_value"]); return Done; });
			Post("/user/setGoldTips", (p, f) => { p.Data.GoldTips = long.Parse(f["goldTips"]); return Done; });

			// ---- arenas ----
			Get("/user-arena/get", (p, q) => new { status = true, data = Arena(p, q["arenaNumber"]) });
			Post("/user-arena/unlockedArena", (p, f) => { Arena(p, f["arenaNumber"])["isLocked"] = false; return Done; });
			Post("/user-arena/Arena/Earning", (p, f) => { Arena(p, f["arenaNumber"])["lastEarning"] = Utc(DateTime.UtcNow); return Done; });
			Post("/user-arena/Arena/Purchase", (p, f) =>
			{
				JsonObject arena = Arena(p, f["arenaNumber"]);
				arena["isAutoMate"] = f["isPurchased"] == "true";
				arena["autoMateLevelNo"] = Number(f["levelNo"]);
				return Done;
			});
			// The arrays arrive as JSON text (JsonUtility items) and go back as sent.
			Post("/user-arena/setLevelData", (p, f) => { Arena(p, f["arenaNumber"])["levels"] = JsonNode.Parse(f["levelArray"]); return Done; });
			Post("/user-arena/upgradeFood", (p, f) => { Arena(p, f["arenaNumber"])["foodUpgrade"] = JsonNode.Parse(f["foodUpgrade"]); return Done; });
			Post("/user-arena/upgradeKitchen", (p, f) => { Arena(p, f["arenaNumber"])["kitchenUpgrade"] = JsonNode.Parse(f["kitchenUpgrade"]); return Done; });
			Post("/user-arena/upgradeExterior", (p, f) => { Arena(p, f["arenaNumber"])["exteriorUpgrade"] = JsonNode.Parse(f["exteriorUpgrade"]); return Done; });
			Post("/user-arena/upgradeExteriorWithAds", (p, f) =>
			{
				JsonObject item = ExteriorItem(p, f);
				item["upgrade_duration"] = Math.Max(0, item["upgrade_duration"].GetValue<long>() - long.Parse(f["timeToSubstract"]) / 60);
				return Done;
			});
			Post("/user-arena/forceExteriorUpgrade", (p, f) =>
			{
				JsonObject item = ExteriorItem(p, f);
				item["name"] = f["name"].ToString();
				item["upgradeValue"] = long.Parse(f["upgradeValue"]);
				return Done;
			});
			Post("/user-arena/exteriorTimeDiff", (p, f) => Done);
			// One counter per call (e.g. ServerChicken, BakeCakes, IceUsed, tutorial); the value is the running total.
			Post("/user-arena/user/operation", (p, f) =>
			{
				JsonObject arena = Arena(p, f["arenaNumber"]);
				foreach (var field in f)
					if (field.Key != "arenaNumber")
						arena[field.Key] = Number(field.Value);
				return Done;
			});
			Get("/user-arena/Task/List", (p, q) => new { status = true, data = new[]
			{
				new { arenaNumber = q["arenaNumber"].ToString(), taskList = Arena(p, q["arenaNumber"])["taskList"] }
			} });
			Post("/user-arena/Task/Claim", (p, f) => { Arena(p, f["arenaNumber"])["taskList"] = JsonNode.Parse(f["taskArray"]); return Done; });

			// ---- shop, ads, social, daily reward ----
			Get("/offer/get", (p, q) => new { status = true, data = new { items = offers } });
			Post("/user/inApp/Purchase", (p, f) =>
			{
				p.Data.Purchases.Add(new JsonObject { ["appId"] = f["appId"].ToString(), ["value"] = f["value"].ToString(), ["time"] = Utc(DateTime.UtcNow) });
				return Done;
			});
			// What the player bought, as kept here (the game never asks; tests read it).
			Get("/user/inApp/Purchase", (p, q) => new { status = true, data = p.Data.Purchases });
			Post("/user/ads/count", (p, f) => { Count(p.Data.AdsCount, f["name"]); return Done; });
			Post("/user/gem/Unlock", (p, f) => { p.Data.GemUnlocked = DateTime.UtcNow; return Done; });
			// flag: a gem was taken for an ad less than 24 h ago; storedUtcTime: when (now if never).
			Get("/user/gem/isUnlock", (p, q) => new { status = true, data = new
			{
				flag = p.Data.GemUnlocked.HasValue && DateTime.UtcNow - p.Data.GemUnlocked.Value < Day,
				storedUtcTime = Utc(p.Data.GemUnlocked ?? DateTime.UtcNow)
			} });
			Get("/user/isInviteFriend/isLiked/isCasinoLockUnlock", (p, q) => new { status = true, data = new
			{
				isFbLoggedIn = p.Data.FbLoggedIn, isGoogleLoggedIn = p.Data.GoogleLoggedIn,
				isFriendInvite = p.Data.FriendInvite, isLiked = p.Data.Liked, isCasinoUnlocked = p.Data.CasinoUnlocked
			} });
			Post("/user/inviteFriend", (p, f) => { p.Data.FriendInvite = true; return Done; });
			Post("/user/likeFriend", (p, f) => { p.Data.Liked = true; return Done; });
			Post("/user/unLockCasino", (p, f) => { p.Data.CasinoUnlocked = true; return Done; });
			// One reward a day: count 1 when never claimed or the last claim is 24 h old, else 0;
			// timeToNextReward: seconds until the reward after the one on offer (24 h when one is waiting).
			Get("/user/dailyRewardCount", (p, q) =>
			{
				TimeSpan wait = p.Data.RewardClaimed.HasValue ? p.Data.RewardClaimed.Value + Day - DateTime.UtcNow : TimeSpan.Zero;
				bool due = wait <= TimeSpan.Zero;
				return new { status = true, data = new { count = due ? 1 : 0, timeToNextReward = (long)(due ? Day : wait).TotalSeconds } };
			});
			// APIClass pays only when the reply text contains "successfully".
			Post("/user/claimDailyReward", (p, f) =>
			{
				if (p.Data.RewardClaimed.HasValue && DateTime.UtcNow - p.Data.RewardClaimed.Value < Day)
					return new { status = false, message = "Daily reward not available yet" };
				p.Data.RewardClaimed = DateTime.UtcNow;
				return new { status = true, message = "Daily reward claimed successfully" };
			});

			// ---- achievements ----
			Get("/user-achievement/get", (p, q) => new { status = true, data = new
			{
				achievment = new[] { p.Data.Claimed }, achievementData = p.Data.AchievementData
			} });
			Post("/user-achievement/levelCompleted", (p, f) => { p.Data.AchievementData["levelCompleted"] = Number(f["updatedValue"]); return Done; });
			foreach (string ev in new[] { "customerServed", "earnMoreThanTarget", "fastFood", "winGoldInCasino" })
				Post("/user-achievement/" + ev, (p, f) => { Count(p.Data.AchievementData, ev); return Done; });
			// Running totals sent by GlobalDataHandler, kept under the names the get answers with.
			foreach (var (path, field, key) in new[]
			{
				("spendGem", "gemSpent", "gemSpent"), ("spendOnUpgrades", "goldSpent", "goldSpentOnUpgrades"),
				("spendGoldInCasino", "goldSpent", "goldSpentInCasino"), ("dishBurned", "upgradeValue", "burnedDishes"),
				("callRepair", "upgradeValue", "repairCount"), ("sellDrink", "upgradeValue", "drinkSold")
			})
				Post("/user-achievement/" + path, (p, f) => { p.Data.AchievementData[key] = Number(f[field]); return Done; });
			Post("/user-achievement/claim", (p, f) => { p.Data.Claimed[f["code"].ToString()] = true; return Done; });

			// ---- files ----
			app.MapGet("/images/{name}", (string name) => Results.Bytes(Png, "image/png"));
			app.MapGet("/dlc/{name}", (string name) => Bundles.Contains(name) ? Results.Bytes(Encoding.UTF8.GetBytes(name), "application/octet-stream") : Results.NotFound());

			app.StartAsync().GetAwaiter().GetResult();
			return app;
		}

		static IResult Reply(object body, int status = 200)
		{
			return Results.Text(JsonSerializer.Serialize(body, Plain), "application/json", Encoding.UTF8, status);
		}

		// Server times as DateTime.Parse reads them on the client, UTC without an offset.
		static string Utc(DateTime time)
		{
			return time.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
		}

		static JsonObject Arena(Player p, string number)
		{
			return p.Data.Arenas[int.Parse(number)];
		}

		static JsonObject ExteriorItem(Player p, IFormCollection f)
		{
			JsonArray items = Arena(p, f["arenaNumber"])["exteriorUpgrade"].AsArray();
			int number = int.Parse(f["itemNumber"]);
			while (items.Count <= number)
				items.Add(new JsonObject { ["itemNumber"] = (long)items.Count, ["name"] = "", ["upgradeValue"] = 0L, ["upgrade_duration"] = 0L });
			return items[number].AsObject();
		}

		static JsonNode Number(string value)
		{
			return long.TryParse(value, out long n) ? JsonValue.Create(n) : JsonValue.Create(value);
		}

		static void Count(JsonObject counts, string key)
		{
			counts[key] = (counts[key]?.GetValue<long>() ?? 0) + 1;
		}

		static void Keep(JsonObject into, IFormCollection form)
		{
			foreach (var field in form)
				into[field.Key] = field.Value.ToString();
		}
	}
}
