/*
 * Fills a cup sprite over a time set by the drink machine upgrade level, then lets the player drag
 * the cup. OnEnable turns dragging off and, once "Arena01Tut_01" is 1, starts StartJuice; before
 * that, fillGlassWithForce starts the same fill during the level 1 tutorial. FillJuice plays the
 * machine's animation and sound, waits, shows the full sprite and turns dragging back on.
 * refreshGlass hides and re-shows the object, which re-runs OnEnable and starts the next fill.
 */
using UnityEngine;
using System.Collections;

public class GlassScriptArena01 : MonoBehaviour {
	bool countBool;
	private OnTriggerOtherObjectArena01 _glassScript;

	public JuiceMachineArena01Script drinkScript;
	SpriteRenderer myRenderer;
	/// <summary>
	/// Counts fills. While it is 0, StartJuice waits an extra 3 seconds and FillJuice leaves
	/// canMove as it is. It is not reset on disable, so the wait happens once per component
	/// lifetime.
	/// </summary>
	private int count;

	float GlassFillTimer=13;

	void Awake(){
		_glassScript = GetComponent<OnTriggerOtherObjectArena01>();
		myRenderer = GetComponent<SpriteRenderer> ();
	}

	void OnEnable(){
		GetComponent<TouchScript.Gestures.TransformGestures.TransformGesture> ().enabled = false;
		if (PlayerPrefs.GetInt ("Arena01Tut_01") == 1) {
			StartCoroutine (StartJuice ());
		}
	}

	IEnumerator StartJuice(){
		if (count == 0) {
			yield return new WaitForSeconds (3f);
		}

		yield return new WaitForEndOfFrame();
		countBool = false;
		myRenderer.sprite = drinkScript.WaterCupBlank [Arena01GameManager.instance.waterCupUpgradeValue];

		switch (Arena01GameManager.instance.drinkMachineUpgradeValue) {
		case 0:
			GlassFillTimer = 13;
			break;

		case 1:
			GlassFillTimer = 7;
			break;

		case 2:
			GlassFillTimer = 8;
			break;

		case 3:
			GlassFillTimer = 5;
			break;
		}
		StartCoroutine (FillJuice());
	}

	public void fillGlassWithForce(){
		if (PlayerPrefs.GetInt ("Arena01Tut_01") == 0 && DynamicUIScript.instance.LevelHitNumber == 1) {
			count++;
			StartCoroutine (fillForce ());
		}
	}

	IEnumerator fillForce(){
		yield return new WaitForEndOfFrame();
		countBool = false;
		myRenderer.sprite = drinkScript.WaterCupBlank [Arena01GameManager.instance.waterCupUpgradeValue];
		StartCoroutine (FillJuice());
	}

	IEnumerator FillJuice(){
		if (count == 0) {
			count++;
		} else {
			_glassScript.canMove = false;
		}
		drinkScript.jacobAnim.enabled = true;
		transform.position = _glassScript.startPos;
		drinkScript.jacobSound.Play ();
		transform.GetChild (0).gameObject.SetActive (true);
		yield return new WaitForSeconds (1.2f);
		drinkScript.jacobAnim.enabled = false;
		drinkScript.jacobSound.Stop ();
		drinkScript.JacobCharacter.sprite = drinkScript.JaconSprite;

		// The whole fill matches GlassFillTimer: for level 0, 1.2 + (13 - 1.7) + 0.5 = 13 seconds;
		// for level 3, 1.2 + 3.3 + 0.5 = 5.
		yield return new WaitForSeconds (GlassFillTimer - 1.7f);
		yield return new WaitForSeconds (0.5f);
		myRenderer.sprite = drinkScript.waterCupFill [Arena01GameManager.instance.waterCupUpgradeValue];
		transform.GetChild (0).gameObject.SetActive (false);
		_glassScript.canMove = true;
		SoundScript._instance.playMe (SoundScript._instance.CupFillsound);
		GetComponent<TouchScript.Gestures.TransformGestures.TransformGesture> ().enabled = true;

		if (PlayerPrefs.GetInt ("Arena01Tut_01") == 0 && DynamicUIScript.instance.LevelHitNumber == 1) {
			Arena01GameManager.instance.tutStart01 ();
		}
	}

	public void refreshGlass(){
		_glassScript.canMove = false;
		InvokeRepeating ("refreshNow", 0, 0.25f);
	}

	/// <summary>
	/// The first tick deactivates the object, which stops its running coroutines. The next tick,
	/// 0.25 s later, stops the repeat, marks the first tutorial done and reactivates the object, so
	/// OnEnable starts the fill automatically.
	/// </summary>
	void refreshNow(){
		if (!countBool) {
			gameObject.SetActive (false);
			countBool = true;
		} else {
			CancelInvoke ();
			if (PlayerPrefs.GetInt ("Arena01Tut_01") != 1) {
				PlayerPrefs.SetInt ("Arena01Tut_01", 1);
			}
			gameObject.SetActive (true);
		}
	}
}
