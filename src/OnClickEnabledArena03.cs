/*
 * Handles presses on counter objects and fills free item slots. If the object's name contains
 * "DoNutMachine", a press starts one timed dispensing cycle. Its length comes from the corn
 * machine upgrade, and a flag blocks further presses until the cycle ends. At the end of the
 * cycle, every unlocked slot whose child 0 is hidden gets that child shown. Any other object shows
 * child 0 on the first unlocked empty slot for each press. The gesture handlers are subscribed in
 * OnEnable and removed in OnDisable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TouchScript.Gestures;
using System;

public class OnClickEnabledArena03 : MonoBehaviour
{
    /// <summary>
    /// Slots are checked in list order; a slot counts only when its Availability.isLock is false,
    /// and it is empty while child 0 is inactive.
    /// </summary>
    public List<GameObject> items;
    float CornDispencerTime = (13f -0);
    /// <summary>
    /// True from the start of a dispensing cycle until cornOnTable finishes, so presses during a
    /// cycle are ignored.
    /// </summary>
    bool startCornDispencer = false;
    [Header(" --Need refrence on DoNut Machine only--")]
    public DoNutMachineArena03 doNutmachine;
    public AudioSource audSorce;
    private void OnEnable()
    {
        GetComponent<PressGesture>().Pressed += pressedhandler;
        GetComponent<ReleaseGesture>().Released += releasedHandler;
    }

    private void pressedhandler(object sender, EventArgs e)
    {
        if (name.Contains("DoNutMachine"))
        {
            if (!startCornDispencer)
            {
                startCornDispencer = true;
                // Upgrade levels 0 to 3 map to 13, 8, 9 and 4 seconds; any other value keeps the
                // previous time.
                switch (Arena03GameManager.instance.CornMachineUpgradeValue)
                {
                    case 0:
                        CornDispencerTime = (13f );
                        break;
                    case 1:
                        CornDispencerTime = (8f );
                        break;
                    case 2:
                        CornDispencerTime = (9f );
                        break;
                    case 3:
                        CornDispencerTime = (4f );
                        break;
                }
                // During the first donut tutorial level, the tutorial moves from step 8 to step 9.
                if (PlayerPrefs.GetInt("ServeDoNut") == 0 && DynamicUIScript.instance.LevelHitNumber == 1)
                {

                    Arena03GameManager.instance.tutorial[8].SetActive(false);
                    Arena03GameManager.instance.tutorial[9].SetActive(true);
                }
                doNutmachine.OnStart();
                StartCoroutine(cornOnTable(CornDispencerTime));
            }

        }
        else {

            Debug.Log("2...........");
            for (int i = 0; i < items.Count; i++)
            {
                if (!items[i].transform.GetComponent<Availability>().isLock)
                {
                    // During the first cake tutorial level, this object's BoxCollider is disabled
                    // and the tutorial moves from step 0 to 1; the check runs for each unlocked
                    // slot that is visited.
                    if(PlayerPrefs.GetInt("ServeCake") == 0 && DynamicUIScript.instance.LevelHitNumber == 1)
                    {
                        transform.GetComponent<BoxCollider>().enabled = false;
                        Arena03GameManager.instance.tutorial[0].SetActive(false);
                        Arena03GameManager.instance.tutorial[1].SetActive(true);
                    }
                    if (!items[i].transform.GetChild(0).gameObject.activeSelf)
                    {
                        items[i].transform.GetChild(0).gameObject.SetActive(true);
                        audSorce.Play();
                        // The loop stops after filling one slot, so each press fills at most one;
                        // if no slot is empty, only the log runs.
                        break;
                    }
                       
                }

            }
        }
    }
    IEnumerator cornOnTable(float time)
    {
        Debug.Log("3...........");
        audSorce.clip = SoundManager03Script.instance.cooking_DoughnutMachine;
        audSorce.Play();
        // The wait adds 0.15 s to the upgrade time, so level 1 waits 8.15 s before the machine
        // sound stops.
        yield return new WaitForSeconds(time + 0.15f);
        audSorce.Stop(); 
        doNutmachine.OnStop();
        // There is no break here, so one finished cycle fills every unlocked empty slot and plays
        // the completion sound once for each slot filled.
        for (int i = 0; i < items.Count; i++)
        {
            if (!items[i].transform.GetComponent<Availability>().isLock)
            {
                if (!items[i].transform.GetChild(0).gameObject.activeSelf)
                {
                    items[i].transform.GetChild(0).gameObject.SetActive(true);
                    SoundScript._instance.playMe(SoundManager03Script.instance.DoughnutCompleteSound);
                    if (PlayerPrefs.GetInt("ServeDoNut") == 0 && DynamicUIScript.instance.LevelHitNumber == 1)
                    {
                        transform.GetComponent<BoxCollider>().enabled = false;
                        Arena03GameManager.instance.tutorial[9].SetActive(false);
                        Arena03GameManager.instance.tutorial[10].SetActive(true);
                    }

                }
            }

        }
        // The flag is cleared only when the coroutine reaches this point, which allows the next
        // press to start a new cycle.
        startCornDispencer = false;
    }

    private void releasedHandler(object sender, EventArgs e)
    {
    }

    private void OnDisable()
    {
        GetComponent<PressGesture>().Pressed -= pressedhandler;
        GetComponent<ReleaseGesture>().Released -= releasedHandler;
    }
}
