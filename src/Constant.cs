/// <summary>
/// Shared constants: string keys for the high score, sound and settings, short upgrade codes, and
/// display caps for weapon and vehicle stats. It also holds ButtonTypes for previous and next
/// buttons, and WeaponUpgradeStatus with one int per upgrade. None of it has logic, so other code
/// must use these exact strings to reach the same entries.
/// </summary>
public enum ButtonTypes
{
    NotDefined,
    Previous,
    Next
};
public static class Constants {
	public const string HighScoreKey = "highScore";
	public const string SoundKey = "sound";
    public const string leaderBoardId = "com.brinovio.test.leaderboard";
    public const string noAdsIap = "com.brinovio.test.removeads";

    // The Upgrade keys are used as dictionary as well as nsdict keys.
    public const string sniperRifleKey = "sniperRifle";
    /// <summary>
    /// These upgrade codes are the same two-letter strings as in PlistKeys, so changing one list
    /// without the other makes them name different entries.
    /// </summary>
    public const string quickReload = "qr";
    public const string nightVision = "nv";
    public const string thermalUpgrade = "tu";
    public const string ammoUpgrade = "au";
    public const string clipUpgrade = "cu";
    public const string silencerUpgrade = "sp";
    public const string pistolUpgrade = "pu";
    public const string stockUpgrade = "su";
    public const string barrelUpgrade = "bu";
    public const string scopeUpgrade = "sc";

    // Weapon properties values limits.
    public const string damageString = "damage";
    public const string rangeString = "range";
    public const string stabilityString = "stability";
    public const string zoomString = "zoom";
    public const string clipString = "clip";
    public const string reloadString = "reload";

    // These must be max values that we want to show at a time.
    public const float maxDamageValue = 3500;
    public const float maxStabilityValue = 15;
    public const float maxZoomValue = 25;
    public const float maxClipSizeValue = 40;
    public const float maxRangeValue = 4000;
    public const float maxReloadValue = 1;

    // Vehicle properties values limits.
    public const int maxSpeedValue = 400;
    public const int maxAcceleration = 15;
    public const int maxSteeringValue = 10;
    public const int maxDurabilityValue = 10;

    // Settings.
    public const string music = "music";
    public const string audio = "audio";
    public const string notification = "notifs";
    public const string blood = "blood";
    public const string graphics = "graphics";
};
// These are the value keys for reading weapon properties.
public static class PlistKeys
{
	/// <summary>
	/// QuickReloading and ClipSize map to the same codes as Constants.quickReload and
	/// Constants.clipUpgrade despite the differing names.
	/// </summary>
	public const string QuickReloading = "qr";
	public const string NightVision = "nv";
	public const string ThermalUpgrade = "tu";
	public const string AmmoUpgrade = "au";
	public const string ClipSize = "cu";
	public const string SilencerUpgrade = "sp";
	public const string PistolGripUpgrade = "pu";
	public const string StockUpgrade = "su";
	public const string BarrelUpgrade = "bu";
	public const string ScopeUpgrade = "sc";
};

/// <summary>
/// Eight int fields, one per upgrade. Quick reload and thermal have codes in Constants and
/// PlistKeys but no field here.
/// </summary>
public struct WeaponUpgradeStatus
{
	public int nightVision;
	public int ammoUpgrade;
	public int clipUpgrade;
	public int silencerUpgrade;
	public int pistolUpgrade;
	public int stockUpgrade;
	public int barrelUpgrade;
	public int scopeUpgrade;
};
