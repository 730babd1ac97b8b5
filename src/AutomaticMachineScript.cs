/*
 * Drives the visuals and sound of an automatic cooking machine with two lines, one for omelettes
 * and one for chicken. Start runs an opening sequence in which both lines animate together, and
 * the machine returns to idle about five seconds later; after that, bakeOmelette and bakeChicken
 * each run one line's cycle. The two lines share the wheel, the running and walking figures and
 * the audio source, and each line's glow flag tells the other whether it may stop them. Update
 * pulses the glow of whichever lines are flagged.
 */
using UnityEngine;
using System.Collections;

public class AutomaticMachineScript : MonoBehaviour
{
    // Use this for initialization

    public static AutomaticMachineScript instance;

    public Animator CharacterAnimator;
    public Animator Wheel;

    public Animator OmeletteAnimator;
    public Animator ChickenAnimator;


    public Animator eggBowlBase;
    public Animator egg01;
    public Animator egg02;
    public Animator egg03;

    public Animator ChickenBowlBase;
    public Animator Chicken01;
    public Animator Chicken02;
    public Animator Chicken03;

    public GameObject OmeletteParent;
    public GameObject ChickenParent;
    public GameObject Omelette;
    public GameObject Chicken;
    public GameObject playerRun;
    public GameObject playerWalk;
    public SpriteRenderer glow01;
    public SpriteRenderer glow02;
    /// <summary>
    /// glowBool tracks the pulse direction (false rising, true falling), colorFillRate its position
    /// from 0 to 1, and enableGlow switches each line's pulse on.
    /// </summary>
    private bool glowBool01;
    private bool glowBool02;
    private bool enableGlow01;
    private bool enableGlow02;
    /// <summary>
    /// Step size of the pulse; Update adds one twenty-fifth of it per frame, 0.04 with the default
    /// of 1.
    /// </summary>
    private float cookedItemColorChange01 = 1f;
    private float cookedItemColorChange02 = 1f;
    private float colorFillRate01, colorFillRate02;

    public AudioSource aud;

    void Awake ()
    {
        if (instance == null)
        {
            instance = this;
        }
        else {
            Destroy(this.gameObject);
        }
    }

    void Start ()
    {
        // The coroutine starts now but waits two seconds, so the idle setup below is what shows
        // first.
        StartCoroutine(initAutomaticFoodmachine());
        Wheel.speed = 0;

        playerRun.SetActive(false);
        playerWalk.SetActive(true);


        // Alpha 0.1 is the dim resting look of a glow; the bake and stop routines restore it when
        // a pulse ends.
        glow01.color = new Color(1f,1f,1f, 0.1f);
        glow02.color = new Color(1f,1f,1f, 0.1f);
    }

    public IEnumerator initAutomaticFoodmachine ()
    {
        yield return new WaitForSeconds(2f);
        aud.Play();

        enableGlow01 = true;
        enableGlow02 = true;

        playerRun.SetActive(true);
        playerWalk.SetActive(false);

        Wheel.speed = 1;

        eggBowlBase.enabled = true;
        egg01.enabled = true;
        egg02.enabled = true;
        egg03.enabled = true;

        ChickenBowlBase.enabled = true;
        Chicken01.enabled = true;
        Chicken02.enabled = true;
        Chicken03.enabled = true;

        // These finish the opening sequence: the egg one stops its bowl animators after 1 second
        // and resets the whole machine to idle 2 seconds later; the chicken one only stops its
        // bowl animators.
        StartCoroutine(stopEggBowlAnimation());
        StartCoroutine(stopChickenBowlAnimation());

        yield return new WaitForSeconds(0.5f);


        OmeletteParent.SetActive(true);
        ChickenParent.SetActive(true);

        OmeletteAnimator.enabled = true;
        ChickenAnimator.enabled = true;
        if (!aud.isPlaying)
        { 
        aud.Stop();
        }
    }

    public void bakeOmelette ()
    {
        StartCoroutine(bake_Omelette());
    }

    private IEnumerator bake_Omelette()
    {
        aud.Play();
        eggBowlBase.enabled = true;
        egg01.enabled = true;
        egg02.enabled = true;
        egg03.enabled = true;

        enableGlow01 = true;

        playerRun.SetActive(true);
        playerWalk.SetActive(false);

        Wheel.speed = 1;

        // Hiding the parent for 0.25 seconds and showing it again makes the animators under it
        // start over from their default state.
        yield return new WaitForSeconds(0.25f);

        OmeletteParent.SetActive(false);

        yield return new WaitForSeconds(0.25f);
        OmeletteParent.SetActive(true);

        OmeletteAnimator.enabled = true;

        Omelette.SetActive(true);
        eggBowlBase.enabled = false;
        egg01.enabled = false;
        egg02.enabled = false;
        egg03.enabled = false;
        

        yield return new WaitForSeconds(2.5f);

        // The wheel and the running figure are shared, so they stop only if the chicken line is
        // not still baking.
        if (!enableGlow02)
        {
            playerRun.SetActive(false);
            playerWalk.SetActive(true);

            Wheel.speed = 0;
        }

        // glowBool01 and colorFillRate01 are left as they are, so the next pulse resumes from that
        // point.
        enableGlow01 = false;

        glow01.color = new Color(1f,1f,1f, 0.1f);
        if (!aud.isPlaying)
        {
            aud.Stop();
        }
    }

    public void bakeChicken ()
    {
        StartCoroutine(bake_Chicken());
    }

    /// <summary>
    /// Mirrors bake_Omelette with the chicken objects; its stop check at the end looks at the
    /// omelette flag instead.
    /// </summary>
    private IEnumerator bake_Chicken()
    {
        aud.Play();
        ChickenBowlBase.enabled = true;
        Chicken01.enabled = true;
        Chicken02.enabled = true;
        Chicken03.enabled = true;

        enableGlow02 = true;

        playerRun.SetActive(true);
        playerWalk.SetActive(false);

        Wheel.speed = 1;

        yield return new WaitForSeconds(0.25f);

        ChickenParent.SetActive(false);

        yield return new WaitForSeconds(0.25f);
        ChickenParent.SetActive(true);

        ChickenAnimator.enabled = true;

        Chicken.SetActive(true);
        ChickenBowlBase.enabled = false;
        Chicken01.enabled = false;
        Chicken02.enabled = false;
        Chicken03.enabled = false;

        yield return new WaitForSeconds(2.5f);

        if (!enableGlow01)
        {
            playerRun.SetActive(false);
            playerWalk.SetActive(true);

            Wheel.speed = 0;
        }

        enableGlow02 = false;

        glow02.color = new Color(1f,1f,1f, 0.1f);
        if (!aud.isPlaying)
        {
            aud.Stop();
        }
    }

    IEnumerator stopEggBowlAnimation ()
    {
        yield return new WaitForSeconds(1f);

        eggBowlBase.enabled = false;
        egg01.enabled = false;
        egg02.enabled = false;
        egg03.enabled = false;

        // Three seconds after the opening sequence began cooking, this clears both glow flags and
        // stops the shared wheel, whatever bake may have started since.
        yield return new WaitForSeconds(2f);

        playerRun.SetActive(false);
        playerWalk.SetActive(true);

        Wheel.speed = 0;

        enableGlow01 = false;
        enableGlow02 = false;

        glow01.color = new Color(1f,1f,1f, 0.1f);
        glow02.color = new Color(1f,1f,1f, 0.1f);
    }




    IEnumerator stopChickenBowlAnimation ()
    {
        yield return new WaitForSeconds(1f);

        ChickenBowlBase.enabled = false;
        Chicken01.enabled = false;
        Chicken02.enabled = false;
        Chicken03.enabled = false;
    }

    void Update ()
    {
        if (enableGlow01)
        {

            if (glowBool01 == false)
            {
                // Frame-based: starting from 0 the rate passes 1 after about 25 frames, is clamped
                // to 1 and turns back down, so one full pulse takes about 50 frames and its speed
                // follows the frame rate.
                colorFillRate01 += cookedItemColorChange01 / 25;
                if (colorFillRate01 > 1 && glowBool01 == false)
                {
                    glowBool01 = true;
                    colorFillRate01 = 1;
                }
            }
            else if (glowBool01 == true)
            {
                colorFillRate01 -= cookedItemColorChange01 / 25;
                if (colorFillRate01 < 0 && glowBool01 == true)
                {
                    glowBool01 = false;
                    colorFillRate01 = 0;
                }
            }


            // Alpha is the inverse of the rate, so the glow is fully opaque at rate 0 and
            // invisible at rate 1.
            glow01.color = new Color(1f,1f,1f, 1f - colorFillRate01);
        }

         if (enableGlow02)
        {
             if (glowBool02 == false)
            {
                colorFillRate02 += cookedItemColorChange02 / 25;
                if (colorFillRate02 > 1 && glowBool02 == false)
                {
                    glowBool02 = true;
                    colorFillRate02 = 1;
                }
            }
            else if (glowBool02 == true)
            {
                colorFillRate02 -= cookedItemColorChange02 / 25;
                if (colorFillRate02 < 0 && glowBool02 == true)
                {
                    glowBool02 = false;
                    colorFillRate02 = 0;
                }
            }


            glow02.color = new Color(1f,1f,1f, 1f - colorFillRate02);
        }
    }

}
