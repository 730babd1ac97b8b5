/*
 * Holds the Inspector-assigned audio clips for the Arena04 kitchen and exposes the first instance
 * to wake through a static field, so callers reach clips without a scene reference.
 */
using UnityEngine;

public class SoundManagerScriptArena04 : MonoBehaviour {

	public static SoundManagerScriptArena04 instance;

	[Header ("-----------Arena04 Sounds------------")]
	public AudioClip Arena04DropTopings;
	public AudioClip capsicumSound;
	public AudioClip olivesSound;
	public AudioClip onionsSound;
	public AudioClip cheeseSound;
	public AudioClip pepperoniSound;
	public AudioClip tamotoSauceSound;
	public AudioClip FoodPickUp;
	public AudioClip FoodDrop;
	public AudioClip ovenOpenSound;
	public AudioClip ovenCloseSound;
	public AudioClip PlatePick;
	public AudioClip DropOnPlate;
	public AudioClip cooking_PatotoMachine;
	public AudioClip PatotoCompleteSound;
	public AudioClip burn;
	public AudioClip dustbin;
	public AudioClip plateSound;
	public AudioClip pizzaCookingSound;


	void Awake () {
		
		// A later copy destroys its own game object, so instance stays on the first one.
		if (instance == null){
			instance = this;
		}
		else{
			Destroy(gameObject);
		}
		
	}

}
