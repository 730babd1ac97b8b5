using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class JuiceMachineHandlerScriptArena04 : MonoBehaviour
{
    public Animator[] JumpSpring;
    public Animator[] JumpBase;
    public Animator[] Juice;

    private int Upgrade;

    //Cup images 
    public Sprite[] WaterCupBlank, waterCupFill;

    //Patoto Bee images
    public GameObject[] JumpPeaBee, IdlePeabee;

    [HideInInspector]
    public float GlassFillTimer = 2f;

    private void OnEnable()
    {
        StartCoroutine(_startMachine());
    }
    IEnumerator _startMachine()
    {
        // Upgrade is read half a second after enable and indexes all five arrays, so each needs an
        // entry per upgrade level.
        yield return new WaitForSeconds(0.5f);
        Upgrade =  Arena04GameManager.instance.drinkMachineUpgradeValue;
        // Values outside 0 to 3 keep the current time, 2 s at first.
        switch (Arena04GameManager.instance.drinkMachineUpgradeValue)
        {
            case 0:
                GlassFillTimer = 16f;
                break;
            case 1:
                GlassFillTimer = 8f;
                break;
            case 2:
                GlassFillTimer = 8f;
                break;
            case 3:
                GlassFillTimer = 6f;
                break;
        }

        StartCoroutine(startMachine());
    }

    IEnumerator startMachine()
    {

            JumpPeaBee[Upgrade].SetActive(true);
            IdlePeabee[Upgrade].SetActive(false);
            JumpSpring[Upgrade].enabled = true;
            JumpBase[Upgrade].enabled = true;
            Juice[Upgrade].enabled = true;

            yield return new WaitForSeconds(GlassFillTimer);

            JumpSpring[Upgrade].enabled = false;
            JumpBase[Upgrade].enabled = false;
            Juice[Upgrade].enabled = false;



            JumpPeaBee[Upgrade].SetActive(false);
            IdlePeabee[Upgrade].SetActive(true);
    }
    public void refreshGlass()
    {
        // This also cancels a pending _startMachine; in that case the last Upgrade read is used, 0
        // at first.
        StopAllCoroutines();
        StartCoroutine(startMachine());
    }
}
