/*
 * For a given time, shows on every machine the child at the cup-upgrade index and that child's
 * first child, then hides them again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IceCreamDispencer : MonoBehaviour
{
    public GameObject[] IceCreamMachines;

    public void hitOnMachine(float _time,int cupUpgradeValue)
    {
       StartCoroutine(startIceCreamAnimation(_time,cupUpgradeValue));
    }

    IEnumerator startIceCreamAnimation(float waitTime,int value)
    {
        for(int a = 0; a < IceCreamMachines.Length; a++)
        {
            // value must be a valid child index on every machine. If calls overlap, the earlier
            // one hides the children while a later one is still running.
            IceCreamMachines[a].transform.GetChild(value).gameObject.SetActive(true);
            IceCreamMachines[a].transform.GetChild(value).GetChild(0).gameObject.SetActive(true);
        }

        yield return new WaitForSeconds(waitTime);

        for (int a = 0; a < IceCreamMachines.Length; a++)
        {
            IceCreamMachines[a].transform.GetChild(value).gameObject.SetActive(false);
            IceCreamMachines[a].transform.GetChild(value).GetChild(0).gameObject.SetActive(false);
        }

    }
}
