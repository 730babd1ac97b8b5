/*
 * Swaps a corn machine between cooking and resting visuals. The objects it switches are picked by
 * the manager's corn machine upgrade value.
 */
using UnityEngine;

public class CornMachineArena01 : MonoBehaviour
{
    public GameObject[] OnCookingMode;
    public GameObject[] OnRestMode;

    public void OnStart()
    {
        // Both arrays need an entry at every upgrade value used, or indexing throws.
        OnCookingMode[Arena01GameManager.instance.CornMachineUpgradeValue].SetActive(true);
        OnRestMode[Arena01GameManager.instance.CornMachineUpgradeValue].SetActive(false);
    }

    public void OnStop()
    {
        OnCookingMode[Arena01GameManager.instance.CornMachineUpgradeValue].SetActive(false);
        OnRestMode[Arena01GameManager.instance.CornMachineUpgradeValue].SetActive(true);
    }
}
