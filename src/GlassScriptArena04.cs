using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GlassScriptArena04 : MonoBehaviour
{

    private bool countBool;
    private OnTriggerOtherObjectArena04 _glassScript;
    public JuiceMachineHandlerScriptArena04 drinkScript;
    private SpriteRenderer myRenderer;
    private int count;

    private float GlassFillTimer = 16f;

    // Use this for initialization
    void Awake()
    {
        _glassScript = GetComponent<OnTriggerOtherObjectArena04>();
        myRenderer = GetComponent<SpriteRenderer>();
    }

    private void OnEnable()
    {
        // Dragging stays off while the cup fills; FillJuice turns it back on once the juice is
        // done.
        GetComponent<TouchScript.Gestures.TransformGestures.TransformGesture>().enabled = false;
        countBool = false;
        myRenderer.sprite = drinkScript.WaterCupBlank[Arena04GameManager.instance.waterCupUpgradeValue];

        // Keep these times the same as in JuiceMachineHandlerScriptArena04 so the cup and the
        // machine animation run equally long. Other values keep the previous time.
        switch (Arena04GameManager.instance.drinkMachineUpgradeValue)
        {
            case 0:
                GlassFillTimer = 16f;
                break;
            case 1:
                GlassFillTimer = 8f;
                break;
            case 2:
                GlassFillTimer = 8f;
                break;
            case 3:
                GlassFillTimer = 6f;
                break;
        }


        StartCoroutine(FillJuice());
    }
    IEnumerator FillJuice()
    {
        // The first enable skips refreshGlass because the machine starts itself from its own
        // OnEnable; later enables restart its animation.
        if (count == 0)
        {
            count++;
        }
        else
        {
            drinkScript.refreshGlass();
        }
        _glassScript.canMove = false;
        transform.position = _glassScript.startPos;
        transform.localScale = _glassScript.StartScale;
        transform.GetChild(0).gameObject.SetActive(true);

        // The two waits add up to GlassFillTimer.
        yield return new WaitForSeconds(GlassFillTimer - 0.5f);

        yield return new WaitForSeconds(0.5f);

        myRenderer.sprite = drinkScript.waterCupFill[Arena04GameManager.instance.waterCupUpgradeValue];
        transform.GetChild(0).gameObject.SetActive(false);

        _glassScript.canMove = true;

        SoundScript._instance.playMe (SoundManagerScriptArena04.instance.PatotoCompleteSound);
        GetComponent<TouchScript.Gestures.TransformGestures.TransformGesture>().enabled = true;

    }
    public void refreshGlass()
    {
        _glassScript.canMove = false;
        InvokeRepeating("refreshNow", 0f, 0.25f);
    }
    /// <summary>
    /// The first tick hides the glass and the next, 0.25 s later, shows it again, which reruns
    /// OnEnable and a new fill.
    /// </summary>
    void refreshNow()
    {
        if (!countBool)
        {
            gameObject.SetActive(false);
            countBool = true;
        }
        else
        {
            // Cancel before showing, since OnEnable resets countBool and another tick would hide
            // the glass again.
            CancelInvoke();
            gameObject.SetActive(true);
        }
    }
}
