// The scenes, registered by name and build index as Unity's build settings hold them: 0 the start
// scene, 1 ArenaHub, 2-6 Menu01..Menu05, then Arena01, Arena01Upgrades, ..., Arena05Upgrades.
// Each builder makes what the game's scripts look up, in the plainest form.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Host.Kit;

namespace Host
{
	public static partial class Scenes
	{
		public static void Register()
		{
			Engine.AddScene("Start", BuildStart);
			Engine.AddScene("ArenaHub", BuildHub);
			for (int n = 1; n <= 5; n++) { int arena = n; Engine.AddScene("Menu0" + n, () => BuildMenu(arena)); }
			for (int n = 1; n <= 5; n++)
			{
				int arena = n;
				Engine.AddScene("Arena0" + n, () => BuildArena(arena));
				Engine.AddScene("Arena0" + n + "Upgrades", () => BuildUpgrades(arena));
			}
		}

		internal static void Camera() { Obj("Main Camera", (Transform)null, "MainCamera").AddComponent<UnityEngine.Camera>(); }

		internal static Button ButtonTo(string name, GameObject parent, UnityEngine.Events.UnityAction onClick, bool active = true)
		{
			Button b = Add<Button>(name, parent, active);
			b.onClick.AddListener(onClick);
			return b;
		}

		/// <summary>Scene 0: the objects that live for the whole run, and the start's panels.</summary>
		static void BuildStart()
		{
			Camera();
			GameObject apiObject = Obj("APIClass");
			GameObject dataObject = Obj("GlobalDataHandler", (Transform)null, null, false);
			dataObject.AddComponent<GlobalDataHandler>();
			APIClass api = apiObject.AddComponent<APIClass>();
			apiObject.AddComponent<AchivementAPIClass>();
			api.GlobaldataHnadler = dataObject;
			Fill(api);
			ButtonTo("IAgree", api.TermsAndServices, api.IAgree);
			ButtonTo("GoForNewVersion", api.AppVersion, api.GoForNewVersion);
			ButtonTo("NotInastallNewVersion", api.AppVersion, api.NotInastallNewVersion);

			Script<DBAccessBridge>(Obj("DBAccessBridge"));
			Script<AnalyticsTracker>(Obj("AnalyticsTracker"));
			Script<FaceBookScript>(Obj("FaceBookScript"));
			Script<TaskManagerScript>(Obj("TaskManagerScript")).gameObject.AddComponent<AudioSource>();
			Script<SignInSample.SigninSampleScript>(Obj("GoogleSignIn"));
			BuildDynamicUI();
		}

		static void BuildDynamicUI()
		{
			DynamicUIScript ui = Script<DynamicUIScript>(Obj("DynamicUI"));
			ButtonTo("Close", ui.Detailed_Information, () => ui.OnClick("hideDetailedInformation"));
			ButtonTo("Claim", ui.XPLevelUpPanel, ui.ClaimXPLevelReward);
			ButtonTo("SyncWithServer", ui.DBSyncPanel, ui.SyncWithServerClicked);
			ButtonTo("Resume", ui.PausePanel, () => ui.OnClick("ResumeButtonClicked"));
			ButtonTo("Hub", ui.PausePanel, () => ui.loadScreenWithSofie("ArenaHub"));
			ButtonTo("Close", ui.TaskPanel, () => ui.OnClick("hideTaskPanel"));
			ui.taskButton.onClick.AddListener(() => ui.OnClick("showTaskPanel"));
			ui.mainMenuButton.onClick.AddListener(() => ui.loadScreenWithSofie("ArenaHub"));
			// The sound controller, the ads, the billing and the hub's other lasting parts live under DynamicUI.
			BuildDynamicUIHubParts(ui);
		}
	}
}
