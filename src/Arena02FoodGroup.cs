/*
 * Empty component; its OnEnable hook runs no code when enabled.
 */
using UnityEngine;
public class Arena02FoodGroup : MonoBehaviour
{
    private void OnEnable()
    {
    }
}
