// Scene builder: HubScene. The hub (ArenaHub): FoodCourtManager with its five restaurants and their
// panels, the slot machine, the achievements, the DLC downloader, the daily reward and the shop;
// and, built into scene 0's persistent DynamicUI, the parts of the hub's jobs that live across
// scenes (sound settings, ads, billing, special offers, the ad coins, the DLC popup's button, the
// task list).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Host.Kit;

namespace Host
{
	public static partial class Scenes
	{
		static void BuildHub()
		{
			Camera();
			// Built before the hub: its first frame may already reach the achievements (the XP level 5 one),
			// and the downloader's Start must look for the downloaded bundles before the hub's Start reads that.
			BuildAchievements();
			GameObject dlc = Obj("DLC");
			SetField(dlc.AddComponent<BeingAndAfterDownLoad>(), "easyBgClt", dlc.AddComponent<EasyBgDownloaderCtl>());
			GameObject hub = Obj("Hub");
			FoodCourtManager fcm = hub.AddComponent<FoodCourtManager>();

			// The restaurants by button index 1..5; ArenaOn and ArenaPlauButton are indexed by button - 1.
			string[] restaurants = { "Pizzeria", "Bakery", "Egypt", "Seafood", "Moon" };
			fcm.ArenaOn = new Image[5];
			fcm.ArenaPlauButton = new Image[5];
			for (int i = 0; i < 5; i++)
			{
				int button = i + 1;
				Button b = ButtonTo(restaurants[i], hub, () => fcm.CallPutCompletedTasks(button));
				fcm.ArenaOn[i] = b.gameObject.AddComponent<Image>();
				fcm.ArenaPlauButton[i] = Add<Image>("Play", b.gameObject);
			}

			// A restaurant's panel: its stats, the daily earnings and the ways on.
			GameObject panel = fcm.multiCuisinePanel = Obj("multiCuisinePanel", hub, null, false);
			ButtonTo("Play", panel, fcm.playButtonClicked);
			ButtonTo("FoodUpgrades", panel, () => fcm.GoToUpgradesScene(0));
			ButtonTo("InteriorUpgrades", panel, () => fcm.GoToUpgradesScene(1));
			ButtonTo("Help", panel, fcm.helpButtonClicked);
			ButtonTo("Close", panel, () => { fcm.closeCallPutCompletedTasks(); panel.SetActive(false); });
			fcm.earningClimedButton = ButtonTo("earningClimedButton", panel, fcm.ClaimLevelEarning, false).gameObject;
			fcm.earningTimerObject = Obj("earningTimerObject", panel, null, false);
			fcm.EarningHelpPanel = Obj("EarningHelpPanel", hub, null, false);
			ButtonTo("Close", fcm.EarningHelpPanel, fcm.EarningHelpButtonClosed);
			fcm.titlesOfObjects1 = new[] { "Extra food served", "Pizzas served", "Food in the bin" };
			fcm.titlesOfObjects2 = new[] { "Cakes served (kg)", "Unhappy customers", "Burned cakes" };
			fcm.titlesOfObjects3 = new[] { "Iced teas served", "Caramel cream used", "Ice used" };
			fcm.titlesOfObjects4 = new[] { "Customer wait time", "Lobsters served", "Tips earned" };
			fcm.titlesOfObjects5 = new[] { "Moustached guys served", "Bun omelettes served", "Chickens served" };

			// A locked restaurant's unlock panel (unlockPanelObjects by button - 1) and its price.
			GameObject unlock = fcm.unlockPanel = Obj("unlockPanel", hub, null, false);
			ButtonTo("Unlock", unlock, () => fcm.UnLockLevels(unlock));
			ButtonTo("Close", unlock, () => { fcm.closeCallPutCompletedTasks(); unlock.SetActive(false); });
			string[][] prices = { new[] { "16", "18000", "35" }, new[] { "8", "10000", "20" }, new[] { "12", "15000", "30" }, new[] { "20", "20000", "40" } };
			fcm.unlockPanelObjects = prices.Select((p, i) => new UnlockPanelObject
			{
				topSprite = Sprite("UnlockTop" + i), imageSprite = Sprite("UnlockImage" + i), descriptionSprite = Sprite("UnlockDescription" + i),
				requirement = "Reach XP level " + p[0], goldAmount = p[1], gemAmount = p[2]
			}).ToArray();
			fcm.MainParticleObject = Obj("MainParticleObject", hub, null, false);
			for (int i = 0; i < 4; i++) Add<ParticleSystem>("Particle" + i, fcm.MainParticleObject, false);

			// The pizzeria's and seafood's DLC loaders: child 1 holds the bar (child 0) and its text (child 1).
			fcm.LoadObjectPizza = Obj("LoadObjectPizza", hub, null, false);
			fcm.LoadObjectBeach = Obj("LoadObjectBeach", hub, null, false);
			foreach (GameObject loader in new[] { fcm.LoadObjectPizza, fcm.LoadObjectBeach })
			{
				Add<Image>("Icon", loader);
				GameObject bar = Obj("Bar", loader);
				Add<Image>("Fill", bar);
				Add<Text>("Percent", bar);
			}

			// The hub's buttons.
			fcm.FBButton = ButtonTo("FBButton", hub, fcm.mainMenuFBLoginButtonClicked);
			ButtonTo("FreeCoins", hub, () => fcm.mainMenuAdsButtonClicked("Get50CoinsOnMainMenu"));
			ButtonTo("SpecialOffers", hub, fcm.openSPCLOfferScreen);
			ButtonTo("Achievements", hub, () => AchievementsManager.instance.achievementPanel.SetActive(true));
			GameObject shop = Obj("Shop", hub, null, false);
			ButtonTo("ShopButton", hub, () => shop.SetActive(true));
			for (int i = 0; i < 7; i++)
			{
				int pack = i;
				ButtonTo("Gold" + i, shop, () => Purchaser._Inst.BuyProductGold(pack));
				ButtonTo("Gem" + i, shop, () => Purchaser._Inst.BuyProductGem(pack));
			}
			ButtonTo("Close", shop, () => shop.SetActive(false));

			fcm.DailyRewardGO = Obj("DailyRewardGO", hub, null, false);
			DailyRewards daily = Script<DailyRewards>(fcm.DailyRewardGO);
			ButtonTo("Claim", fcm.DailyRewardGO, daily.ClaimButtonClicked);
			ButtonTo("Close", fcm.DailyRewardGO, () => { fcm.CloseButtonClickedOnDailyReward(); fcm.DailyRewardGO.SetActive(false); });

			fcm.SlotPanel = BuildSlot(hub, fcm);
			fcm.CasinoButton = ButtonTo("CasinoButton", hub, () => { fcm.SlotPanel.SetActive(true); fcm.OpenSlotButtonClicked(); }).gameObject;
			fcm.birdGroup = Obj("birdGroup", hub);
			fcm.Fountain = Obj("Fountain", hub);
			Fill(fcm, new Dictionary<string, int> { { "currentPlayingLevelAnim", 5 }, { "imageReferencesOfObject", 3 }, { "titleReferencesOfObject", 3 }, { "quantitiesReferencesOfObject", 3 } });
		}

		/// <summary>The slot machine (SlotControler on SlotPanel): three reels of the six symbols, three bets; its
		/// last child is the close button, which it turns off during a spin. The reels are drawn at 1/100 scale,
		/// so the symbols' speeds (world units) cover their 70-unit rows (anchored units) as on a canvas.</summary>
		static GameObject BuildSlot(GameObject hub, FoodCourtManager fcm)
		{
			GameObject slot = Obj("SlotPanel", hub, null, false);
			slot.AddComponent<AudioSource>();
			slot.AddComponent<AudioSource>();
			SlotControler slots = slot.AddComponent<SlotControler>();
			slots.MoveThemSpeed = 20;
			slots.TimeToMoveUp = 0.2f;
			slots.MultiplierFloat = 0.05f;
			slots.StopYPositions = new float[] { 210, 140, 70, 0, -70, -140 };

			GameObject symbols = Obj("Symbols", hub, null, false);
			var prefabs = new List<GameObject>();
			foreach (SlotControler.ItemType type in new[] { SlotControler.ItemType.Gem1, SlotControler.ItemType.Gem2, SlotControler.ItemType.Gem3, SlotControler.ItemType.Gold1, SlotControler.ItemType.Gold2, SlotControler.ItemType.Gold3 })
			{
				GameObject symbol = Obj(type.ToString(), symbols);
				symbol.AddComponent<Image>();
				symbol.AddComponent<GoldGemScript>().MyType = type;
				prefabs.Add(symbol);
			}
			GameObject reels = Obj("Reels", slot);
			reels.transform.localScale = new Vector3(0.01f, 0.01f, 1);
			var parents = new Transform[3];
			for (int i = 0; i < 3; i++)
			{
				ItemParentScript reel = Obj("Reel" + i, reels).AddComponent<ItemParentScript>();
				reel.transform.localPosition = new Vector3(100 * (i - 1), 0, 0);
				reel.TempInt = 9;
				SetField(reel, "IsFirst", i == 0);
				SetField(reel, "TimeToStartStop", 0.5f);
				if (i > 0) SetField(parents[i - 1].GetComponent<ItemParentScript>(), "NextClass", reel);
				parents[i] = reel.transform;
			}
			SetField(slots, "ParentsForSlots", parents);
			SetField(slots, "GemsAndGoldPrefabs", prefabs.ToArray());
			SetField(slots, "RewardType", SlotControler.ItemType.Gold1);
			SetField(slots, "LostStringList", new[] { "So close!", "Try again!" });
			SetField(slots, "PressedStringList", new[] { "Good luck!", "Spinning..." });
			int[] bets = { 100, 200, 500 };
			var betImages = new Image[3];
			for (int i = 0; i < 3; i++)
			{
				int bet = i;
				betImages[i] = ButtonTo("Bet" + bets[i], slot, () => slots.StartMovingSlots(bet)).gameObject.AddComponent<Image>();
			}
			SetField(slots, "StartSlotsButton", betImages);
			Fill(slots, new Dictionary<string, int> { { "AllParticles", 5 } });
			ButtonTo("Close", slot, () => { slots.CloseSlots(); fcm.CloseSlotButtonClicked(); });
			return slot;
		}

		/// <summary>AchievementsManager (kept across scenes once made): the panel lists a row per locked
		/// achievement A1..A18, made from the row template; a row's claim button shows once its goal is met.</summary>
		static void BuildAchievements()
		{
			GameObject root = Obj("Achievements");
			AchievementsManager manager = root.AddComponent<AchievementsManager>();
			manager.titleTextList = new List<string> { "Champion", "Delighted Customer", "SuperDiner", "Novice", "Extra Profit", "Overachiever", "Big Spender", "Capitalist", "Bad Hand", "Heavy Maintenance", "Seller", "Over Seller", "Rock Solid", "Dough Puncher", "Best Sorbet", "Intermediate", "Player", "Lucky One" };
			manager.achievementsDescriptionList = new List<string> { "Pass 21 levels in a row without losing a customer", "Lose no customer 7 levels in a row", "Fully upgrade a restaurant", "Serve a customer", "Earn 1000 gold in tips", "Earn 200 gold more than a level's target", "Spend 20 gems", "Spend 10000 gold on upgrades", "Burn 100 dishes", "Call the repairman 10 times", "Sell 200 drinks", "Sell 3000 drinks", "Win every Rock Head level with 3 stars", "Win every Frost Cafe level with 3 stars", "Win every Frozen Dessert level with 3 stars", "Reach XP level 5", "Win 1000 gold in one spin", "Spend 10000 gold in the casino" };
			manager.achievementrewards = Enumerable.Range(1, 18).Select(i => new Vector2(10 * i, 100 * i)).ToList();   // x XP, y gold
			manager.achievementPanel = Obj("achievementPanel", root, null, false);
			manager.contentParent = Obj("content", manager.achievementPanel).transform;
			ButtonTo("Close", manager.achievementPanel, manager.OnCloseButton);
			manager.AchivementTopBanner = Obj("AchivementTopBanner", root, null, false);
			Add<Text>("Text", manager.AchivementTopBanner);
			manager.AchivementTopBanner.AddComponent<Animator>();

			// The row template: active under an inactive holder, as a prefab is.
			GameObject row = manager.achievementItem = Obj("achievementItem", Obj("Prefabs", root, null, false));
			AchievementItem item = row.AddComponent<AchievementItem>();
			item.ongoing = Obj("ongoing", row).transform;
			Add<Text>("Text", Obj("XP", item.ongoing.gameObject));
			Add<Text>("Text", Obj("Gold", item.ongoing.gameObject));
			item.done = Obj("done", row, null, false).transform;
			Add<ParticleSystem>("Particles", item.done.gameObject);
			GameObject progress = Obj("progress", row);
			Add<Text>("Count", progress);
			Add<Slider>("Bar", progress);
			item.progressType = new[] { progress, ButtonTo("claim", row, item.AchievementClaimed, false).gameObject };
			Fill(item);
			// The top bar it redraws (UpperPanel) is the persistent DynamicUI's.
			DynamicUIScript ui = DynamicUIScript.instance;
			manager.goldEarned = ui.goldText;
			manager.gemsEarned = ui.gemsText;
			manager.xpEarned = ui.xpText;
			manager.xpLevel = ui.xpLevelText;
			manager.xpFill = ui.xpFill;
			Fill(manager);
		}

		/// <summary>Scene 0, under the persistent DynamicUI (BuildDynamicUI): what the hub's jobs reach from
		/// every scene.</summary>
		static void BuildDynamicUIHubParts(DynamicUIScript ui)
		{
			GameObject root = ui.gameObject;
			// Sound settings: the sliders are in decibels (-50..0), each with its - and + buttons.
			SoundControllerMenuScript sound = Script<SoundControllerMenuScript>(Obj("SoundController", root));
			sound.gameObject.AddComponent<AudioSource>();
			foreach (Slider slider in new[] { sound.MusicBarController, sound.SoundBarController })
			{
				bool music = slider == sound.MusicBarController;
				slider.minValue = -50;
				slider.maxValue = 0;
				ButtonTo("Minus", slider.gameObject, () => sound.minusButtonClick(music));
				ButtonTo("Plus", slider.gameObject, () => sound.plusButtonClick(music));
			}
			AdsManagerScript ads = Script<AdsManagerScript>(Obj("AdsController", root));
			ui.getGemsAdsButton.onClick.AddListener(() => ads.ShowRewardedAd("Get1Gem"));
			Purchaser purchaser = Script<Purchaser>(Obj("Purchaser", root), new Dictionary<string, int> { { "CoinHeadText", 7 }, { "CoinPriceText", 7 }, { "GemHeadText", 7 }, { "GemPriceText", 7 }, { "SPCLOfferPrice", 3 } });

			// The ad coins fly through six points to the top bar's coin, where they pay.
			GameObject coinPath = Obj("CoinPath", root);
			Transform[] points = Enumerable.Range(0, 6).Select(i => Obj("Point" + i, coinPath).transform).ToArray();
			for (int i = 0; i < 6; i++) points[i].localPosition = new Vector3(40 * i, 20 * i, 0);
			ui.goldCoinPosOnTopPanel.localPosition = new Vector3(300, 600, 0);
			foreach (GameObject coin in new[] { ui.coinAnimOnMainMenu, ui.coinAnim })
			{
				CoinMoveAnimationThroughScript fly = coin.AddComponent<CoinMoveAnimationThroughScript>();
				fly.points = points;
				fly.speed = 400;
			}

			// Special offers: child 0 is the offers panel; the slots beside it are active from the start, as
			// SpecialOfferItem.Awake must have run when the offers arrive (children 0 and 1 shown for a live
			// offer; the picture comes from the server).
			// They are under the top bar, which the hub shows, so the offers are fetched once the player is signed up.
			SpecialOffersScript offers = Obj("SpecialOffers", ui.GamePlayUpperMenu).AddComponent<SpecialOffersScript>();
			ui.specialOfferPanel.transform.SetParent(offers.transform, false);
			offers.ItemParent = Obj("Items", offers.gameObject).transform;
			for (int i = 0; i < 3; i++)
			{
				GameObject slot = Obj("Offer" + i, offers.ItemParent);
				slot.AddComponent<Image>();
				Obj("Coins", slot, null, false);
				Obj("Gems", slot, null, false);
				SpecialOfferItem item = Script<SpecialOfferItem>(slot);
				item.TempSprite = null;
				// Billing's price of the offer is shown on its slot.
				purchaser.SPCLOfferPrice[i] = item.CostText;
				ButtonTo("Buy", slot, item.BuyObject);
			}
			ButtonTo("Close", ui.specialOfferPanel, () => ui.specialOfferPanel.SetActive(false));

			ButtonTo("Download", ui.DLCLoadingPopUp, () => ui.OnClick("downloadDLC"));

			// The task list: an entry per task of the longest list (27); each reads the next task when shown.
			DynamicScrollView list = Obj("TaskList", ui.gameObject, null, false).AddComponent<DynamicScrollView>();
			ui.TaskListPrefab = list.gameObject;
			list.scrollContent = (RectTransform)Obj("Content", list.gameObject).transform;
			for (int i = 1; i <= 27; i++)
			{
				GameObject entry = Obj("Task" + i, list.scrollContent);
				ScrollItem scroll = Script<ScrollItem>(entry);
				scroll.dynamicScrollView = list;
				TaskScript task = Script<TaskScript>(entry);
				task.scrollItemscript = scroll;
				task.claimButton.interactable = false;
				task.claimButton.onClick.AddListener(task.onTaskClaimed);
				entry.AddComponent<Button>().onClick.AddListener(task.onClick);
			}
		}

		/// <summary>An inspector value of a non-public serialised field.</summary>
		static void SetField(object target, string field, object value)
		{
			target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(target, value);
		}
	}
}
