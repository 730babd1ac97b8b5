using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The hub's daily reward panel (FoodCourtManager.DailyRewardGO). It shows the gold waiting and the
/// time to the next reward; a claim pays only after the server confirms it.
/// </summary>
public class DailyRewards : MonoBehaviour
{
    public static DailyRewards _instance;

    public Text rewardText;     // gold waiting to be claimed
    public Text timerText;      // time to the next reward

    // Each waiting reward pays this much gold.
    const int GoldPerReward = 100;

    int rewardCount;
    long secondsToNextReward;

    void Awake()
    {
        _instance = this;
    }

    /// <summary>
    /// FoodCourtManager activates the panel only the first time, so the panel shows itself.
    /// </summary>
    public void ShowReward(int count, long timeToNextReward)
    {
        gameObject.SetActive(true);
        rewardCount = count;
        secondsToNextReward = timeToNextReward;
        rewardText.text = (count * GoldPerReward).ToString();
        StopAllCoroutines();
        StartCoroutine(CountDown());
    }

    IEnumerator CountDown()
    {
        while (secondsToNextReward > 0)
        {
            TimeSpan interval = TimeSpan.FromSeconds(secondsToNextReward);
            timerText.text = ((int)interval.TotalHours).ToString("00") + "h:" + interval.Minutes.ToString("00") + "m:" + interval.Seconds.ToString("00") + "s";
            yield return new WaitForSecondsRealtime(1f);
            secondsToNextReward--;
        }
        timerText.text = "00h:00m:00s";
    }

    /// <summary>
    /// The claim button. APIClass calls OnRewardSuccess when the server confirms the claim.
    /// </summary>
    public void ClaimButtonClicked()
    {
        APIClass._Inst.RewardCollected();
    }

    /// <summary>
    /// Pays the waiting rewards and closes the panel the way its close button does.
    /// </summary>
    public void OnRewardSuccess()
    {
        GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + rewardCount * GoldPerReward);
        DynamicUIScript.instance.updateUpperMenu();
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.DailyRewardsClaimed);
        FoodCourtManager.instance.CloseButtonClickedOnDailyReward();
        gameObject.SetActive(false);
    }
}
