/*
 * Runs an espresso machine's brew cycle for the upgrade level held by Arena03GameManager. On
 * enable, _startMachine waits half a second, stores the level in Upgrade, picks that level's fill
 * time and shows that level's idle character object. It starts a cycle at once only when the
 * PlayerPrefs key ServeCake is 1. Each cycle, startMachine, turns on the four animators for the
 * level and swaps idle for jump, waits GlassFillTimer seconds, then reverses both. refreshGlass
 * and startMachineAnimTut start further cycles.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EspressoMachineHandlerScriptArena03 : MonoBehaviour
{
    /// <summary>
    /// All six arrays are indexed by upgrade level, so each needs an entry for every level the
    /// manager can report.
    /// </summary>
    public Animator[] UpperPart;
    public Animator[] JumpBase;
    public Animator[] JumpSpring;
    public Animator[] CofeeBeans;
    private int Upgrade;
    public Sprite[] WaterCupBlank;
    public Sprite[] waterCupFill;
    public GameObject[] AnimJacobJump;
    public GameObject[] AnimJacobIdel;

    /// <summary>
    /// Starts at 2 and is replaced after the half-second delay, so a cycle started before then
    /// waits only 2 seconds and uses level 0.
    /// </summary>
    [HideInInspector]
    public float GlassFillTimer = 2f;

    void OnEnable()
    {
        StartCoroutine(_startMachine());
    }


    public void startMachineAnimTut()
    {
        // Starts a cycle without stopping one already running, so an earlier cycle's end can
        // switch the animators off while this one still waits.
        StartCoroutine(startMachine());
    }

    IEnumerator _startMachine()
    {
        yield return new WaitForSeconds(0.5f);

       Upgrade = Arena03GameManager.instance.drinkMachineUpgradeValue;

        switch (Arena03GameManager.instance.drinkMachineUpgradeValue)
        {
            // Level 0 waits 16 seconds, 1 waits 8, 2 waits 9 and 3 waits 4; any other value
            // matches no case and leaves timer and objects unchanged.
            case 0:  // base model
                GlassFillTimer = 16f;
                AnimJacobIdel[0].SetActive(true);
                AnimJacobJump[0].SetActive(false);
                break;
            case 1:  // upgrade 1
                GlassFillTimer = 8f;
                AnimJacobIdel[1].SetActive(true);
                AnimJacobJump[1].SetActive(false);
                break;
            case 2:  // upgrad 2
                GlassFillTimer = 9f;
                AnimJacobIdel[2].SetActive(true);
                AnimJacobJump[2].SetActive(false);
                break;
            case 3:  // max upgrade
                GlassFillTimer = 4f;
                AnimJacobIdel[3].SetActive(true);
                AnimJacobJump[3].SetActive(false);
                break;
        }

        if (PlayerPrefs.GetInt("ServeCake") == 1)
        {
            StartCoroutine(startMachine());
        }
    }


    IEnumerator startMachine()
    {
        
        UpperPart[Upgrade].enabled = true;
        JumpBase[Upgrade].enabled = true;
        JumpSpring[Upgrade].enabled = true;
        CofeeBeans[Upgrade].enabled = true;




        switch (Arena03GameManager.instance.drinkMachineUpgradeValue)
        {
            case 0:  // base model
                AnimJacobIdel[0].SetActive(false);
                AnimJacobJump[0].SetActive(true);
                break;
            case 1:  // upgrade 1
                AnimJacobIdel[1].SetActive(false);
                AnimJacobJump[1].SetActive(true);
                break;
            case 2:  // upgrad 2
                AnimJacobIdel[2].SetActive(false);
                AnimJacobJump[2].SetActive(true);
                break;
            case 3:  // max upgrade
                AnimJacobIdel[3].SetActive(false);
                AnimJacobJump[3].SetActive(true);
                break;
        }


        yield return new WaitForSeconds(GlassFillTimer);

        switch (Arena03GameManager.instance.drinkMachineUpgradeValue)
        {
            case 0:  // base model
                AnimJacobIdel[0].SetActive(true);
                AnimJacobJump[0].SetActive(false);
                break;
            case 1:  // upgrade 1
                AnimJacobIdel[1].SetActive(true);
                AnimJacobJump[1].SetActive(false);
                break;
            case 2:  // upgrad 2
                AnimJacobIdel[2].SetActive(true);
                AnimJacobJump[2].SetActive(false);
                break;
            case 3:  // max upgrade
                AnimJacobIdel[3].SetActive(true);
                AnimJacobJump[3].SetActive(false);
                break;
        }

        UpperPart[Upgrade].enabled = false;
        JumpBase[Upgrade].enabled = false;
        JumpSpring[Upgrade].enabled = false;
        CofeeBeans[Upgrade].enabled = false;
    }


    public void refreshGlass()
    {
        // Stops every coroutine here, including a pending _startMachine in its first half second,
        // then restarts the cycle from the start.
        this.StopAllCoroutines();
        StartCoroutine(startMachine());
    }
}
