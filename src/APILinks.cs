/*
 * Keeps the server's endpoint paths as private static suffixes and exposes each full request
 * address as a read-only static property that joins the shared base with one suffix. Every getter
 * concatenates anew on each read, so a change to the base or to a suffix shows up in every later
 * read. The one public field holds a separate prefix for image addresses. Callers only read
 * properties here; nothing in this class sends a request.
 */
using UnityEngine;

public class APILinks
{

    /// <summary>
    /// Ends with a slash, unlike the API base, so callers append a bare file name; it is public and
    /// not readonly, so any code may reassign it.
    /// </summary>
    public static string ImagePrefix = "http://images.example:4000/images/";

    /// <summary>
    /// Has no trailing slash, and each suffix begins with one, so joining them gives exactly one
    /// separator; every property below depends on this field.
    /// </summary>
    private static string URLDomain = "https://api.example:4001/api/v2";

    /// <summary>
    /// Suffixes are private, so callers can only get complete addresses through the properties.
    /// </summary>
    private static string AppLaunchSufix = "/user/appLaunch";
    private static string RegisterSufix = "/user/register";
    private static string SocialLoginSufix = "/user/socialLogin";
    private static string SetGoldSufix = "/user/setGold";
    private static string SetGemSufix = "/user/setGem";
    private static string SetXPSufix = "/user/setXp";

    private static string SpecialOffersSufix = "/offer/get";
    /// <summary>
    /// The /user-arena/ prefix is part of each suffix string itself; the getters add nothing but
    /// the base in front.
    /// </summary>
    private static string ArenaUnlockSufix = "/user-arena/unlockedArena";
    private static string TaskClaimedSufix = "/user-arena/Task/Claim";
    private static string AutoMachineSufix = "/user-arena/Arena/Purchase";
    private static string ArenaEarningin24HoursSuffix = "/user-arena/Arena/Earning";

    /// <summary>
    /// Not the same path as GetGemAdsSufix (/user/gem/isUnlock); WatchAdsAndGetGems and getGemAds
    /// point at these two different endpoints.
    /// </summary>
    private static string GetGemsWathAdsSuffix = "/user/gem/Unlock";
    private static string UnLockCasinoSuffix = "/user/unLockCasino";

    private static string InviteFriendSuffix = "/user/inviteFriend";

    private static string LikeFBPageSuffix = "/user/likeFriend";

    private static string RESetAllDataSuffix = "/user/resetAll";

    private static string ArenaOperationSufix = "/user-arena/user/operation";

    private static string GetArenaDetailSufix = "/user-arena/get";

    private static string UpgradeFoodSufix = "/user-arena/upgradeFood";
    private static string UpgradeKitchenSufix = "/user-arena/upgradeKitchen";
    private static string UpgradeExteriorSufix = "/user-arena/upgradeExterior";
    private static string UpgradeExteriorWithAdsSufix = "/user-arena/upgradeExteriorWithAds";
    private static string ForceExteriorUpgradeSufix = "/user-arena/forceExteriorUpgrade";
    private static string ExteriorTimeDiffSufix = "/user-arena/exteriorTimeDiff";
    private static string SetLevelSufix = "/user-arena/setLevelData";
    private static string GetLevelSufix = "/user-arena/getLevelData";
    private static string SendDailyRewardCollectedSufix = "/user/claimDailyReward";

    /// <summary>
    /// A single path with several segments, returned whole as one address by getSocial.
    /// </summary>
    private static string GetSocialSufix = "/user/isInviteFriend/isLiked/isCasinoLockUnlock";
    private static string GetGemAdsSufix = "/user/gem/isUnlock";
    private static string UserAppVersionSufix = "/user/appVersion";
    private static string UserInAppPurchaseSufix = "/user/inApp/Purchase";
    private static string UserAdsCountSufix = "/user/ads/count";
    private static string TaskClaimedListSufix = "/user-arena/Task/List";
    private static string AchievementClaimedListSufix = "/user-achievement/get";
    private static string ArenaSwapSufix = "/user/swapArenas";
    /// <summary>
    /// Differs only in letter case from the public property below it; C# treats them as two
    /// members, so both names compile side by side.
    /// </summary>
    private static string IsExistUserCheckForNewInstall = "/user/is_device_registered";
    public static string isExistUserCheckForNewInstall
    {
        // Like every getter here, builds a new string on each read by appending the suffix to the
        // base.
        get
        {
            return URLDomain + IsExistUserCheckForNewInstall;
        }
    }

    public static string getGemAds
    {
        get
        {
            return URLDomain + GetGemAdsSufix;
        }
    }

    public static string getSocial
    {
        get
        {
            return URLDomain + GetSocialSufix;
        }
    }

    public static string arenaSwap
    {
        get
        {
            return URLDomain + ArenaSwapSufix;
        }
    }

    public static string getTaskList
    {
        get
        {
            return URLDomain + TaskClaimedListSufix;
        }
    }

    public static string getAchievementList
    {
        get
        {
            return URLDomain + AchievementClaimedListSufix;
        }
    }

    /// <summary>
    /// Property names follow no single pattern (some end in Link, some start lower case), so find
    /// an endpoint by the suffix field its getter returns.
    /// </summary>
    public static string AppLaunchLink
    {
        get
        {
            return URLDomain + AppLaunchSufix;
        }
    }

    public static string RegisterLink
    {
        get
        {
            return URLDomain + RegisterSufix;
        }
    }

    public static string SocialLoginLink
    {
        get
        {
            return URLDomain + SocialLoginSufix;
        }
    }

    public static string SetGoldLink
    {
        get
        {
            return URLDomain + SetGoldSufix;
        }
    }

    public static string SetGemLink
    {
        get
        {
            return URLDomain + SetGemSufix;
        }
    }

    public static string SetXPLink
    {
        get
        {
            return URLDomain + SetXPSufix;
        }
    }

    public static string GetArenaDetailLink
    {
        get
        {
            return URLDomain + GetArenaDetailSufix;
        }
    }

    public static string UpgradeFoodLink
    {
        get
        {
            return URLDomain + UpgradeFoodSufix;
        }
    }

    public static string UpgradeKitchenLink
    {
        get
        {
            return URLDomain + UpgradeKitchenSufix;
        }
    }

    public static string UpgradeExteriorLink
    {
        get
        {
            return URLDomain + UpgradeExteriorSufix;
        }
    }

    public static string UpgradeExteriorWithAdsLink
    {
        get
        {
            return URLDomain + UpgradeExteriorWithAdsSufix;
        }
    }

    public static string ForceExteriorUpgradeLink
    {
        get
        {
            return URLDomain + ForceExteriorUpgradeSufix;
        }
    }

    /// <summary>
    /// Named without the Link ending but built the same way as the rest.
    /// </summary>
    public static string ExteriorTimeDiff
    {
        get
        {
            return URLDomain + ExteriorTimeDiffSufix;
        }
    }

    public static string SetLevelLink
    {
        get
        {
            return URLDomain + SetLevelSufix;
        }
    }

    public static string GetLevelLink
    {
        get
        {
            return URLDomain + GetLevelSufix;
        }
    }

    public static string SendDailyRewardCollected
    {
        get
        {
            return URLDomain + SendDailyRewardCollectedSufix;
        }
    }

    public static string SpecialOffersLink
    {
        get
        {
            return URLDomain + SpecialOffersSufix;
        }
    }

    public static string ArenaUnlockLink
    {
        get
        {
            return URLDomain + ArenaUnlockSufix;
        }
    }

    /// <summary>
    /// Spelled differently from its field TaskClaimedSufix; it returns the claim path, while
    /// getTaskList returns the list path under the same /user-arena/Task/ prefix.
    /// </summary>
    public static string TaskClimedLink
    {
        get
        {
            return URLDomain + TaskClaimedSufix;
        }
    }

    public static string AutoMachineLink
    {
        get
        {
            return URLDomain + AutoMachineSufix;
        }
    }
    /// <summary>
    /// Returns a fixed address; any time span in the name is not part of what is built here.
    /// </summary>
    public static string ArenaearningIN24Hours
    {
        get
        {
            return URLDomain + ArenaEarningin24HoursSuffix;
        }
    }

    public static string WatchAdsAndGetGems
    {
        get
        {
            return URLDomain + GetGemsWathAdsSuffix;
        }
    }

    public static string UnlockCasinoLink
    {
        get
        {
            return URLDomain + UnLockCasinoSuffix;
        }
    }

    public static string InviteFriendLink
    {
        get
        {
            return URLDomain + InviteFriendSuffix;
        }
    }
    public static string LikeFBLink
    {
        get
        {
            return URLDomain + LikeFBPageSuffix;
        }
    }

    /// <summary>
    /// Like all properties here it returns just the address; the reset happens only when some
    /// caller sends a request to it.
    /// </summary>
    public static string ResetAllUserdataLink
    {
        get
        {
            return URLDomain + RESetAllDataSuffix;
        }
    }

    public static string ArenaOperationLink
    {
        get
        {
            return URLDomain + ArenaOperationSufix;
        }
    }

    public static string AppVersionLink
    {
        get
        {
            return URLDomain + UserAppVersionSufix;
        }
    }

    public static string InAppPurchaseLink
    {
        get
        {
            return URLDomain + UserInAppPurchaseSufix;
        }
    }

    /// <summary>
    /// The last of the getters; adding an endpoint means a new private suffix plus a property of
    /// this same form.
    /// </summary>
    public static string AdsCountLink
    {
        get
        {
            return URLDomain + UserAdsCountSufix;
        }
    }


}
