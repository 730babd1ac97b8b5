using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// One list entry for one arena task. It fills its texts from the task model that is current at
/// setup, and pays out when the task is claimed.
/// </summary>
public class TaskScript : MonoBehaviour
{
    //The text to either change the text according to the selected arena or the current arena
    public Text TaskText;

    //The text to either change the text according to the selected arena or the current arena
    public Text XPText;

    //The text to either change the text according to the selected arena or the current arena
    public Text GoldText;

    //The text to either change the text according to the selected arena or the current arena
    public Text claimText;

    public Button claimButton;

    public Image taskImage;

    public GameObject IconObj;                  //Tick object at left

    public GameObject taskTickImageObj;         //Tick object at right

    public GameObject particleEnable;           //Particle Effect

    public ScrollItem scrollItemscript;         //item reference

    int num;

    Scene scene;

    string tasktemp = string.Empty;

    //calling the functions after a short delay
    void Start()
    {
      
        // Setup runs in a coroutine so it can wait before reading the shared task state.
        StartCoroutine(ClickIt());
    }

    //delay when the task complete
    IEnumerator ClickIt()
    {
        // This is a realtime wait, so the 0.25 s still passes when Time.timeScale is 0.
        yield return new WaitForSecondsRealtime(0.25f);
        // Subscribe before the status check, because the claimed branch below unsubscribes again.
        TaskManagerScript.OnClicked += onTaskDone;
        // tasktemp is the 1-based task id, so a shared count of 0 gives "1". onClick reuses it to
        // ask for this same task later.
        tasktemp = (DynamicUIScript.instance.taskCount + 1).ToString();     //index plus 1, becuase task start from 1
        getUpgradeValuesFromDB();
    }

    //getting the current task according to the selected arenas
    void getUpgradeValuesFromDB()
    {
        //checking the current level values for the tasks
        if (DynamicUIScript.instance.getCurrentLevelValuesFortaskUpgrades(tasktemp, DynamicUIScript.instance.ArenaNum, DynamicUIScript.instance.upgradeType))
        {
            TaskText.text = DynamicUIScript.instance.currentModel.taskTitle;
            XPText.text = DynamicUIScript.instance.currentModel.claimedXP;
            GoldText.text = DynamicUIScript.instance.currentModel.claimedGold;

            // num is the 0-based index used in the status keys. The key joins ArenaNum,
            // upgradeListName and num, e.g. arena "2", list L and num 0 give "2" + L + "0".
            num = DynamicUIScript.instance.taskCount;

            //if the task is claimed then remove it, otherwise update the task status
            if (GlobalDataHandler.instance.setClaimedStatus(DynamicUIScript.instance.ArenaNum + DynamicUIScript.instance.upgradeListName + num.ToString(), true, false))
            {
                TaskManagerScript.OnClicked -= onTaskDone;
                scene = SceneManager.GetActiveScene();
                scrollItemscript.OnRemoveMe();
            }
            else
            {
                // For an unclaimed task, check the done status now so a finished task shows its
                // ticks without waiting for OnClicked.
                onTaskDone();
            }
            // The shared counter moves on only when the task was found, and only after num was
            // taken, so the next entry reads the next task.
            DynamicUIScript.instance.taskCount++;
        }
    }

    //when task item clicked
    public void onClick()
    {
        //checking the current level values for the tasks
        if (DynamicUIScript.instance.getCurrentLevelValuesFortaskUpgrades(tasktemp, DynamicUIScript.instance.ArenaNum, DynamicUIScript.instance.upgradeType))
        {
            //play sound
            SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);

            //default stuff
            DynamicUIScript.instance.Detailed_Information.SetActive(true);
            DynamicUIScript.instance.Detailed_InformationBackground.SetActive(true);

            DynamicUIScript.instance.DetailedInformation_Text.text = DynamicUIScript.instance.currentModel.taskDescription;
        }
        else
        {
            Debug.Log("  taskCount is  " + tasktemp);
        }
    }

    //if the task is claimed
    public void onTaskClaimed()
    {
        //to make sure the task can be only claimed if its done, not before
        claimButton.interactable = false;

        // Unsubscribe first so a later OnClicked cannot turn the claim button back on for this
        // entry.
        TaskManagerScript.OnClicked -= onTaskDone;
      

        // The guard keeps the pending task count from going below zero.
        if (TaskManagerScript.instace.taskCount > 0)
        {
            TaskManagerScript.instace.taskCount--;
        }
        //update the current and gold
        GlobalDataHandler.instance.setClaimedStatus(DynamicUIScript.instance.ArenaNum + DynamicUIScript.instance.upgradeListName + num.ToString(), true, true);
        // Each arena sends its own report value. Arenas other than "1" to "5" send no report but
        // are still paid.
        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":
                APIClass._Inst.TaskClaimed(DynamicUIScript.instance.ArenaNum, 27);        //send report
                break;
            case "2":
                APIClass._Inst.TaskClaimed(DynamicUIScript.instance.ArenaNum, 23);
                break;
            case "3":
                APIClass._Inst.TaskClaimed(DynamicUIScript.instance.ArenaNum, 26);
                break;
            case "4":
                APIClass._Inst.TaskClaimed(DynamicUIScript.instance.ArenaNum, 26);
                break;
            case "5":
                APIClass._Inst.TaskClaimed(DynamicUIScript.instance.ArenaNum, 26);
                break;
        }
      

        // The text is parsed with int.Parse, so non-numeric text throws here, after the claimed
        // status was already written.
        GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() + int.Parse(GoldText.text.ToString()));
        GlobalDataHandler.instance.setCurrentXP(int.Parse(XPText.text.ToString()));

        // The upper menu is refreshed only after both gold and XP were written.
        DynamicUIScript.instance.updateUpperMenu();

        particleEnable.SetActive(true);         //Enable the particle effect

        TaskManagerScript.instace.aud.Play();          //Play the success sound

        scrollItemscript.RemoveWithSound();
    }

    //when the task is done ,updating the claimed
    public void onTaskDone()
    {
        try
        {
            if (GlobalDataHandler.instance.setTaskDoneStatus(DynamicUIScript.instance.ArenaNum + DynamicUIScript.instance.upgradeListName + num.ToString(), true, false))
            {
                // The button's interactable flag marks the entry as already shown done, so
                // repeated OnClicked calls swap the icons only once.
                if (!claimButton.interactable)
                {
                    taskImage.enabled = false;
                    IconObj.SetActive(true);
                    taskTickImageObj.SetActive(true);
                    claimButton.interactable = true;
                }
            }
        }
        catch (System.Exception)
        {
        }
    }

    //Unsubscribe from the function
    void OnDisable()
    {
        // Unsubscribe from the static event so it no longer calls this entry. The entry is then
        // destroyed, so disabling it removes it for good.
        TaskManagerScript.OnClicked -= onTaskDone;
        Destroy(this.gameObject);
    }
}
