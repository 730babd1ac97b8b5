/*
 * Holds the audio clips for the Arena02 scene behind a static instance, so other code can reach
 * them through SoundManagerArena02.instance without a scene lookup.
 */
using System;
using UnityEngine;

public class SoundManagerArena02 : MonoBehaviour
{
	public static SoundManagerArena02 instance;

	[Header("-----------Arena02 Sounds------------")]
	public AudioClip Arena02DropTopings;

	public AudioClip lemonSound;

  public AudioClip sauceSound;

  public AudioClip celerySound;

  public AudioClip FoodPickUp;

  public AudioClip FoodDrop;

  public AudioClip PlatePick;

  public AudioClip DropOnPlate;

  public AudioClip cooking_IceCreamMachine;

  public AudioClip IceCreamCompleteSound;

  public AudioClip burn;

  public AudioClip dustbin;

  public AudioClip plateSound;

  public AudioClip warmerSound;

  public AudioClip lobsterFringSound;

  public AudioClip shrimpsFringSound;

  public AudioClip fishFringSound;

  private void Awake()
	{
		// The first instance to wake becomes the shared one; any later copy destroys its whole
		// GameObject, so only one stays registered.
		if (instance == null)
		{
			instance = this;
		}
		else
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
