/*
 * Handles presses on a counter machine or food source. An object whose name contains
 * "CamelMilkDispencer" runs a timed dispense that fills free slots in items and counts its uses in
 * PlayerPrefs. Once the count passes a random target, the machine shows a breakdown and a repair
 * button. Repair costs 200 gold and resets the counters after two animations. Any other object
 * fills the first empty unlocked slot on each press and advances the ice-cream tutorial. Gesture
 * handlers are attached in OnEnable and removed in OnDisable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TouchScript.Gestures;

public class OnClickEnabledArena05 : MonoBehaviour
{
    public List<GameObject> items;

    /// <summary>
    /// True while a dispense is running, so presses are ignored until cornOnTable clears it.
    /// </summary>
    bool startCamelMilkDispencer;

    [Header(" --Need refrence on Camel Milk Machine only--")]
    public CamelMilkMachineArena05 camelMilk;

    /// <summary>
    /// Reset from the camel milk upgrade level on each accepted press. An unknown level keeps the
    /// last time.
    /// </summary>
    float CamelMilkDispencerTime = 13;

    public AudioSource audSorce;

    public GameObject machineBlast, CorrectButton, CorrectButtonText;
    public GameObject Mec2dAnim;
    public GameObject Mec3dAnimation;
    public Animator Mec2dAnimAnim;

    int TargetForMachineBust;

    /// <summary>
    /// Kept so a second failed repair restarts the 3-second message timer instead of letting an
    /// older timer hide the message early.
    /// </summary>
    Coroutine correctButtonTextRoutine;

    private void OnEnable()
    {
        GetComponent<PressGesture>().Pressed += pressedhandler;
        GetComponent<ReleaseGesture>().Released += releasedHandler;
        if (gameObject.name.Contains("CamelMilkDispencer"))
        {
            StartCoroutine(CheckMachineReapir());
        }
    }
    /// <summary>
    /// Restores a breakdown saved in an earlier session, 2.5 seconds after enable. Both keys read
    /// as 0 when unset, so a fresh install is not broken.
    /// </summary>
    IEnumerator CheckMachineReapir()
    {
        yield return new WaitForSeconds(2.5f);
        Debug.Log("" + PlayerPrefs.GetInt("TargetForMachineBust03") + " TargetForMachineBust   CamelMilkDispencer     MachineUsedNum " + PlayerPrefs.GetInt("MachineUsedNum03"));
        if (PlayerPrefs.GetInt("MachineUsedNum03") > PlayerPrefs.GetInt("TargetForMachineBust03"))
        {
            CorrectButton.SetActive(true);
            machineBlast.SetActive(true);
        }
    }
    public void MachineReapir()
    {
        // Needs at least 200 gold. For example, 250 gold leaves 50. The gold is taken at once,
        // while the animations play afterwards.
        if (GlobalDataHandler.instance.getCurrentGold() >= 200)
        {
            SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);


            CorrectButton.SetActive(false);
            Mec2dAnim.SetActive(true);
            Mec2dAnimAnim.enabled = true;
            StartCoroutine(playMecAnim());
            GlobalDataHandler.instance.setCurrentGold(GlobalDataHandler.instance.getCurrentGold() - 200);
        }
     
        else
        {
            CorrectButtonText.SetActive(true);
            // This restarts only the message timer; a running repair or dispense keeps going.
            if (correctButtonTextRoutine != null)
            {
                StopCoroutine(correctButtonTextRoutine);
            }
            correctButtonTextRoutine = StartCoroutine(DisableCorrectButtonText());
        }
    }
    IEnumerator DisableCorrectButtonText()
    {
        yield return new WaitForSeconds(3f);
        CorrectButtonText.SetActive(false);

    }
    /// <summary>
    /// Shows the 2D animation for 2 seconds, then the 3D animation for 8 seconds, and only then
    /// resets the counters. Until the reset, the use count is still over the target, so dispensing
    /// stays blocked. Random.Range with ints excludes the upper bound, so the new target is 20–29.
    /// </summary>
    IEnumerator playMecAnim()
    {
        yield return new WaitForSeconds(2f);
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.MechineRepairSound);
        Mec2dAnimAnim.enabled = false;
        Mec2dAnim.SetActive(false);
        Mec3dAnimation.SetActive(true);
        yield return new WaitForSeconds(8f);
        TargetForMachineBust = Random.Range(20, 30);
        PlayerPrefs.SetInt("TargetForMachineBust03", TargetForMachineBust);
        PlayerPrefs.SetInt("MachineUsedNum03", 0);
        machineBlast.SetActive(false);
        GlobalDataHandler.instance.setUseRepairMachine10Times();
        Mec3dAnimation.SetActive(false);
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.claimButtonClip);
    }
    private void pressedhandler(object sender, System.EventArgs e)
    {
        if (gameObject.name.Contains("CamelMilkDispencer"))
        {

            // A dispense starts only if the use count is not over the target and none is running.
            // With target 25, dispenses run at counts 0 through 25, so the 26th finished dispense
            // breaks the machine.
            if (PlayerPrefs.GetInt("MachineUsedNum03") <= PlayerPrefs.GetInt("TargetForMachineBust03") && !startCamelMilkDispencer)
            {
                startCamelMilkDispencer = true;

                switch (Arena05GameManager.instance.CamelMilkMachineUpgradeValue)
                {
                    case 0:
                        CamelMilkDispencerTime = 14;
                        break;
                    case 1:
                        CamelMilkDispencerTime = 8;
                        break;
                    case 2:
                        CamelMilkDispencerTime = 7;
                        break;
                    case 3:
                        CamelMilkDispencerTime = 5;
                        break;
                }

                camelMilk.OnStart();

                StartCoroutine(cornOnTable(CamelMilkDispencerTime));
            }

        }
        else
        {
            Debug.Log("2...........");
            for (int i = 0; i < items.Count; i++)
            {
                 


                // A slot counts as empty when its first child is inactive, and locked slots are
                // skipped.
                if (!items[i].transform.GetComponent<Availability>().isLock)
                {
                   

                    // These tutorial checks run for each unlocked slot visited before an empty one
                    // is found. If the first unlocked slot is already full, the first branch hides
                    // tutorial[0], so on the next slot the second branch also runs in the same
                    // press.
                    if (PlayerPrefs.GetInt("ServeIceCream") == 0 && DynamicUIScript.instance.LevelHitNumber == 1 && Arena05GameManager.instance.tutorial[0].activeInHierarchy)
                    {
                        GetComponent<BoxCollider>().enabled = false;
                        Arena05GameManager.instance.tutorial[0].SetActive(false);
                        Arena05GameManager.instance.tutorial[1].SetActive(true);
                        Arena05GameManager.instance.IceBase.enabled = true;

                    }
                    else if (PlayerPrefs.GetInt("ServeIceCream") == 0 && DynamicUIScript.instance.LevelHitNumber == 1)
                    {
                        GetComponent<BoxCollider>().enabled = false;
                        Arena05GameManager.instance.tutorial[1].SetActive(false);
                        Arena05GameManager.instance.tutorial[2].SetActive(true);
                    }

                  

                    // Only the first empty unlocked slot is filled, so each press adds one item.
                    if (!items[i].transform.GetChild(0).gameObject.activeSelf)
                    {

                        // All three ice creams add to the total, and caramel is also counted on
                        // its own.
                        if (gameObject.name.Contains("CaramelIceCreamOnTable") || gameObject.name.Contains("CherryIceCreamOnTable") || gameObject.name.Contains("DatesIceCreamOnTable"))
                        {
                            GlobalDataHandler.instance.setTotalIceUsed();
                           
                        }

          
                        if (gameObject.name.Contains("CaramelIceCreamOnTable") )
                        {

                            GlobalDataHandler.instance.setCaramelCreamUsed();
                        }
                        items[i].transform.GetChild(0).gameObject.SetActive(true);
                        audSorce.Play();
                        break;

                    }
                }
            }
        }
    }
    private void releasedHandler(object sender, System.EventArgs e)
    {

    }
    /// <summary>
    /// Waits the dispense time plus 0.15 seconds. It then fills every empty unlocked slot, not just
    /// one, and plays the completion sound once for each slot filled.
    /// </summary>
    IEnumerator cornOnTable(float time)
    {
        Debug.Log("3...........");
        audSorce.clip = SoundManagerScriptArena05.instance.cooking_CamelMilkMachine;
        audSorce.Play();
        yield return new WaitForSeconds(time + 0.15f);
        camelMilk.OnStop();

        audSorce.Stop();
        for (var i = 0; i < items.Count; i++)
        {
            if (!items[i].transform.GetComponent<Availability>().isLock)
            {
                if (!items[i].transform.GetChild(0).gameObject.activeSelf)
                {
                    items[i].transform.GetChild(0).gameObject.SetActive(true);

                    SoundScript._instance.playMe(SoundManagerScriptArena05.instance.CamelMilkCompleteSound);
                }
            }
        }
        // The first finished dispense ever sets up the counter with a random target of 20–29. The
        // flag stays at 1, so later dispenses keep the existing target.
        if (PlayerPrefs.GetInt("Level05MachineRepair") != 1)
        {
            PlayerPrefs.SetInt("Level05MachineRepair", 1);
            TargetForMachineBust = Random.Range(20, 30);
            PlayerPrefs.SetInt("TargetForMachineBust03", TargetForMachineBust);
            PlayerPrefs.SetInt("MachineUsedNum03", 0);
        }

        // For example, with target 20 the count reaches 21 on the 21st dispense after a reset,
        // which is over the target and shows the breakdown.
        PlayerPrefs.SetInt("MachineUsedNum03", PlayerPrefs.GetInt("MachineUsedNum03") + 1);
        if (PlayerPrefs.GetInt("MachineUsedNum03") > PlayerPrefs.GetInt("TargetForMachineBust03"))
        {
            CorrectButton.SetActive(true);
            machineBlast.SetActive(true);
        }
        // Cleared last, so a press during the wait or the counting above cannot start a second
        // dispense.
        startCamelMilkDispencer = false;
    }
    private void OnDisable()
    {
        GetComponent<PressGesture>().Pressed -= pressedhandler;
        GetComponent<ReleaseGesture>().Released -= releasedHandler;
    }

}
