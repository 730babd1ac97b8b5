/*
 * After half a second, reads the drink machine upgrade level from Arena01GameManager and activates
 * the child object at that index. It also stores that level's fill time in GlassFillTimer: 13, 7,
 * 8 or 5 seconds, with any other level leaving it at 2.
 */
using UnityEngine;
using System.Collections;

public class JuiceMachineArena01Script : MonoBehaviour {
	int Upgrade;

	public Sprite[] WaterCupBlank;
	public Sprite[] waterCupFill;

	[HideInInspector]
	public float GlassFillTimer = 2f;

	public Animator jacobAnim;
	public SpriteRenderer JacobCharacter;
	public Sprite JaconSprite;
	public AudioSource jacobSound;

	void Start() {
		StartCoroutine (_startMachine ());
	}

	IEnumerator _startMachine(){
		yield return new WaitForSeconds (0.5f);
		Upgrade = Arena01GameManager.instance.drinkMachineUpgradeValue;

		// Only the last pass acts, so this activates just child Upgrade. A level past the last
		// child makes GetChild throw.
		for (int i = 0; i <= Upgrade; i++) {
			if (i == Upgrade) {
				transform.GetChild (Upgrade).gameObject.SetActive (true);
				break;
			}
		}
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
	}
}
