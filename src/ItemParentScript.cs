using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemParentScript : MonoBehaviour
{
    public int TempInt;
    [SerializeField]
    float TimeToStartStop;
    [SerializeField]
    ItemParentScript NextClass;
    [SerializeField]
    bool IsFirst;
    bool HaveAllStoped;

    // Start is called before the first frame update
    void Start()
    {
        HaveAllStoped = false;
    }

    public void StartMovingSlots(float MoveSpeed)
    {
        HaveAllStoped = false;
        if (IsFirst)
        {
            // Only the first reel starts decelerating on a timer. Each later reel starts when the
            // reel before it calls StopAll.
            StartCoroutine(BeginDeacelarate());
        }
        int randomInt = Random.Range(0, transform.childCount);
        // 9 means "no preset reward". It is reset after every spin, so a preset applies to one
        // spin only.
        if (TempInt != 9)
        {
            randomInt = TempInt;
        }
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).GetComponent<GoldGemScript>().StartThemToMove(MoveSpeed, StopPosition(randomInt, i));
        }

        TempInt = 9;
    }

    public void StopAll()
    {
        if (NextClass)
        {
            NextClass.StartDeacelarate();
        }

        // NextClass is triggered on every call, but children are stopped only once per spin.
        if (!HaveAllStoped)
        {
            HaveAllStoped = true;
            foreach (Transform child in transform)
            {
                child.GetComponent<GoldGemScript>().StopIt();
            }
        }
    }

    public void PauseSlots (bool SetTo)
    {
        foreach (Transform child in transform)
        {
            child.GetComponent<GoldGemScript>().PauseItem(SetTo);
        }
    }

    IEnumerator BeginDeacelarate()
    {
        yield return new WaitForSeconds(TimeToStartStop);
        StartDeacelarate();
    }

    public void StartDeacelarate()
    {
        foreach (Transform child in transform)
        {
            child.GetComponent<GoldGemScript>().DeaccelarateB = true;
        }
    }

    private float StopPosition(int SelectedInt, int WhichChild)
    {
        // Gives the child's slot relative to the selected one, wrapped into 0..5. Selected 2 and
        // child 2 give 3. Selected 4 and child 0 give -1, then 5.
        int WhatNumber = (WhichChild - SelectedInt) + 3;

        if (WhatNumber < 6)
        {
            WhatNumber = WhatNumber + 6;
        }

        if (WhatNumber > 5)
        {
            WhatNumber = WhatNumber - 6;
        }

        return SlotControler._Inst.StopYPositions[WhatNumber];
    }

    public void SetFirstReward(string RewardName)
    {
        string CorrectName = RewardName;
        foreach (Transform child in transform)
        {
            // If several children match, the last one wins. If none match, TempInt keeps its
            // value.
            if (child.name == CorrectName)
            {
                TempInt = child.GetSiblingIndex();
            }
        }

    }
}
