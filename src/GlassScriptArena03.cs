/*
 * Runs one drink cup through its fill cycle. Each time the cup is enabled it shows the blank
 * sprite for the current cup upgrade and sets a fill time from the drink machine upgrade. It
 * starts filling only when the "ServeCake" PlayerPrefs value is nonzero; otherwise
 * startJuiceFillForTut starts it. FillJuice locks dragging through the canMove flag of the
 * OnTriggerOtherObjectArena03 on the same object, then unlocks it when the cup is full.
 * refreshGlass hides and re-shows the object so that OnEnable runs again and sets up the next
 * fill.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TouchScript.Gestures.TransformGestures;
using TouchScript.Gestures;

public class GlassScriptArena03 : MonoBehaviour
{
    /// <summary>
    /// Fill duration in seconds; OnEnable overwrites it for upgrade levels 0 to 3, and any other
    /// level keeps the previous value.
    /// </summary>
    float GlassFillTimer = (16 - 0);
    /// <summary>
    /// Set by the first refreshNow tick, which hides the cup; OnEnable clears it again.
    /// </summary>
    bool countBool = false;
    private OnTriggerOtherObjectArena03 _glassScript;

    public EspressoMachineHandlerScriptArena03 drinkScript;
    SpriteRenderer myRenderer;
    /// <summary>
    /// Counts only the first fill, so drinkScript.refreshGlass is skipped that one time and called
    /// on every later fill.
    /// </summary>
    int count = 0;
    Vector3 cupPos;
    private void Awake()
    {
        cupPos = transform.localPosition;
        _glassScript = GetComponent<OnTriggerOtherObjectArena03>();
        myRenderer = GetComponent<SpriteRenderer>();
    }
    private void OnEnable()
    {
        this.GetComponent<TransformGesture>().enabled = false;
        countBool = false;

        // The blank sprite is indexed by the cup upgrade, and FillJuice uses the same index into
        // waterCupFill.
        myRenderer.sprite = drinkScript.WaterCupBlank[Arena03GameManager.instance.waterCupUpgradeValue];
        switch (Arena03GameManager.instance.drinkMachineUpgradeValue)
        {
            case 0:
                GlassFillTimer = 16;
                break;
            case 1:
                GlassFillTimer = 8;
                break;
            case 2:
                GlassFillTimer = 9;
                break;
            case 3:
                GlassFillTimer = 4;
                break;
        }
        if (PlayerPrefs.GetInt("ServeCake") != 0)
        {
            StartCoroutine(FillJuice());
                }
    }
    public void startJuiceFillForTut()
    {
        StartCoroutine(FillJuice());
        drinkScript.startMachineAnimTut();
        Arena03GameManager.instance.CoffeeTutStart();

    }
    /// <summary>
    /// While filling, child 0 is shown and both dragging and the TransformGesture stay off.
    /// </summary>
    IEnumerator FillJuice()
    {
        if (count == 0)
        {
            count += 1;
        }
        else
        {
            drinkScript.refreshGlass();
        }
        transform.localPosition = cupPos;
        transform.localScale = new Vector3(1, 1, 1);
        _glassScript.canMove = false;
        transform.GetChild(0).gameObject.SetActive(true);
        // The wait is split into two parts that add up to GlassFillTimer, so at upgrade 0 it is
        // 15.5 s plus 0.5 s, which makes 16 s.
        yield return new WaitForSeconds(GlassFillTimer - 0.5f);
        yield return new WaitForSeconds(0.5f);
        myRenderer.sprite = drinkScript.waterCupFill[Arena03GameManager.instance.waterCupUpgradeValue];
        transform.GetChild(0).gameObject.SetActive(false);
        _glassScript.canMove = true;
        SoundScript._instance.playMe(SoundScript._instance.cooking_Complete);
        this.GetComponent<TransformGesture>().enabled = true;

        // During the first coffee tutorial level of arena 3, a full cup moves the tutorial from
        // step 6 to step 7.
        if (PlayerPrefs.GetInt("serveCoffee") == 0 && DynamicUIScript.instance.LevelHitNumber == 1 && DynamicUIScript.instance.ArenaNum.Contains("3"))
        {

            Arena03GameManager.instance.tutorial[6].SetActive(false);
            Arena03GameManager.instance.tutorial[7].SetActive(true);
        }
    }

    /// <summary>
    /// Dragging is locked at once; refreshNow first hides the cup, and a later tick cancels the
    /// repeat and shows it again.
    /// </summary>
    public void refreshGlass()
    {
        _glassScript.canMove = false;
        InvokeRepeating("refreshNow", 0, 0.25f);
    }

    void refreshNow()
    {
        if (!countBool)
        {
            this.gameObject.SetActive(false);
            countBool = true;
        }
        else
        {

            CancelInvoke();
            this.gameObject.SetActive(true);
        }
    }
}
