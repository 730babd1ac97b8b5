/*
 * Keeps one shared set of Arena03 audio clips that other scripts read through the static instance,
 * for example the donut machine sounds used by OnClickEnabledArena03.
 */
using UnityEngine;

public class SoundManager03Script : MonoBehaviour
{
    public static SoundManager03Script instance;
    [Header("-----------Arena03 Sounds------------")]
    public AudioClip Arena03DropTopings;
    public AudioClip chocolateCandySound;
    public AudioClip boneCandySound;
    public AudioClip strawberryCandySound;
    public AudioClip vanillaCreamSound;
    public AudioClip butterServingSound;
    public AudioClip chocolateServingSound;
    public AudioClip FoodPickUp;
    public AudioClip FoodDrop;
    public AudioClip ovenOpenSound;
    public AudioClip ovenCloseSound;
    public AudioClip PlatePick;
    public AudioClip DropOnPlate;
    public AudioClip cooking_DoughnutMachine;
    public AudioClip DoughnutCompleteSound;
    public AudioClip burn;
    public AudioClip dustbin;
    public AudioClip plateSound;
    public AudioClip cakeCookingSound;
    private void Awake()
    {
        // The first instance to wake becomes the shared one, and any later instance destroys its
        // whole GameObject.
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
}
