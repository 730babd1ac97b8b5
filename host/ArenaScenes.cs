// Scene builder: ArenaScenes. A restaurant (Arena01..Arena05): its game manager, kitchen, customers
// and level screens, as the scripts look them up. The parts every arena shares are local functions
// of BuildArena: the kitchen helpers (Part, Piece, Item, Spot, Tappable, Btn), the customers' dishes
// (Dishes), Customers, Gui, TableCoins, Handler (CustomerHandlerScript), Sound, Bin and Berries; each
// arena's kitchen and manager is a local function too (Arena01, Arena02) called from the switch.
// Layout (world = screen): seats at y 24, coins at y 21, plates and cups at y 8, pans/pots at y 4,
// dispensers at y 0, the bin at (-4, 6), the berries at x 33. A drag (5 steps) from the kitchen
// reaches the customers' row only on its last step, so it does not pass over another customer.
using System.Collections.Generic;
using System.Linq;
using TouchScript.Gestures;
using TouchScript.Gestures.TransformGestures;
using UnityEngine;
using UnityEngine.UI;
using static Host.Kit;

namespace Host
{
	public static partial class Scenes
	{
		static void BuildArena(int arena)
		{
			Camera();
			Resources.Register("CoinWithBonus", new RuntimeAnimatorController { name = "CoinWithBonus" });
			Resources.Register("CoinWithoutBonus", new RuntimeAnimatorController { name = "CoinWithoutBonus" });
			float[] seats = { 3, 7, 11, 15 };
			const float row = 24;
			GameObject kitchen = Obj("Kitchen"), prefabs = Obj("Prefabs", (Transform)null, null, false);

			GameObject At(GameObject go, float x, float y) { go.transform.position = new Vector3(x, y, 0f); return go; }

			// A component whose inspector values setup sets; its other art and widgets are placeholders.
			T Part<T>(GameObject go, System.Action<T> setup = null, Dictionary<string, int> lengths = null) where T : Component
			{
				T c = go.AddComponent<T>();
				setup?.Invoke(c);
				Fill(c, lengths);
				return c;
			}

			// A draggable: trigger BoxCollider, the three gestures, an AudioSource, its own sprite and
			// `parts` children (the food layers a plate shows).
			GameObject Piece(string name, GameObject parent, float x, float y, string tag = null, bool active = true, int parts = 0)
			{
				GameObject go = At(Obj(name, parent, tag, active), x, y);
				go.AddComponent<SpriteRenderer>();
				BoxCollider box = go.AddComponent<BoxCollider>();
				box.size = new Vector3(1.5f, 1.5f, 1f);
				box.isTrigger = true;
				go.AddComponent<PressGesture>();
				go.AddComponent<ReleaseGesture>();
				go.AddComponent<TransformGesture>();
				go.AddComponent<AudioSource>();
				for (int i = 0; i < parts; i++) Obj("Part" + i, go);
				return go;
			}

			// A draggable's script: every direct child ends with a sprite (picking up switches their layers).
			T Item<T>(GameObject go, System.Action<T> setup = null) where T : Component
			{
				T c = Part(go, setup);
				foreach (Transform child in go.transform)
					if (child.GetComponent<SpriteRenderer>() == null) child.gameObject.AddComponent<SpriteRenderer>();
				return c;
			}

			// A place a dispenser fills (its child 0 is the item): a pan, pot, plate or cup spot.
			GameObject Spot(string name, GameObject parent, float x, float y, bool active = false)
			{
				GameObject go = At(Obj(name, parent, null, active), x, y);
				go.AddComponent<SpriteRenderer>();
				go.AddComponent<Availability>();
				go.AddComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 1f);
				return go;
			}

			// Something tapped in the kitchen: a tray, tank or machine.
			GameObject Tappable(string name, GameObject parent, float x, float y, bool active = true)
			{
				GameObject go = At(Obj(name, parent, null, active), x, y);
				go.AddComponent<SpriteRenderer>();
				go.AddComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1f);
				go.AddComponent<PressGesture>();
				go.AddComponent<ReleaseGesture>();
				return go;
			}

			GameObject Btn(string name, GameObject parent, UnityEngine.Events.UnityAction onClick, bool active = true) { return ButtonTo(name, parent, onClick, active).gameObject; }

			// The dish a customer shows for an order: child 0 holds the toppings the order turns on.
			GameObject[] Dishes(int count)
			{
				return Enumerable.Range(0, count).Select(i =>
				{
					GameObject dish = Obj("Dish" + i, prefabs);
					dish.AddComponent<SpriteRenderer>();
					dish.AddComponent<DestroyScript>();
					GameObject food = Obj("Food", dish);
					for (int k = 0; k < 3; k++) Obj("Topping" + k, food, null, false);
					return dish;
				}).ToArray();
			}

			// The eight customers, waiting at the start position. Children: 0 the body, 1 the order panel
			// (2 boards and plateOfEatableOrder, whose 5 children are the dish places), 2 the patience bar,
			// 3 the extra-item panel (RedBerriesScript reads children 0 and 3).
			List<CustomerScript> Customers()
			{
				GameObject root = Obj("Customers");
				var list = new List<CustomerScript>();
				for (int n = 1; n <= 8; n++)
				{
					bool male = n > 4;
					GameObject go = At(Obj((male ? "Malecustomer-" : "Femalecustomer-") + (male ? n - 4 : n), root), -5, row);
					BoxCollider box = go.AddComponent<BoxCollider>();
					box.size = new Vector3(3f, 3f, 1f);
					go.AddComponent<AudioSource>();
					GameObject body = Obj("Body", go), panel = Obj("orderPanel", go, null, false);
					body.AddComponent<SpriteRenderer>();
					Obj("Bubble", panel);
					Obj("Board", panel);
					GameObject plate = Obj("plateOfEatableOrder", panel);
					for (int i = 0; i < 5; i++) At(Obj("Place" + i, plate), -5 + i - 2, row + 3);
					GameObject slider = Obj("waitingSlider", go), extra = Obj("ExtraFoodOrderPanel", go, null, false);
					int number = n;
					CustomerScript c = Part<CustomerScript>(go, s =>
					{
						s.CustomerNumber = number;
						s.mMale = male;
						s.myAnimation = body.AddComponent<Animation>();
						s.myBody = body.GetComponent<SpriteRenderer>();
						s.orderPanel = panel;
						s.plateOfEatableOrder = plate;
						s.placeForOders = plate.transform.Cast<Transform>().Select(t => t.gameObject).ToArray();
						s.waitingSlider = slider.AddComponent<SpriteRenderer>();
						s.ExtraFoodOrderPanel = extra;
						s.ExtraFoodWatingSlider = Add<SpriteRenderer>("ExtraFoodWatingSlider", extra);
						s.myCollider = box;
					});
					c.EyeLences.gameObject.AddComponent<Animator>();
					c.myEyes.gameObject.AddComponent<Animator>();
					list.Add(c);
				}
				return list;
			}

			// The result screens, the extra-time offer and the in-level menu, wired as the editor does.
			GUIScript Gui()
			{
				GameObject go = Obj("GUI");
				go.AddComponent<AudioSource>();
				GameObject ResultScreen(string name, GUIScript g, bool pass, out Transform values)
				{
					GameObject panel = Obj(name, go, null, false);
					values = Obj("Values", panel).transform;
					for (int r = 0; r < 6; r++)
					{
						GameObject line = Obj("Line" + r, values.gameObject);
						for (int c = 0; c < 7; c++) Add<Text>("Text" + c, line, !(pass && r == 0 && c == 4));
					}
					GameObject restart = Btn("Restart", panel, () => g.onClick("restart"), !pass);
					GameObject hub = Btn("Hub", panel, () => g.onClick("goToMainMenufromGame"), !pass);
					GameObject third = pass ? Btn("Next", panel, () => g.onClick("nextLevel"), false) : Btn("Upgrades", panel, () => g.onClick("goToUpgradeMenu"));
					GameObject[] buttons = { restart, hub, third };
					UnityEngine.UI.Button[] widgets = buttons.Select(b => b.GetComponent<UnityEngine.UI.Button>()).ToArray();
					if (pass) { g.IntractableMenu = buttons; g.IntractablePassedMenu = widgets; }
					else g.IntractableFailedMenu = widgets;
					return panel;
				}
				return Part<GUIScript>(go, g =>
				{
					g.uiCoins = At(Obj("uiCoins", go), 9, row - 5);
					g.gameMenu = Obj("gameMenu", go, null, false);
					g.MenuButton = ButtonTo("MenuButton", g.gameMenu, () => g.onClick("goToMainMenu"));
					g.taskButton = ButtonTo("TaskButton", g.gameMenu, () => g.onClick("showTaskMenu"));
					g.showLevelResultPassUI = ResultScreen("PassUI", g, true, out g.levelCompletedVales);
					g.showLevelResultFailUI = ResultScreen("FailUI", g, false, out g.levelFailedVales);
					g.adsButton = Btn("Ads", g.showLevelResultPassUI, g.ShowAds, false);
					g.PassedStars = Enumerable.Range(0, 3).Select(i => { GameObject star = Obj("Star" + i, g.showLevelResultPassUI, null, false); Obj("Fill", star, null, false); return star; }).ToArray();
					g.adsFailedButton = Obj("ExtraTime", go, null, false);
					Btn("PayGems", g.adsFailedButton, g.PayGemsOnLevelFailed);
					Btn("WatchAd", g.adsFailedButton, g.ShowLevelFailedAds);
					Btn("Close", g.adsFailedButton, g.closeExtraTimeCustomerPanel);
					g.allGamePlayParent = kitchen;
				}, new Dictionary<string, int> { { "LevelPassedStars", 3 }, { "PassedStarsAnim", 3 } });
			}

			// The coin left at each seat (positionTaken = seat); it flies to the level's coin counter.
			Coins[] TableCoins(GUIScript gui)
			{
				GameObject root = Obj("Coins");
				return seats.Select((x, i) =>
				{
					GameObject go = At(Obj("Coin" + i, root, null, false), x, row - 3);
					go.AddComponent<SpriteRenderer>();
					go.AddComponent<Animator>();
					go.AddComponent<PressGesture>();
					go.AddComponent<ReleaseGesture>();
					return Part<Coins>(go, c => { c.positionTaken = i; c.uiCoins = gui.uiCoins; },
						new Dictionary<string, int> { { "Coin1Trans", 4 }, { "Coin2Trans", 3 }, { "Coin3Trans", 5 }, { "Coin4Trans", 7 } });
				}).ToArray();
			}

			CustomerHandlerScript Handler(List<CustomerScript> customers, Coins[] coins, GameObject[] dishes)
			{
				GameObject go = Obj("CustomerHandler");
				return Part<CustomerHandlerScript>(go, h =>
				{
					h.customerPositions = seats.Select((x, i) => At(Obj("Seat" + i, go), x, row).transform).ToArray();
					h.availablePositions = new List<int> { 0, 1, 2, 3 };
					h.customerStartPosition = At(Obj("Start", go), -5, row).transform;
					h.customerEndPosition = At(Obj("End", go), 23, row).transform;
					h.customerPool = customers;
					h.mainCustomerPool = new List<CustomerScript>(customers);
					h.coinImages = coins;
					switch (arena)
					{
						case 1: h.FoodLevel1 = dishes; break;
						case 2: h.FoodLevel2 = dishes; break;
					}
				});
			}

			SoundScript Sound() { return Part<SoundScript>(Obj("SoundManager")); }

			T Bin<T>(string name, string tag) where T : Component
			{
				GameObject go = At(Obj(name, kitchen, tag), -4, 6);
				go.AddComponent<SpriteRenderer>();
				go.AddComponent<AudioSource>();
				go.AddComponent<BoxCollider>().size = new Vector3(2f, 2f, 1f);
				return Part<T>(go);
			}

			// The extra-item tray (BerriesScript, 5 berries) and the berry a player drags to a customer.
			SpriteRenderer[] Berries()
			{
				GameObject tray = At(Obj("BerryTray", kitchen), 33, 8);
				SpriteRenderer[] berries = Enumerable.Range(0, 5).Select(i => Add<SpriteRenderer>("Berry" + i, tray, false)).ToArray();
				GameObject button = Obj("BerryButton", kitchen, null, false);
				BerriesScript ber = Part<BerriesScript>(tray, b => { b.totalBerries = berries.Length; b.btn = button; });
				GameObject red = At(Obj("RedBerries", kitchen), 33, 6);
				red.AddComponent<SpriteRenderer>();
				BoxCollider box = red.AddComponent<BoxCollider>();
				box.isTrigger = true;
				Part<RedBerriesScript>(red, r => { r.ber = ber; r.btn = button; });
				return berries;
			}

			// Arena 1: bun and bread plates, omelette and chicken pans, warmers, toppings, coconut
			// water, the corn machine, the automatic machine and the level-1 tutorial.
			void Arena01()
			{
				GameObject managerObject = Obj("GameManager");
				Arena01GameManager m = managerObject.AddComponent<Arena01GameManager>();
				m.AllfoodBurners = Obj("Burners", kitchen);
				GameObject[] Plates(string kind, float x0, bool bun)
				{
					return Enumerable.Range(0, 3).Select(i =>
					{
						GameObject spot = Spot(kind + "Spot" + i, kitchen, x0 + 2 * i, 8);
						Item<OnTriggerOtherObjectArena01>(Piece("FoodGroup", spot, x0 + 2 * i, 8, "FoodGroup", false, 5), p => { p.OmeletteBool = bun; p.ChickenBool = !bun; p.canMove = true; });
						return spot;
					}).ToArray();
				}
				GameObject[] Pans(string kind, float x0, bool omelette)
				{
					return Enumerable.Range(0, 4).Select(i =>
					{
						GameObject pan = Spot(kind + "Pan" + i, m.AllfoodBurners, x0 + 2 * i, 4);
						Item<OmeletteChickenArena01script>(Piece(kind, pan, x0 + 2 * i, 4, kind, false), f =>
						{
							f.myPlacement = omelette ? OmeletteChickenArena01script.PlaceCookingItems.OmeletteOnPan : OmeletteChickenArena01script.PlaceCookingItems.ChickenOnPan;
							f.myItemType = OmeletteChickenArena01script.findItemType.IsOnPan;
							f.Omelette_Bool = omelette;
							f.myRenderer = f.GetComponent<SpriteRenderer>();
						});
						return pan;
					}).ToArray();
				}
				OmeletteChickenArena01script Cooked(string kind, GameObject parent, float x, float y, bool warmer)
				{
					bool omelette = kind == "Omelette";
					return Item<OmeletteChickenArena01script>(Piece(kind, parent, x, y, kind, !warmer), f =>
					{
						f.myPlacement = warmer ? (omelette ? OmeletteChickenArena01script.PlaceCookingItems.OmeletteOnWarmer : OmeletteChickenArena01script.PlaceCookingItems.ChickenOnWarmer)
							: (omelette ? OmeletteChickenArena01script.PlaceCookingItems.OmeletteOnPan : OmeletteChickenArena01script.PlaceCookingItems.ChickenOnPan);
						f.myItemType = warmer ? OmeletteChickenArena01script.findItemType.IsOnWarmer : OmeletteChickenArena01script.findItemType.IsOnPan;
						f.isOnwarmer = warmer;
						f.IsAutomaticMachineEnable = !warmer;
						f.Omelette_Bool = omelette;
						f.myRenderer = f.GetComponent<SpriteRenderer>();
					});
				}
				OnClickEnabledArena01 Tray(string name, GameObject parent, float x, GameObject[] items, bool active = true)
				{
					return Part<OnClickEnabledArena01>(Tappable(name, parent, x, 0, active), d => d.items = items.ToList());
				}
				ExtraFoodItemsArena01 Topping(string name, float x, ExtraFoodItemsArena01.ItemType type, out GameObject station)
				{
					station = Obj(name + "Station", kitchen, null, false);
					return Item<ExtraFoodItemsArena01>(Piece(name, station, x, 0, name), t => { t.myItemType = type; t.canMove = true; });
				}

				m.BunTabletop = Plates("Bun", 0, true);
				m.BreadTableTop = Plates("Bread", 7, false);
				m.FoodOnTable = m.BunTabletop.Concat(m.BreadTableTop).Select(s => s.transform.GetChild(0).gameObject).ToArray();
				m.omelettePotOnTableObj = Pans("Omelette", 0, true);
				m.chickenPotOnTableObj = Pans("Chicken", 9, false);
				m.OmelettePot = m.omelettePotOnTableObj.Select(p => p.GetComponent<SpriteRenderer>()).ToArray();
				m.ChickenPot = m.chickenPotOnTableObj.Select(p => p.GetComponent<SpriteRenderer>()).ToArray();
				m.foodWarmerPot = Enumerable.Range(0, 4).Select(i =>
				{
					GameObject w = At(Obj("Warmer" + i, kitchen, "Warmer", false), 18 + 2 * i, 4);
					w.AddComponent<SpriteRenderer>();
					w.AddComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1f);
					w.AddComponent<Arena01FoodWarmers>();
					Cooked("Omelette", w, 18 + 2 * i, 4, true);
					Cooked("Chicken", w, 18 + 2 * i, 4, true);
					Add<SpriteRenderer>("Base", w);
					return w;
				}).ToArray();
				m.Warmers = m.foodWarmerPot.Select(w => w.GetComponent<SpriteRenderer>()).ToArray();

				OnClickEnabledArena01 bunTray = Tray("BunTray", kitchen, 0, m.BunTabletop);
				OnClickEnabledArena01 eggTray = Tray("EggTray", kitchen, 3, m.omelettePotOnTableObj);
				OnClickEnabledArena01 breadTray = Tray("BreadTray", kitchen, 7, m.BreadTableTop, false);
				m.chickenOnTableGameObject = Obj("ChickenStation", kitchen, null, false);
				OnClickEnabledArena01 chickenTray = Tray("ChickenTray", m.chickenOnTableGameObject, 10, m.chickenPotOnTableObj);
				m.BunOnTable = bunTray.GetComponent<SpriteRenderer>();
				m.EggOnTable = eggTray.GetComponent<SpriteRenderer>();
				m.BreadOntableObj = breadTray.gameObject;
				m.BreadOnTable = breadTray.GetComponent<SpriteRenderer>();
				m.ChickenOnTable = chickenTray.GetComponent<SpriteRenderer>();
				m.BunCollider = bunTray.GetComponent<BoxCollider>();
				m.EggCollider = eggTray.GetComponent<BoxCollider>();
				m.breadChicken = breadTray.GetComponent<BoxCollider>();
				m.chickenCollider = chickenTray.GetComponent<BoxCollider>();
				m.Lettuce = Topping("lettuceServing", 13, ExtraFoodItemsArena01.ItemType.Lettuce, out m.lettuceObj).GetComponent<SpriteRenderer>();
				m.Tomato = Topping("tomatoSeving", 15, ExtraFoodItemsArena01.ItemType.Tomato, out m.tomatoOnTableObj).GetComponent<SpriteRenderer>();
				m.Scallion = Topping("scallionServing", 17, ExtraFoodItemsArena01.ItemType.Scallion, out m.ScallionOntableObj).GetComponent<SpriteRenderer>();

				// The corn machine: the dispenser, one model per upgrade level, three corn places.
				m.cornMachineObj = Obj("CornStation", kitchen, null, false);
				GameObject models = Obj("CornMachine", m.cornMachineObj);
				m.CornMachine = Enumerable.Range(0, 4).Select(i => Obj("Model" + i, models, null, false)).ToArray();
				CornMachineArena01 cornMachine = Part<CornMachineArena01>(models);
				m.CornObject = Enumerable.Range(0, 3).Select(i =>
				{
					GameObject spot = Spot("CornSpot" + i, m.cornMachineObj, 19 + 2 * i, 8);
					Item<OnTriggerOtherObjectArena01>(Piece("Corn", spot, 19 + 2 * i, 8, null, false), c => { c.CornBool = true; c.myType = LevelManagerScript.Orders01.CORN; c.canMove = true; });
					return spot;
				}).ToArray();
				m.CornFood = m.CornObject.Select(s => s.transform.GetChild(0).GetComponent<SpriteRenderer>()).ToArray();
				Part<OnClickEnabledArena01>(Tappable("CornDispencer", m.cornMachineObj, 21, 0), d =>
				{
					d.items = m.CornObject.ToList();
					d.cornMachine = cornMachine;
					d.CorrectButton = Btn("CorrectButton", d.gameObject, d.MachineReapir, false);
				});

				// Coconut water: the machine (one model per upgrade level) and three cups it fills.
				GameObject coconut = At(Obj("CoconutMachine", kitchen), 27, 0);
				m.JuiceMachine = Enumerable.Range(0, 4).Select(i => Obj("Model" + i, coconut, null, false)).ToArray();
				JuiceMachineArena01Script juice = Part<JuiceMachineArena01Script>(coconut);
				GlassScriptArena01[] cups = Enumerable.Range(0, 3).Select(i =>
				{
					GameObject cup = Piece("CupBlank" + i, kitchen, 25 + 2 * i, 8, null, true, 1);
					cup.transform.GetChild(0).gameObject.SetActive(false);
					Part<OnTriggerOtherObjectArena01>(cup, c => { c.JuiceBool = true; c.myType = LevelManagerScript.Orders01.COCONUT_WATER; });
					return Item<GlassScriptArena01>(cup, g => g.drinkScript = juice);
				}).ToArray();
				m.JuiceCup = cups.Select(c => c.GetComponent<SpriteRenderer>()).ToArray();
				m.glassForceFill = cups[0];

				// The automatic machine (when owned) cooks omelettes and chickens in place of the pans.
				m.AutomaticMachine = Obj("AutomaticMachine", kitchen, null, false);
				Part<AutomaticMachineScript>(m.AutomaticMachine, a =>
				{
					a.OmeletteParent = At(Obj("OmeletteParent", m.AutomaticMachine, null, false), 0, 4);
					a.ChickenParent = At(Obj("ChickenParent", m.AutomaticMachine, null, false), 9, 4);
					a.Omelette = Cooked("Omelette", a.OmeletteParent, 0, 4, false).gameObject;
					a.Chicken = Cooked("Chicken", a.ChickenParent, 9, 4, false).gameObject;
				});

				m.dustBinCollider = Bin<DustBinArena01>("dustbin_mainArena01", "dustbin_mainArena01").GetComponent<BoxCollider>();
				m.ExtraFoodBerrySpriteRenderer = Berries();
				// The tutorial hints: a tap on a hint's Ok goes on with the tutorial (OnClick).
				m.tutObjects = At(Obj("tutObjects", managerObject), 100, 100);
				for (int i = 0; i < 28; i++)
				{
					GameObject ok = Obj("Ok", Obj("Tut" + i, m.tutObjects, null, false));
					ok.AddComponent<BoxCollider>();
					ok.AddComponent<PressGesture>();
					ok.AddComponent<OnClick>();
				}
				Fill(m);
				Handler(Customers(), TableCoins(Gui()), Dishes(4));
				Sound();
			}

			// Arena 2: plates, lobster/shrimps/fish pots and tanks, warmers, celery/lemon/sauce,
			// juice, the ice-cream machine and the automatic machine.
			void Arena02()
			{
				Part<SoundManagerArena02>(Obj("SoundManagerArena02"));
				GameObject managerObject = Obj("GameManager");
				Arena02GameManager m = managerObject.AddComponent<Arena02GameManager>();
				LobsterCookingScript Food(string name, GameObject parent, float x, float y, LobsterCookingScript.PlaceCookingItems place, bool warmer, bool machine)
				{
					GameObject go = Piece(name, parent, x, y, null, false, 1);
					Obj("Steam0", go.transform.GetChild(0).gameObject);
					Add<SpriteRenderer>("Steam1", go.transform.GetChild(0).gameObject);
					return Item<LobsterCookingScript>(go, f =>
					{
						f.myPlacement = place;
						f.myItemType = warmer ? LobsterCookingScript.findItemType.IsOnWarmer : LobsterCookingScript.findItemType.IsOnPan;
						f.isOnwarmer = warmer;
						f.IsAutomaticMachineEnable = machine;
						f.myRenderer = f.GetComponent<SpriteRenderer>();
						f.CookingSteam = go.transform.GetChild(0).gameObject;
					});
				}
				// A kind's four pots and the tank a tap takes its food from.
				GameObject[] Pots(string name, float x0, LobsterCookingScript.PlaceCookingItems place, out GameObject tank, out SpriteRenderer tankSprite)
				{
					GameObject[] pots = Enumerable.Range(0, 4).Select(i =>
					{
						GameObject pot = Spot(name + "Pot" + i, kitchen, x0 + 2 * i, 4);
						Food(name, pot, x0 + 2 * i, 4, place, false, false);
						return pot;
					}).ToArray();
					tank = Tappable(name + "Tank", kitchen, x0, 0, false);
					Part<OnClickEnabled>(tank, d => d.items = pots.ToList());
					tankSprite = tank.GetComponent<SpriteRenderer>();
					return pots;
				}
				SpriteRenderer Serving(string name, GameObject parent, float x, ExtraFoodScript.ItemType type)
				{
					return Item<ExtraFoodScript>(Piece(name, parent, x, 0), t => { t.myItemType = type; t.canMove = true; }).GetComponent<SpriteRenderer>();
				}

				m.foodPlacesObject = Enumerable.Range(0, 6).Select(i =>
				{
					GameObject spot = Spot("PlateSpot" + i, kitchen, 2 * i, 8);
					Item<OnTriggerOtherObject>(Piece("FoodGroup", spot, 2 * i, 8, null, false, 7), p => p.canMove = true);
					return spot;
				}).ToArray();
				m.FoodOnTable = m.foodPlacesObject.Select(s => s.transform.GetChild(0).gameObject).ToArray();
				m.PlateOnTable = m.FoodOnTable.Select(p => p.GetComponent<SpriteRenderer>()).ToArray();
				GameObject plates = Tappable("PlateStack", kitchen, -2, 8);
				Part<OnClickEnabled>(plates, d => d.items = m.foodPlacesObject.ToList());
				m.PlateUnderTable = new[] { plates.GetComponent<SpriteRenderer>() };
				m.LobsterPotsObject = Pots("lobster", 0, LobsterCookingScript.PlaceCookingItems.LobsterOnPan, out m.LobsterPotOnTable, out m.LobsterOnTable);
				m.shrimpsPotObject = Pots("shrimps", 9, LobsterCookingScript.PlaceCookingItems.ShrimpsOnPan, out m.ShrimpsPotOnTable, out m.ShrimpsOnTable);
				m.FishPotsObject = Pots("fish", 18, LobsterCookingScript.PlaceCookingItems.FishOnPan, out m.FishPotOnTable, out m.FishOntable);
				m.WarmersObject = Enumerable.Range(0, 4).Select(i =>
				{
					GameObject w = At(Obj("Warmer", kitchen, null, false), 27 + 2 * i, 4);
					w.AddComponent<SpriteRenderer>();
					w.AddComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1f);
					w.AddComponent<Arena02FoodWarmers>();
					Food("lobster", w, 27 + 2 * i, 4, LobsterCookingScript.PlaceCookingItems.LobsterOnWarmer, true, false);
					Food("shrimps", w, 27 + 2 * i, 4, LobsterCookingScript.PlaceCookingItems.ShrimpsOnWarmer, true, false);
					Food("fish", w, 27 + 2 * i, 4, LobsterCookingScript.PlaceCookingItems.FishOnWarmer, true, false);
					Add<SpriteRenderer>("Base", w);
					return w;
				}).ToArray();
				m.Warmers = m.WarmersObject.Select(w => w.GetComponent<SpriteRenderer>()).ToArray();
				m.Celery = Serving("celerySeving", kitchen, 27, ExtraFoodScript.ItemType.Celery);
				m.Leamon = Serving("lemonServing", kitchen, 29, ExtraFoodScript.ItemType.Lemon);
				m.SauceObject = Obj("SauceStation", kitchen, null, false);
				m.Sauce = Serving("sauceServing", m.SauceObject, 31, ExtraFoodScript.ItemType.Sauce);

				// Juice: the machine (one model per upgrade level) and two cups it fills.
				GameObject machine = At(Obj("JuiceMachine", kitchen), 35, 0);
				m.JuiceMachine = Enumerable.Range(0, 4).Select(i => Obj("Model" + i, machine, null, false)).ToArray();
				DrinkMachineScript drinks = Part<DrinkMachineScript>(machine, null, new Dictionary<string, int> { { "juiceRotatingAnim", 7 } });
				m.JuiceCup = Enumerable.Range(0, 2).Select(i =>
				{
					GameObject cup = Piece("CupBlank" + i, kitchen, 35 + 2 * i, 8, null, true, 1);
					cup.transform.GetChild(0).gameObject.SetActive(false);
					Part<GlassScript>(cup, g => g.drinkScript = drinks);
					return Item<OnTriggerOtherObject>(cup, c => { c.JuiceBool = true; c.myType = LevelManagerScript.Orders02.JUICE; }).GetComponent<SpriteRenderer>();
				}).ToArray();

				// The ice-cream machine: the dispenser, one model per upgrade level (each with its
				// IceCreamDispencer), three cup places.
				m.IceCreamMachineObject = Obj("IceCreamStation", kitchen, null, false);
				GameObject dispenser = Tappable("IceCreamDispencer", m.IceCreamMachineObject, 41, 0);
				IceCreamMachineCheckScript check = dispenser.AddComponent<IceCreamMachineCheckScript>();
				m.IceCreamMachine = Enumerable.Range(0, 4).Select(i => Obj("Model" + i, m.IceCreamMachineObject, null, false)).ToArray();
				IceCreamDispencer[] nozzles = m.IceCreamMachine.Select(model =>
				{
					GameObject nozzle = Obj("Nozzle", model);
					for (int k = 0; k < 4; k++) Obj("Cup" + k, Obj("Level" + k, nozzle, null, false), null, false);
					return Part<IceCreamDispencer>(model, d => d.IceCreamMachines = new[] { nozzle });
				}).ToArray();
				m.IceCreamCupsObject = Enumerable.Range(0, 3).Select(i =>
				{
					GameObject spot = Spot("IceCreamSpot" + i, m.IceCreamMachineObject, 39 + 2 * i, 8);
					Item<OnTriggerOtherObject>(Piece("IceCreamCup", spot, 39 + 2 * i, 8, null, false, 1), c => { c.IceCreamBool = true; c.myType = LevelManagerScript.Orders02.ICECREAM; c.canMove = true; c.iceCreamMachineCheck = check; });
					return spot;
				}).ToArray();
				m.IceCreamCup = m.IceCreamCupsObject.Select(s => s.transform.GetChild(0).GetComponent<SpriteRenderer>()).ToArray();
				check.IceCreamPlates = m.IceCreamCupsObject.Select(s => s.transform.GetChild(0).gameObject).ToArray();
				check.IceCreamMachineCollider = dispenser.GetComponent<BoxCollider>();
				Part<OnClickEnabled>(dispenser, d => { d.items = m.IceCreamCupsObject.ToList(); d.iceCreamDispencerScript = nozzles; });

				// The automatic machine (when owned) cooks the three kinds in place of the pots.
				m.autoMaticMachine = Obj("AutomaticMachine", kitchen, null, false);
				Part<AutomaticMachineScriptArena02>(m.autoMaticMachine, a =>
				{
					a.Lobster = Food("lobster", At(Obj("LobsterSlot", m.autoMaticMachine), 0, 4), 0, 4, LobsterCookingScript.PlaceCookingItems.LobsterOnPan, false, true).gameObject;
					a.Shrimps = Food("shrimps", At(Obj("ShrimpsSlot", m.autoMaticMachine), 9, 4), 9, 4, LobsterCookingScript.PlaceCookingItems.ShrimpsOnPan, false, true).gameObject;
					a.Fish = Food("fish", At(Obj("FishSlot", m.autoMaticMachine), 18, 4), 18, 4, LobsterCookingScript.PlaceCookingItems.FishOnPan, false, true).gameObject;
				});

				Bin<DustBin>("dustbin_main", null);
				m.ExtraFoodBerrySpriteRenderer = Berries();
				Fill(m, new Dictionary<string, int> { { "foodPlacesObjectLock", 6 }, { "foodPlacesObjectLockAnimation", 6 } });
				Handler(Customers(), TableCoins(Gui()), Dishes(5));
				Sound();
			}

			// (arena 3 here)

			// (arenas 4 and 5 here)

			switch (arena)
			{
				case 1: Arena01(); break;
				case 2: Arena02(); break;
			}
		}
	}
}
