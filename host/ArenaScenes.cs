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
						case 3: h.FoodLevel3 = dishes; break;
						case 4: h.FoodLevel4 = dishes; break;
						case 5: h.FoodLevel5 = dishes; break;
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

			// Arena 3: the plate stack and four plate places ("plate_1..4", child 0 the plate), the
			// creams and toppings, four ovens ("Grill-1..4", child 0 the cake), the espresso machine
			// (one model per upgrade level, each with its cup), the doughnut machine and the level-1
			// tutorial. The bin, the doughnut machine and the plate stack have the colliders the
			// tutorial turns off and on (the bin and the machine start off).
			void Arena03()
			{
				Part<SoundManager03Script>(Obj("SoundManager03"));
				GameObject managerObject = Obj("GameManager");
				Arena03GameManager m = managerObject.AddComponent<Arena03GameManager>();
				// A plate's children: 0 the cake, 1 the topping, 2 the steam; its collider reaches above
				// it, where a cream or topping (lifted by 1 when picked up) is let go.
				m.foodPlacesObject = Enumerable.Range(0, 4).Select(i =>
				{
					GameObject spot = Spot("plate_" + (i + 1), kitchen, 2 * i, 8);
					GameObject plate = Piece("FoodGroup", spot, 2 * i, 8, null, false, 3);
					plate.GetComponent<BoxCollider>().size = new Vector3(1.5f, 2.5f, 1f);
					Item<OnTriggerOtherObjectArena03>(plate, p => p.canMove = true);
					return spot;
				}).ToArray();
				m.FoodOnTable = m.foodPlacesObject.Select(s => s.transform.GetChild(0).gameObject).ToArray();
				GameObject plates = Tappable("PlateStack", kitchen, -2, 8);
				Part<OnClickEnabledArena03>(plates, d => d.items = m.foodPlacesObject.ToList());
				m.CakeBase = plates.GetComponent<BoxCollider>();
				m.CakeOnTable = plates.GetComponent<SpriteRenderer>();

				// The ovens: the cake (children: cake, topping, steam, smoke) and the oven's door window.
				m.OvenWindowCoocking = new GameObject[4];
				m.OvenClosedWindow = new SpriteRenderer[4];
				m.OvenOpenWindow = new SpriteRenderer[4];
				m.OvenForCoocking = Enumerable.Range(0, 4).Select(i =>
				{
					GameObject grill = At(Obj("Grill-" + (i + 1), kitchen), 2 * i, 4);
					grill.AddComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1f);
					grill.AddComponent<FireGrillScriptArena03>();
					m.OvenWindowCoocking[i] = At(Obj("OvenWindow-" + (i + 1), kitchen), 2 * i, 4);
					m.OvenClosedWindow[i] = Add<SpriteRenderer>("DoorClosed", m.OvenWindowCoocking[i]);
					m.OvenOpenWindow[i] = Add<SpriteRenderer>("DoorOpen", m.OvenWindowCoocking[i], false);
					GameObject cake = Piece("Cake", grill, 2 * i, 4, null, false);
					SpriteRenderer[] parts = { Add<SpriteRenderer>("CakeBase", cake), Add<SpriteRenderer>("Topping", cake, false), Add<SpriteRenderer>("CookingSteam", cake), Add<SpriteRenderer>("CookingBurnSmoke", cake, false) };
					Item<CakeScriptArena03>(cake, c =>
					{
						c.myRenderer = parts[0];
						c.toppingsRenderer = parts[1];
						c.CookingSteam = parts[2].gameObject;
						c.CookingBurnSmoke = parts[3].gameObject;
						c.GlowRenderer = cake.GetComponent<SpriteRenderer>();
						c.DoorClosed = m.OvenClosedWindow[i].gameObject;
						c.DoorOpen = m.OvenOpenWindow[i].gameObject;
					});
					return grill;
				}).ToArray();

				// Creams (child 0 the spoon in the bowl, child 1 the cream it carries) and toppings
				// (child 0 shown while carried); all but butter cream open with a level.
				SpriteRenderer Serving(string name, GameObject parent, float x, ExtraFoodScriptArena03.ItemType type, bool cream)
				{
					GameObject go = Piece(name, parent, x, 0);
					SpriteRenderer first = Add<SpriteRenderer>(cream ? "Spoon" : "Carried", go);
					if (cream) Add<SpriteRenderer>("Cream", go, false);
					else first.enabled = false;
					return Item<ExtraFoodScriptArena03>(go, t => { t.myItemType = type; t.canMove = true; }).GetComponent<SpriteRenderer>();
				}
				m.VanillaCreamBowlObject = Obj("VanillaStation", kitchen, null, false);
				m.ChocolateCreamObject = Obj("ChocolateStation", kitchen, null, false);
				m.StrawBerriesPlateObject = Obj("StrawberriesStation", kitchen, null, false);
				m.CandyPlateObject = Obj("CandyStation", kitchen, null, false);
				m.BoneCandyPlateObject = Obj("BoneCandyStation", kitchen, null, false);
				m.ButterSurvingCreamSpoonOnTable = Serving("ButterServingSpoon", kitchen, 10, ExtraFoodScriptArena03.ItemType.ButterScotchCream, true);
				m.Cream = m.ButterSurvingCreamSpoonOnTable.GetComponent<BoxCollider>();
				m.VanillaSurvingCreamSpoonOnTable = Serving("VanillaServingSpoon", m.VanillaCreamBowlObject, 12, ExtraFoodScriptArena03.ItemType.VanillaCream, true);
				m.ChocolateSurvingCreamSpoonOnTable = Serving("ChocolateServingSpoon", m.ChocolateCreamObject, 14, ExtraFoodScriptArena03.ItemType.ChocolateCream, true);
				m.StrawBerriesServingOnTable = Serving("TopingsStrawberriesServing", m.StrawBerriesPlateObject, 16, ExtraFoodScriptArena03.ItemType.StrawBerries, false);
				m.CandyServingOnTable = Serving("TopingsCandyServing", m.CandyPlateObject, 18, ExtraFoodScriptArena03.ItemType.Candy, false);
				m.BoneCandyServingOnTable = Serving("TopingsBoneCandyServing", m.BoneCandyPlateObject, 20, ExtraFoodScriptArena03.ItemType.BoneCandy, false);

				// The espresso machine: one model per upgrade level, each with the cup it fills.
				GameObject espresso = At(Obj("EspressoMachine", kitchen), 22, 0);
				EspressoMachineHandlerScriptArena03 drinks = Part<EspressoMachineHandlerScriptArena03>(espresso);
				m.EspressoMachine = Enumerable.Range(0, 4).Select(i => Obj("Model" + i, espresso, null, false)).ToArray();
				GlassScriptArena03[] cups = m.EspressoMachine.Select(model =>
				{
					GameObject cup = Piece("CupBlank", model, 22, 8, null, true, 1);
					cup.transform.GetChild(0).gameObject.SetActive(false);
					Part<OnTriggerOtherObjectArena03>(cup, c => { c.JuiceBool = true; c.myType = LevelManagerScript.Orders03.JUICE; });
					return Item<GlassScriptArena03>(cup, g => g.drinkScript = drinks);
				}).ToArray();
				m.EspressoCup = cups.Select(c => c.GetComponent<SpriteRenderer>()).ToArray();
				m.glassForceFill01 = cups[0];
				m.glassForceFill02 = cups[1];
				m.glassForceFill03 = cups[2];
				m.glassForceFill04 = cups[3];

				// The doughnut machine (one model per upgrade level) and the three places it fills.
				m.DoughNuts = Enumerable.Range(0, 3).Select(i =>
				{
					GameObject spot = Spot("DoNutSpot" + i, kitchen, 26 + 2 * i, 8);
					Item<OnTriggerOtherObjectArena03>(Piece("DoNut", spot, 26 + 2 * i, 8, null, false), d => { d.DoNutBool = true; d.myType = LevelManagerScript.Orders03.DONUTS; d.canMove = true; });
					return spot;
				}).ToArray();
				m.DoughNut = m.DoughNuts.Select(s => s.transform.GetChild(0).GetComponent<SpriteRenderer>()).ToArray();
				GameObject machine = Tappable("DoNutMachine", kitchen, 28, 0);
				m.DoughNutMachine = Enumerable.Range(0, 4).Select(i => Obj("Model" + i, machine, null, false)).ToArray();
				Part<OnClickEnabledArena03>(machine, d => { d.items = m.DoughNuts.ToList(); d.doNutmachine = Part<DoNutMachineArena03>(machine); });
				m.DoNutMachine = machine.GetComponent<BoxCollider>();
				m.DoNutMachine.enabled = false;

				m.DustBin = Bin<DustBinArena03>("dustbin_main", null).GetComponent<BoxCollider>();
				m.DustBin.enabled = false;
				m.ExtraFoodBerrySpriteRenderer = Berries();
				Fill(m, new Dictionary<string, int> { { "tutorial", 11 } });
				// The customers' dishes: a cake whose children 0-5 are the three cakes and three
				// toppings an order turns on, the espresso and the doughnut.
				GameObject cakeDish = Obj("CakeDish", prefabs);
				cakeDish.AddComponent<SpriteRenderer>();
				cakeDish.AddComponent<DestroyScript>();
				foreach (string part in new[] { "ButterCake", "VanillaCake", "ChocolateCake", "StrawBerries", "Candy", "BoneCandy" }) Obj(part, cakeDish, null, false);
				Handler(Customers(), TableCoins(Gui()), new[] { cakeDish }.Concat(Dishes(2)).ToArray());
				Sound();
			}

			// Arena 4: pizza bases from the crust dispensers, the toppings, ovens "Grill-1..4" where
			// pizzas bake and burn, square and round plates (plateSQ_N, plateCircle_N), juice cups and
			// the fries machine with its repair. A pizza's children: 0 the base, 1-6 the toppings by
			// code (cheese, sauce, pepperoni, capsicum, olives, onions), 7 the steam.
			void Arena04()
			{
				Part<SoundManagerScriptArena04>(Obj("SoundManagerArena04"));
				GameObject managerObject = Obj("GameManager");
				Arena04GameManager m = managerObject.AddComponent<Arena04GameManager>();
				string[] layers = { "PizzaBaseRenderer", "ChessseRenderer", "SauceRenderer", "PepperoniRenderer", "CapsicumRenderer", "OlivesRenderer", "OnionsRenderer" };
				GameObject Pizza(string name, GameObject parent, float x, float y, bool active)
				{
					GameObject go = Piece(name, parent, x, y, null, active);
					for (int i = 0; i < 7; i++) Add<SpriteRenderer>(layers[i], go, i == 0);
					Obj("Steam", go, null, false);
					return go;
				}
				// The pizza's seven layer renderers, by field name (both pizza scripts have them).
				void Layers(Component c)
				{
					for (int i = 0; i < 7; i++) c.GetType().GetField(layers[i]).SetValue(c, c.transform.GetChild(i).GetComponent<SpriteRenderer>());
				}
				// A raw pizza on a table, or a baked one on a plate.
				OnTriggerOtherObjectArena04 Raw(string name, GameObject spot, bool square)
				{
					GameObject go = Pizza(name, spot, spot.transform.position.x, spot.transform.position.y, false);
					return Item<OnTriggerOtherObjectArena04>(go, p => { p.SquarePizzaBool = square; p.canMove = true; p.SteamLow = go.transform.GetChild(7).gameObject; Layers(p); });
				}
				// A pizza in an oven: child 1 carries the glow animator, child 7 the steam, smoke and glow.
				void Oven(GameObject grill, bool square)
				{
					GameObject go = Pizza(square ? "SquarePizza" : "RoundPizza", grill, grill.transform.position.x, grill.transform.position.y, false);
					go.transform.GetChild(1).gameObject.AddComponent<Animator>();
					GameObject effects = go.transform.GetChild(7).gameObject;
					effects.SetActive(true);
					Item<PIzzaScriptArena04>(go, p =>
					{
						p.SquarePizzaBool = square;
						p.cookedItemColorChange = 0.5f;
						p.CookingSteam = Add<SpriteRenderer>("CookingSteam", effects).gameObject;
						p.CookingBurnSmoke = Obj("CookingBurnSmoke", effects, null, false);
						p.GlowRenderer = Add<SpriteRenderer>("Glow", effects);
						Layers(p);
					});
				}
				GameObject[] Tables(string kind, float x0, bool square)
				{
					return Enumerable.Range(0, 3).Select(i =>
					{
						GameObject spot = Spot(kind + "Table" + i, kitchen, x0 + 2 * i, 8);
						// Taller than a piece: a topping is held 1 above the finger.
						Raw("FoodGroup", spot, square).GetComponent<BoxCollider>().size = new Vector3(1.5f, 2.5f, 1f);
						return spot;
					}).ToArray();
				}
				OnClickEnabledArena04 Dispenser(string name, GameObject parent, float x, GameObject[] items)
				{
					return Part<OnClickEnabledArena04>(Tappable(name, parent, x, 0), d => d.items = items.ToList());
				}
				SpriteRenderer Topping(string name, GameObject parent, float x, ExtraFoodScriptArena04.ItemType type)
				{
					GameObject go = Piece(name, parent, x, 0, null, true, type == ExtraFoodScriptArena04.ItemType.Sauce ? 2 : 1);
					return Item<ExtraFoodScriptArena04>(go, t => { t.myItemType = type; t.canMove = true; }).GetComponent<SpriteRenderer>();
				}
				GameObject Station(string name) { return Obj(name, kitchen, null, false); }

				m.SquarePizzaTableTop = Tables("Square", 0, true);
				m.RoundPizzaTableTop = Tables("Round", 7, false);
				m.FoodOnTable = m.SquarePizzaTableTop.Concat(m.RoundPizzaTableTop).Select(s => s.transform.GetChild(0).gameObject).ToArray();
				m.SquarePizzaBaseOnTableSpriteRenderer = Dispenser("SquareCrust", kitchen, 0, m.SquarePizzaTableTop).GetComponent<SpriteRenderer>();
				m.RoundPizzaBaseCrustOnTableObj = Station("RoundCrustStation");
				m.RoundPizzaBaseOnTableSpriteRenderer = Dispenser("RoundCrust", m.RoundPizzaBaseCrustOnTableObj, 7, m.RoundPizzaTableTop).GetComponent<SpriteRenderer>();
				m.ServingCheeseSpriteRenderer = Topping("CheeseServing", kitchen, 13, ExtraFoodScriptArena04.ItemType.Cheese);
				m.TomatoPureeOnTableObj = Station("SauceStation");
				m.ServingsauceSpriteRenderer = Topping("SauceServingSpoon", m.TomatoPureeOnTableObj, 15, ExtraFoodScriptArena04.ItemType.Sauce);
				m.PepperoniOnTableObj = Station("PepperoniStation");
				m.ServingPepperoniSpriteRenderer = Topping("PepperoniServing", m.PepperoniOnTableObj, 17, ExtraFoodScriptArena04.ItemType.Pepperoni);
				m.CapsicumOnTableObj = Station("CapsicumStation");
				m.ServingCapsicumSpriteRenderer = Topping("CapsicumServing", m.CapsicumOnTableObj, 19, ExtraFoodScriptArena04.ItemType.Capsicum);
				m.OlivesOnTableObj = Station("OlivesStation");
				m.ServingOlivesSpriteRenderer = Topping("OlivesServing", m.OlivesOnTableObj, 21, ExtraFoodScriptArena04.ItemType.Olives);
				m.OnionOnTableObj = Station("OnionsStation");
				m.ServingOnionsSpriteRenderer = Topping("OnionsServing", m.OnionOnTableObj, 23, ExtraFoodScriptArena04.ItemType.Onions);

				// The ovens (the first one always there, the others by upgrade): child 0 bakes a square
				// pizza, child 1 a round one. Baked pizzas go to plates of their shape.
				m.OvenForCoocking = Enumerable.Range(1, 4).Select(n =>
				{
					GameObject grill = At(Obj("Grill-" + n, kitchen, null, n == 1), 3 * (n - 1), 4);
					grill.AddComponent<SpriteRenderer>();
					grill.AddComponent<BoxCollider>().size = new Vector3(2f, 2f, 1f);
					Oven(grill, true);
					Oven(grill, false);
					return grill;
				}).ToArray();
				for (int i = 0; i < 6; i++)
				{
					bool square = i < 3;
					GameObject plate = At(Obj((square ? "plateSQ_" : "plateCircle_") + (i % 3 + 1), kitchen), 15 + 2 * i, 12);
					plate.AddComponent<SpriteRenderer>();
					plate.AddComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1f);
					Raw("PlatePizza", plate, square);
				}

				// The fries machine: one model per upgrade level, the places its batch fills, the repair.
				GameObject potato = Tappable("PatotoMachine", kitchen, 27, 0);
				m.PotatoMachine = Enumerable.Range(0, 4).Select(i => Obj("Model" + i, potato, null, false)).ToArray();
				m.Potato = Enumerable.Range(0, 3).Select(i =>
				{
					GameObject spot = Spot("PotatoSpot" + i, kitchen, 27 + 2 * i, 8);
					Item<OnTriggerOtherObjectArena04>(Piece("Patoto", spot, 27 + 2 * i, 8, null, false), f => { f.DoNutBool = true; f.myType = LevelManagerScript.Orders04.POTATO; f.canMove = true; });
					return spot;
				}).ToArray();
				m.PotatoSpriteRenderer = m.Potato.Select(s => s.transform.GetChild(0).GetComponent<SpriteRenderer>()).ToArray();
				Part<OnClickEnabledArena04>(potato, d =>
				{
					d.items = m.Potato.ToList();
					d.potatoMachine = Part<PotatoMachineArena04>(Obj("Machine", potato));
					d.CorrectButton = Btn("CorrectButton", potato, d.MachineReapir, false);
				});

				// Juice: the machine (one model per upgrade level) and two cups it fills (a root made after
				// the manager, whose upgrade values the cups read as they start).
				GameObject drinkRoot = Obj("Drinks");
				GameObject juiceMachine = At(Obj("JuiceMachine", drinkRoot), 35, 0);
				m.JuiceMachine = Enumerable.Range(0, 4).Select(i => Obj("Model" + i, juiceMachine, null, false)).ToArray();
				JuiceMachineHandlerScriptArena04 drinks = Part<JuiceMachineHandlerScriptArena04>(juiceMachine);
				m.JuiceCup = Enumerable.Range(0, 2).Select(i =>
				{
					GameObject cup = Piece("CupBlank" + i, drinkRoot, 35 + 2 * i, 8, null, true, 1);
					cup.transform.GetChild(0).gameObject.SetActive(false);
					Part<OnTriggerOtherObjectArena04>(cup, c => { c.JuiceBool = true; c.myType = LevelManagerScript.Orders04.JUICE; });
					return Item<GlassScriptArena04>(cup, g => g.drinkScript = drinks).GetComponent<SpriteRenderer>();
				}).ToArray();

				Bin<DustBinArena04>("dustbin_main", null);
				m.ExtraFoodBerrySpriteRenderer = Berries();
				Fill(m);
				// The customers' dishes: 0 square pizza, 1 round pizza (children 2-6 the toppings an
				// order turns on), 2 juice, 3 fries.
				GameObject[] dishes = Enumerable.Range(0, 4).Select(i =>
				{
					GameObject dish = Obj("Dish" + i, prefabs);
					dish.AddComponent<SpriteRenderer>();
					dish.AddComponent<DestroyScript>();
					for (int k = 0; k < 7; k++) Obj("Layer" + k, dish, null, k < 2);
					return dish;
				}).ToArray();
				Handler(Customers(), TableCoins(Gui()), dishes);
				Sound();
			}

			// Arena 5: plates (plate_1..6), caramel/cherry/dates ice creams started on pans, the
			// chillers, candy/sauce/cactus toppings, iced tea, the camel-milk machine with its repair,
			// the automatic machine and the level-1 tutorial (its touch areas start off). A plate's
			// children: 0 the plate, 1-3 the ice creams, 4-6 candy, sauce and cactus, 7 its shadow.
			void Arena05()
			{
				Part<SoundManagerScriptArena05>(Obj("SoundManagerArena05"));
				GameObject managerObject = Obj("GameManager");
				Arena05GameManager m = managerObject.AddComponent<Arena05GameManager>();
				// An ice cream on a pan, in a chiller or in the automatic machine: its cap, steam and pick-up steam.
				IceCreamScriptArena05 IceCream(string name, GameObject parent, float x, float y, IceCreamScriptArena05.PlaceCookingItems place, bool chiller, bool machine)
				{
					GameObject go = Piece(name, parent, x, y, null, chiller);
					SpriteRenderer cap = Add<SpriteRenderer>("Cap", go);
					cap.gameObject.AddComponent<Animator>();
					GameObject steam = Obj("CookingSteam", go, null, false);
					Add<ParticleSystem>("Particles", steam);
					return Item<IceCreamScriptArena05>(go, c =>
					{
						c.myPlacement = place;
						c.isOnwarmer = chiller;
						c.IsAutomaticMachineEnable = machine;
						c.cookedItemColorChange = 0.5f;
						c.myRenderer = go.GetComponent<SpriteRenderer>();
						c.capRenderer = cap;
						c.CookingSteam = steam;
						c.pickUpSteam = Obj("PickUpSteam", go, null, false);
					});
				}
				GameObject[] Pans(string kind, float x0)
				{
					var place = (IceCreamScriptArena05.PlaceCookingItems)System.Enum.Parse(typeof(IceCreamScriptArena05.PlaceCookingItems), kind + "OnPan");
					return Enumerable.Range(0, 4).Select(i =>
					{
						GameObject pan = Spot(kind + "Pan" + i, m.ChillerBurners, x0 + 2 * i, 4);
						IceCream(kind + "IceCream", pan, x0 + 2 * i, 4, place, false, false);
						return pan;
					}).ToArray();
				}
				OnClickEnabledArena05 Dispenser(string name, GameObject parent, float x, float y, GameObject[] items)
				{
					return Part<OnClickEnabledArena05>(Tappable(name, parent, x, y), c => c.items = items.ToList());
				}
				SpriteRenderer Topping(string name, GameObject parent, float x, ExtraFoodScriptArena05.ItemType type)
				{
					GameObject go = Piece(name, parent, x, 0, null, true, type == ExtraFoodScriptArena05.ItemType.Sauce ? 2 : 1);
					return Item<ExtraFoodScriptArena05>(go, t => { t.myItemType = type; t.canMove = true; }).GetComponent<SpriteRenderer>();
				}

				m.foodPlacesObject = Enumerable.Range(1, 6).Select(n =>
				{
					GameObject spot = Spot("plate_" + n, kitchen, 2 * (n - 1), 8);
					// Taller than a piece: a topping is held 1 and a plate 0.7 above the finger.
					spot.GetComponent<BoxCollider>().size = new Vector3(1.5f, 2.5f, 1f);
					Item<OnTriggerOtherObjectArena05>(Piece("FoodGroup", spot, 2 * (n - 1), 8, null, false, 8), p => p.canMove = true).GetComponent<BoxCollider>().size = new Vector3(1.5f, 2.5f, 1f);
					return spot;
				}).ToArray();
				m.FoodOnTable = m.foodPlacesObject.Select(s => s.transform.GetChild(0).gameObject).ToArray();
				SpriteRenderer[] Layer(int k) { return m.FoodOnTable.Select(p => p.transform.GetChild(k).GetComponent<SpriteRenderer>()).ToArray(); }
				m.Plate = Layer(0);
				m.CaramelIceCream = Layer(1);
				m.CherryIceCream = Layer(2);
				m.DatesIceCream = Layer(3);
				m.chocolateCandy = Layer(4);
				m.Syrup = Layer(5);
				m.cactusCandy = Layer(6);
				OnClickEnabledArena05 plates = Dispenser("PlateStack", kitchen, -2, 8, m.foodPlacesObject);
				m.plateOnTable = plates.GetComponent<SpriteRenderer>();
				m.PlateBase = plates.GetComponent<BoxCollider>();

				m.ChillerBurners = Obj("Pans", kitchen);
				m.CaramelIcePans = Pans("Caramel", 0);
				m.CherryIcePans = Pans("Cherry", 9);
				m.DatesIcePans = Pans("Dates", 18);
				m.CaramelIceCreamPotOnTable = Obj("CaramelStation", kitchen, null, false);
				m.CherryIceCreamPotOnTable = Obj("CherryStation", kitchen, null, false);
				m.DatesIceCreamPotOnTable = Obj("DatesStation", kitchen, null, false);
				OnClickEnabledArena05 caramel = Dispenser("CaramelIceCreamOnTable", m.CaramelIceCreamPotOnTable, 0, 0, m.CaramelIcePans);
				m.CaramelIceCreamOnTable = caramel.GetComponent<SpriteRenderer>();
				m.IceBase = caramel.GetComponent<BoxCollider>();
				m.CherryIceCreamOnTable = Dispenser("CherryIceCreamOnTable", m.CherryIceCreamPotOnTable, 9, 0, m.CherryIcePans).GetComponent<SpriteRenderer>();
				m.DatesIceCreamOnTable = Dispenser("DatesIceCreamOnTable", m.DatesIceCreamPotOnTable, 18, 0, m.DatesIcePans).GetComponent<SpriteRenderer>();
				// The chillers (by upgrade): children 0-2 hold a caramel, cherry or dates ice cream.
				m.foodWarmers = Enumerable.Range(0, 4).Select(i =>
				{
					GameObject c = At(Obj("Chiller", kitchen, null, false), 27 + 2 * i, 4);
					c.AddComponent<SpriteRenderer>();
					c.AddComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1f);
					c.AddComponent<Arena05FoodWarmers>();
					foreach (string kind in new[] { "Caramel", "Cherry", "Dates" })
						IceCream(kind + "IceCream", Obj(kind, c, null, false), 27 + 2 * i, 4, (IceCreamScriptArena05.PlaceCookingItems)System.Enum.Parse(typeof(IceCreamScriptArena05.PlaceCookingItems), kind + "OnWarmer"), true, false);
					Add<SpriteRenderer>("Base", c);
					return c;
				}).ToArray();

				m.chocolateCandyServingSpriterenderer = Topping("candySeving", kitchen, 22, ExtraFoodScriptArena05.ItemType.Candy);
				m.IceBall = m.chocolateCandyServingSpriterenderer.GetComponent<BoxCollider>();
				m.SyrupServingSpriterenderer = Topping("sauceIceServing", kitchen, 24, ExtraFoodScriptArena05.ItemType.Sauce);
				m.Cream = m.SyrupServingSpriterenderer.GetComponent<BoxCollider>();
				m.CactusCandyOnPlateObject = Obj("CactusStation", kitchen, null, false);
				m.cactusCandyServingSpriterenderer = Topping("cactusServing", m.CactusCandyOnPlateObject, 26, ExtraFoodScriptArena05.ItemType.CactusCandy);

				// Iced tea: the machine (one model per upgrade level) and two cups it fills (a root made
				// after the manager, whose upgrade values the cups read as they start).
				GameObject drinkRoot = Obj("Drinks");
				GameObject tea = At(Obj("IceTeaMachine", drinkRoot), 35, 0);
				m.IceTeaMachine = Enumerable.Range(0, 4).Select(i => Obj("Model" + i, tea, null, false)).ToArray();
				JuiceMachineHandlerScriptArena05 drinks = Part<JuiceMachineHandlerScriptArena05>(tea);
				for (int i = 0; i < 2; i++)
				{
					GameObject cup = Piece("CupBlank" + i, drinkRoot, 35 + 2 * i, 8, null, true, 1);
					cup.transform.GetChild(0).gameObject.SetActive(false);
					Part<OnTriggerOtherObjectArena05>(cup, c => { c.JuiceBool = true; c.myType = LevelManagerScript.Orders05.ICETEA; });
					Item<GlassScriptArena05>(cup, g => g.drinkScript = drinks);
				}

				// The camel-milk machine (from level 23): the dispenser, one model per upgrade level,
				// the glasses its batch fills, the repair.
				m.CamelMilkMachineObject = Obj("CamelStation", kitchen, null, false);
				GameObject machine = Obj("CamelMachine", m.CamelMilkMachineObject);
				m.CamelMilkMachine = Enumerable.Range(0, 4).Select(i => Obj("Model" + i, machine, null, false)).ToArray();
				m.camelMilkGlassesOnTable = Enumerable.Range(0, 3).Select(i =>
				{
					GameObject spot = Spot("MilkSpot" + i, m.CamelMilkMachineObject, 39 + 2 * i, 8);
					Item<OnTriggerOtherObjectArena05>(Piece("CamelMilkCup", spot, 39 + 2 * i, 8, null, false), c => { c.IceCreamBool = true; c.myType = LevelManagerScript.Orders05.CAMELMILK; c.canMove = true; });
					return spot;
				}).ToArray();
				m.camelMilkOnTable = m.camelMilkGlassesOnTable.Select(s => s.transform.GetChild(0).GetComponent<SpriteRenderer>()).ToArray();
				Part<OnClickEnabledArena05>(Tappable("CamelMilkDispencer", m.CamelMilkMachineObject, 41, 0), d =>
				{
					d.items = m.camelMilkGlassesOnTable.ToList();
					d.camelMilk = Part<CamelMilkMachineArena05>(machine);
					d.CorrectButton = Btn("CorrectButton", d.gameObject, d.MachineReapir, false);
				});

				// The automatic machine (when owned) makes the three ice creams in place of the pans.
				m.AutoMachine = Obj("AutomaticMachine", kitchen, null, false);
				Part<AutomaticMachineScriptArena05>(m.AutoMachine, a =>
				{
					a.CaramelIceCream = IceCream("CaramelIceCream", At(Obj("CaramelSlot", m.AutoMachine), 0, 4), 0, 4, IceCreamScriptArena05.PlaceCookingItems.CaramelOnPan, false, true).gameObject;
					a.CherryIceCream = IceCream("CherryIceCream", At(Obj("CherrySlot", m.AutoMachine), 9, 4), 9, 4, IceCreamScriptArena05.PlaceCookingItems.CherryOnPan, false, true).gameObject;
					a.DatesIceCream = IceCream("DatesIceCream", At(Obj("DatesSlot", m.AutoMachine), 18, 4), 18, 4, IceCreamScriptArena05.PlaceCookingItems.DatesOnPan, false, true).gameObject;
				});

				m.DustBin = Bin<DustBinArena05>("dustbin_main", null).GetComponent<BoxCollider>();
				// The tutorial's touch areas start off; the manager turns them on once it is done.
				foreach (BoxCollider area in new[] { m.DustBin, m.Cream, m.IceBall, m.PlateBase, m.IceBase }) area.enabled = false;
				m.ExtraFoodBerrySpriteRenderer = Berries();
				Fill(m, new Dictionary<string, int> { { "foodPlacesObjectLock", 6 }, { "foodPlacesObjectLockAnimation", 6 }, { "tutorial", 7 } });
				Handler(Customers(), TableCoins(Gui()), Dishes(5));
				Sound();
			}

			switch (arena)
			{
				case 1: Arena01(); break;
				case 2: Arena02(); break;
				case 3: Arena03(); break;
				case 4: Arena04(); break;
				case 5: Arena05(); break;
			}
		}
	}
}
