/*
 * Lets the player pick one upgrade point at a time: a tap first restores every enlarged button in
 * UIObjects, then enlarges, lowers and locks the tapped button and shows its fourth child. While
 * ExtUpgradeTut_01 is not 1 and ArenaNum contains "1", it also swaps the exterior tutorial from
 * its second panel to its third.
 */
using UnityEngine;

public class Arena02ExteriorUpgradeScript : MonoBehaviour {
	public GameObject mainObject;

	[Header ("---UI Object Refrence for upgrades------>")]
	public Transform[] UIObjects;

	public void OnTouchPointButton(Transform obj){

		if (touchOther ()) {
			if (!OnceTouch) {
				OnceTouch = true;
				GUIHandlerScript.instance.aud.PlayOneShot (GUIHandlerScript.instance.objectHitClip);
				obj.GetComponent<UnityEngine.UI.Button>().interactable=false;
				obj.localScale = new Vector3 (1.4f, 1.4f, 1.4f);

				obj.position = new Vector3 (obj.position.x, obj.position.y - 0.5f, obj.position.z);
				obj.GetChild (3).gameObject.SetActive (true);

				if (PlayerPrefs.GetInt ("ExtUpgradeTut_01") != 1 && DynamicUIScript.instance.ArenaNum.Contains ("1")) {
					GUIHandlerScript.instance.ExtTut_02.SetActive (false);
					GUIHandlerScript.instance.ExtTut_03.SetActive (true);
				}
			}
		}


	}

	bool OnceTouch;

	bool touchOther(){
		for (int i = 0; i < UIObjects.Length; i++) {
			if (UIObjects [i].localScale.x > 1f) {
				UIObjects [i].GetComponent<UnityEngine.UI.Button>().interactable=true;
				UIObjects [i].localScale = new Vector3 (1f, 1f, 1f);
				UIObjects [i].position = new Vector3 (UIObjects [i].position.x, UIObjects [i].position.y + 0.5f, UIObjects [i].position.z);

				UIObjects [i].GetChild (3).gameObject.SetActive (false);
			}
		}
		// OnceTouch is cleared here, just before the caller tests it, so each accepted tap passes
		// that check.
		OnceTouch = false;
		return true;
	}

}
