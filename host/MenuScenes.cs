// Scene builder: MenuScenes (Menu01..Menu05, the level map of an arena).
using System.Collections.Generic;
using UnityEngine;
using static Host.Kit;

namespace Host
{
	public static partial class Scenes
	{
		/// <summary>The level map: MenuUIHandler ("Menu": Back is mainMenuButton, the first-time tutorial
		/// tut_01 with its PlayLevel1 button, the loading bar), 40 levels "Map/Map-Level-N" 100 apart on x
		/// (child 0 the star row, child 1 the lock image, child 2 the number; locked as the scene leaves
		/// them until LevelSelectionStarSystem reads the saved game) and the camera's "PC2DPanTarget".</summary>
		static void BuildMenu(int arena)
		{
			Camera();
			GameObject tutCamera = Obj("TutCamera", (Transform)null, "MainCamera");
			tutCamera.AddComponent<UnityEngine.Camera>();
			Obj("PC2DPanTarget");

			MenuUIHandler menu = Obj("Menu").AddComponent<MenuUIHandler>();
			menu.mainCamera = GameObject.Find("Main Camera");
			menu.tutCamera = tutCamera;
			menu.loadingBar = Obj("loadingBar", menu.gameObject, null, false);
			Fill(menu);
			menu.mainMenuButton.onClick.AddListener(menu.backButtonClicked);
			ButtonTo("PlayLevel1", menu.tut_01, menu.tutGamePlay);
			LoadingScript loading = menu.loadingBar.AddComponent<LoadingScript>();
			loading.tut = menu.tut_01;
			Fill(loading, new Dictionary<string, int> { { "images", 3 } });

			GameObject map = Obj("Map");
			var locked = new Material { name = "lockedMat" };
			for (int n = 1; n <= 40; n++)
			{
				GameObject level = Obj("Map-Level-" + n, map);
				level.transform.position = new Vector3(n * 100, 0, 0);
				level.AddComponent<MeshRenderer>().material = locked;
				BoxCollider box = level.AddComponent<BoxCollider>();
				box.size = new Vector3(50, 50, 1);
				box.enabled = false;
				level.AddComponent<Animator>().enabled = false;
				GameObject stars = Obj("Stars", level, null, false);
				Obj("LockImage", level, null, false);
				LevelSelectionStarSystem system = level.AddComponent<LevelSelectionStarSystem>();
				system.num = n;
				system.numText = Add<TextMesh>("Number", level);
				system.StarImage = new SpriteRenderer[3];
				for (int i = 0; i < 3; i++)
				{
					system.StarImage[i] = Add<SpriteRenderer>("Star" + (i + 1), stars);
					system.StarImage[i].sprite = Sprite("emptyStar");
				}
			}
		}
	}
}
