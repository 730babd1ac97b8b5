/// <summary>
/// Builds every achievement endpoint from one base URL plus a path suffix, so changing URLDomain
/// moves all of them at once.
/// </summary>
public class AchivementAPIList
{
    private static string URLDomain = "https://game-server.example:4001/api/v2";

    /// <summary>
    /// Each suffix starts with "/" and URLDomain has no trailing slash; a new suffix must follow
    /// the same form or the joined path breaks.
    /// </summary>
    private static string GetAchivementSufix = "/user-achievement/get";
    private static string LevelCompletedSufix = "/user-achievement/levelCompleted";
    private static string CustomerServedSufix = "/user-achievement/customerServed";
    private static string SpendGemSufix = "/user-achievement/spendGem";
    private static string EarnMoreThanTargetSufix = "/user-achievement/earnMoreThanTarget";
    private static string SpendOnUpgradesSufix = "/user-achievement/spendOnUpgrades";
    private static string DishBurnedSufix = "/user-achievement/dishBurned";
    private static string FastFoodSufix = "/user-achievement/fastFood";
    private static string CallRepairSufix = "/user-achievement/callRepair";
    private static string SellDrinkSufix = "/user-achievement/sellDrink";
    private static string WinGoldCasinoSufix = "/user-achievement/winGoldInCasino";
    private static string SpendGoldInCasinoSufix = "/user-achievement/spendGoldInCasino";
    private static string AchivementClaimedSufix = "/user-achievement/claim";
    /// <summary>
    /// Tips and arena earnings use paths outside /user-achievement on the same base URL.
    /// </summary>
    private static string TipsEarnedSufix = "/user/setGoldTips";
    private static string Arena24EarningSufix = "/user-arena/Arena/Earning";



    /// <summary>
    /// Each getter concatenates on every read; none of these links is cached.
    /// </summary>
    public static string GetAchivementLink
    {
        get
        {
            return URLDomain +  GetAchivementSufix;
        }
    }
    public static string LevelCompletedLink
    {
        get
        {
            return URLDomain +  LevelCompletedSufix;
        }
    }
    public static string CustomerServedLink
    {
        get
        {
            return URLDomain +  CustomerServedSufix;
        }
    }
    public static string SpendGemLink
    {
        get
        {
            return URLDomain +  SpendGemSufix;
        }
    }
    public static string EarnMoreThanTargetLink
    {
        get
        {
            return URLDomain +  EarnMoreThanTargetSufix;
        }
    }
    public static string SpendOnUpgradesLink
    {
        get
        {
            return URLDomain +  SpendOnUpgradesSufix;
        }
    }
    public static string DishBurnedLink
    {
        get
        {
            return URLDomain + DishBurnedSufix;
        }
    }
    public static string FastFoodLink
    {
        get
        {
            return URLDomain +  FastFoodSufix;
        }
    }
    public static string CallRepairLink
    {
        get
        {
            return URLDomain + CallRepairSufix;
        }
    }
    public static string SellDrinkLink
    {
        get
        {
            return URLDomain + SellDrinkSufix;
        }
    }
    public static string WinGoldCasinoLink
    {
        get
        {
            return URLDomain + WinGoldCasinoSufix;
        }
    }
  
    public static string SpendGoldInCasinoLink
    {
        get
        {
            return URLDomain + SpendGoldInCasinoSufix;
        }
    }
    public static string AchivementClaimedLink
    {
        get
        {
            return URLDomain + AchivementClaimedSufix;
        }
    }
    public static string EarnedTipLink
    {
        get
        {
            return URLDomain + TipsEarnedSufix;
        }
    }
    public static string Earned24ArenaLink
    {
        get
        {
            return URLDomain + Arena24EarningSufix;
        }
    }
}
