/*
 * Runs the arena's automatic ice cream machine as timed coroutines on one scene-wide instance.
 * Start hides both lever objects and then runs initAutomaticFoodmachine, which after 3 seconds
 * fills all three pots at once. bakeCaramel, bakeCherry and bakeDates each run the same kind of
 * sequence for a single flavor. Each sequence shows the lever pull, enables the pot animators and
 * glows, and after a wait swaps the pot for its finished ice cream object. The one AudioSource aud
 * is shared, so a Stop from any sequence ends the sound for all of them.
 */
using UnityEngine;
using System.Collections;

public class AutomaticMachineScriptArena05 : MonoBehaviour

{

    public static AutomaticMachineScriptArena05 instance;

    public Animator CaramelPotAnim, CherryPotAnim, DatesPotAnim, CaramelGlow, CherryGlow, DatesGlow;

    public GameObject  CaramelPot, CherryPot, DatesPot, CaramelIceCream, CherryIceCream, DatesIceCream,LiverPullAnimObject,LiverIdelAnim;
    public AudioSource aud;
    /// <summary>
    /// Keeps the first instance as the static reference and destroys the whole GameObject of any
    /// later copy, so callers going through instance reach the first one.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;

        }
        else
        {
            Destroy(gameObject);
        }
    }

    // Use this for initialization
    void Start()
    {
        LiverIdelAnim.SetActive(false);
        LiverPullAnimObject.SetActive(false);
        StartCoroutine(initAutomaticFoodmachine());
    }
	
   /// <summary>
   /// Timeline: 3 s idle, then the lever pull shows for 0.5 s, then the pots animate and glow for 3
   /// s, so the ice cream appears 6.5 s after Start.
   /// </summary>
   public IEnumerator initAutomaticFoodmachine()
    {
        yield return new WaitForSeconds(3);
        aud.Play();
        LiverPullAnimObject.SetActive(true);
        LiverIdelAnim.SetActive(false);
        CaramelPot.SetActive(true);
        CherryPot.SetActive(true);
        DatesPot.SetActive(true);

        yield return new WaitForSeconds(0.5f);
  LiverPullAnimObject.SetActive(false);
        LiverIdelAnim.SetActive(true);
        CaramelPotAnim.enabled = true;
        CherryPotAnim.enabled = true;
        DatesPotAnim.enabled = true;
        CaramelGlow.enabled = true;
        CherryGlow.enabled = true;
        DatesGlow.enabled = true;
        yield return new WaitForSeconds(3f);
        CaramelGlow.enabled = false;
        CherryGlow.enabled = false;
        DatesGlow.enabled = false ;
        CaramelPot.SetActive(false);
        CherryPot.SetActive(false);
        DatesPot.SetActive(false);
        CaramelIceCream.SetActive(true);
        CherryIceCream.SetActive(true);
        DatesIceCream.SetActive(true);
 aud.Stop();
    }

    public void bakeCaramel()
    {
        StartCoroutine(bake_Caramel());
    }

    public void bakeCherry()
    {
        StartCoroutine(bake_Cherry());
    }

    public void bakeDates()
    {
        StartCoroutine(bake_Dates());
    }

    /// <summary>
    /// The caramel and cherry sequences take 0.5 + 1 + 2 = 3.5 s from call to ice cream. bake_Dates
    /// waits 3 s at the end, so dates takes 4.5 s.
    /// </summary>
    IEnumerator bake_Caramel()
    {
        aud.Play();
        LiverPullAnimObject.SetActive(true);
        LiverIdelAnim.SetActive(false);
        CaramelPot.SetActive(true);

        yield return new WaitForSeconds(0.5f);
        CaramelPotAnim.enabled = true;
        CaramelGlow.enabled = true;
        yield return new WaitForSeconds(1);
        LiverPullAnimObject.SetActive(false);
        LiverIdelAnim.SetActive(true);
        yield return new WaitForSeconds(2);
        CaramelPot.SetActive(false);
        CaramelIceCream.SetActive(true);
        CaramelGlow.enabled = false;
        aud.Stop();
    }

    IEnumerator bake_Cherry()
    {

        aud.Play();
        LiverPullAnimObject.SetActive(true);
        LiverIdelAnim.SetActive(false);
        CherryPot.SetActive(true);

        yield return new WaitForSeconds(0.5f);
        CherryPotAnim.enabled = true;
        CherryGlow.enabled = true;
        yield return new WaitForSeconds(1);
        LiverPullAnimObject.SetActive(false);
        LiverIdelAnim.SetActive(true);
        yield return new WaitForSeconds(2);
        CherryPot.SetActive(false);
        CherryIceCream.SetActive(true);
        CherryGlow.enabled = false;
        aud.Stop();
    }

    IEnumerator bake_Dates()
    {

        aud.Play();
        LiverPullAnimObject.SetActive(true);
        LiverIdelAnim.SetActive(false);
        DatesPot.SetActive(true);

        yield return new WaitForSeconds(0.5f);
        DatesPotAnim.enabled = true;
        DatesGlow.enabled = true;
        yield return new WaitForSeconds(1);
        LiverPullAnimObject.SetActive(false);
        LiverIdelAnim.SetActive(true);
        yield return new WaitForSeconds(3);
        DatesPot.SetActive(false);
        DatesIceCream.SetActive(true);
        DatesGlow.enabled = false;
        aud.Stop();
    }
}
