/*
 * Keeps one persistent MonoBehaviour that runs the game's startup handshake with a REST backend,
 * then sends gameplay progress to it and copies server state back into local storage. Startup runs
 * Awake, then preStartCalls, then a first-install existence check if needed, then StartCalls and
 * RegisterLogin. RegisterLogin either registers and waits for IAgree, or goes straight to the
 * version check, which starts the app-launch request when it passes. Every authorized request
 * reads the bearer token from the PlayerPrefs key "Token". Most writes use one pattern: a public
 * wrapper starts a coroutine that fills a WWWForm and passes it to checkForAPIResult, which sends
 * it and only logs the reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Networking;
using System.Text;
using Facebook.MiniJSON;
using System.Security.Cryptography;
using System.IO;
using Facebook.Unity;
using SimpleJSON;
using System.Runtime.InteropServices.ComTypes;
public class APIClass : MonoBehaviour
{
	/// <summary>
	/// Singleton handle set by the first instance to reach Awake; later instances destroy their
	/// GameObject. Other scripts and the reset handler reach this class through it, for example
	/// _Inst.RegisterLogin(false).
	/// </summary>
	public static APIClass _Inst;
	public static string serverIp = "https://api.example:4001/api/v2", dailyRewardCount = "/user/dailyRewardCount";
	/// <summary>
	/// Scene objects toggled by the startup chain. InterNetIssueImage is shown on network errors
	/// and failed status replies. TermsAndServices is shown after a first-time registration and
	/// hidden once the version check passes. AppVersion is shown when the server's critical version
	/// is higher than the stored one. GlobaldataHnadler is activated only after a successful app
	/// launch.
	/// </summary>
	public GameObject GlobaldataHnadler, InterNetIssueImage, TermsAndServices,Servermaintenance, AppVersion;
	/// <summary>
	/// criticalVersion holds the number parsed from the app-version reply. It is compared against
	/// the PlayerPrefs key "RunningAppVersion", which OnRegisterCalled writes as 2.
	/// </summary>
	int criticalVersion = 0, currentVersion = 0;

	[Header ("Only For Testin Purpose")]
	public bool removeAllData = false;
	public bool testForOldUserBoolEditor = false;

	/// <summary>
	/// The four server* fields are filled by AppLaunchCalled from the reply's userData object.
	/// PutServerDataInDevice may then overwrite gold and gems. getUserArenaStoredData reads
	/// serverXpLevel, so its value depends on whether an app launch has finished first.
	/// </summary>
	public int serverGold;
	public int serverGem;
	public int serverXpLevel;
	public int serverXpValue;
	public string serverDeviceId;
	/// <summary>
	/// Set to true only by IsUserExist when the server reports the device as known. On later runs
	/// the existence check is skipped, so this stays false and PutServerDataInDevice never tops up
	/// balances.
	/// </summary>
	public bool IsPreviousUser = false;

	private TimeSpan interval;
	private DateTime timeAtDB;
	/// <summary>
	/// Written by checkForAPIResultGetAds from the server's stored UTC time and handed on to
	/// GlobalDataHandler for the gem-ads timer.
	/// </summary>
	private DateTime UTCTimeFromServer;
	private DateTime UTCGameTime;


	void Awake ()
	{
		// Disabling the Unity logger makes every Debug.Log call in this class produce no output.
		// Only the LogToGUI calls remain as diagnostics.
		Debug.unityLogger.logEnabled = false;
		// The first instance survives scene loads. Any later copy destroys its own GameObject so
		// _Inst keeps pointing at the original.
		if (_Inst == null) {
			_Inst = this;
			DontDestroyOnLoad (this.gameObject);
		} else {
			Destroy (this.gameObject);
		}
		Debug.Log (" Awake  ");
		preStartCalls();
	}

	void preStartCalls(){
		// "IsUserExist" is set to 1 only after an existence check returns without a network error.
		// A failed check leaves it unset, so the next preStartCalls, for example through ReLogin,
		// asks the server again.
		if (PlayerPrefs.GetInt ("IsUserExist") != 1) {
			StartCoroutine (IsUserExist ());
		} else {
			StartCalls ();
		}
	}

	void StartCalls ()
	{
		Debug.Log (" StartCalls ");
		// The wipe happens before RegisterLogin reads "Token", so a wiped run always re-registers.
		if (removeAllData) {
			PlayerPrefs.DeleteAll ();
		}

		RegisterLogin (true);

		// RegisterLogin only starts coroutines. This flag is therefore reset before any of their
		// network replies arrive.
		PlayerPrefs.SetInt ("dailyOpened", 0);
	}

	void Start ()
	{
		criticalVersion = 0;
		currentVersion = 0;

		Debug.Log (" Start ");

	}


	/// <summary>
	/// Posts the device's unique identifier to ask the server whether this install belongs to a
	/// known user. On a network error the chain stops with the internet panel showing. On any reply
	/// it marks the check done, records the answer in IsPreviousUser and continues with StartCalls.
	/// </summary>
	IEnumerator IsUserExist(){

		Debug.Log (" IsUserExist------ ");

		WWWForm FormData = new WWWForm ();
		FormData.AddField ("device_id", SystemInfo.deviceUniqueIdentifier);

		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.isExistUserCheckForNewInstall, FormData);
		yield return uwr.SendWebRequest ();
		Debug.Log (" IsUserExist-------- ");
		if (uwr.isNetworkError) {
			LogToGUI.Log ("Error While Sending: " + uwr.downloadHandler.text);
			InterNetIssueImage.SetActive (true);
		} else {
			LogToGUI.Log (" IsUserExist ============== " + uwr.downloadHandler.text);
			JSONNode aa = JSON.Parse (uwr.downloadHandler.text);
			// SimpleJSON's implicit bool conversion turns the "exists" field into a C# bool. Only
			// a true value marks the user as previous.
			bool status = aa["exists"];
			PlayerPrefs.SetInt ("IsUserExist", 1);
			if (status) {
				IsPreviousUser = true;
			}
			StartCalls ();
			LogToGUI.Log ("  ============== " + status);
		}
	}
		

	//-------------Register or Login-------------

	public void RegisterLogin (bool firstTimeBool)
	{
		Debug.Log (" RegisterLogin ");
		// The stored token decides the route. With a token the device goes straight to the version
		// check; without one it registers first. firstTimeBool only matters on the registration
		// path, where it chooses between showing the terms panel and applying the new token
		// directly.
		if (PlayerPrefs.HasKey ("Token")) {
			StartCoroutine (PostAppVersion());
		} else {
			StartCoroutine (OnRegisterCalled (firstTimeBool));
		}
	}

	public void IAgree ()
	{
		// Registration stores its token under "TokenonRegister". It becomes the live "Token" only
		// here, once the user accepts the terms, and requests sent before this point carry an
		// empty Authorization header.
		PlayerPrefs.SetString ("Token", PlayerPrefs.GetString ("TokenonRegister"));
		StartCoroutine (PostAppVersion());
	}

	public void buttonClickPrivacypolicy ()
	{
		Application.OpenURL ("https://www.dravatix.example/privacy-policy.htm");
	}

	public void buttonClickTermsAndCondition ()
	{
		Application.OpenURL ("https://www.dravatix.example/termsofuse.htm");
	}


	//-------------------App Launch---------------------------

	public void CallApplaunchFunction ()
	{
		StartCoroutine (AppLaunchCalled ());
	}

	/// <summary>
	/// Sends the launch request with the token and loads the user's balances and XP into the
	/// server* fields. The position fields are fixed constants. The timezone offset is sent in
	/// minutes, so UTC+5:30 becomes "330". Any platform other than iOS reports itself as ANDROID,
	/// the editor included.
	/// </summary>
	IEnumerator AppLaunchCalled ()
	{
		Debug.Log ("-------------AppLaunchCalledToken   ---------" + PlayerPrefs.HasKey ("Token"));
		Debug.Log ("======AppLaunchCalled========");
		WWWForm FormData = new WWWForm ();
		FormData.AddField ("lat", "23.1");
		FormData.AddField ("lng", "43.1");
		FormData.AddField ("device_timezone_offset", "" + System.TimeZone.CurrentTimeZone.GetUtcOffset (System.DateTime.Now).TotalMinutes);
		FormData.AddField ("language", "English");
		if (Application.platform == RuntimePlatform.Android) {
			FormData.AddField ("device_type", "ANDROID");
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			FormData.AddField ("device_type", "IOS");
		} else {
			FormData.AddField ("device_type", "ANDROID");
		}
		// DateTime.Now is turned into text with the current culture's default format, so the exact
		// text of device_time depends on the device's locale.
		FormData.AddField ("device_time", "" + System.DateTime.Now);


		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.AppLaunchLink, FormData);
		uwr.SetRequestHeader ("Authorization", PlayerPrefs.GetString ("Token"));
		Debug.Log ("Token is set " + PlayerPrefs.HasKey ("Token"));
		yield return uwr.SendWebRequest ();
		Debug.Log ("My Status After app Launch " + uwr.downloadHandler.text);
		if (uwr.isNetworkError) {
			Debug.Log ("Error While Sending: " + uwr.error);
			InterNetIssueImage.SetActive (true);
		} else {
			Debug.Log ("My Status After app Launch " + uwr.downloadHandler.text);
			Dictionary<string, object> dict = Json.Deserialize (uwr.downloadHandler.text) as Dictionary<string, object>;

			// MiniJSON turns a JSON true into a C# bool, and its ToString gives "True". Only a
			// boolean true status, or the literal string "True", passes this check.
			if (dict != null && dict.ContainsKey ("status") && dict ["status"].ToString () == "True") {
				Debug.Log ("App Launch SuccessFull   " + uwr.downloadHandler.text);
				GlobaldataHnadler.SetActive (true);
				InterNetIssueImage.SetActive (false);

				// Each value is read by parsing the full body again with SimpleJSON. The int casts
				// go through SimpleJSON's numeric conversion of the node.
				JSONNode userGem = JSON.Parse (uwr.downloadHandler.text) ["userData"] ["gem"];
				JSONNode userGold = JSON.Parse (uwr.downloadHandler.text) ["userData"] ["gold"];
				JSONNode userEncId = JSON.Parse (uwr.downloadHandler.text) ["userData"] ["encryptId"];
				JSONNode EncId = JSON.Parse (uwr.downloadHandler.text) ["userData"] ["device_id"];
				JSONNode XPLevel = JSON.Parse (uwr.downloadHandler.text) ["userData"] ["xp_level"];
				JSONNode XPValue = JSON.Parse (uwr.downloadHandler.text) ["userData"] ["xp_value"];

				serverGold = (int)userGold;
				serverGem = (int)userGem;
				serverXpLevel = (int)XPLevel;
				serverXpValue = (int)XPValue;
				serverDeviceId = (string)EncId;
				PutServerDataInDevice ();

			} else {
				Debug.Log ("App Launch Failed " + uwr.downloadHandler.text);
				InterNetIssueImage.SetActive (true);
			}
		}
	}


	/// <summary>
	/// Applies a starting grant for returning users whose server balance ran out. The grant is
	/// chosen only by XP level and changes only this instance's fields; nothing here sends the new
	/// values back.
	/// </summary>
	public void PutServerDataInDevice ()
	{
		LogToGUI.Log (" ___________________________________________________________________________ ");
		LogToGUI.Log (" serverGold =  " + serverGold);
		LogToGUI.Log (" serverGem =  " + serverGem);
		LogToGUI.Log (" serverXpLevel =  " + serverXpLevel);
		LogToGUI.Log (" serverXpValue =  " + serverXpValue);
		LogToGUI.Log (" This device Unique Identifier =  " + SystemInfo.deviceUniqueIdentifier);
		LogToGUI.Log (" ______________________________________________________________________ ");
		if (IsPreviousUser) {
			// Either balance being zero or negative replaces both. For example, level 7 with 0
			// gold and 15 gems becomes 1000 gold and 20 gems. The tiers are: below 5 gives 500/10,
			// 5–9 gives 1000/20, 10–14 gives 2000/30, 15–19 gives 3000/40, and 20 or more gives
			// 5000/50.
			if (serverGold <= 0 || serverGem <= 0) {

				if (serverXpLevel < 5) {
					serverGold = 500;
					serverGem = 10;
				} else if (serverXpLevel < 10 && serverXpLevel >= 5) {
					serverGold = 1000;
					serverGem = 20;
				} else if (serverXpLevel < 15 && serverXpLevel >= 10) {
					serverGold = 2000;
					serverGem = 30;
				} else if (serverXpLevel < 20 && serverXpLevel >= 15) {
					serverGold = 3000;
					serverGem = 40;
				} else if (serverXpLevel >= 20) {
					serverGold = 5000;
					serverGem = 50;
				}
				LogToGUI.Log (" ___________________________________________________________________________________ ");
				LogToGUI.Log (" new serverGold =  " + serverGold);
				LogToGUI.Log (" new serverGem =  " + serverGem);
				LogToGUI.Log (" new serverXpLevel =  " + serverXpLevel);
				LogToGUI.Log (" new serverXpValue =  " + serverXpValue);
				LogToGUI.Log (" ___________________________________________________________________________________ ");
			}
		}
	}

	//*******getAppVersion

	IEnumerator PostAppVersion() {
		Debug.Log (" 3 ");
		// Only builds the GET request. getUserAppVersionData adds the token header and sends it,
		// and this coroutine finishes after one frame without waiting for the reply.
		UnityWebRequest uwr = UnityWebRequest.Get (APILinks.AppVersionLink);
		StartCoroutine (getUserAppVersionData (uwr, APILinks.AppVersionLink));
		yield return null;
	}


	/// <summary>
	/// Sends the version request after waiting one frame and decides between the forced-update
	/// panel and the app launch. On a network error or a status without "True", the internet panel
	/// is shown and nothing else runs.
	/// </summary>
	IEnumerator getUserAppVersionData (UnityWebRequest result, string apiName) {
		Debug.Log (" 4 ");
		result.SetRequestHeader ("Authorization", PlayerPrefs.GetString ("Token"));
		yield return null;
		yield return result.SendWebRequest ();
		Debug.Log ("AppVersion data is ---------------- is  " + result.downloadHandler.text);
		if (result.isNetworkError) {
			Debug.Log ("Error While Sending: " + result.error);
			InterNetIssueImage.SetActive (true);
		} else {

			JSONNode Status = JSON.Parse (result.downloadHandler.text) ["status"];
			string StatusText = Status.Value;

			// The comparison is case-sensitive and matches any status text that contains "True".
			if (StatusText.Contains("True")) {
				
				Debug.Log (" 5 ");
				// int.Parse throws a FormatException if criticalVersion is missing or not integer
				// text. That ends this coroutine without showing any panel.
				criticalVersion = int.Parse (JSON.Parse (result.downloadHandler.text) ["data"] ["criticalVersion"].Value);
				Debug.Log (StatusText + " --------------   " + criticalVersion);
				// PlayerPrefs.GetInt returns 0 when "RunningAppVersion" was never written. For
				// example, a server critical version of 3 against the stored 2 shows the update
				// panel, while 2 against 2 hides the terms panel and starts the launch.
				if (criticalVersion > PlayerPrefs.GetInt ("RunningAppVersion")) {
					Debug.Log ("6 ");
					AppVersion.SetActive (true);
				} else {
					Debug.Log (" 7 ");
					TermsAndServices.SetActive (false);
					StartCoroutine(AppLaunchCalled());
				} 
			}else{
				
				InterNetIssueImage.SetActive (true);
			}
		}
	}

	public void NotInastallNewVersion(){
		// On Android the current activity is sent to the background through the UnityPlayer class,
		// so the process keeps running. Other platforms call Application.Quit.
		if (Application.platform == RuntimePlatform.Android) {
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity.Call<bool>("moveTaskToBack", true);
		}
		else{
			Application.Quit();
		}

	}

	public void GoForNewVersion(){
		// Sends the user to the store listing so they can install the newer build required by the
		// critical-version check.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.cookinggame.foodchef&hl=en");
	}

		


	//------------------ Special offers-----------------------

	IEnumerator GetSpecialOffers ()
	{
		WWWForm FormData = new WWWForm ();
		UnityWebRequest uwr = UnityWebRequest.Get (APILinks.SpecialOffersLink);
		uwr.SetRequestHeader ("Authorization", PlayerPrefs.GetString ("Token"));

		yield return uwr.SendWebRequest ();

		// Network errors are ignored. On a reply, data.items is passed to SpecialOffersScript only
		// if that script has an instance.
		if (uwr.isNetworkError) {
		} else {
			// Any exception, such as a missing "data" key, a cast that yields null, or an absent
			// "items" list, is swallowed, and no offers are added.
			try {
				Dictionary<string, object> dict = Json.Deserialize (uwr.downloadHandler.text) as Dictionary<string, object>;
				Dictionary<string, object> data = dict ["data"] as Dictionary<string, object>;
				if (SpecialOffersScript._inst != null) {
					SpecialOffersScript._inst.AddData (data["items"] as List<object>);
				}
			} catch (Exception) {

			}
		}
	}
	//***************fb google login
	IEnumerator OnRegisterCalled (bool IsFirstTime) {
		Debug.Log ("OnRegisterCalled   --------" + PlayerPrefs.HasKey ("Token"));
		// Writes the baseline that getUserAppVersionData compares the server's critical version
		// against. It is written before the request, so it is set even when registration fails.
		PlayerPrefs.SetInt ("RunningAppVersion", 2);
		WWWForm formData = new WWWForm ();
		formData.AddField ("lat", "23.1");
		formData.AddField ("lng", "43.1");
		// This request carries no Authorization header; the server is given only the device
		// identity and locale fields. language uses the system language name, for example
		// "English", while the launch request always sends "English".
		formData.AddField ("device_id", UnityEngine.SystemInfo.deviceUniqueIdentifier);
		formData.AddField ("device_name", SystemInfo.deviceName);
		formData.AddField ("device_model", SystemInfo.deviceModel);
		formData.AddField ("device_time", "" + System.DateTime.Now);
		formData.AddField ("device_timezone_offset", "" + System.TimeZone.CurrentTimeZone.GetUtcOffset (System.DateTime.Now).TotalMinutes);
		if (Application.platform == RuntimePlatform.Android) {
			formData.AddField ("device_type", "ANDROID");
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			formData.AddField ("device_type", "IOS");
		} else {
			formData.AddField ("device_type", "ANDROID");
		}
		formData.AddField ("language", Application.systemLanguage.ToString ());

		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.RegisterLink, formData);

		yield return uwr.SendWebRequest ();


		Debug.Log ("OnRegisterCalled Data  ======   " + uwr.downloadHandler.text);
		if (uwr.isNetworkError) {
			Debug.Log ("Error While Sending: " + uwr.error);
			Debug.Log ("Connection Error And Realod here");
			InterNetIssueImage.SetActive (true);
		} else {

			Debug.Log ("OnRegisterCalled Data  ======   " + uwr.downloadHandler.text);
			Dictionary<string, object> dict = Json.Deserialize (uwr.downloadHandler.text) as Dictionary<string, object>;

			if (dict != null && dict.ContainsKey ("status") && dict ["status"].ToString () == "True") {
				Debug.Log ("App OnRegisterCalled SuccessFull");
				// A successful status without a "data" object writes nothing and shows no panel,
				// so startup stops quietly at this point.
				if (dict.ContainsKey ("data")) {
					Debug.Log("    ########$$$$$$$$$$$$############%%%%%%%%%%%%%%  Old appVersion =    " + PlayerPrefs.GetString("appVersion") + "  $$$$ = " + (dict ["data"] as Dictionary<string,object>)["appVersion"].ToString());
					PlayerPrefs.SetString("EncryptId", ( dict ["data"] as Dictionary<string,object>)["encryptId"].ToString());
					// The token is stored with the "bearer " prefix already added, because every
					// later request copies the stored string into the Authorization header
					// unchanged. It is kept under "TokenonRegister" until IAgree or postReset
					// makes it live.
					PlayerPrefs.SetString("TokenonRegister", "bearer " + (dict ["data"] as Dictionary<string,object>)["token"].ToString());
					PlayerPrefs.SetString("appVersion", ( dict ["data"] as Dictionary<string,object>)["appVersion"].ToString());
					Debug.Log ("    ---------------------------------     " + PlayerPrefs.GetString ("appVersion"));
	
					// First-time registration shows the terms panel and waits for IAgree. The
					// reset path (RegisterLogin(false)) applies the token at once through
					// postReset and does not run the version check.
					if (IsFirstTime) {
						TermsAndServices.SetActive (true);
						InterNetIssueImage.SetActive (false);
					} else {
						postReset ();
					}

				}
			} else {
				Debug.Log ("App Launch Failed");
				Debug.Log ("Connection Error And Realod here Server Issue");
				InterNetIssueImage.SetActive (true);
			}

		}


	}

	void postReset ()
	{
		PlayerPrefs.SetString ("Token", PlayerPrefs.GetString ("TokenonRegister"));
	}

	/// <summary>
	/// Sends the social account details, plus the same device fields as registration, to the
	/// social-login endpoint. The reply is only logged by checkForAPIResult, so no local login flag
	/// changes here; getSocial is what mirrors login state into PlayerPrefs.
	/// </summary>
	IEnumerator SocialLoginCalled(string EmailString, string PicURL, string SocialIDString, string NameString, string SocialType)
	{
		LogToGUI.Log ("2--- " + EmailString + " url " + PicURL + " UserID  " + SocialIDString + " fbName " + NameString);
		WWWForm FormData = new WWWForm();
		FormData.AddField("email", EmailString);
		FormData.AddField("name", NameString);
		FormData.AddField("social_id", SocialIDString);
		FormData.AddField("social_type", SocialType);
		FormData.AddField("pic_url", PicURL);
		FormData.AddField("device_id", SystemInfo.deviceUniqueIdentifier);
		FormData.AddField("device_name", SystemInfo.deviceName);
		FormData.AddField("device_model", SystemInfo.deviceModel);
		FormData.AddField("device_time", "" + System.DateTime.Now);
		FormData.AddField("device_timezone_offset", "" + System.TimeZone.CurrentTimeZone.GetUtcOffset(System.DateTime.Now).TotalMinutes);
		if (Application.platform == RuntimePlatform.Android)
		{
			FormData.AddField("device_type", "ANDROID");
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			FormData.AddField("device_type", "IOS");
		}
		else
		{
			FormData.AddField("device_type", "ANDROID");
		}
		FormData.AddField("language", Application.systemLanguage.ToString());

		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.SocialLoginLink, FormData);

		Debug.Log("  SocialLoginCalled NameString " + NameString);
		Debug.Log("  SocialLoginCalled EmailString " + EmailString);
		Debug.Log("  SocialLoginCalled SocialIDString " + SocialIDString);
		Debug.Log("  SocialLoginCalled social_type " + SocialType);
		StartCoroutine(checkForAPIResult(uwr, APILinks.SocialLoginLink));
		yield return null;
	}



		/// <summary>
		/// Posts the gold value exactly as passed, under the field "gold". The public wrapper
		/// SetGold skips values of zero or less, so a zero balance is never sent.
		/// </summary>
		IEnumerator SetGoldCalled (long TotalGold)
	{
		WWWForm FormData = new WWWForm();
		FormData.AddField("gold", "" + TotalGold);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.SetGoldLink, FormData);

		StartCoroutine(checkForAPIResult(uwr, APILinks.SetGoldLink));
		yield return null;
	}

	IEnumerator SetGemCalled (long TotalGem)
	{
		WWWForm FormData = new WWWForm();
		FormData.AddField("gem", "" + TotalGem);

		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.SetGemLink, FormData);

		StartCoroutine(checkForAPIResult(uwr, APILinks.SetGemLink));
		yield return null;
	}



	/// <summary>
	/// isPurchased is sent as whatever string the caller passes; it is not converted to a bool.
	/// </summary>
	IEnumerator PostAutomaticMachineUnlockData (string ArenaNumber,  int LevelNo,  string IsPurchased) {
		WWWForm FormData = new WWWForm ();
		FormData.AddField ("arenaNumber", "" + ArenaNumber);
		FormData.AddField ("levelNo", "" + LevelNo);
		FormData.AddField ("isPurchased", IsPurchased);
		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.AutoMachineLink, FormData);
		Debug.Log ("arenaNumber  =  " + ArenaNumber);
		Debug.Log ("levelNo  =  " + LevelNo);
		Debug.Log ("IsPurchased  =  " + IsPurchased);
		StartCoroutine (checkForAPIResult (uwr, APILinks.AutoMachineLink));
		yield return null;
	}

	/// <summary>
	/// The form is empty; the request relies only on the token header to identify the user. The
	/// like-page request below works the same way.
	/// </summary>
	IEnumerator PostInviteFBFriendsData () {
		WWWForm FormData = new WWWForm ();
		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.InviteFriendLink, FormData);
		StartCoroutine (checkForAPIResult (uwr, APILinks.InviteFriendLink));
		yield return null;
	}

	IEnumerator PostLikeFBFriendsData () {
		WWWForm FormData = new WWWForm ();
		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.LikeFBLink, FormData);
		StartCoroutine (checkForAPIResult (uwr, APILinks.LikeFBLink));
		yield return null;
	}

	/// <summary>
	/// Level and XP value go together in one request so the server receives both from the same
	/// call.
	/// </summary>
	IEnumerator SetXpCalled(long XpAmout, long XpLevel)
	{
		WWWForm FormData = new WWWForm();
		FormData.AddField("xp_level", "" + XpLevel);
		FormData.AddField("xp_value", "" + XpAmout);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.SetXPLink, FormData);

		StartCoroutine(checkForAPIResult(uwr, APILinks.SetXPLink));
		yield return null;
	}

	/// <summary>
	/// The arena number is appended as a query parameter, so "3" requests the detail link with
	/// ?arenaNumber=3. Sending and parsing happen in getUserArenaStoredData.
	/// </summary>
	IEnumerator GetArenaData (string ArenaNum) {
		UnityWebRequest uwr = UnityWebRequest.Get (APILinks.GetArenaDetailLink + "?arenaNumber=" + ArenaNum);
		LogToGUI.Log (" ArenaNum " + ArenaNum + "    ////GetArenaDetailLink  = " + APILinks.GetArenaDetailLink);
		StartCoroutine (getUserArenaStoredData (uwr, APILinks.GetArenaDetailLink, ArenaNum));
		yield return null;
	}

	/// <summary>
	/// Sends an arena request with the token and only logs the body; no local state is changed.
	/// </summary>
	IEnumerator getUserTestArenaStoredData (UnityWebRequest result, string apiName, string arenaNUM)
	{
		bool checkForNewarenaBool = false;
		result.SetRequestHeader("Authorization", PlayerPrefs.GetString("Token"));
		yield return null;
		yield return result.SendWebRequest();
		LogToGUI.Log(arenaNUM + " arena data is ---------------- is  " + result.downloadHandler.text);

	}

	//Set Food From  Server here  ================ START ==================
	IEnumerator getUserArenaStoredData (UnityWebRequest result, string apiName, string arenaNUM)
	{
		LogToGUI.Log("2222222222222  ");
		bool checkForNewarenaBool = false;
		result.SetRequestHeader("Authorization", PlayerPrefs.GetString("Token"));
		yield return null;
		yield return result.SendWebRequest();
		LogToGUI.Log("$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$  " + result.downloadHandler.text);
		if (result.isNetworkError)
		{
			LogToGUI.Log("Error While Sending: " + result.error);
		}
		else
		{
			var node = JSON.Parse(result.downloadHandler.text);

			LogToGUI.Log(" N : "+(string)node);
			var statusNode = node["status"];
			// Everything below runs only for a true status. Network errors and false statuses
			// leave local data unchanged and skip the UI refresh at the end.
			if ((bool)statusNode) {
				GlobalDataHandler.instance.reset_ServerValues = true;	

				var isLocked = node["data"]["isLocked"];
				var isAutoMacine = node["data"]["isAutoMate"];
				checkForNewarenaBool = (bool)isLocked;
				//levle node
				var levels = node["data"]["levels"];
				var foodUpgrade = node["data"] ["foodUpgrade"];
				var kitchenUpgrade = node["data"] ["kitchenUpgrade"];
				var exteriorUpgrade = node["data"] ["exteriorUpgrade"];
				// These side requests start for every successful arena reply, whether the arena is
				// locked or not. The task, social, ads and user-data coroutines run at the same
				// time, so their replies can arrive in any order.
				AchivementAPIClass._Inst.GetAllAchivements();
				// serverXpLevel comes from the last finished app launch. If none has finished, it
				// is still 0 and this flag is not set.
				if(serverXpLevel>0){
					PlayerPrefs.SetInt("SetXPTUT",1);
				}

				// This reset can be overturned moments later: checkForAPIResultGetAds sets
				// "GemAdsTimer" back to 1 when the server reports an active timer.
				PlayerPrefs.SetInt("GemAdsTimer",0);

				getUserDataAfterAppSycn();
				getSocial();
				getGemAds();

				// Only unlocked arenas with a number reach the switch. A locked arena, or a number
				// outside "1"–"5", skips straight to the logging and UI refresh below.
				if (!(bool)isLocked && arenaNUM != null) {

			
				switch (arenaNUM) {




				case "1":
PlayerPrefs.SetInt ("Arena01Tut_01", 1);
					PlayerPrefs.SetInt ("Menu01tut",1);
PlayerPrefs.SetInt ("MainMenutut",1);
					PlayerPrefs.SetInt ("Arena01Tut_03", 1);
					PlayerPrefs.SetInt ("Scallion", 1);
					PlayerPrefs.SetInt ("Tomato", 1);
					PlayerPrefs.SetInt ("Lettuce", 1);
					PlayerPrefs.SetInt ("Foodburn", 1);
					PlayerPrefs.SetInt ("CornMachine", 1);
					PlayerPrefs.SetInt ("KitchenUpgradeTut_01",1);
					PlayerPrefs.SetInt ("ExtUpgradeTut_01",1);
					// The local names do not match the keys they read. "GuysWithMoustaches" feeds
					// the moustached-guy counter, "ServerBunOmelette" feeds the bread-omelette
					// counter and "ServerChicken" feeds the chicken counter.
					var ServerBunOmelette = node["data"]["GuysWithMoustaches"];
					var CupsofCoconutWater = node["data"]["ServerBunOmelette"];
					var CupsofCoconutWater1 = node["data"]["ServerChicken"];
					GlobalDataHandler.instance.setServedMousTachedGuyFromServer((int)ServerBunOmelette);
					GlobalDataHandler.instance.setServed12BreadOmletteFromServer((int)CupsofCoconutWater);
					GlobalDataHandler.instance.setServed30ChickenFromServer((int)CupsofCoconutWater1);

					fetchTaskData("1");

//Level Node Handaling
					for (int i = 0; i < levels.Count; i++ ) {
						var level = node["data"] ["levels"] [i]["stars"];
						if ((int)level > 0 ) {
							GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNUM + "-Levels-" + (i +1).ToString () , true);
							GlobalDataHandler.instance.setLevelStatus (arenaNUM + "-Levels-" + (i +1).ToString (), (int)level , true);
						} else {
							GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNUM + "-Levels-" + (i +1).ToString () , true);
							break;
						}
						if (i+1 == levels.Count){
							GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNUM + "-Levels-" + (levels.Count+1).ToString () , true);
							break;
						}
					}
					//food Upgrade Handling
					for (int i = 0; i < foodUpgrade.Count; i++ ) {
						var upgradeLevelFood = node["data"] ["foodUpgrade"] [i]["upgradeValue"];
						GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-FoodUpgrades-" + i.ToString (), (int)upgradeLevelFood , true);
						if (i == foodUpgrade.Count - 1) {

							if ((int)upgradeLevelFood > 0) {
								GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (1, true);
							} else {
								GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (1, false);
							}
						}
					}
					//Kitchen Upgrade Handling
					for (int i = 0; i < kitchenUpgrade.Count; i++ ) {
						var upgradeLevelKitchen = node["data"] ["kitchenUpgrade"] [i]["upgradeValue"];
						Debug.Log (i + " upgradeValue  value " + (string)upgradeLevelKitchen);
						Debug.Log ((string)node["data"] ["kitchenUpgrade"] [i]["foodName"] + "      " + (string)upgradeLevelKitchen);
						GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-KitchenUpgrades-" + i.ToString (), (int)upgradeLevelKitchen , true);
					
						// The kitchen item at index 3 is never stored as level 0. A server 0 is
						// rewritten to 1, so that item always counts as owned.
						if (i==3){
							if ((int)upgradeLevelKitchen==0){
								GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-KitchenUpgrades-" + i.ToString (), 1 , true);
							}										
						}
					}
					//Exterior Upgrade Handling
					for (int i = 0; i < exteriorUpgrade.Count; i++ ) {

						var upgradeLevelExterior = node ["data"] ["exteriorUpgrade"] [i]["upgradeValue"];
						LogToGUI.Log (i + " exteriorUpgrade  value " + (string)upgradeLevelExterior);
						if (i<11){
							GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-InteriorUpgrades-"+ i.ToString(), (int)upgradeLevelExterior , true);
						}
					}
					//Automatic Machine Handaling
					if ((bool)isAutoMacine) {
						PlayerPrefs.SetInt ("AutoMachineEnable_01", 1);
						GlobalDataHandler.instance.SetCurrentAutoMaticMachineBool (1, true);
					}							

					break;


				// The seafood arena stores its food, kitchen and interior upgrades under keys
				// prefixed "MalibuSea" and counts lobsters served and tips earned.
				case "2":

						PlayerPrefs.SetInt ("seafoodUnlocked", 1);
//Aditional handling
					var LobsterServed = node["data"]["LobsterServed"];
					var TipEarned  = node["data"]["TipEarned"];
					GlobalDataHandler.instance.setServedLobsterFromServer((int)LobsterServed);
					GlobalDataHandler.instance.setTipEarnedFromServer((int)TipEarned);

					fetchTaskData("2");

						//Level Node Handaling
						for (int i = 0; i < levels.Count; i++ ) {
							var level = node["data"] ["levels"] [i]["stars"];
							if ((int)level > 0 ) {
								GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNUM + "-Levels-" + (i +1).ToString () , true);
								GlobalDataHandler.instance.setLevelStatus (arenaNUM + "-Levels-" + (i +1).ToString (), (int)level , true);
							} else {
								GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNUM + "-Levels-" + (i +1).ToString () , true);
								break;
							}
							if (i+1 == levels.Count){
								GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNUM + "-Levels-" + (levels.Count+1).ToString () , true);
								break;
							}
						}
						//food Upgrade Handling
						for (int i = 0; i < foodUpgrade.Count; i++ ) {
							var upgradeLevelFood = node["data"] ["foodUpgrade"] [i]["upgradeValue"];
							GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-MalibuSeaFoodUpgrades-" + i.ToString (), (int)upgradeLevelFood , true);
							if (i == foodUpgrade.Count - 1) {

								if ((int)upgradeLevelFood > 0) {
									GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (2, true);
								} else {
									GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (2, false);
								}
							}
						}
						//Kitchen Upgrade Handling
						for (int i = 0; i < kitchenUpgrade.Count; i++ ) {
							var upgradeLevelKitchen = node["data"] ["kitchenUpgrade"] [i]["upgradeValue"];
							GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-MalibuSeaKitchenUpgrades-" + i.ToString (), (int)upgradeLevelKitchen , true);
							// The kitchen item at index 4 is clamped only when negative; a 0 from
							// the server stays 0, unlike arena 1's index-3 rule.
							if (i==4){
								if ((int)upgradeLevelKitchen<0){
									GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-MalibuSeaKitchenUpgrades-" + i.ToString () , 0 , true);
								}										
							}
						}
						//Exterior Upgrade Handling
						for (int i = 0; i < exteriorUpgrade.Count; i++ ) {

							var upgradeLevelExterior = node ["data"] ["exteriorUpgrade"] [i]["upgradeValue"];
							// Only the first 14 exterior entries, indices 0–13, are stored for
							// this arena.
							if (i<14){
								GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-MalibuSeaInteriorUpgrades-" + i.ToString () , (int)upgradeLevelExterior , true);
							}
						}
						//Automatic Machine Handaling
						if ((bool)isAutoMacine) {
							// Arena 2's auto machine uses the pref "AutoMachineEnable_02" and slot
							// 2.
							PlayerPrefs.SetInt ("AutoMachineEnable_02", 1);
							GlobalDataHandler.instance.SetCurrentAutoMaticMachineBool (2, true);
						}

					break;

				// The bakery case also unlocks the cake, coffee and doughnut serving prefs. It has
				// no auto-machine handling, so isAutoMate is ignored for arena 3.
				case "3":

						PlayerPrefs.SetInt("bakeryUnlocked",1);
						PlayerPrefs.SetInt("ServeCake",1);
						PlayerPrefs.SetInt("serveCoffee",1);
						PlayerPrefs.SetInt("ServeDoNut",1);

//Aditional
					var BakeCake = node["data"]["BakeCakes"];
					var UnhappyCustomer  = node["data"]["UnhappyCustomer"];
					var BurnCake  = node["data"]["BurnDish"];
					GlobalDataHandler.instance.setCakeServedFromServer((int)BakeCake);
					GlobalDataHandler.instance.setUnHappyCustomerFromServer((int)UnhappyCustomer);
					GlobalDataHandler.instance.setBurnedCakeFromServer((int)BurnCake);

					fetchTaskData("3");
						//Level Node Handaling
						for (int i = 0; i < levels.Count; i++ ) {
							var level = node["data"] ["levels"] [i]["stars"];
							if ((int)level > 0 ) {
								GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNUM + "-Levels-" + (i +1).ToString () , true);
								GlobalDataHandler.instance.setLevelStatus (arenaNUM + "-Levels-" + (i +1).ToString (), (int)level , true);
							} else {
								GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNUM + "-Levels-" + (i +1).ToString () , true);
								break;
							}
							if (i+1 == levels.Count){
								GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNUM + "-Levels-" + (levels.Count+1).ToString () , true);
								break;
							}
						}
						//food Upgrade Handling
						for (int i = 0; i < foodUpgrade.Count; i++ ) {
							var upgradeLevelFood = node["data"] ["foodUpgrade"] [i]["upgradeValue"];
							GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-BakeryFoodUpgrades-" + i.ToString (), (int)upgradeLevelFood , true);
							if (i == foodUpgrade.Count - 1) {

								if ((int)upgradeLevelFood > 0) {
									GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (3, true);
								} else {
									GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (3, false);
								}
							}
						}
						//Kitchen Upgrade Handling
						for (int i = 0; i < kitchenUpgrade.Count; i++ ) {
							var upgradeLevelKitchen = node["data"] ["kitchenUpgrade"] [i]["upgradeValue"];
							GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-BakeryKitchenUpgrades-" + i.ToString (), (int)upgradeLevelKitchen , true);
							// The kitchen item at index 3 is clamped up to 0 only when its value
							// is negative.
							if (i==3){
								if ((int)upgradeLevelKitchen<0){
									GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-BakeryKitchenUpgrades-" + i.ToString (), 0 , true);
								}										
							}
						}
						//Exterior Upgrade Handling
						for (int i = 0; i < exteriorUpgrade.Count; i++ ) {

							var upgradeLevelExterior = node ["data"] ["exteriorUpgrade"] [i]["upgradeValue"];
							// The bakery keeps exterior indices 0–13 under
							// "-BakeryInteriorUpgrades-".
							if (i<14){
								GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-BakeryInteriorUpgrades-" + i.ToString () , (int)upgradeLevelExterior , true);
							}
						}

					break;


				// The pizzeria case has no auto-machine handling. Its kitchen index 3 follows
				// arena 1's rule: a 0 from the server is raised to 1.
				case "4":

						PlayerPrefs.SetInt("pizzeriaUnlocked",1);

//Additional Handaling
					var ExtraFoodServed = node["data"]["ExtraFoodServed"];
					var PizzaServed = node["data"]["PizzaServed"];
					var FoodOnDustBin  = node["data"]["FoodOnDustBin"];
					GlobalDataHandler.instance.setExtraFoodServedFromServer((int)ExtraFoodServed);
					GlobalDataHandler.instance.setPizzaServedFromServer((int)PizzaServed);
					GlobalDataHandler.instance.setOnDustBinFoodFromServer((int)FoodOnDustBin);

					fetchTaskData("4");
						//Level Node Handaling
						for (int i = 0; i < levels.Count; i++ ) {
							var level = node["data"] ["levels"] [i]["stars"];
							if ((int)level > 0 ) {
								GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNUM + "-Levels-" + (i +1).ToString () , true);
								GlobalDataHandler.instance.setLevelStatus (arenaNUM + "-Levels-" + (i +1).ToString (), (int)level , true);
							} else {
								GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNUM + "-Levels-" + (i +1).ToString () , true);
								break;
							}
							if (i+1 == levels.Count){
								GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNUM + "-Levels-" + (levels.Count+1).ToString () , true);
								break;
							}
						}
						//food Upgrade Handling
						for (int i = 0; i < foodUpgrade.Count; i++ ) {
							var upgradeLevelFood = node["data"] ["foodUpgrade"] [i]["upgradeValue"];
							GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-PizzaFoodUpgrades-" + i.ToString (), (int)upgradeLevelFood , true);
							if (i == foodUpgrade.Count - 1) {

								if ((int)upgradeLevelFood > 0) {
									GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (4, true);
								} else {
									GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (4, false);
								}
							}
						}
						//Kitchen Upgrade Handling
						for (int i = 0; i < kitchenUpgrade.Count; i++ ) {
							var upgradeLevelKitchen = node["data"] ["kitchenUpgrade"] [i]["upgradeValue"];
							GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-PizzaKitchenUpgrades-" + i.ToString (), (int)upgradeLevelKitchen , true);
							if (i==3){
								if ((int)upgradeLevelKitchen==0){
									GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-PizzaKitchenUpgrades-" + i.ToString (), 1 , true);
								}										
							}
						}
						//Exterior Upgrade Handling
						for (int i = 0; i < exteriorUpgrade.Count; i++ ) {

							var upgradeLevelExterior = node ["data"] ["exteriorUpgrade"] [i]["upgradeValue"];
							// The pizzeria keeps only exterior indices 0–12.
							if (i<13){
								GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-PizzaInteriorUpgrades-" + i.ToString () , (int)upgradeLevelExterior , true);
							}
						}


					break;

				// The ice-cream case unlocks ice-cream serving and keeps exterior indices 0–14.
				// Its kitchen clamp applies to index 2.
				case "5":

						PlayerPrefs.SetInt("egyptUnlocked",1);
						PlayerPrefs.SetInt("ServeIceCream",1);

//Aditional Handaling
					var IceTea = node["data"]["IceTea"];
					var CaramelUsed = node["data"]["CaramelUsed"];
					var IceUsed = node["data"]["IceUsed"];

					GlobalDataHandler.instance.setIceTeaServedFromServer((int)IceTea);
					GlobalDataHandler.instance.setCaramelCreamUsedFromServer((int)CaramelUsed);
					GlobalDataHandler.instance.setTotalIceUsedFromServer((int)IceUsed);

					fetchTaskData("5");

						//Level Node Handaling
						for (int i = 0; i < levels.Count; i++ ) {
							var level = node["data"] ["levels"] [i]["stars"];
							if ((int)level > 0 ) {
								GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNUM + "-Levels-" + (i +1).ToString () , true);
								GlobalDataHandler.instance.setLevelStatus (arenaNUM + "-Levels-" + (i +1).ToString (), (int)level , true);
							} else {
								GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNUM + "-Levels-" + (i +1).ToString () , true);
								break;
							}
							if (i+1 == levels.Count){
								GlobalDataHandler.instance.setMissionTypeLockStatus (arenaNUM + "-Levels-" + (levels.Count+1).ToString () , true);
								break;
							}
						}
						//food Upgrade Handling
						for (int i = 0; i < foodUpgrade.Count; i++ ) {
							var upgradeLevelFood = node["data"] ["foodUpgrade"] [i]["upgradeValue"];
							GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-IceCreamFoodUpgrades-" + i.ToString (), (int)upgradeLevelFood , true);
							if (i == foodUpgrade.Count - 1) {

								if ((int)upgradeLevelFood > 0) {
									GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (5, true);
								} else {
									GlobalDataHandler.instance.setCustomerExtraFoodAvalibality (5, false);
								}
							}
						}
						//Kitchen Upgrade Handling
						for (int i = 0; i < kitchenUpgrade.Count; i++ ) {
							var upgradeLevelKitchen = node["data"] ["kitchenUpgrade"] [i]["upgradeValue"];
							GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-IceCreamKitchenUpgrades-" + i.ToString (), (int)upgradeLevelKitchen , true);
							if (i==2){
								if ((int)upgradeLevelKitchen<0){
									GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-IceCreamKitchenUpgrades-" + i.ToString (), 0 , true);
								}										
							}
						}
						//Exterior Upgrade Handling
						for (int i = 0; i < exteriorUpgrade.Count; i++ ) {

							var upgradeLevelExterior = node ["data"] ["exteriorUpgrade"] [i]["upgradeValue"];
							if (i<15){
								GlobalDataHandler.instance.setUpgradeStatus (arenaNUM + "-IceCreamInteriorUpgrades-" + i.ToString () , (int)upgradeLevelExterior , true);
							}
						}

						//Automatic Machine Handaling
						if ((bool)isAutoMacine) {
							// The pref suffix is _03 but the GlobalDataHandler slot is 5, so the
							// pref and the slot number differ for this arena.
							PlayerPrefs.SetInt("AutoMachineEnable_03",1);
							GlobalDataHandler.instance.SetCurrentAutoMaticMachineBool(5,true);
						}						

					break;
				}

			}
				// The logs and the UI refresh run for every successful status, locked arenas
				// included. dataFromServer is called before the task, social, ads and user-data
				// requests started above have answered.
				LogToGUI.Log ("isLocked " + (string)isLocked);
				LogToGUI.Log ("isAutoMate " + (string)isAutoMacine);
				LogToGUI.Log ("levels " + levels.Count);
				LogToGUI.Log ("foodUpgrade " + foodUpgrade.Count);
				LogToGUI.Log ("kitchenUpgrade " + kitchenUpgrade.Count);
				LogToGUI.Log ("exteriorUpgrade " + exteriorUpgrade.Count);
					DynamicUIScript.instance.dataFromServer();
}




		}



	}

	//============ END ==================

	public void GetArenaDataForDB (string ArenaNum) {
		StartCoroutine (GetArenaData (ArenaNum));
	}

	/// <summary>
	/// Sends the full list of food upgrade levels for the arena, not just the changed item.
	/// SetfoodupgradeAssistance builds each key as ArenaNumber + upgradeType + index, so
	/// upgradeType must carry the same infix the arena loader wrote. For example, "-FoodUpgrades-"
	/// makes arena "1", item 2 read "1-FoodUpgrades-2".
	/// </summary>
	IEnumerator PostArenaFoodUpgrade (string ArenaNumber, int foodListLength,  string UpgrageValue) {
		WWWForm FormData = new WWWForm();
		FormData.AddField("arenaNumber", ArenaNumber.ToString());
		FormData.AddField("foodUpgrade", SetfoodupgradeAssistance(ArenaNumber,foodListLength,UpgrageValue));
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.UpgradeFoodLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.UpgradeFoodLink));
		yield return null;
	}

	IEnumerator PostKitchenUpgrade (string ArenaNumber, int foodListLength,  string upgradeType) {
		WWWForm FormData = new WWWForm ();
		FormData.AddField ("arenaNumber", ArenaNumber);
		FormData.AddField ("kitchenUpgrade", SetfoodupgradeAssistance (ArenaNumber, foodListLength, upgradeType));
		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.UpgradeKitchenLink, FormData);
		StartCoroutine (checkForAPIResult (uwr, APILinks.UpgradeKitchenLink));
		yield return null;
	}

	/// <summary>
	/// Sends every exterior item's level together with the duration looked up for that level. The
	/// duration comes from the current upgrade model through getTime.
	/// </summary>
	IEnumerator PostExterioeUpgrade (string ArenaNumber, int itemCount,  string upgradeType) {
		WWWForm FormData = new WWWForm ();
		FormData.AddField ("arenaNumber", ArenaNumber);
		FormData.AddField ("exteriorUpgrade", SetExteriorUpgradeAssistance (ArenaNumber, itemCount, upgradeType));
		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.UpgradeExteriorLink, FormData);
		StartCoroutine (checkForAPIResult (uwr, APILinks.UpgradeExteriorLink));
		yield return null;
	}

	/// <summary>
	/// Asks the server to reduce one exterior item's remaining upgrade time by UpgradeDuration.
	/// Both numbers are sent as decimal text.
	/// </summary>
	IEnumerator PostExterioeUpgradeAds (string ArenaNumber, int ItemNumber, int UpgradeDuration) {
		WWWForm FormData = new WWWForm ();
		FormData.AddField ("arenaNumber", ArenaNumber);
		FormData.AddField ("itemNumber", "" + ItemNumber);
		FormData.AddField ("timeToSubstract", "" + UpgradeDuration);

		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.UpgradeExteriorWithAdsLink, FormData);
		StartCoroutine (checkForAPIResult (uwr, APILinks.UpgradeExteriorWithAdsLink));


		yield return null;
	}

	IEnumerator PostForceExtUpgrade (string ArenaNumber, int ItemNumber, string NameString, int UpgrageValue) {
		WWWForm FormData = new WWWForm ();
		FormData.AddField ("arenaNumber", ArenaNumber.ToString ());
		FormData.AddField ("itemNumber", "" + ItemNumber.ToString ());
		FormData.AddField ("name", NameString);
		FormData.AddField ("upgradeValue", "" + UpgrageValue.ToString ());
		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.ForceExteriorUpgradeLink, FormData);
		StartCoroutine (checkForAPIResult (uwr, APILinks.ForceExteriorUpgradeLink));
		yield return null;
	}

	IEnumerator PostArenaUnlock (string ArenaNumber) {
		WWWForm FormData = new WWWForm ();
		FormData.AddField ("arenaNumber", ArenaNumber);
		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.ArenaUnlockLink, FormData);
		StartCoroutine (checkForAPIResult (uwr, APILinks.ArenaUnlockLink));
		yield return null;
	}

	IEnumerator PostCasinoUnlock () {
		WWWForm FormData = new WWWForm ();
		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.UnlockCasinoLink, FormData);
		StartCoroutine (checkForAPIResult (uwr, APILinks.UnlockCasinoLink));
		yield return null;
	}

	/// <summary>
	/// Sends the claimed state of every task in the arena as one array, built from the
	/// "-TaskArena0&lt;n&gt;-" keys that getUserTaskStoredData writes.
	/// </summary>
	IEnumerator PostTaskClaimed (string ArenaNumber, int taskListLength) {
		WWWForm FormData = new WWWForm();
		FormData.AddField("arenaNumber", ArenaNumber);
		FormData.AddField("taskArray", SetTaskListAssistance(ArenaNumber,taskListLength));
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.TaskClimedLink, FormData);

		StartCoroutine(checkForAPIResult(uwr, APILinks.TaskClimedLink));
		yield return null;
	}

	IEnumerator PostEarningClaimed (string arenaNumber) {
		WWWForm FormData = new WWWForm ();
		FormData.AddField ("arenaNumber", arenaNumber);

		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.ArenaearningIN24Hours, FormData);
		StartCoroutine (checkForAPIResult (uwr, APILinks.ArenaearningIN24Hours));
		yield return null;
	}

	/// <summary>
	/// The gem field is always "0"; the server is expected to decide the reward for the watched ad.
	/// </summary>
	IEnumerator PostAdsWatchs () {
		WWWForm FormData = new WWWForm ();
		FormData.AddField ("gem", "" + 0);

		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.WatchAdsAndGetGems, FormData);
		StartCoroutine (checkForAPIResult (uwr, APILinks.WatchAdsAndGetGems));
		yield return null;
	}

	IEnumerator PostInAppPurchase (string inAppItemId, string priceValue) {
		WWWForm FormData = new WWWForm ();
		FormData.AddField ("appId", inAppItemId);
		FormData.AddField ("value", priceValue);

		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.InAppPurchaseLink, FormData);
		StartCoroutine (checkForAPIResult (uwr, APILinks.InAppPurchaseLink));
		yield return null;
	}

	public void setInAppPurchase (string inAppItemId, string priceValue) {
		StartCoroutine (PostInAppPurchase (inAppItemId, priceValue));
	}

	IEnumerator PostAdsCount (string adsWatchType) {
		WWWForm FormData = new WWWForm ();
		FormData.AddField ("name", adsWatchType);

		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.AdsCountLink, FormData);

		StartCoroutine (checkForAPIResult (uwr, APILinks.AdsCountLink));
		yield return null;
	}

	public void fetchAchievementData() {
		StartCoroutine(PostAchievementListFetch());
	}

	/// <summary>
	/// Only builds the request. getUserAchievementStoredData adds the token, sends it and applies
	/// the reply.
	/// </summary>
	IEnumerator PostAchievementListFetch () {
		UnityWebRequest uwr = UnityWebRequest.Get(APILinks.getAchievementList);
		StartCoroutine(getUserAchievementStoredData(uwr, APILinks.getAchievementList));
		yield return null;
	}
	/// <summary>
	/// Copies six achievement counters from data.achievementData into GlobalDataHandler. The status
	/// field is read but not checked. A missing counter goes through SimpleJSON's int conversion
	/// like any other node, and network errors change nothing.
	/// </summary>
	IEnumerator getUserAchievementStoredData (UnityWebRequest result, string apiName)
	{
		bool checkForNewarenaBool = false;
		result.SetRequestHeader("Authorization", PlayerPrefs.GetString("Token"));
		yield return null;
		yield return result.SendWebRequest();
		LogToGUI.Log("Achievement List data is ---------------- is  " + result.downloadHandler.text);
		if (result.isNetworkError)
		{
		}
		else
		{
			var node = JSON.Parse(result.downloadHandler.text);

			var statusNode = node["status"];
			int tempValue = 0;
			tempValue = (int)node ["data"]["achievementData"] ["gemSpent"];
			GlobalDataHandler.instance.setSpend20Gems(tempValue);
			tempValue = (int)node ["data"]["achievementData"] ["goldSpentOnUpgrades"];
			GlobalDataHandler.instance.setSpend10000GoldOnUpgrades(tempValue);
			tempValue = (int)node ["data"]["achievementData"] ["burnedDishes"];
			GlobalDataHandler.instance.setBurn100dishesFromAPI(tempValue);
			tempValue = (int)node ["data"]["achievementData"] ["repairCount"];
			GlobalDataHandler.instance.setUseRepairMachine10TimesAPI(tempValue);
			tempValue = (int)node ["data"]["achievementData"] ["drinkSold"];
			GlobalDataHandler.instance.setSellDrinksAPI(tempValue);
			tempValue = (int)node ["data"]["achievementData"] ["goldSpentInCasino"];
			GlobalDataHandler.instance.set10000GoldInCasino(tempValue);
		}
	}
//----------------------------------
	void fetchTaskData(string ArenaNum)
	{
		LogToGUI.Log(" get Task List Data of ArenaNum    =  " + ArenaNum);
		StartCoroutine(PostTaskListFetch(ArenaNum));
	}
	/// <summary>
	/// The arena number is appended as ?arenaNumber=&lt;n&gt;. Sending and parsing happen in
	/// getUserTaskStoredData.
	/// </summary>
	IEnumerator PostTaskListFetch (string arenaNum) {
		LogToGUI.Log(" getTaskList    1     =  "+APILinks.getTaskList + "?arenaNumber=" + arenaNum);
		UnityWebRequest uwr = UnityWebRequest.Get(APILinks.getTaskList + "?arenaNumber=" + arenaNum);
		LogToGUI.Log(" getTaskList    2     =  " );
		StartCoroutine(getUserTaskStoredData(uwr, APILinks.getTaskList,arenaNum));
		yield return null;

	}
	/// <summary>
	/// Marks the claimed tasks of one arena as done and claimed in GlobalDataHandler. Unclaimed
	/// tasks are left as they are, so a locally claimed task is never reset by this sync.
	/// </summary>
	IEnumerator getUserTaskStoredData (UnityWebRequest result, string apiName, string arenaNUM)
	{
		LogToGUI.Log(" getTaskList    3     =  " );
		bool checkForNewarenaBool = false;
		result.SetRequestHeader("Authorization", PlayerPrefs.GetString("Token"));
		yield return null;
		yield return result.SendWebRequest();
		LogToGUI.Log("Task List data is ----------------   " + result.downloadHandler.text);
		if (result.isNetworkError)
		{
		}
		else
		{
			LogToGUI.Log(" getTaskList    4     =  ");
			var node = JSON.Parse(result.downloadHandler.text);
			var statusNode = node["status"];

			LogToGUI.Log(" <Color=Red>  status   </color>" + (string)statusNode);
			if ((bool)statusNode) {
				string taskArenaNUM = string.Empty;
				int localJasonNumArenaArray = 0;
				// The first data entry is the default. If no entry's arenaNumber matches, the
				// tasks of data[0] are applied to the requested arena.
				var taskListNode = node["data"][0]["taskList"];
				for (int i = 0; i < node["data"].Count; i++) {
					taskArenaNUM = node["data"][i]["arenaNumber"];
					// This is a substring match on the server's arenaNumber text, and the first
					// entry that contains the requested number wins.
					if (taskArenaNUM.Contains (arenaNUM)) {
						taskListNode = node ["data"] [i] ["taskList"];
						LogToGUI.Log(" <Color=Red>  taskListCount   </color>" + taskListNode.Count);
						localJasonNumArenaArray = i;
						break;
					}

				}
				bool taskClaimed = false;
				// Each case differs only in the key infix, from "-TaskArena01-" to
				// "-TaskArena05-". Task keys are 0-based, for example "3-TaskArena03-0" for the
				// first bakery task.
				switch (arenaNUM) {

				case "1":

					for (int i = 0; i < taskListNode.Count; i++) {

						taskClaimed = (bool)node ["data"][localJasonNumArenaArray] ["taskList"] [i] ["isClaimed"];
						LogToGUI.Log (" <Color=Red>  ======================   </color>" + taskClaimed);
						if (taskClaimed) {
							GlobalDataHandler.instance.setTaskDoneStatus (arenaNUM + "-TaskArena01-" + i.ToString (), true, true);
							GlobalDataHandler.instance.setClaimedStatus (arenaNUM + "-TaskArena01-" + i.ToString (), true, true);
						}

					}

					break;

				case "2":

					for (int i = 0; i < taskListNode.Count; i++) {

						taskClaimed = (bool)node ["data"][localJasonNumArenaArray] ["taskList"] [i] ["isClaimed"];
						if (taskClaimed) {
							GlobalDataHandler.instance.setTaskDoneStatus (arenaNUM + "-TaskArena02-" + i.ToString (), true, true);
							GlobalDataHandler.instance.setClaimedStatus (arenaNUM + "-TaskArena02-" + i.ToString (), true, true);
						}

					}

					break;

				case "3":

					for (int i = 0; i < taskListNode.Count; i++) {

						taskClaimed = (bool)node ["data"][localJasonNumArenaArray] ["taskList"] [i] ["isClaimed"];
						if (taskClaimed) {
							GlobalDataHandler.instance.setTaskDoneStatus (arenaNUM + "-TaskArena03-" + i.ToString (), true, true);
							GlobalDataHandler.instance.setClaimedStatus (arenaNUM + "-TaskArena03-" + i.ToString (), true, true);
						}

					}

					break;

				case "4":

					for (int i = 0; i < taskListNode.Count; i++) {

						taskClaimed = (bool)node ["data"][localJasonNumArenaArray] ["taskList"] [i] ["isClaimed"];
						if (taskClaimed) {
							LogToGUI.Log ("taskClaimed = " + i + " = arena num =   " + arenaNUM);
							GlobalDataHandler.instance.setTaskDoneStatus (arenaNUM + "-TaskArena04-" + i.ToString (), true, true);
							GlobalDataHandler.instance.setClaimedStatus (arenaNUM + "-TaskArena04-" + i.ToString (), true, true);
						}

					}

					break;

				case "5":

					for (int i = 0; i < taskListNode.Count; i++) {

						taskClaimed = (bool)node ["data"][localJasonNumArenaArray] ["taskList"] [i] ["isClaimed"];
						if (taskClaimed) {
							LogToGUI.Log ("taskClaimed = " + i + " = arena num =   " + arenaNUM);
							GlobalDataHandler.instance.setTaskDoneStatus (arenaNUM + "-TaskArena05-" + i.ToString (), true, true);
							GlobalDataHandler.instance.setClaimedStatus (arenaNUM + "-TaskArena05-" + i.ToString (), true, true);
						}

					}

					break;



				}

			}

		}
	}


	//------------

	public void setAdsCount (string adsWatchType) {
		StartCoroutine (PostAdsCount (adsWatchType));
	}

	/// <summary>
	/// Both reset coroutines post to the same endpoint. This one's handler wipes all local data and
	/// re-registers; the user-select variant below only logs the reply.
	/// </summary>
	IEnumerator PostResetAllUserDataData () {
		WWWForm FormData = new WWWForm ();
		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.ResetAllUserdataLink, FormData);
		StartCoroutine (checkForAPIResetResult (uwr, APILinks.ResetAllUserdataLink));
		yield return null;
	}

	IEnumerator PostResetUserDataDataForUserSelect () {
		WWWForm FormData = new WWWForm ();
		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.ResetAllUserdataLink, FormData);
		StartCoroutine (checkForAPIResetResultForUserSelect (uwr, APILinks.ResetAllUserdataLink));
		yield return null;
	}


	//*********************************************


	IEnumerator PostArenaOperationArena01ServerBunOmelette (string ArenaNum,  int ServerBunOmelette) {
		// Each arena-operation coroutine posts the arena number plus one counter field to a single
		// shared endpoint; the field name tells the server which counter changed. Results are only
		// logged by checkForAPIResult.
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		FormData.AddField("ServerBunOmelette",""+ServerBunOmelette);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);

		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	public void Arena01ServerBunOmelette (string ArenaNum,  int ServerBunOmelette) {
		StartCoroutine (PostArenaOperationArena01ServerBunOmelette (ArenaNum,  ServerBunOmelette));
	}

	IEnumerator PostArenaOperationArena01CupsofCoconutWater (string ArenaNum,  int CupsofCoconutWater) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		FormData.AddField("CupsofCoconutWater",""+CupsofCoconutWater);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	public void Arena01CupsofCoconutWater (string ArenaNum,  int CupsofCoconutWater) {
		StartCoroutine (PostArenaOperationArena01CupsofCoconutWater (ArenaNum,  CupsofCoconutWater));
	}

	IEnumerator PostArenaOperationArena01ServerChicken (string ArenaNum,  int ServerChicken) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		FormData.AddField("ServerChicken",""+ServerChicken);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	public void Arena01ServerChicken (string ArenaNum,  int ServerChicken) {
		StartCoroutine (PostArenaOperationArena01ServerChicken (ArenaNum,  ServerChicken));
	}

	IEnumerator PostArenaOperationArena01BurnDish (string ArenaNum,  int BurnDish) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		FormData.AddField("BurnDish",""+BurnDish);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	public void Arena01BurnDish (string ArenaNum,  int BurnDish) {
		StartCoroutine (PostArenaOperationArena01BurnDish (ArenaNum,  BurnDish));
	}

	IEnumerator PostArenaOperationArena01GuysWithMoustaches (string ArenaNum,  int GuysWithMoustaches) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		FormData.AddField("GuysWithMoustaches",""+GuysWithMoustaches);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	public void Arena01GuysWithMoustaches (string ArenaNum,  int GuysWithMoustaches) {
		StartCoroutine (PostArenaOperationArena01GuysWithMoustaches (ArenaNum,  GuysWithMoustaches));
	}

			
	IEnumerator PostArenaOperationArena01DontLoseSingleClient (int ArenaNum,  int DontLoseSingleClient) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",""+ArenaNum);
		FormData.AddField("DontLoseSingleClient",""+DontLoseSingleClient);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	public void Arena01DontLoseSingleClient (int ArenaNum,  int DontLoseSingleClient) {
		StartCoroutine (PostArenaOperationArena01DontLoseSingleClient (ArenaNum,  DontLoseSingleClient));
	}

	IEnumerator PostArenaOperationArena01CurrentExtraFoodNumber (string ArenaNum,  int CurrentExtraFoodNumber) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		FormData.AddField("CurrentExtraFoodNumber",""+CurrentExtraFoodNumber);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	public void Arena01CurrentExtraFoodNumber (string ArenaNum,  int CurrentExtraFoodNumber) {
		StartCoroutine (PostArenaOperationArena01CurrentExtraFoodNumber (ArenaNum,  CurrentExtraFoodNumber));
	}

	IEnumerator PostArenaOperationArena01tutorial (int ArenaNum,  int tutorial) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("tutorial",""+tutorial);
		FormData.AddField("arenaNumber",""+ArenaNum);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	public void Arena01tutorial (int ArenaNum,  int tutorial) {
		StartCoroutine (PostArenaOperationArena01tutorial (ArenaNum,  tutorial));
	}
		
	IEnumerator PostArenaOperationArena02SurveCakes (string ArenaNum,  int BakeCakes) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		// This line uses WWWForm's AddField(string, int) overload. The sibling methods turn their
		// counters into strings first, and both forms post the same decimal text.
		FormData.AddField("BakeCakes",BakeCakes);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	public void Arena03CakeSurve (string ArenaNum,  int BakeCakes) {
		StartCoroutine (PostArenaOperationArena02SurveCakes (ArenaNum,  BakeCakes));
	}

	IEnumerator PostArenaOperationArena02UnhappyCustomer (string ArenaNum,  int UnhappyCustomer) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		FormData.AddField("UnhappyCustomer",""+UnhappyCustomer);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	public void Arena03UnhappyCustomer (string ArenaNum,  int UnhappyCustomer) {
		StartCoroutine (PostArenaOperationArena02UnhappyCustomer (ArenaNum,  UnhappyCustomer));
	}

	IEnumerator PostArenaOperationArena02BurnCakes (string ArenaNum,  int BurnDish) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		FormData.AddField("BurnDish",""+BurnDish);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	public void Arena03BurnCakes (string ArenaNum,  int BurnDish) {
		StartCoroutine (PostArenaOperationArena02BurnCakes (ArenaNum,  BurnDish));
	}

	/// <summary>
	/// The int-arena variants below format the arena number as text before posting. Field order
	/// does not matter in a form post.
	/// </summary>
	IEnumerator PostArenaOperationArena02ServeExpressos (int ArenaNum,  int ServeExpressos) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("ServeExpressos",""+ServeExpressos);
		FormData.AddField("arenaNumber",""+ArenaNum);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	IEnumerator PostArenaOperationArena02KGOfCoffeGrounds (int ArenaNum,  int KGOfCoffeGrounds) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("KGOfCoffeGrounds",""+KGOfCoffeGrounds);
		FormData.AddField("arenaNumber",""+ArenaNum);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	IEnumerator PostArenaOperationArena02ServeDoughnuts (int ArenaNum,  int ServeDoughnuts) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("ServeDoughnuts",""+ServeDoughnuts);
		FormData.AddField("arenaNumber",""+ArenaNum);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	IEnumerator PostArenaOperationArena02tutorial (int ArenaNum,  int tutorial) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("tutorial",""+tutorial);
		FormData.AddField("arenaNumber",""+ArenaNum);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

		
	IEnumerator PostArenaOperationArena03IceTea (string ArenaNum,  int IceTea) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		FormData.AddField("IceTea",""+IceTea);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	public void Arena05IceTea (string ArenaNum,  int IceTea) {
		StartCoroutine (PostArenaOperationArena03IceTea (ArenaNum,  IceTea));
	}

	IEnumerator PostArenaOperationArena03CaramelUsed (string ArenaNum,  int CaramelUsed) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		FormData.AddField("CaramelUsed",""+CaramelUsed);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	public void Arena05CaramelUsed (string ArenaNum,  int CaramelUsed) {
		StartCoroutine (PostArenaOperationArena03CaramelUsed (ArenaNum,  CaramelUsed));
	}

	IEnumerator PostArenaOperationArena05IceUsed (string ArenaNum,  int IceUsed) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		FormData.AddField("IceUsed",""+IceUsed);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	public void Arena05IceUsed (string ArenaNum,  int IceUsed) {
		StartCoroutine (PostArenaOperationArena05IceUsed (ArenaNum,  IceUsed));
	}

	IEnumerator PostArenaOperationArena03ServeClient (int ArenaNum,  int ServeClient) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("ServeClient",""+ServeClient);
		FormData.AddField("arenaNumber",""+ArenaNum);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	IEnumerator PostArenaOperationArena03ServePyramidCakes (int ArenaNum,  int ServePyramidCakes) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("ServePyramidCakes",""+ServePyramidCakes);
		FormData.AddField("arenaNumber",""+ArenaNum);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	IEnumerator PostArenaOperationArena03CamelMilk (int ArenaNum,  int CamelMilk) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("CamelMilk",""+CamelMilk);
		FormData.AddField("arenaNumber",""+ArenaNum);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	IEnumerator PostArenaOperationArena03NoCustomerAngry (int ArenaNum,  int NoCustomerAngry) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("NoCustomerAngry",""+NoCustomerAngry);
		FormData.AddField("arenaNumber",""+ArenaNum);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	IEnumerator PostArenaOperationArena03tutorial (int ArenaNum,  int tutorial) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("tutorial",""+tutorial);
		FormData.AddField("arenaNumber",""+ArenaNum);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	IEnumerator PostArenaOperationArena04ExtraFoodServed (string ArenaNum,  int ExtraFoodServed) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		FormData.AddField("ExtraFoodServed",""+ExtraFoodServed);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);

		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	/// <summary>
	/// Posts the value under "LobsterServed" even though the parameter is named ExtraFoodServed.
	/// Arena02LobsterServed calls this method.
	/// </summary>
	IEnumerator PostArenaOperationArena02Lobster (string ArenaNum,  int ExtraFoodServed) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		FormData.AddField("LobsterServed",""+ExtraFoodServed);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	/// <summary>
	/// Posts under "TipEarned". Arena02TipEarnd calls this method, not
	/// PostArenaOperationArena02Tipearnd, which posts under "TipEarn".
	/// </summary>
	IEnumerator PostArenaOperationArena02TipEarned (string ArenaNum,  int ExtraFoodServed) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		FormData.AddField("TipEarned",""+ExtraFoodServed);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}


	public void Arena04ExtraFoodServed (string ArenaNum,  int ExtraFoodServed) {
		StartCoroutine (PostArenaOperationArena04ExtraFoodServed (ArenaNum,  ExtraFoodServed));
	}
		
	IEnumerator PostArenaOperationArena04PizzaServed (string ArenaNum,  int PizzaServed) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		FormData.AddField("PizzaServed",""+PizzaServed);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	public void Arena04PizzaServed (string ArenaNum,  int PizzaServed) {
		StartCoroutine (PostArenaOperationArena04PizzaServed (ArenaNum,  PizzaServed));
	}

	IEnumerator PostArenaOperationArena04foodOnDustBin (string ArenaNum,  int FoodOnDustBin) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		FormData.AddField("FoodOnDustBin",""+FoodOnDustBin);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	public void Arena04FoodOnDustBin (string ArenaNum,  int FoodOnDustBin) {
		StartCoroutine (PostArenaOperationArena04foodOnDustBin (ArenaNum,  FoodOnDustBin));
	}
		



	IEnumerator PostArenaOperationArena02LobsterServed (string ArenaNum,  int LobsterServed) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		FormData.AddField("LobsterServed",""+LobsterServed);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	public void Arena02LobsterServed (string ArenaNum,  int LobsterServed) {
		StartCoroutine (PostArenaOperationArena02Lobster (ArenaNum,  LobsterServed));
	}

	IEnumerator PostArenaOperationArena02Tipearnd (string ArenaNum,  int TipEarn) {
		WWWForm FormData=new WWWForm();
		FormData.AddField("arenaNumber",ArenaNum);
		FormData.AddField("TipEarn",""+TipEarn);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ArenaOperationLink, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ArenaOperationLink));
		yield return null;
	}

	public void Arena02TipEarnd (string ArenaNum,  int TipEarn) {
		StartCoroutine (PostArenaOperationArena02TipEarned (ArenaNum,  TipEarn));
	}





//-----------------Level Data Passing to Server--------------
	IEnumerator SetLevelData(string ArenaNumber)
	{
		WWWForm FormData = new WWWForm();
		FormData.AddField("arenaNumber", ArenaNumber);
		FormData.AddField ("levelArray", SetleveldataAssistance (ArenaNumber));
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.SetLevelLink, FormData);
		LogToGUI.Log(APILinks.SetLevelLink+" =  Level Data Form   =   "+FormData);
			StartCoroutine(checkForAPIResult(uwr, APILinks.SetLevelLink));
		yield return null;
	}

	/// <summary>
	/// Posts the daily-reward claim itself rather than through checkForAPIResult, so it sets the
	/// token header here. Success is taken to be any response body containing "successfully"; only
	/// then is DailyRewards notified, and errors change nothing.
	/// </summary>
	IEnumerator PostRewardCollected()
	{
		WWWForm FormData = new WWWForm();
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.SendDailyRewardCollected, FormData);
		uwr.SetRequestHeader("Authorization", PlayerPrefs.GetString("Token"));
		yield return uwr.SendWebRequest();

		if (uwr.isNetworkError)
		{
		}
		else
		{
			if (uwr.downloadHandler.text.Contains ("successfully")) {
                    DailyRewards._instance.OnRewardSuccess();
			}
		}
	}



	/// <summary>
	/// Values of zero or less are dropped before any request is made. SetGems applies the same
	/// rule.
	/// </summary>
	public void SetGold (long GoldCount) {
		if (GoldCount >0) {
			StartCoroutine (SetGoldCalled (GoldCount));
		}
	}

	public void SetGems (long GemCount) {
		if (GemCount>0) {
			StartCoroutine (SetGemCalled (GemCount));
		}
	}

	/// <summary>
	/// Asks the server for the time difference of one exterior item. The reply is only logged by
	/// checkForAPIResult, so callers get no value back from this call.
	/// </summary>
	IEnumerator GetExtTimeDiff(int arenaNum,int ItemNum,string Name){
		WWWForm FormData = new WWWForm();

		FormData.AddField ("arenaNumber", "" + arenaNum);
		FormData.AddField ("name", "" + Name);
		FormData.AddField ("itemNumber", "" + ItemNum);
		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.ExteriorTimeDiff, FormData);
		StartCoroutine(checkForAPIResult(uwr, APILinks.ExteriorTimeDiff));
		yield return null;
	}

	public void SetTheLevelData(string ArenaNumber) {
		StartCoroutine(SetLevelData(ArenaNumber));
	}

	/// <summary>
	/// The flag picks the endpoint and the form field: true sends "foodUpgrade" to the food link,
	/// false sends "kitchenUpgrade" to the kitchen link. Both use the same array builder and item
	/// count.
	/// </summary>
	public void UpgradedIt(bool IsFoodUpgrade, string ArenaNumber,string upgradeType,int food_KitchenLengthCount) {
		if (IsFoodUpgrade) {
			StartCoroutine (PostArenaFoodUpgrade (ArenaNumber, food_KitchenLengthCount, upgradeType));
		} else {
			StartCoroutine (PostKitchenUpgrade (ArenaNumber, food_KitchenLengthCount, upgradeType));
		}
	}

	public void UpgradeExteriorFunc(string ArenaNumber,int itemCount,string upgradeType) {
		StartCoroutine (PostExterioeUpgrade (ArenaNumber,  itemCount,  upgradeType));
	}

	public void UpgradeExteriorAdsFunc(string ArenaNumber,int ItemNumber,int UpgradeDuration) {
		StartCoroutine (PostExterioeUpgradeAds (ArenaNumber, ItemNumber, UpgradeDuration));
	}

	public void getExtTimeDiff (int arenaNum, int ItemNum,string ItemName) {
		StartCoroutine (GetExtTimeDiff (arenaNum,ItemNum,ItemName));
	}


	public void RewardCollected()
	{
		StartCoroutine(PostRewardCollected());
	}




	//-----------Special offers----------------
	public void FetchSpecialOffers()
	{
		StartCoroutine(GetSpecialOffers());
	}
		


	//------------------FacebookLogins-------------


	public void SetSocialLogin(string EmailID,string PicURL,string SocialID,string PlayerName,string SocialType)
	{
		StartCoroutine(SocialLoginCalled(EmailID, PicURL, SocialID, PlayerName,SocialType));
	}	


	public void SetPlayerXP(long XPAmount, long LevelAmount)
	{
		StartCoroutine(SetXpCalled(XPAmount,LevelAmount));
	}	


		
	public void SetForceExteriorUpgrade(string ArenaNumber,int ItemNumber,string ItemName,int  UpgradeValue) {
		StartCoroutine(PostForceExtUpgrade(ArenaNumber, ItemNumber, ItemName ,UpgradeValue));
	}

		//--------------------Unlock Arena
	public void ArenaUnlock(string ArenaNum){
		StartCoroutine(PostArenaUnlock(ArenaNum));
	}


	public void CasinoUnlock(){
		StartCoroutine (PostCasinoUnlock ());
	}

	public void InviteFriends(){
		StartCoroutine(PostInviteFBFriendsData());
	}

	public void LikeFBPage(){
		StartCoroutine(PostLikeFBFriendsData());
	}

	public void ReSetAllUserData(){
		StartCoroutine(PostResetAllUserDataData());
	}

	public void ReSetUserDataforUserSelect(){
		StartCoroutine(PostResetUserDataDataForUserSelect());
	}

	public void TaskClaimed(string ArenaNum, int taskListLength){
		StartCoroutine(PostTaskClaimed(ArenaNum,taskListLength));
	}

	public void ArenaEarningClaimed(string ArenaNum){
		StartCoroutine (PostEarningClaimed (ArenaNum));
	}

	public void ArenaAutoMaticMachinePurchased(string ArenaNumber,  int LevelNo,  string IsPurchased){
		StartCoroutine(PostAutomaticMachineUnlockData(ArenaNumber,LevelNo,IsPurchased));
		}

	public void GetGemByAds () {
		StartCoroutine (PostAdsWatchs ());
	}


//*************server results


	 IEnumerator checkForAPIResetResult(UnityWebRequest result, string apiName)
	{
		result.SetRequestHeader("Authorization",PlayerPrefs.GetString("Token"));

		yield return null;
		yield return result.SendWebRequest();
		if (result.isNetworkError)
		{

		}
		else
		{
			Dictionary<string, object> dict = Json.Deserialize(result.downloadHandler.text) as Dictionary<string, object>;
			string checkStatus = dict["status"].ToString();
			// Deleting everything also clears "IsUserExist" and "RunningAppVersion".
			// OnRegisterCalled writes the version back as 2; the existence flag stays unset until
			// the next preStartCalls.
			PlayerPrefs.DeleteAll();
			_Inst.RegisterLogin(false);
			// The registration started just above is still in flight while the hub screen loads
			// and new-user defaults are applied, so those steps run without a token until the
			// reply arrives.
			DynamicUIScript.instance.loadScreenWithSofie("ArenaHub");
			GlobalDataHandler.instance.SetDataForNewUser();
			DynamicUIScript.instance.ResetLoadingBar.SetActive(false);
			GlobalDataHandler.instance.reset_ServerValues = false;
		}
	}

	IEnumerator  checkForAPIResetResultForUserSelect(UnityWebRequest result, string apiName)
	{
		result.SetRequestHeader("Authorization", PlayerPrefs.GetString("Token"));
		yield return null;
		yield return result.SendWebRequest();
		if (result.isNetworkError)
		{

		}
		else
		{
			Dictionary<string, object> dict = Json.Deserialize(result.downloadHandler.text) as Dictionary<string, object>;
			LogToGUI.Log(apiName + "  Status is  " + result.downloadHandler.text);
			string checkStatus = dict["status"].ToString();
		}
	}
	/// <summary>
	/// Shared sender for most write requests. It adds the current token, waits one frame, sends,
	/// and then only logs. It neither retries nor changes local state, and a network error ends it
	/// after logging.
	/// </summary>
	IEnumerator checkForAPIResult(UnityWebRequest result, string apiName)
	{
		result.SetRequestHeader("Authorization", PlayerPrefs.GetString("Token"));
		Debug.Log("Token is on api side : " + PlayerPrefs.HasKey("Token"));
		Debug.Log(apiName + "   Data  Sending =  1   "+result.downloadHandler.text);
		Debug.Log(apiName + "   Data  Sending =   2  "+result);
		yield return null;
		yield return result.SendWebRequest();
		Debug.Log(apiName + "   result.downloadHandler.text    " + result.downloadHandler.text);
		if (result.isNetworkError)
		{
			Debug.Log("Error While Sending: " + result.error);

		}
		else
		{
			Dictionary<string, object> dict = Json.Deserialize(result.downloadHandler.text) as Dictionary<string, object>;
			Debug.Log(apiName + "  Status is  " + result.downloadHandler.text);
			string checkStatus = dict["status"].ToString();

			Debug.Log("apiName is  " + apiName);
			if (checkStatus.Contains("true"))
			{
				if (result.isNetworkError)
				{
					Debug.Log("Error  " + apiName + "  --> " + result.error);
				}
				else{
					Debug.Log(" " + apiName + "  --> " + result.downloadHandler.text);

				}

			}
			else{
				Debug.Log("API Returns false   Store API to Send Again Here **********===========" );
			}
		}
	}



	//**************
	public void startDownlod(string getURL){
		
		StartCoroutine(DownloadAndSaveImages(getURL));

	}

	/// <summary>
	/// Downloads an image and writes its raw bytes to Image.png in persistentDataPath. The file is
	/// written only when it does not already exist, so a later download with a different URL leaves
	/// the first saved image in place.
	/// </summary>
	IEnumerator DownloadAndSaveImages(string url)
	{
		WWW www = new WWW(url);
		yield return www;
		Texture2D texture = new Texture2D(www.texture.width, www.texture.height, TextureFormat.DXT1, false);
		www.LoadImageIntoTexture(texture);
		Rect rec = new Rect(0, 0, texture.width, texture.height);
		string gameStateFilePath = Path.Combine(Application.persistentDataPath, "Image.png");
		if (!File.Exists(gameStateFilePath)) {
			File.WriteAllBytes(gameStateFilePath, www.bytes);
		}
		www.Dispose();
		www = null;
	}

	/// <summary>
	/// Returns null when the file is missing. The 2×2 texture is only a placeholder; LoadImage
	/// resizes it to the decoded image.
	/// </summary>
	public Texture2D LoadPNG(string filePath)
	{

		Texture2D tex = null;

		if (File.Exists(filePath))
		{
			byte[] fileData = File.ReadAllBytes(filePath);
			tex = new Texture2D(2, 2);
			tex.LoadImage(fileData); //..this will auto-resize the texture dimensions.
		}
		return tex;
	}

	//-------

	public void ReLogin(){
		// Restarts the whole startup chain. Once "IsUserExist" is 1, this goes straight to
		// StartCalls and RegisterLogin.
		preStartCalls();
	}

	/// <summary>
	/// Always describes 40 levels. itemNumber is 0-based while the keys read are 1-based, so item 0
	/// reflects "&lt;arena&gt;-Levels-1".
	/// </summary>
	public string SetleveldataAssistance(string ArenaNum)
	{
		JsonLevelData[] aa = new JsonLevelData[40];

		for (int i = 0; i < 40; i++){
			// When the stored lock status reads back false, the level is reported unlocked with
			// its stored stars. Otherwise it is reported locked and stars are not set.
			if (!GlobalDataHandler.instance.setMissionTypeLockStatus(ArenaNum + "-Levels-" + (i + 1).ToString(),false )) {
				aa[i] = new JsonLevelData();
				aa[i].itemNumber = i;
				aa[i].isLocked = false;
				aa[i].stars = GlobalDataHandler.instance.setLevelStatus(ArenaNum + "-Levels-" + (i + 1).ToString(), 0 ,false);

			}
			else{
				aa[i] = new JsonLevelData();
				aa[i].itemNumber = i;
				aa[i].isLocked = true;
			}
		}
		string playerToJason = JsonHelper.ToJson(aa, true);
		LogToGUI.Log("   playerToJason Level Data ---------   " + playerToJason);

		aa = null; 

		System.GC.Collect();

		return convertJSON_To_JSONArray(playerToJason);
	}

	/// <summary>
	/// Builds one entry per index from 0 to foodListLenght − 1, each with the stored upgrade level.
	/// A length of 0 produces an empty array and a negative length throws when the array is
	/// created.
	/// </summary>
	public string SetfoodupgradeAssistance(string ArenaNum,  int foodListLenght, string upgradeType) {
		JsonGetSet[] arra = new JsonGetSet[foodListLenght];

		for (int i = 0; i < foodListLenght; i++) {
			arra [i] = new JsonGetSet ();
			arra [i].itemNumber = i;
			arra [i].foodName = "Not applicable here as per localization";
			arra [i].upgradeValue = GlobalDataHandler.instance.setUpgradeStatus (ArenaNum + upgradeType + i.ToString (), 0, false);

		}

		string playerToJason = JsonHelper.ToJson (arra, true);
		LogToGUI.Log("   playerToJason ---------   " + playerToJason);

		arra = null; 

		System.GC.Collect();
		return convertJSON_To_JSONArray(playerToJason);

	}

	public string SetExteriorUpgradeAssistance(string ArenaNum,  int ExtListLenght,  string upgradeType) {
		JsonExteriorData[] arra = new JsonExteriorData[ExtListLenght];
		int  upgrade_1;
		for (int i = 0; i < ExtListLenght; i++) {
			upgrade_1 = 0;
			arra [i] = new JsonExteriorData ();
			arra [i].itemNumber = i;
			arra [i].name = "Not applicable here as per localization";
			// Concatenating the int directly gives the same key text as i.ToString(), so upgrade_1
			// and upgradeValue read the same stored level. upgrade_1 is also used to look up that
			// level's duration.
			upgrade_1 = GlobalDataHandler.instance.setUpgradeStatus (ArenaNum + upgradeType + i, upgrade_1, false);
			arra [i].upgradeValue = GlobalDataHandler.instance.setUpgradeStatus (ArenaNum + upgradeType + i.ToString (), 0, false);
			arra [i].upgrade_duration = getTime (upgrade_1);
		}

		string playerToJason = JsonHelper.ToJson (arra, true);
		LogToGUI.Log ("   ---------   " + playerToJason);

		arra = null; 

		System.GC.Collect();

		return convertJSON_To_JSONArray(playerToJason);


	}

	/// <summary>
	/// Takes the part of the current upgrade model's needTimeToUpgrade string that matches the
	/// given level and parses it as an int. Text that is not an integer throws a FormatException.
	/// </summary>
	private int getTime(int _upgrade){
		int returnTime= 0;
		returnTime = int.Parse (FoodManagerAssistance.gerStringValuesByParts (DBAccessBridge.instanceDB.currentUpgradeModel.needTimeToUpgrade, _upgrade));
		return returnTime;
	}

	public string SetTaskListAssistance(string ArenaNum, int tskListLength)
	{
		JsonTaskData[] arra = new JsonTaskData[tskListLength];

		for (int i = 0; i < tskListLength; i++)
		{
			arra[i] = new JsonTaskData();
			arra[i].taskNo = i;
            // The key is built as arena + "-TaskArena0" + arena + "-" + index, so arena "4" task 2
            // reads "4-TaskArena04-2". This matches the loader's keys only for single-digit arena
            // numbers.
            arra[i].isClaimed = GlobalDataHandler.instance.setClaimedStatus(ArenaNum + "-TaskArena0" + ArenaNum  + "-" + i.ToString(), true, false);
		}


		string playerToJason = JsonHelper.ToJson(arra, true);
		LogToGUI.Log("   ---------   " + playerToJason);

		arra = null; 

		System.GC.Collect();
		return convertJSON_To_JSONArray(playerToJason);
	}

	/// <summary>
	/// Marks achievement i as code "A&lt;i+1&gt;" only when the PlayerPrefs key of the same name
	/// equals 1; other entries keep the type's default code.
	/// </summary>
	public string SetAchievementListAssistance(int tskListLength)
	{
		string aa = string.Empty;
		JsonGetSetAchievement[] arra = new JsonGetSetAchievement[tskListLength];

		for (int i = 0; i < tskListLength; i++)
		{
			arra[i] = new JsonGetSetAchievement();
			aa = "A"+(i+1).ToString();
			if(PlayerPrefs.GetInt(aa)==1){
				arra[i].code = "A"+(i+1).ToString();
			}
		}


		string playerToJason = JsonHelper.ToJson(arra, true);
		LogToGUI.Log("   --------- Achievement  " + playerToJason);

		arra = null; 

		System.GC.Collect();
		return convertJSON_To_JSONArray(playerToJason);
	}

	/// <summary>
	/// Takes the text between the first '[' and the next ']' and puts it back in brackets. For
	/// example, 'x[{"a":1},{"a":2}]y' becomes '[{"a":1},{"a":2}]'. Input with no '[' throws an
	/// IndexOutOfRangeException, and the items must not contain bracket characters themselves.
	/// </summary>
	public string  convertJSON_To_JSONArray(string PlayerToJason)
	{
		String[] splitData_2 = PlayerToJason.Split('[');
		splitData_2 = splitData_2[1].Split(']');
		splitData_2[0] = "[" + splitData_2[0] + "]";

		String completeSring = splitData_2[0];
		return completeSring;
	} 


	public void swaparena(int prevNumber){
		StartCoroutine (PostArenaSwap(prevNumber));
	}

	IEnumerator PostArenaSwap (int prevNumber) {
		int newNumber = 0;
		// Maps 2 to 3 and 3 to 5; any other previous number sends newNumber 0.
		switch(prevNumber){
		case 2: newNumber = 3;
			break;
		case 3: newNumber = 5;
			break;

		}

		WWWForm FormData = new WWWForm ();
		FormData.AddField ("prevNumber", "" + prevNumber);
		FormData.AddField ("newNumber", "" + newNumber);

		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.arenaSwap, FormData);
		LogToGUI.Log (" Arena Swap Function || prevNumber = " + prevNumber + " ||  newNumber =    " + newNumber);
		StartCoroutine (checkForAPIResultArenaSwap (uwr, APILinks.arenaSwap,newNumber));
		yield return null;
	}

	IEnumerator checkForAPIResultArenaSwap(UnityWebRequest result, string apiName,int newNumber) {
		result.SetRequestHeader("Authorization", PlayerPrefs.GetString("Token"));

		yield return null;
		yield return result.SendWebRequest();
		if (result.isNetworkError)
		{

		}
		else
		{
			Dictionary<string, object> dict = Json.Deserialize(result.downloadHandler.text) as Dictionary<string, object>;
			LogToGUI.Log(apiName + "  Status is  " + result.downloadHandler.text);
			string checkStatus = dict["status"].ToString();
			LogToGUI.Log(apiName + "   result.downloadHandler.text    " + result.downloadHandler.text);
			// Swapping from 3 chains into a second swap: 3→5 is followed by swaparena(2), which
			// posts 2→3. That reply has newNumber 3, so it refreshes the UI and ends the chain. A
			// network error at either step stops the chain without a refresh.
			if (newNumber == 5) {
				swaparena (2);
			} else {
				DynamicUIScript.instance.dataFromServer ();
			}
		}
	}




	/// <summary>
	/// Uses the same mapping and endpoint as swaparena. Its handler only continues the chain for
	/// newNumber 5 and never refreshes the UI itself: cancelling from 2 posts 2→3 and stops, while
	/// cancelling from 3 falls through to swaparena(2), which refreshes.
	/// </summary>
	public void swaparenaCancel(int prevNumber){
		StartCoroutine (PostArenaSwapCancel(prevNumber));
	}

	IEnumerator PostArenaSwapCancel (int prevNumber) {
		int newNumber = 0;
		switch(prevNumber){
		case 2: newNumber = 3;
			break;
		case 3: newNumber = 5;
			break;

		}

		WWWForm FormData = new WWWForm ();
		FormData.AddField ("prevNumber", "" + prevNumber);
		FormData.AddField ("newNumber", "" + newNumber);

		UnityWebRequest uwr = UnityWebRequest.Post (APILinks.arenaSwap, FormData);
		StartCoroutine (checkForAPIResultArenaSwapCancel (uwr, APILinks.arenaSwap,newNumber));
		yield return null;
	}

	IEnumerator checkForAPIResultArenaSwapCancel(UnityWebRequest result, string apiName,int newNumber) {
		result.SetRequestHeader("Authorization", PlayerPrefs.GetString("Token"));

		yield return null;
		yield return result.SendWebRequest();
		if (result.isNetworkError)
		{

		}
		else
		{
			Dictionary<string, object> dict = Json.Deserialize(result.downloadHandler.text) as Dictionary<string, object>;
			LogToGUI.Log(apiName + "  Status is  " + result.downloadHandler.text);
			string checkStatus = dict["status"].ToString();
			if (newNumber == 5) {
				swaparena (2);
			} 
		}
	}




	public void getSocial(){
		StartCoroutine (PostSocial());
	}

	IEnumerator PostSocial() {
		WWWForm FormData = new WWWForm ();	
		UnityWebRequest uwr = UnityWebRequest.Get(APILinks.getSocial);
		StartCoroutine(checkForAPIResultGetSocial(uwr, APILinks.getSocial));
		yield return null;
	}

	/// <summary>
	/// Mirrors four server flags into PlayerPrefs as 1 or 0: Facebook login, Google login, friend
	/// invite and page like. The flags are written only when the status is true; otherwise the
	/// stored values are left unchanged.
	/// </summary>
	IEnumerator checkForAPIResultGetSocial(UnityWebRequest result, string apiName) {
		result.SetRequestHeader("Authorization", PlayerPrefs.GetString("Token"));

		yield return null;
		yield return result.SendWebRequest();
		if (result.isNetworkError)
		{

		}
		else
		{
			var node = JSON.Parse(result.downloadHandler.text);
			var statusNode = node["status"];
			LogToGUI.Log(apiName + "   ==============================result.downloadHandler.text    " + result.downloadHandler.text);
			if ((bool)statusNode) {
				var fbLoginNode = node["data"]["isFbLoggedIn"];
				var googleLoginNode = node["data"]["isGoogleLoggedIn"];
				var fbInvitedNode = node["data"]["isFriendInvite"];
				var fbLikedNode = node["data"]["isLiked"];
				if ((bool)fbLoginNode) {
					PlayerPrefs.SetInt ("FBLogin", 1);
				}
				else{
					PlayerPrefs.SetInt ("FBLogin", 0);
				}

				if ((bool)googleLoginNode) {
					PlayerPrefs.SetInt ("GmailLogin", 1);
				}
				else{
					PlayerPrefs.SetInt ("GmailLogin", 0);
				}

				if ((bool)fbInvitedNode) {
					PlayerPrefs.SetInt ("FriendSector", 1);
				}
				else{
					PlayerPrefs.SetInt ("FriendSector", 0);
				}

				if ((bool)fbLikedNode) {
					PlayerPrefs.SetInt ("FBLike", 1);
				}
				else{
					PlayerPrefs.SetInt ("FBLike", 0);
				}

			}
		}
	}



	public void getGemAds(){
		StartCoroutine (Postads());
	}

	IEnumerator Postads() {
		WWWForm FormData = new WWWForm ();	
		UnityWebRequest uwr = UnityWebRequest.Get(APILinks.getGemAds);
		StartCoroutine(checkForAPIResultGetAds(uwr, APILinks.getGemAds));
		yield return null;
	}

	/// <summary>
	/// The server's flag selects the gem-ad state. False means the ad can be watched now, so the
	/// button is enabled. True means a cooldown is running, so the timer starts. Both branches
	/// store the server's UTC time in GlobalDataHandler first.
	/// </summary>
	IEnumerator checkForAPIResultGetAds(UnityWebRequest result, string apiName) {
		result.SetRequestHeader("Authorization", PlayerPrefs.GetString("Token"));

		yield return null;
		yield return result.SendWebRequest();
		if (result.isNetworkError)
		{

		}
		else
		{
			var node = JSON.Parse(result.downloadHandler.text);
			var statusNode = node["status"];
			if ((bool)statusNode) {
				var flag = node["data"]["flag"];
				if (!(bool)flag) {
					PlayerPrefs.SetInt ("GemAdsTimer", 0);
					JSONNode data=node["data"]["storedUtcTime"];
					// DateTime.Parse uses the current culture and throws on text it cannot parse,
					// which ends the coroutine before the button or timer is updated.
					UTCTimeFromServer = DateTime.Parse ((string)data);
					GlobalDataHandler.instance.setAdsGemTime(UTCTimeFromServer);
					DynamicUIScript.instance.getGemsAdsButton.enabled=true;
					DynamicUIScript.instance.getGemsAdsText.text="Watch Video";
				} else {
					PlayerPrefs.SetInt ("GemAdsTimer", 1);
					JSONNode data=node["data"]["storedUtcTime"];
					UTCTimeFromServer = DateTime.Parse ((string)data );
					GlobalDataHandler.instance.setAdsGemTime(UTCTimeFromServer);
					DynamicUIScript.instance.stratGemTimer();
				}

			}
		}
	}

	public void getUserDataAfterAppSycn() {
		StartCoroutine (GetUserAppLaunchData());
	}
	/// <summary>
	/// Sends the same request as AppLaunchCalled but keeps only the profile name and picture URL,
	/// which are stored in "FBName" and "FBURL" through SimpleJSON's string conversion. Balances
	/// and XP from this reply are ignored.
	/// </summary>
	IEnumerator GetUserAppLaunchData() {
		WWWForm FormData = new WWWForm();
		FormData.AddField("lat", "23.1");
		FormData.AddField("lng", "43.1");
		FormData.AddField("device_timezone_offset", "" + System.TimeZone.CurrentTimeZone.GetUtcOffset(System.DateTime.Now).TotalMinutes);
		FormData.AddField("language", "English");
		if (Application.platform == RuntimePlatform.Android)
		{
			FormData.AddField("device_type", "ANDROID");
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			FormData.AddField("device_type", "IOS");
		}
		else
		{
			FormData.AddField("device_type", "ANDROID");
		}
		FormData.AddField("device_time", "" + System.DateTime.Now);


		UnityWebRequest uwr = UnityWebRequest.Post(APILinks.AppLaunchLink, FormData);
		LogToGUI.Log(" Form Data    =     " + FormData.data);
		uwr.SetRequestHeader("Authorization", PlayerPrefs.GetString("Token"));
		LogToGUI.Log("Token is set " + PlayerPrefs.HasKey("Token"));
		yield return uwr.SendWebRequest();
		LogToGUI.Log("My Status After app Launch " + uwr.downloadHandler.text);
		if (uwr.isNetworkError)
		{
			LogToGUI.Log("Error While Sending: " + uwr.error);

		}
		else
		{
			LogToGUI.Log("-=========== " + uwr.downloadHandler.text);
			Dictionary<string, object> dict = Json.Deserialize(uwr.downloadHandler.text) as Dictionary<string, object>;

			// Unlike AppLaunchCalled, there is no null check on the parsed dictionary here, and
			// "True" is the only status text that passes.
			if (dict["status"].ToString() == "True")
			{

				var node = JSON.Parse(uwr.downloadHandler.text);
				var purl = node["userData"]["pic_url"];
				var name = node ["userData"] ["name"];
				PlayerPrefs.SetString ("FBName", name);
			PlayerPrefs.SetString("FBURL", purl);

			}else{
				LogToGUI.Log("App Launch Failed " + uwr.downloadHandler.text);
			}
		}
	}
}
