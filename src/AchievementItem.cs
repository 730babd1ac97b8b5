using UnityEngine;
using UnityEngine.UI;

public enum AchievementProgressType {Count,Percentage,Level}
/// <summary>
/// One row in the achievements list. ongoing holds the reward labels, done the claimed state with a
/// particle system as its first child, and progressType[0] the counter text (child 0) and slider
/// (child 1). SetValues needs at least two progressType entries.
/// </summary>
public class AchievementItem : MonoBehaviour
{
    [SerializeField]
    public string achievementId;
   
    public Transform ongoing;
    public Transform done;
    public string AchivementID;
    public GameObject[] progressType;

    public string AchivementTitle;
    public string AchivementDescription;
    public Text titleText;
    public Text descriptionForAchievement;
    public int TargetValue;
    public int CurrentValue;
    public int RewardXP;
    public int RewardGold;

    private int xp;
    private int coins;

    /// <summary>
    /// Copies the serialized achievementId into AchivementID, the field sent on claim and used as
    /// the PlayerPrefs key.
    /// </summary>
    public void AddData(AchievementItem MyData)
    {
        AchivementID = MyData.achievementId;
       
    }

    void OnEnable()
    {
        progressType[0].transform.GetChild(0).GetComponent<Text>().text = CurrentValue + "/" + TargetValue;
        progressType[0].transform.GetChild(1).GetComponent<Slider>().maxValue = TargetValue;
        progressType[0].transform.GetChild(1).GetComponent<Slider>().value = CurrentValue;

        // Every item enable runs all 23 setValuesOnceSetAchivievement calls, so a list of N items
        // repeats them N times.
        for (int i = 0; i < 23; i++)
        {
            GlobalDataHandler.instance.setValuesOnceSetAchivievement(i);
        }
    }

    public void AchievementClaimed()
    {
        ongoing.gameObject.SetActive(false);
        done.gameObject.SetActive(true);
        done.GetChild(0).GetComponent<ParticleSystem>().Play();

        foreach (var item in progressType)
        {
            item.SetActive(false);
        }

        // The UI switches to done first, then the claim is posted, the local flag set and gold
        // added; updateUpperMenu runs after so the header shows the new gold.
        AchivementAPIClass._Inst.ClaimedAchivement(AchivementID);
        PlayerPrefs.SetInt(AchivementID, 1);
        GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + RewardGold);
        GlobalDataHandler.instance.setCurrentXP(RewardXP);

        DynamicUIScript.instance.updateUpperMenu();
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.AchivementUnlock);
    }


    /// <summary>
    /// CurrentValue is not copied; progress arrives later through SetValues or UpdateValues.
    /// </summary>
    public void SetFirstValues(AchievementItem MyData)
    {
        AchivementTitle = MyData.AchivementTitle;
        AchivementDescription = MyData.AchivementDescription;
        AchivementID = MyData.AchivementID;
        TargetValue = MyData.TargetValue;
        RewardXP = MyData.RewardXP;
        RewardGold = MyData.RewardGold;

        titleText.text = AchivementTitle;
        descriptionForAchievement.text = AchivementDescription;
    }

    public void SetValues( int state = 0, int currentVal = 0)
    {
        ongoing.GetChild(0).GetChild(0).GetComponent<Text>().text = RewardXP.ToString();
        ongoing.GetChild(1).GetChild(0).GetComponent<Text>().text = RewardGold.ToString();

        CurrentValue = currentVal;
        progressType[0].transform.GetChild(0).GetComponent<Text>().text = currentVal + "/" + TargetValue;
        // maxValue is set before value because Slider clamps value to its current range. Example:
        // old max 10, new target 100, current 50; setting value first would clamp it to 10, and it
        // would stay 10 after the max grows.
        progressType[0].transform.GetChild(1).GetComponent<Slider>().maxValue = TargetValue;
        progressType[0].transform.GetChild(1).GetComponent<Slider>().value = currentVal;

        // State 0 is in progress with counter and slider, 1 is in progress showing
        // progressType[1], 2 is claimed. Any other value updates the numbers but leaves visibility
        // as it was.
        switch (state)
        {
            case 0:
                ongoing.gameObject.SetActive(true);
                progressType[0].SetActive(true);
                progressType[1].SetActive(false);
                done.gameObject.SetActive(false);
                break;
            case 1:
                ongoing.gameObject.SetActive(true);
                progressType[0].SetActive(false);
                progressType[1].SetActive(true);
                done.gameObject.SetActive(false);
                break;
            case 2:
                progressType[0].SetActive(false);
                progressType[1].SetActive(false);
                ongoing.gameObject.SetActive(false);
                done.gameObject.SetActive(true);       
                break;


        }


    }

    /// <summary>
    /// Stores the value only; the label and slider change on the next OnEnable or SetValues.
    /// </summary>
    public void UpdateValues(int CurrentValues)
    {
        CurrentValue = CurrentValues;
    }
}
