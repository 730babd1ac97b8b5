/*
 * Resets a food warmer on every enable by hiding all child objects except the last one and setting
 * the recorded main food back to none.
 */
using UnityEngine;

public class Arena05FoodWarmers : MonoBehaviour
{

    private GameObject otherObject;

    [Header("main food Items on warmer")]
    public mainFoodOnWarmer myMainFood;

    private BoxCollider bxz;

    private void Awake()
    {
        bxz = GetComponent<BoxCollider>();
    }

    private void OnEnable()
    {
        // The bound childCount - 1 leaves the last child alone: with three children, 0 and 1 are
        // hidden and 2 keeps its state.
        for (int i = 0; i < transform.childCount - 1; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
        myMainFood = mainFoodOnWarmer.none;
    }

    public enum mainFoodOnWarmer
    {
        none = 0,
        CaramelIceCream = 1,
        CherryIceCream = 2,
        DatesIceCream = 3,

    }
}
