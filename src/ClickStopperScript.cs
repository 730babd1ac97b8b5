using UnityEngine;

public class ClickStopperScript : MonoBehaviour
{
    private void OnEnable()
    {
        this.transform.localScale = new Vector3(1f, 1f, 1f);
    }
    /// <summary>
    /// Resets the local scale every frame, so anything else that changes it is undone.
    /// </summary>
    private void Update()
    {
        this.transform.localScale = new Vector3(1f, 1f, 1f);
    }
}
