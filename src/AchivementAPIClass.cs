using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;
using UnityEngine.Networking;
using EncryptionLibrary;
using System.Security.Cryptography;

/// <summary>
/// Sends gameplay events to the achievement service and loads earned achievements into PlayerPrefs
/// and GlobalDataHandler. Every request runs as a coroutine on this object, so it must be active
/// when a public method is called, and disabling it stops requests still waiting for a reply.
/// </summary>
public class AchivementAPIClass : MonoBehaviour
{
    public static AchivementAPIClass _Inst;
    void Awake()
    {
        // Only the first instance to wake becomes _Inst; later instances leave it unchanged.
        if (!_Inst)
        {
            _Inst = this;
        }
    }


    void OnEnable()
    {
        // Re-enabling clears the fast-food window, so entries added before a disable no longer
        // count.
        TempList = new List<int>();
        TempInt = 0;
    }



    // GET ALL ACHIVEMENTS API
    private List<int> TempList;
    private int TempInt;
    /// <summary>
    /// The request is created here, but getUserAchivementStoredData adds the auth header and sends
    /// it.
    /// </summary>
    IEnumerator GetAchivements()
    {
        UnityWebRequest uwr = UnityWebRequest.Get(AchivementAPIList.GetAchivementLink);
        StartCoroutine(getUserAchivementStoredData(uwr, APILinks.GetArenaDetailLink));
        yield return null;
    }
    IEnumerator getUserAchivementStoredData(UnityWebRequest result, string apiName)
    {
        // The header must be set before SendWebRequest, since UnityWebRequest rejects header
        // changes once sent. The token is read at send time, so a new login applies to later
        // requests.
        result.SetRequestHeader("Authorization", PlayerPrefs.GetString("Token"));
        yield return null;
        yield return result.SendWebRequest();
        Debug.Log("Achivement data is ----------------   " + result.downloadHandler.text);
        string TempString = string.Empty;
        if (result.isNetworkError) { } else
        {
            var TempJson = JSON.Parse(result.downloadHandler.text);
            var status = TempJson["status"];
            if (status)
            {
                // Flags A1 to A23 are read from the first element of data.achievment; the key
                // spelling has to match the service response exactly.
                for (int i = 0; i < 23; i++)
                {
                    TempString = "A" + (i + 1).ToString();
                    if (TempJson["data"]["achievment"][0][TempString])
                    {
                        Debug.Log(" achievment name = " + TempString);
                        // Flags are only ever raised to 1 here; a flag missing from the response
                        // keeps whatever value PlayerPrefs already holds.
                        PlayerPrefs.SetInt(TempString, 1);
                    }
                }

                // Totals from data.achievementData go straight to GlobalDataHandler, one setter
                // per counter, with no local adjustment.
                int PostInt = 0;
                PostInt = TempJson["data"]["achievementData"]["gemSpent"];
                GlobalDataHandler.instance.setSpend20Gems(PostInt);
                PostInt = TempJson["data"]["achievementData"]["goldSpentOnUpgrades"];
                GlobalDataHandler.instance.setSpend10000GoldOnUpgrades(PostInt);
                PostInt = TempJson["data"]["achievementData"]["burnedDishes"];
                GlobalDataHandler.instance.setBurn100dishesFromAPI(PostInt);
                PostInt = TempJson["data"]["achievementData"]["repairCount"];
                GlobalDataHandler.instance.setUseRepairMachine10TimesAPI(PostInt);
                PostInt = TempJson["data"]["achievementData"]["drinkSold"];
                GlobalDataHandler.instance.setSellDrinksAPI(PostInt);
                PostInt = TempJson["data"]["achievementData"]["goldSpentInCasino"];
                GlobalDataHandler.instance.set10000GoldInCasino(PostInt);
            }
        }
    }
    // FINISH

    // CALL LEVEL COMPLETED
    IEnumerator PostLevelCompleted(int value)
    {
        // Only updatedValue depends on the argument; reset, value, arenaNumber and level are the
        // same fixed strings on every call.
        WWWForm FormData = new WWWForm();
        FormData.AddField("reset", "true");
        FormData.AddField("value", "1");
        FormData.AddField("arenaNumber" ,"1");
        FormData.AddField("level", "1");
        FormData.AddField("updatedValue", value.ToString());
        UnityWebRequest uwr = UnityWebRequest.Post(AchivementAPIList.LevelCompletedLink, FormData);
        StartCoroutine(checkForAPIResult(uwr, AchivementAPIList.LevelCompletedLink));
        yield return null;
    }
    // FINISH



    // CUSTOMER SERVED
    IEnumerator PostCustomerServed()
    {
        WWWForm FormData = new WWWForm();
        // Event-only endpoints (customer served, earn more than target, fast food, casino win)
        // post an empty form; the request itself is the report.
        UnityWebRequest uwr = UnityWebRequest.Post(AchivementAPIList.CustomerServedLink, FormData);
        StartCoroutine(checkForAPIResult(uwr, AchivementAPIList.CustomerServedLink));
        yield return null;
    }
    // FINISH

    // GEMS SPENT
    IEnumerator PostGemSpent(int GemCount)
    {
        WWWForm FormData = new WWWForm();
        // Field names differ by endpoint: gemSpent here, goldSpent for upgrade and casino
        // spending, upgradeValue for burnt dishes, repairs and drinks. A rename must match what
        // the service expects.
        FormData.AddField("gemSpent", string.Empty + GemCount);
        UnityWebRequest uwr = UnityWebRequest.Post(AchivementAPIList.SpendGemLink, FormData);
        StartCoroutine(checkForAPIResult(uwr, AchivementAPIList.SpendGemLink));
        yield return null;
    }
    // FINISH


    // EARN MORE THAN TARGET
    IEnumerator PostEarnMoreThanTarget()
    {
        WWWForm FormData = new WWWForm();
        UnityWebRequest uwr = UnityWebRequest.Post(AchivementAPIList.EarnMoreThanTargetLink, FormData);
        StartCoroutine(checkForAPIResult(uwr, AchivementAPIList.EarnMoreThanTargetLink));
        yield return null;
    }
    // FINISH



    // SPENT COINS ON UPGRADE
    IEnumerator PostCoinSpent(int CoinCount)
    {
        WWWForm FormData = new WWWForm();
        FormData.AddField("goldSpent", string.Empty + CoinCount);
        UnityWebRequest uwr = UnityWebRequest.Post(AchivementAPIList.SpendOnUpgradesLink, FormData);
        StartCoroutine(checkForAPIResult(uwr, AchivementAPIList.SpendOnUpgradesLink));
        yield return null;
    }
    // FINISH

    // TOTAL DISH BURNT
    IEnumerator PostDishBurnt(int value)
    {
        WWWForm FormData = new WWWForm();
        FormData.AddField("upgradeValue", string.Empty + value);
        UnityWebRequest uwr = UnityWebRequest.Post(AchivementAPIList.DishBurnedLink, FormData);
        StartCoroutine(checkForAPIResult(uwr, AchivementAPIList.DishBurnedLink));
        yield return null;
    }
    // FINISH


    // FAST FOOD
    IEnumerator PostFastFood()
    {
        WWWForm FormData = new WWWForm();
        UnityWebRequest uwr = UnityWebRequest.Post(AchivementAPIList.FastFoodLink, FormData);
        StartCoroutine(checkForAPIResult(uwr, AchivementAPIList.FastFoodLink));
        yield return null;
    }
    // FINISH

    // CALLED REPAIR GUY
    IEnumerator PostCalledRepair(int Value)
    {
        WWWForm FormData = new WWWForm();
        FormData.AddField("upgradeValue", Value.ToString());
        UnityWebRequest uwr = UnityWebRequest.Post(AchivementAPIList.CallRepairLink, FormData);
        StartCoroutine(checkForAPIResult(uwr, AchivementAPIList.CallRepairLink));
        yield return null;
    }
    // FINISH

    // SELL DRINKS
    IEnumerator PostSellDrinks(int Value)
    {
        WWWForm FormData = new WWWForm();
        FormData.AddField("upgradeValue", Value.ToString());
        UnityWebRequest uwr = UnityWebRequest.Post(AchivementAPIList.SellDrinkLink, FormData);
        StartCoroutine(checkForAPIResult(uwr, AchivementAPIList.SellDrinkLink));
        yield return null;
    }
    // FINISH

    // WON 1000 GOLD
    IEnumerator PostWon1000Gold()
    {
        WWWForm FormData = new WWWForm();
        UnityWebRequest uwr = UnityWebRequest.Post(AchivementAPIList.WinGoldCasinoLink, FormData);
        StartCoroutine(checkForAPIResult(uwr, AchivementAPIList.WinGoldCasinoLink));
        yield return null;
    }
    // FINISH

    // COINS SPENT IN CASINO
    IEnumerator PostCoinsSpentCasino(int CoinCount)
    {
        WWWForm FormData = new WWWForm();


        FormData.AddField("goldSpent", CoinCount.ToString());



        UnityWebRequest uwr = UnityWebRequest.Post(AchivementAPIList.SpendGoldInCasinoLink, FormData);
        StartCoroutine(checkForAPIResult(uwr, AchivementAPIList.SpendGoldInCasinoLink));
        yield return null;
    }
    // FINISH

    // TIPS EARNED SUBMIT
    IEnumerator PostTipsAchived(int TipAmount)
    {
        WWWForm FormData = new WWWForm();
        // This AddField overload takes the int directly; the other posts convert to string first,
        // and both reach the form as text.
        FormData.AddField("goldTips", TipAmount);
        UnityWebRequest uwr = UnityWebRequest.Post(AchivementAPIList.EarnedTipLink, FormData);
        StartCoroutine(checkForAPIResult(uwr, AchivementAPIList.EarnedTipLink));
        yield return null;
    }
    // FINISH



    // ACHIVEMENT CLAIMED
    IEnumerator PostAchivementClaimed(string RewardID)
    {
        WWWForm FormData = new WWWForm();
        // The service identifies the claimed achievement by this code, which AchievementItem
        // passes as its AchivementID.
        FormData.AddField("code", RewardID);
        UnityWebRequest uwr = UnityWebRequest.Post(AchivementAPIList.AchivementClaimedLink, FormData);
        StartCoroutine(checkForAPIResultClaim(uwr, AchivementAPIList.AchivementClaimedLink));
        yield return null;
    }
    // FINISH


    // ALL API FUNCTION CALLS FROM OTHER SCRIPTS
    public void GetAllAchivements()
    {
        // Each public entry point starts the matching coroutine and returns at once; no caller
        // waits for or receives the service reply.
        StartCoroutine(GetAchivements());
    }
    public void CallLevelComplete(int value)
    {
        StartCoroutine(PostLevelCompleted(value));
    }
    public void CustomerServed()
    {
        StartCoroutine(PostCustomerServed());
    }
    public void GemsSpent(int GemCount)
    {
        StartCoroutine(PostGemSpent(GemCount));
    }
    public void DishWasBurnt(int value)
    {
        StartCoroutine(PostDishBurnt(value));
    }
    public void RepairGuyCalled(int value)
    {
        StartCoroutine(PostCalledRepair(value));
    }
    public void DrinkSold(int value)
    {
        StartCoroutine(PostSellDrinks(value));
    }
    public void Won1000Gold()
    {
        StartCoroutine(PostWon1000Gold());
    }
    public void CasinoCoinsSpent(int CoinCount)
    {
        StartCoroutine(PostCoinsSpentCasino(CoinCount));
    }
    public void EarnedMoreThanTarget()
    {
        StartCoroutine(PostEarnMoreThanTarget());
    }
    public void TipsEarned(int TipAmount)
    {
        StartCoroutine(PostTipsAchived(TipAmount));
    }
    public void ClaimedAchivement(string AchivementID)
    {
        StartCoroutine(PostAchivementClaimed(AchivementID));
    }





    /// <summary>
    /// Fast-food check: each call stays in TempList for 3 seconds, and the post fires whenever more
    /// than 3 entries are held at once. Example: calls at 0, 1, 2 and 2.5 s give 4 entries at 2.5 s
    /// and one post; a fifth call at 2.8 s posts again.
    /// </summary>
    IEnumerator CheckForFFood(int Which)
    {
        TempList.Add(Which);
        if (TempList.Count > 3)
        {
            StartCoroutine(PostFastFood());
        }
        yield return new WaitForSeconds(3);
        // Remove drops only one matching entry, so repeated values of Which each count separately
        // toward the limit.
        TempList.Remove(Which);
    }
    public void SpentOnUpgrades(int coinSpent)
    {
        StartCoroutine(PostCoinSpent(coinSpent));
    }

    //----------------------     COMMON METHODES TO CALL REQUEST AND GET RESULT    ------------------------//
    IEnumerator checkForAPIResultClaim(UnityWebRequest result, string apiName)
    {
        result.SetRequestHeader("Authorization", PlayerPrefs.GetString("Token"));
        yield return null;
        yield return result.SendWebRequest();

    }

    /// <summary>
    /// Shared sender for progress posts: the token header goes on before sending, and the reply is
    /// checked only for a network error.
    /// </summary>
    IEnumerator checkForAPIResult(UnityWebRequest result, string apiName)
    {
        result.SetRequestHeader("Authorization", PlayerPrefs.GetString("Token"));
        Debug.Log("Data What we sending  =     " + result.downloadHandler.text + "// with api link = " + apiName);
        yield return null;
        yield return result.SendWebRequest();
        if (result.isNetworkError)
        {
        }
    }
    //--------------------------     COMMON METHODES END    ----------------------------//
}
