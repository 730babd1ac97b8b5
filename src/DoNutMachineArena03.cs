/*
 * Switches the machine between its cooking and resting visuals; each array is indexed by the
 * manager's CornMachineUpgradeValue, so only that upgrade level's pair of objects is toggled.
 */
using UnityEngine;

public class DoNutMachineArena03 : MonoBehaviour
{
    public GameObject[] OnCookingMode;
    public GameObject[] OnRestMode;

    public void OnStart()
    {
        OnCookingMode[Arena03GameManager.instance.CornMachineUpgradeValue].SetActive(true);
        OnRestMode[Arena03GameManager.instance.CornMachineUpgradeValue].SetActive(false);
    }
    public void OnStop()
    {
        OnCookingMode[Arena03GameManager.instance.CornMachineUpgradeValue].SetActive(false);
        OnRestMode[Arena03GameManager.instance.CornMachineUpgradeValue].SetActive(true);
    }
}
