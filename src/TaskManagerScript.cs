using System;
using UnityEngine;

/// <summary>
/// Singleton that lives for the whole run. Marks tasks done when the game reports them, counts the
/// done tasks waiting for a claim, and tells the task list entries (TaskScript) through OnClicked.
/// </summary>
public class TaskManagerScript : MonoBehaviour
{
    public static TaskManagerScript instace;

    public static event Action OnClicked;

    public int taskCount;           // done tasks not claimed yet; TaskScript counts a claim down

    public AudioSource aud;         // task done / task claimed sound

    // 0-based task numbers in arena 1's task list (StaticData "FoodTasks", keys "1-TaskArena01-N").
    const int AllPlateFilledTask = 1;
    const int FoodsUpgradesTask = 2;

    void Awake()
    {
        if (instace == null)
        {
            instace = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Called for each filled chicken or omelette plate; the task is done when all six are filled.
    /// </summary>
    public void taskArena01AllPlateFilled()
    {
        if (GameManagerScript.instance.totalPlateFilled >= 6)
        {
            taskDone("1-TaskArena01-" + AllPlateFilledTask);
        }
    }

    /// <summary>
    /// Called after a food or kitchen upgrade of arena 1 was bought.
    /// </summary>
    public void taskArena01FoodsUpgrades()
    {
        taskDone("1-TaskArena01-" + FoodsUpgradesTask);
    }

    // A task already done is not counted again.
    void taskDone(string key)
    {
        if (!GlobalDataHandler.instance.setTaskDoneStatus(key, true, false))
        {
            GlobalDataHandler.instance.setTaskDoneStatus(key, true, true);
            taskCount++;
            aud.Play();
            if (OnClicked != null)
            {
                OnClicked();
            }
        }
    }
}
