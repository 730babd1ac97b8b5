/*
 * On start, waits (3.5 s the first time), reads the drink machine upgrade level from
 * Arena02GameManager, turns on the child object at that level's index and picks a fill duration
 * for the level. It then runs one fill cycle. The rope figure is shown and that level's head and
 * juice animators run for GlassFillTimer seconds, after which the figure without the rope returns.
 * refreshGlass repeats only the fill cycle, reusing the Upgrade and GlassFillTimer values stored
 * by the first coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TouchScript.Gestures;
using UnityEngine.UI;

public class DrinkMachineScript : MonoBehaviour {

    /// <summary>
    /// Indexed differently from the other arrays: levels 0 and 1 use entries 0 and 1, level 2 uses
    /// 2 and 3, and level 3 uses 4, 5 and 6, so level 3 needs at least seven entries.
    /// </summary>
    public Animator[] juiceRotatingAnim;
    public Animator[] headAnim;
    /// <summary>
    /// Paired with peaBeeWithOutRopegameObject by level index 0 to 3. Of each pair, the rope
    /// version is active only while a fill cycle is waiting.
    /// </summary>
    public GameObject[] peaBeeWithRopegameObject;
    public GameObject[] peaBeeWithOutRopegameObject;

    /// <summary>
    /// Copied from the game manager once the start delay ends and read by startMachine; it stays 0
    /// until then.
    /// </summary>
    private int Upgrade;
    /// <summary>
    /// Counts runs of _startMachine to choose the start delay.
    /// </summary>
    private int count = 0;

    public Sprite[] WaterCupBlank, waterCupFill;
    [HideInInspector]
    public float GlassFillTimer = 2f;

    void Start ()
    {
        StartCoroutine(_startMachine());
        
    }

    IEnumerator _startMachine()
    {
        // The first run waits 3.5 s and any later run waits 0.5 s.
        if (count == 0)
        {
            yield return new WaitForSeconds(3.5f);
        }
        else
        {
            yield return new WaitForSeconds(.5f);
        }
        count++;
        Upgrade = Arena02GameManager.instance.drinkMachineUpgradeValue;
        // The loop only acts when i reaches Upgrade, so only that child is activated and the
        // others are left as they are. For example, Upgrade 2 activates child index 2.
        for (int i = 0; i <= Upgrade; i++)
        {
            if (i == Upgrade)
            {
                transform.GetChild(Upgrade).gameObject.SetActive(true);
                break;
            }
        }
        // Level 0 gives 16 s, 1 gives 8 s, 2 gives 9 s and 3 gives 5 s. Any other value keeps the
        // previous GlassFillTimer, which starts at 2 s.
        switch (Arena02GameManager.instance.drinkMachineUpgradeValue)
        {
            case 0:
                GlassFillTimer = 16f;
                break;
            case 1:
                GlassFillTimer = 8f;
                break;
            case 2:
                GlassFillTimer = 9f;
                break;
            case 3:
                GlassFillTimer = 5f;
                break;
        }

        StartCoroutine(startMachine());
    }
    IEnumerator startMachine()
    {
        // A level outside 0 to 3 matches no case, and the coroutine ends without animating.
        switch (Upgrade)
        {
            case 0:
                peaBeeWithOutRopegameObject[0].SetActive(false);
                peaBeeWithRopegameObject[0].SetActive(true);
                headAnim[0].enabled = true;
                juiceRotatingAnim[0].enabled = true;
                yield return new WaitForSeconds(GlassFillTimer);
                headAnim[0].enabled = false;
                juiceRotatingAnim[0].enabled = false;
                peaBeeWithOutRopegameObject[0].SetActive(true);
                peaBeeWithRopegameObject[0].SetActive(false);
                break;

            case 1:
                peaBeeWithOutRopegameObject[1].SetActive(false);
                peaBeeWithRopegameObject[1].SetActive(true);
                headAnim[1].enabled = true;
                juiceRotatingAnim[1].enabled = true;
                yield return new WaitForSeconds(GlassFillTimer);
                headAnim[1].enabled = false;
                juiceRotatingAnim[1].enabled = false;
                peaBeeWithOutRopegameObject[1].SetActive(true);
                peaBeeWithRopegameObject[1].SetActive(false);
                break;

            case 2:
                peaBeeWithOutRopegameObject[2].SetActive(false);
                peaBeeWithRopegameObject[2].SetActive(true);
                headAnim[2].enabled = true;
                juiceRotatingAnim[2].enabled = true;
                juiceRotatingAnim[3].enabled = true;
                yield return new WaitForSeconds(GlassFillTimer);
                headAnim[2].enabled = false;
                juiceRotatingAnim[2].enabled = false;
                juiceRotatingAnim[3].enabled = false;
                peaBeeWithOutRopegameObject[2].SetActive(true);
                peaBeeWithRopegameObject[2].SetActive(false);
                break;

            case 3:
                peaBeeWithOutRopegameObject[3].SetActive(false);
                peaBeeWithRopegameObject[3].SetActive(true);
                headAnim[3].enabled = true;
                juiceRotatingAnim[4].enabled = true;
                juiceRotatingAnim[5].enabled = true;
                juiceRotatingAnim[6].enabled = true;
                yield return new WaitForSeconds(GlassFillTimer);
                headAnim[3].enabled = false;
                juiceRotatingAnim[4].enabled = false;
                juiceRotatingAnim[5].enabled = false;
                juiceRotatingAnim[6].enabled = false;
                peaBeeWithOutRopegameObject[3].SetActive(true);
                peaBeeWithRopegameObject[3].SetActive(false);
                break;
        }
    }

    public void refreshGlass()
    {
        // Stops any running fill cycle so that two cycles never overlap. It also stops
        // _startMachine if that is still in its delay.
        StopAllCoroutines();
        StartCoroutine(startMachine());
    }
}
