/*
 * Runs a timed fill cycle for a cup sprite. Each time the object is enabled, it resets to a blank
 * cup, blocks dragging, waits for a fill time chosen by the drink machine upgrade, then shows the
 * filled cup and allows dragging again. refreshGlass switches the object off and back on, which
 * restarts the cycle through OnEnable.
 */
using System.Collections;
using UnityEngine;

public class GlassScriptArena05 : MonoBehaviour
{
    /// <summary>
    /// Tracks which step of the off-then-on toggle in refreshNow comes next, and is cleared on each
    /// enable.
    /// </summary>
    bool countBool;
    OnTriggerOtherObjectArena05 _glassScript;
    public JuiceMachineHandlerScriptArena05 drinkScript;
    SpriteRenderer myRenderer;
    int count = 0;
    float GlassFillTimer = 16f;
    
    Vector3 cupPos;


    private void Awake()
    {
        cupPos = this.transform.localPosition;
        _glassScript = GetComponent<OnTriggerOtherObjectArena05>();
        myRenderer = GetComponent<SpriteRenderer>();
    }

    void OnEnable()
    {
        countBool = false;
        myRenderer.sprite = drinkScript.WaterCupBlank[Arena05GameManager.instance.waterCupUpgradeValue];
        GetComponent<TouchScript.Gestures.TransformGestures.TransformGesture>().enabled = false;
        // Values outside 0 to 3 keep the previous timer, which is 16 seconds on the first enable.
        switch (Arena05GameManager.instance.drinkMachineUpgradeValue)
        {
            case 0:
                GlassFillTimer = 14f;
                break;
            case 1:
                GlassFillTimer = 7f;
                break;
            case 2:
                GlassFillTimer = 9f;
                break;
            case 3:
                GlassFillTimer = 5f;
                break;
            default:
                break;
        }
        Debug.Log("---------------------------      " + myRenderer.sprite.name);
        StartCoroutine(FillJuice()); 
    }

    IEnumerator FillJuice()
    {
        // The first fill skips the call to drinkScript.refreshGlass, and every later fill makes
        // it.
        if (count == 0)
        {
            count++;
        }
        else
        {
            drinkScript.refreshGlass();
        }
        this.transform.localPosition = cupPos;
        transform.localScale = new Vector3(1, 1, 1);
        _glassScript.canMove = false;
        transform.GetChild(0).gameObject.SetActive(true);
        // The two waits add up to GlassFillTimer, for example 6.5 plus 0.5 seconds for upgrade 1.
        yield return new WaitForSeconds(GlassFillTimer - 0.5f);
        yield return new WaitForSeconds(0.5f);
        myRenderer.sprite = drinkScript.waterCupFill[Arena05GameManager.instance.waterCupUpgradeValue];
        transform.GetChild(0).gameObject.SetActive(false);
        _glassScript.canMove = true;
        GetComponent<TouchScript.Gestures.TransformGestures.TransformGesture>().enabled = true;
        SoundScript._instance.playMe(SoundScript._instance.cooking_Complete);
    }

    public void refreshGlass()
    {
        _glassScript.canMove = false;
        // Calls refreshNow at once and then every quarter second until it cancels itself.
        InvokeRepeating("refreshNow", 0,0.25f);
    }

    void refreshNow()
    {       
        // The first call hides the object. The next call cancels the repeat and shows it again,
        // which runs OnEnable and starts a new fill.
        if(countBool == false)
        {
            gameObject.SetActive(false);
            countBool = true;
        }
        else
        {
            CancelInvoke();
            gameObject.SetActive(true);
        }
    }
}
