/*
 * Holds the arena's audio clips, which other scripts reach through the static instance. Awake
 * keeps the first instance, and any later copy destroys its whole GameObject.
 */
using UnityEngine;


public class SoundManagerScriptArena05 : MonoBehaviour
{

    public static SoundManagerScriptArena05 instance;

    [Header("-----------Arena05 Sounds------------")]
    public AudioClip Arena05DropTopings;
    public AudioClip candySound, cactusSound, sauceSound;
    public AudioClip FoodPickUp, FoodDrop;
    public AudioClip PlatePick, DropOnPlate;
    public AudioClip cooking_CamelMilkMachine;
    public AudioClip CamelMilkCompleteSound;
    public AudioClip burn, dustbin, plateSound;
    public AudioClip freezeSound, warmerSound;

    private void Awake()
    {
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
