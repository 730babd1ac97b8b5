/*
 * Re-enables the ice cream machine's collider once none of the listed plates is active in the
 * hierarchy, and otherwise leaves the collider as it is.
 */
using UnityEngine;

public class IceCreamMachineCheckScript : MonoBehaviour
{
    public GameObject[] IceCreamPlates;
    public BoxCollider IceCreamMachineCollider;

    public void CheckIceCreamMachineHitAvailability()
    {
        bool check = false;
        for (int i = 0; i < IceCreamPlates.Length; i++)
        {
            if (IceCreamPlates[i].activeInHierarchy)
            {
                check = true;
            }
        }

        // The collider is only switched on here, never off; an empty plate array also turns it on.
        if (!check)
        {
            IceCreamMachineCollider.enabled = true;
        }
    }
}
