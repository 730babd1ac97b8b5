using UnityEngine;

public class RemovePlayerData : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Runs every time this object starts, erasing all PlayerPrefs keys and values.
        PlayerPrefs.DeleteAll();
    }
}
