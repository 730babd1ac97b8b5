/*
 * Runs a tappable station in arena one. When the object's name contains "CornDispencer", a press
 * starts one timed corn cycle. The end of that cycle counts a use in PlayerPrefs and breaks the
 * machine once uses pass a random target. A broken machine shows a repair button; paying 200 gold
 * plays a 2D then a 3D animation and resets the count and the target. Any other object fills one
 * free unlocked item per press. MachineUsedNum and TargetForMachineBust are shared by the press
 * check, the cycle end, the enable-time check and the repair.
 */
using TouchScript.Gestures;
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

public class OnClickEnabledArena01 : MonoBehaviour {

	public List <GameObject> items;

	/// <summary>
	/// True while a corn cycle is running, so repeated presses do not start overlapping cycles;
	/// cornOnTable clears it as its last step.
	/// </summary>
	bool startCornDispencer;

	public AudioSource audSorce;

	[Header (" --Need refrence on Corn Machine only--")]
	public CornMachineArena01 cornMachine;

	/// <summary>
	/// Cycle length in seconds, set from CornMachineUpgradeValue on each press; cornOnTable waits
	/// this plus 0.15 s.
	/// </summary>
	float CornDispencerTime=13;

	public GameObject machineBlast;

	public GameObject CorrectButton;

	public GameObject CorrectButtonText;

	public GameObject Mec2dAnim;

	public GameObject Mec3dAnimation;

	public Animator Mec2dAnimAnim;

	int TargetForMachineBust;

	Coroutine correctButtonTextRoutine;

	void OnEnable () {
		GetComponent<PressGesture> ().Pressed += pressedhandler;
		GetComponent<ReleaseGesture> ().Released += releasedHandler;

		if (gameObject.name.Contains ("CornDispencer")) {

			StartCoroutine (CheckMachineReapir ());

		}

	}

	/// <summary>
	/// After 2.5 s, restores the broken look if the saved use count already exceeds the target, for
	/// example 26 uses against a target of 25.
	/// </summary>
	IEnumerator CheckMachineReapir(){

		yield return new WaitForSeconds (2.5f);
		Debug.Log (PlayerPrefs.GetInt ("TargetForMachineBust") + " TargetForMachineBust   CamelMilkDispencer     MachineUsedNum " + PlayerPrefs.GetInt ("MachineUsedNum"));


		if (PlayerPrefs.GetInt ("MachineUsedNum") > PlayerPrefs.GetInt ("TargetForMachineBust")) {

			CorrectButton.SetActive (true);
			machineBlast.SetActive (true);

		}

	}
	public void MachineReapir(){

		// Exactly 200 gold is enough and leaves 0. The counters are only reset when playMecAnim
		// finishes about 10 s later, so presses stay blocked until then.
		if (GlobalDataHandler.instance.getCurrentGold () >=200) {

			SoundControllerMenuScript.instance.buttonClick (SoundControllerMenuScript.instance.clickButtonClip);
			CorrectButton.SetActive (false);

			Mec2dAnim.SetActive (true);
			Mec2dAnimAnim.enabled = true;

			GlobalDataHandler.instance.setCurrentGold ((GlobalDataHandler
				.instance.getCurrentGold ())- 200);

			StartCoroutine (playMecAnim());
		} else {
			CorrectButtonText.SetActive (true);
			// This restarts only the message timer; a running repair or corn timer keeps going.
			if (correctButtonTextRoutine != null) {
				StopCoroutine (correctButtonTextRoutine);
			}
			correctButtonTextRoutine = StartCoroutine (DisableCorrectButtonText ());
		}
		
	}

	IEnumerator DisableCorrectButtonText(){

		yield return new WaitForSeconds (3f);
		CorrectButtonText.SetActive (false);
	}

	IEnumerator playMecAnim(){

		yield return new WaitForSeconds (2f);

		SoundControllerMenuScript.instance.buttonClick (SoundControllerMenuScript.instance.MechineRepairSound);
		Mec2dAnimAnim.enabled = false;
		Mec2dAnim.SetActive (false);

		Mec3dAnimation.SetActive (true);

		yield return new WaitForSeconds (8f);

		// The integer overload excludes the maximum, so the target is 20 to 29.
		TargetForMachineBust = UnityEngine.Random.Range (20, 30);
		PlayerPrefs.SetInt ("TargetForMachineBust", TargetForMachineBust);
		PlayerPrefs.SetInt ("MachineUsedNum", 0);

		machineBlast.SetActive (false);

		GlobalDataHandler.instance.setUseRepairMachine10Times ();

		Mec3dAnimation.SetActive (false);
		SoundControllerMenuScript.instance.buttonClick (SoundControllerMenuScript.instance.claimButtonClip);
	}

	void pressedhandler (object sender, EventArgs e) {

		if (gameObject.name.Contains ("CornDispencer")) {

			if (!startCornDispencer) {

				// Equal counts still start a cycle: with a target of 20, the cycle started at 20
				// uses ends at 21, which exceeds 20 and breaks the machine.
				if (PlayerPrefs.GetInt ("MachineUsedNum") <= PlayerPrefs.GetInt ("TargetForMachineBust")) {
					startCornDispencer = true;

					// Upgrade levels 0 to 3 give 13, 7, 8 and 5 seconds; any other value keeps the
					// previous time.
					switch (Arena01GameManager.instance.CornMachineUpgradeValue) {
					case 0:
						if (PlayerPrefs.GetInt ("CornMachine") != 1 && DynamicUIScript.instance.LevelHitNumber == 18) {
							Arena01GameManager.instance.tutObjects.transform.GetChild (25).gameObject.SetActive (false);
							Arena01GameManager.instance.tutObjects.transform.GetChild (26).gameObject.SetActive (true);
						}
						CornDispencerTime = 13;
						break;
					case 1:

						CornDispencerTime = 7;
						break;
					case 2:
						CornDispencerTime = 8;
						break;

					case 3:
						CornDispencerTime = 5;
						break;
					}
					cornMachine.OnStart ();
					StartCoroutine (cornOnTable (CornDispencerTime));
				}
			}

		} else {

			Debug.Log ("2...........");

			// Fills only the first unlocked item whose first child is inactive, then stops; if
			// none is free, nothing plays.
			for (int i = 0; i < items.Count; i++) {

				if (!items [i].transform.GetComponent<Availability> ().isLock && !items [i].transform.GetChild (0).gameObject.activeSelf) {
					if (PlayerPrefs.GetInt ("Arena01Tut_01") == 0 && DynamicUIScript.instance.LevelHitNumber == 1) {

						gameObject.transform.GetComponent <BoxCollider> ().enabled = false;

						Arena01GameManager.instance.tutStart01 ();

					} else if (PlayerPrefs.GetInt ("Arena01Tut_03") == 0 && DynamicUIScript.instance.LevelHitNumber == 4) {

						Debug.Log ("<Color=Red> 1 -----------<Color/>" + gameObject.name);
						gameObject.transform.GetComponent <BoxCollider> ().enabled = false;

						Arena01GameManager.instance.tutStart02 ();
					}



					items [i].transform.GetChild (0).gameObject.SetActive (true);
					audSorce.Play ();
					break;
				
				}
			
			}

		} 


	}


	void releasedHandler (object sender, EventArgs e) {

	}

	IEnumerator cornOnTable(float time){
		
		Debug.Log ("3...........");
		audSorce.clip =SoundScript._instance.cooking_Corn;
		audSorce.Play ();
		yield return new WaitForSeconds (time + 0.15f);
		audSorce.Stop ();

		cornMachine.OnStop ();

		for (int i = 0; i < items.Count; i++) {

			// Unlike a press, a finished cycle fills every free unlocked item and plays the
			// completion sound once per item.
			if (!items [i].transform.GetComponent<Availability> ().isLock && !items [i].transform.GetChild (0).gameObject.activeSelf) {
				items [i].transform.GetChild (0).gameObject.SetActive (true);

				SoundScript._instance.playMe (SoundScript._instance.CornCompleteSound);
         
			}
		}



		if (PlayerPrefs.GetInt ("CornMachine") != 1 && DynamicUIScript.instance.LevelHitNumber == 18) {

			Arena01GameManager.instance.tutObjects.transform.GetChild (26).gameObject.SetActive (false);
			Arena01GameManager.instance.tutObjects.transform.GetChild (27).gameObject.SetActive (true);
		}

		//MachineBust Reap
		if (PlayerPrefs.GetInt ("Level01MachineRepair") != 1) {
			// Runs once, on the first finished cycle: seeds a target and zeroes the count, which
			// the step below raises to 1.
			PlayerPrefs.SetInt ("Level01MachineRepair", 1);

			TargetForMachineBust = UnityEngine.Random.Range (20, 30);
			PlayerPrefs.SetInt ("TargetForMachineBust", TargetForMachineBust);
			PlayerPrefs.SetInt ("MachineUsedNum", 0);
			Debug.Log ("TargetForMachineBust = " + TargetForMachineBust);


		}
		PlayerPrefs.SetInt ("MachineUsedNum", PlayerPrefs.GetInt ("MachineUsedNum") + 1);

		if (PlayerPrefs.GetInt ("MachineUsedNum") > PlayerPrefs.GetInt ("TargetForMachineBust")) {

			CorrectButton.SetActive (true);
			machineBlast.SetActive (true);

		}

		startCornDispencer = false;


	}

	void OnDisable () {
		GetComponent<PressGesture> ().Pressed -= pressedhandler;
		GetComponent<ReleaseGesture>().Released -= releasedHandler;
	}

}
