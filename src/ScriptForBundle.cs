using UnityEngine;

/// <summary>
/// Hides the Test object as soon as this component starts.
/// </summary>
public class ScriptForBundle : MonoBehaviour {
    public GameObject Test;
	void Start () {
        Test.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
