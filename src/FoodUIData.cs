/*
 * Holds four food and four kitchen upgrade sprite arrays in one object that other scripts reach
 * through the static instance.
 */
using UnityEngine;

public class FoodUIData : MonoBehaviour
{
    #region public variables

    public static FoodUIData instance;

    #endregion

    #region serilazafield variables

    [SerializeField]
    public Sprite[] foodUpgrades_0;

    [SerializeField]
    public Sprite[] foodUpgrades_1;

    [SerializeField]
    public Sprite[] foodUpgrades_2;

    [SerializeField]
    public Sprite[] foodUpgrades_3;


    [SerializeField]
    public Sprite[] kitchenUpgrades_0;

    [SerializeField]
    public Sprite[] kitchenUpgrades_1;

    [SerializeField]
    public Sprite[] kitchenUpgrades_2;

    [SerializeField]
    public Sprite[] kitchenUpgrades_3;

    #endregion

    void Awake()
    {
        #region For Instance

        // The first FoodUIData to wake becomes instance, and any later one destroys its whole
        // GameObject, so only the first copy's sprites are used.
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }

        #endregion
    }
}
