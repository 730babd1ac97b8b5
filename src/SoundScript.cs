/*
 * Holds the game's audio clips and two audio sources, and plays effects on request. The first
 * instance stores itself in _instance, and any later copy destroys itself. Other scripts, such as
 * the dustbin, take a clip from its fields and play it. Both play methods use PlayOneShot on
 * audSource, so effects overlap instead of cutting each other off.
 */
using UnityEngine;

public class SoundScript : MonoBehaviour
{
    /// <summary>
    /// Other scripts read this instead of holding a direct reference; it points to whichever
    /// instance woke first.
    /// </summary>
    public static SoundScript _instance;
    [Header("-----------Arena01 Sounds------------")]
    public AudioClip PlatePick;
    public AudioClip DropOnPlate;
    public AudioClip Chicken_Egg_PickUp;
    public AudioClip DropLevel01;

    public AudioClip cooking_Corn;
    public AudioClip CornCompleteSound;
    public AudioClip burn;
    public AudioClip dustbin;

    public AudioClip plateSound;
    public AudioClip lettuceSound;
    public AudioClip tomatoSound;
    public AudioClip scallionSound;

    public AudioClip warmerSound;
    public AudioClip eggFringSound;
    public AudioClip chickenFringSound;
    public AudioClip CupFillsound;

    /// <summary>
    /// Effects go through audSource; musicSource is a separate source.
    /// </summary>
    [Header("-----------------------")]
    public AudioSource audSource;
    [Header("-----------------------")]
    public AudioSource musicSource;

    public AudioClip cooking_Complete;
    public AudioClip ExtraFoodRecived;
    public AudioClip ExtraFoodDrop;
    public AudioClip Star01;
    public AudioClip Star02;
    public AudioClip Star03;
    public AudioClip WinLevelStar01;
    public AudioClip WinLevelStar02;
    public AudioClip WinLevelStar03;
    public AudioClip LevelStartGoal;
    public AudioClip levelFailed;
    public AudioClip foodPickandDrop;
    public AudioClip coinDropSound;
    public AudioClip coinClickSound;
    public AudioClip[] MaleNormalSound;
    public AudioClip[] MaleHappySound;
    public AudioClip[] MaleUnHappySound;
    public AudioClip[] MaleWatingSound;
    public AudioClip[] MaleAngrySound;
    public AudioClip[] FemaleNormalSound;
    public AudioClip[] FemaleHappySound;
    public AudioClip[] FemaleUnHappySound;
    public AudioClip[] FemaleWatingSound;
    public AudioClip[] FemaleAngrySound;
    public AudioClip FoodPanelClip;

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
    /// <summary>
    /// Plays the clip at full volume.
    /// </summary>
    public void playMe(AudioClip clip)
    {
        audSource.PlayOneShot(clip,1f);
    }

	/// <summary>
	/// Plays the clip at half volume.
	/// </summary>
	public void playDropMe(AudioClip clip )
	{
		audSource.PlayOneShot(clip, 0.5f);
	}
}
