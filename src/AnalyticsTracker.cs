/*
 * Keeps one analytics recorder alive across scene loads and turns each custom game event into one
 * log line that names the event and its string parameters. The first instance to wake claims the
 * static field, which is how it can be reached; the event methods only build a string and log it,
 * with nothing sent or stored.
 */
using UnityEngine;

/// <summary>
/// Singleton that lives for the whole run. Records the game's custom analytics events; each event
/// is written to the log with its parameters.
/// </summary>
public class AnalyticsTracker : MonoBehaviour
{
    public static AnalyticsTracker instance;

    void Awake()
    {
        // The first copy to wake becomes the instance and survives scene changes; any later copy,
        // such as one built when its scene loads again, removes itself so only one remains.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            // This destroys the whole GameObject, not just this component, so anything else on
            // that object goes too.
            Destroy(this.gameObject);
        }
    }

    public void AnalyticsLevelFailedCustomEvents(string arena, string level)
    {
        Debug.Log("Analytics LevelFailed arena: " + arena + " level: " + level);
    }

    public void AnalyticsLevelPlayButtonCustomEvents(string arena, string level)
    {
        Debug.Log("Analytics LevelPlayButton arena: " + arena + " level: " + level);
    }

    /// <summary>
    /// Price and amounts arrive as text and are logged as given, without being parsed or checked.
    /// </summary>
    public void AnalyticsInAppPurchaseCustomEvents(string price, string isoCode, string productId)
    {
        Debug.Log("Analytics InAppPurchase price: " + price + " currency: " + isoCode + " product: " + productId);
    }

    public void AnalyticsWatchAdsCustomEvents(string adsName)
    {
        Debug.Log("Analytics WatchAds network: " + adsName);
    }

    public void AnalyticsCasinoBetCustomEvents(string amount)
    {
        Debug.Log("Analytics CasinoBet amount: " + amount);
    }

    public void AnalyticsCasinoWinCustomEvents(string gold, string gems)
    {
        Debug.Log("Analytics CasinoWin gold: " + gold + " gems: " + gems);
    }

    public void AnalyticsUpgradeCustomEvents(string arena, string level, string item, string category)
    {
        Debug.Log("Analytics Upgrade arena: " + arena + " level: " + level + " item: " + item + " category: " + category);
    }

    public void AnalyticsClaimCustomEvents(string arena, string amount)
    {
        Debug.Log("Analytics Claim arena: " + arena + " amount: " + amount);
    }

    public void AnalyticsArenaUnlockCustomEvents(string arena)
    {
        Debug.Log("Analytics ArenaUnlock arena: " + arena);
    }
}
