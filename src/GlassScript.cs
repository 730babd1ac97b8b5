/*
 * Runs a timed fill cycle for a cup sprite each time the object is enabled. On the first enable
 * the cup is hidden for about three seconds and kept at its Awake position. After that it gets the
 * blank sprite for the current cup upgrade and a fill time set by the drink machine upgrade. While
 * filling, movement and dragging are locked and the first child is shown. At the end the cup gets
 * the filled sprite, movement is unlocked and a sound plays. refreshGlass deactivates and then
 * reactivates the object, so OnEnable starts the cycle again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GlassScript : MonoBehaviour
{
    /// <summary>
    /// Set by the first refreshNow tick so the next tick knows to reactivate; StartJuice clears it
    /// again.
    /// </summary>
    bool countBool;
    OnTriggerOtherObject _glassScript;
    public DrinkMachineScript drinkScript;
    SpriteRenderer myRenderer;
    /// <summary>
    /// Stays 0 until the first FillJuice run and is 1 after that, which separates the first enable
    /// from refills.
    /// </summary>
    int count;
    public Vector3 cupPos;
    /// <summary>
    /// Default fill time in seconds, overwritten in StartJuice by the upgrade level.
    /// </summary>
    private float GlassFillTimer = 16.0f;

    AudioSource audSource;

    private void Awake()
    {
        cupPos = transform.position;

        Debug.Log("1   transform.position   " + transform.position); 
        _glassScript = GetComponent<OnTriggerOtherObject>();
        myRenderer = GetComponent<SpriteRenderer>();
        audSource = GetComponent<AudioSource>();
    }
    private void OnEnable()
    {
        // Dragging stays off until FillJuice finishes.
        GetComponent<TouchScript.Gestures.TransformGestures.TransformGesture>().enabled = false;

        StartCoroutine(StartJuice());

    }

    IEnumerator StartJuice()
    {
        // First enable only: 0.5 + 0.5 + 2 seconds hidden, with the position snapped back to
        // cupPos after each wait. Later enables wait one frame.
        if(count == 0)
        {
            myRenderer.enabled = false;


            yield return new WaitForSeconds(0.5f);

            transform.position = cupPos;

            yield return new WaitForSeconds(0.5f);

            transform.position = cupPos;

            yield return new WaitForSeconds(2f);



            myRenderer.enabled = true;
            transform.position = cupPos;
        }
        else
        {
            yield return new WaitForEndOfFrame();
           
        }

        countBool = false;

        // waterCupUpgradeValue must be a valid index into WaterCupBlank and waterCupFill.
        myRenderer.sprite = drinkScript.WaterCupBlank[Arena02GameManager.instance.waterCupUpgradeValue];

        // Upgrade levels outside 0–3 keep the previous GlassFillTimer; for example, level 1 gives
        // 8 seconds.
        switch(Arena02GameManager.instance.drinkMachineUpgradeValue)
        {
            case 0:
                GlassFillTimer = 16.0f;
                break;
            case 1:
                GlassFillTimer = 8.0f;
                break;
            case 2:
                GlassFillTimer = 9.0f;
                break;
            case 3:
                GlassFillTimer = 5.0f;
                break;
        }



        StartCoroutine(FillJuice());
    }

    IEnumerator FillJuice()
    {
        if(count == 0)
        {
            count++;
        }
        else
        {
            // Refills call the DrinkMachineScript's refreshGlass, not this class's method.
            drinkScript.refreshGlass();
        }

        _glassScript.canMove = false;

        // Resets the pose to the start position and scale stored on OnTriggerOtherObject.
        transform.position = _glassScript.startPos;
        transform.localScale = _glassScript.StartScale;

        transform.GetChild(0).gameObject.SetActive(true);

        // The two waits add up to GlassFillTimer: at 8 seconds, 7.5 plus 0.5.
        yield return new WaitForSeconds(GlassFillTimer - 0.5f);

        yield return new WaitForSeconds(0.5f);

        myRenderer.sprite = drinkScript.waterCupFill[Arena02GameManager.instance.waterCupUpgradeValue];

        transform.GetChild(0).gameObject.SetActive(false);

        _glassScript.canMove = true;

        SoundScript._instance.playMe(SoundScript._instance.cooking_Complete);

        GetComponent<TouchScript.Gestures.TransformGestures.TransformGesture>().enabled = true;

    }

    public void refreshGlass()
    {
        _glassScript.canMove = false;
        // The first tick runs at once and deactivates the object; the tick 0.25 seconds later
        // cancels the repeat and reactivates it, which fires OnEnable.
        InvokeRepeating("refreshNow", 0, 0.25f);
    }

    void refreshNow()
    {
        if (!countBool)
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
