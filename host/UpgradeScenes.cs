// Scene builder: UpgradeScenes. Arena0NUpgrades: GUIHandlerScript with the food/kitchen panel (its two
// tabs hold the arena's FoodUpgrades0N cards in slot order) and the exterior panel (one touch point
// per exterior item, its child 3 the item's ExteriorItemUpgrades box), the automatic-machine offers.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Host.Kit;

namespace Host
{
	public static partial class Scenes
	{
		static readonly Type[] upgradeCards = { typeof(FoodUpgrades01), typeof(FoodUpgrades02), typeof(FoodUpgrades03), typeof(FoodUpgrades04), typeof(FoodUpgrades05) };
		// Items per arena: food and kitchen as the cards send them to the server, exterior as
		// ExteriorItemUpgrades counts them (arena 1: 11 of the 15 data entries).
		static readonly int[] foodItems = { 10, 9, 10, 11, 10 }, kitchenItems = { 7, 8, 4, 5, 7 }, exteriorItems = { 11, 14, 14, 13, 15 };

		static void BuildUpgrades(int arena)
		{
			Camera();
			int a = arena - 1;
			bool automatic = arena == 1 || arena == 2 || arena == 5;
			GUIHandlerScript gui = Obj("Upgrades").AddComponent<GUIHandlerScript>();
			gui._foodUpgrades = Obj("_foodUpgrades", gui.gameObject);
			gui.foodUpgrades = Obj("foodUpgrades", gui._foodUpgrades);
			gui.kitchenUpgrades = Obj("kitchenUpgrades", gui._foodUpgrades, null, false);
			gui._ExtUpgrades = Obj("_ExtUpgrades", gui.gameObject, null, false);
			gui.extTofoodButton = ButtonTo("extTofoodButton", gui._ExtUpgrades, () => gui.TestClick("_foodUpgrades"));
			gui.nextButton = ButtonTo("nextButton", gui.gameObject, () => gui.TestClick("_panelMenu"));
			var sprites = new Dictionary<string, int>();
			for (int l = 0; l < 4; l++) { sprites["foodUpgrades_" + l] = foodItems[a]; sprites["kitchenUpgrades_" + l] = kitchenItems[a]; }
			Fill(gui, sprites);
			ButtonTo("FoodTab", gui._foodUpgrades, () => gui.upgrdaes("foodUpgrade"));
			ButtonTo("KitchenTab", gui._foodUpgrades, () => gui.upgrdaes("kitchenUpgrade"));
			ButtonTo("ExteriorTab", gui._foodUpgrades, () => gui.TestClick("_ExtUpgrades"));
			ButtonTo("Next", gui.KitchenTut_01, gui.starthitKitchenTut);
			ButtonTo("Okay", gui.KitchenTut_03, () => { gui.ClickTutOkay(); gui.KitchenTut_03.SetActive(false); });
			ButtonTo("Next", gui.ExtTut_01, gui.SlideExteriorEnv);
			foreach (GameObject offer in new[] { gui.AutoOfferScreenPanel_01, gui.AutoOfferScreenPanel_02, gui.AutoOfferScreenPanel_03 })
			{
				ButtonTo("Buy", offer, gui.AutoMaticMachineOfferPurchased);
				ButtonTo("Close", offer, gui.AutoMaticMachineOfferCloseButtonClicked);
			}
			if (arena == 1) Script<FoodUIData>(Obj("FoodUIData"), sprites);

			for (int n = 0; n < foodItems[a]; n++) UpgradeCard(upgradeCards[a], gui.foodUpgrades, "Food" + n, true, false);
			for (int n = 0; n < kitchenItems[a]; n++) UpgradeCard(upgradeCards[a], gui.kitchenUpgrades, "Kitchen" + n, false, automatic);
			if (automatic) gui.kitchenUpgrades.AddComponent<AutoMaticFoodUpgrades>();

			var points = gui._ExtUpgrades.AddComponent<Arena02ExteriorUpgradeScript>();
			points.UIObjects = new Transform[exteriorItems[a]];
			for (int n = 0; n < exteriorItems[a]; n++)
			{
				Button point = Add<Button>("Item" + n, gui._ExtUpgrades);
				for (int c = 0; c < 3; c++) Obj("Mark" + c, point.gameObject);
				ExteriorItemUpgrades item = Script<ExteriorItemUpgrades>(Obj("Info", point.gameObject, null, false));
				item.UpgradesNumberAsPerDB = (n + 1).ToString();
				item.UpgradesNumberAsPerDynamicDB = n.ToString();
				Add<Image>("Fill", item.TimeBar);
				item.UpgradeButton.onClick.AddListener(item.clickUpgrade);
				ButtonTo("WatchAd", item.UpgradeNow, item.showAds);
				points.UIObjects[n] = point.transform;
				point.onClick.AddListener(() => points.OnTouchPointButton(point.transform));
			}
		}

		/// <summary>One card of the food or kitchen tab, in the state the editor leaves it: lock text and
		/// extra-food buttons hidden, the toggle (children on, off) wired where the arena has the machine.</summary>
		static void UpgradeCard(Type type, GameObject tab, string name, bool food, bool automatic)
		{
			var component = (MonoBehaviour)Obj(name, tab).AddComponent(type);
			Fill(component);
			dynamic card = component;
			card.IAmFoodItem = food;
			Text unlock = card.UnlockText; unlock.gameObject.SetActive(false);
			Button upgrade = card.UpgradeButton, berry = card.BerryEnabledButton, fill = card.FillExtraFoodButton;
			berry.gameObject.SetActive(false);
			fill.gameObject.SetActive(false);
			GameObject xp = card.Xp, box = card.UpgradeBox, toggle = card.toogleButton;
			xp.SetActive(true);
			box.SetActive(true);
			upgrade.onClick.AddListener(() => card.clickUpgrade());
			berry.onClick.AddListener(() => card.UpgradeExtraFood());
			fill.onClick.AddListener(() => card.GetMoreExtraFood());
			Obj("On", toggle);
			Obj("Off", toggle);
			if (automatic) toggle.AddComponent<Button>().onClick.AddListener(() => card.OnClickToogle());
		}
	}
}
