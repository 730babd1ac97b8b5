/*
 * On enable, deactivates every child except the last one and resets myMainFood to none; Awake
 * caches the BoxCollider in bxz.
 */
using UnityEngine;

public class Arena02FoodWarmers : MonoBehaviour
{
    GameObject otherObject;

    [Header("main food Items on warmer")]
    public mainFoodOnWarmer myMainFood;
    public enum mainFoodOnWarmer { none, Lobster, Shrimps, Fish }

    BoxCollider bxz;
    private void Awake()
    {
        bxz = GetComponent<BoxCollider>();
    }

    private void OnEnable()
    {
        for (int i = 0; i < transform.childCount - 1; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
        myMainFood = mainFoodOnWarmer.none;
    }
}
