// Stand-in for the AppLovin SDK's Unity plug-in: an interstitial that is always loaded; showing it
// sends "HIDDENINTER" (closed) to the listener object, as the plug-in does through UnitySendMessage.
using UnityEngine;

public static class AppLovin
{
	static string listenerName;

	public static void SetSdkKey(string sdkKey)
	{
	}

	public static void InitializeSdk()
	{
	}

	public static void SetTestAdsEnabled(string enabled)
	{
	}

	/// <summary>Names the GameObject that gets onAppLovinEventReceived(event).</summary>
	public static void SetUnityAdListener(string gameObjectName)
	{
		listenerName = gameObjectName;
	}

	public static void PreloadInterstitial()
	{
	}

	public static bool HasPreloadedInterstitial()
	{
		return true;
	}

	/// <summary>The ad is closed at once: the listener gets HIDDENINTER before this returns.</summary>
	public static void ShowInterstitial()
	{
		Debug.Log("AppLovin interstitial shown");
		GameObject listener = listenerName == null ? null : GameObject.Find(listenerName);
		if (listener != null)
			listener.SendMessage("onAppLovinEventReceived", "HIDDENINTER");
	}
}
