/*
 * Switches the camel milk machine between cooking and resting visuals. Both arrays are indexed by
 * the game manager's current upgrade value, so each needs an entry at that index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CamelMilkMachineArena05 : MonoBehaviour {
   public GameObject[] OnCookingMode;
    public GameObject[] OnRestMode;
    public void OnStart()
    {
        OnCookingMode[Arena05GameManager.instance.CamelMilkMachineUpgradeValue].SetActive(true);
        OnRestMode[Arena05GameManager.instance.CamelMilkMachineUpgradeValue].SetActive(false);
    }
    public void OnStop()
    {
        OnCookingMode[Arena05GameManager.instance.CamelMilkMachineUpgradeValue].SetActive(false);
        OnRestMode[Arena05GameManager.instance.CamelMilkMachineUpgradeValue].SetActive(true);
    }
}
