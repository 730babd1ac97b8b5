/*
 * Switches one potato machine between its cooking and resting objects. OnStart shows the cooking
 * entry and hides the resting one at the index of Arena04GameManager's potato machine upgrade
 * value, and OnStop does the reverse, leaving all other entries untouched.
 */
using UnityEngine;

public class PotatoMachineArena04 : MonoBehaviour
{
    public GameObject[] OnCookingMode;
    public GameObject[] OnRestMode;
    
    
    
    

    public void OnStart()
    {
        OnCookingMode[Arena04GameManager.instance.potatoMachineUpgradeValue].SetActive(true);
        OnRestMode[Arena04GameManager.instance.potatoMachineUpgradeValue].SetActive(false);
    }
    public void OnStop()
    {
        OnCookingMode[Arena04GameManager.instance.potatoMachineUpgradeValue].SetActive(false);
        OnRestMode[Arena04GameManager.instance.potatoMachineUpgradeValue].SetActive(true);
    }
}
