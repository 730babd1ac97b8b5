using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TouchScript.Gestures;

public class OnClickEnabledArena04 : MonoBehaviour
{

    public List<GameObject> items;
    private bool startPotatoDispencer;
    public AudioSource audSorce;


    [Header(" --Need refrence on Potato Machine only--")]
    public PotatoMachineArena04 potatoMachine;



    public GameObject machineBlast;
    public GameObject CorrectButton, CorrectButtonText;
    public GameObject Mec2dAnim;
    public GameObject Mec3dAnimation;
    public Animator Mec2dAnimAnim;

    int TargetForMachineBust;

    float CornDispencerTime = 13f;


    void OnEnable()
    {
        // Handlers are removed in OnDisable, so enabling again does not add them twice.
        GetComponent<PressGesture>().Pressed += pressedhandler;
        GetComponent<ReleaseGesture>().Released += releasedHandler;

        // Only the potato machine tracks breakage; other objects act as plain plate dispensers.
        if (gameObject.name.Contains("PatotoMachine"))
        {
            StartCoroutine(CheckMachineReapir());
        }
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && gameObject.name.Contains("PatotoMachine"))
        {
            MachineReapir();

            Debug.Log("Space key was pressed   ..........   MachineReapir    ------   .");
        }

    }

    IEnumerator CheckMachineReapir()
    {
        yield return new WaitForSeconds(2.5f);

        Debug.Log(PlayerPrefs.GetInt("TargetForMachineBust04") + " TargetForMachineBust   CamelMilkDispencer     MachineUsedNum " + PlayerPrefs.GetInt("MachineUsedNum04"));

        // Counts live in PlayerPrefs, so a broken machine stays broken across sessions. Missing
        // keys read as 0, and 0 is not above 0, so the machine starts working.
        if (PlayerPrefs.GetInt("MachineUsedNum04") > PlayerPrefs.GetInt("TargetForMachineBust04"))
        {
            CorrectButton.SetActive(true);
            machineBlast.SetActive(true);
        }
    }


    // use for reparing machine for 200 gold
    public void MachineReapir()
    {
        // Gold is taken now, but the count is reset only after the 2 s and 8 s animations, so
        // presses stay blocked for about 10 s.
        if (GlobalDataHandler.instance.getCurrentGold() >= 200)
        {
            SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
            CorrectButton.SetActive(false);
            Mec2dAnim.SetActive(true);
            Mec2dAnimAnim.enabled = true;
            StartCoroutine(playMecAnim());
            GlobalDataHandler.instance.setCurrentGold((GlobalDataHandler.instance.getCurrentGold() - 200));
        }
    }

    IEnumerator DisableCorrectButtonText()
    {
        yield return new WaitForSeconds(3f);
        CorrectButtonText.SetActive(false);
    }

    IEnumerator playMecAnim()
    {
        yield return new WaitForSeconds(2f);

        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.MechineRepairSound);

        Mec2dAnimAnim.enabled = false;

        Mec2dAnim.SetActive(false);
        Mec3dAnimation.SetActive(true);
        yield return new WaitForSeconds(8f);

        // Integer Random.Range excludes the upper bound, so the target is 20 to 29. The machine
        // breaks once the used count passes it, e.g. a target of 20 allows 21 runs.
        TargetForMachineBust = Random.Range(20, 30);
        PlayerPrefs.SetInt("TargetForMachineBust04", TargetForMachineBust);
        PlayerPrefs.SetInt("MachineUsedNum04", 0);
        machineBlast.SetActive(false);
        GlobalDataHandler.instance.setUseRepairMachine10Times();

        Mec3dAnimation.SetActive(false);
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.claimButtonClip);

    }

    void pressedhandler(object sender, System.EventArgs e)
    {
        if (gameObject.name.Contains("PatotoMachine"))
        {
            // startPotatoDispencer blocks overlapping runs until cornOnTable ends.
            if (PlayerPrefs.GetInt("MachineUsedNum04") <= PlayerPrefs.GetInt("TargetForMachineBust04") && !startPotatoDispencer)
            {
                startPotatoDispencer = true;
                // Levels outside 0 to 3 keep the previous time, 13 s at first.
                switch (Arena04GameManager.instance.potatoMachineUpgradeValue)
                {
                    case 0:
                        CornDispencerTime = 14f;
                        break;
                    case 1:
                        CornDispencerTime = 8f;
                        break;
                    case 2:
                        CornDispencerTime = 7f;
                        break;
                    case 3:
                        CornDispencerTime = 4f;
                        break;
                }
                potatoMachine.OnStart();
                StartCoroutine(cornOnTable(CornDispencerTime));
            }

        }
        else
        {
            Debug.Log("2...........");
            // A press fills only the first free unlocked plate; an active child 0 marks a plate as
            // taken. Every item needs an Availability component.
            for (int i = 0; i < items.Count; i++)
            {
                if (!items[i].transform.GetComponent<Availability>().isLock)
                    if (!items[i].transform.GetChild(0).gameObject.activeSelf)
                    {
                        items[i].transform.GetChild(0).gameObject.SetActive(true);
                        audSorce.Play();
                        break;
                    }
            }

        }
    }

    IEnumerator cornOnTable(float time)
    {
        Debug.Log("3...........");
        audSorce.clip = SoundManagerScriptArena04.instance.cooking_PatotoMachine;
        audSorce.Play();
        yield return new WaitForSeconds(time + 0.15f);
        potatoMachine.OnStop();
        audSorce.Stop();
        // A finished batch fills every free unlocked plate.
        for (int i = 0; i < items.Count; i++)
        {
            if (!items[i].transform.GetComponent<Availability>().isLock)
                if (!items[i].transform.GetChild(0).gameObject.activeSelf)
                {
                    items[i].transform.GetChild(0).gameObject.SetActive(true);
                    SoundScript._instance.playMe(SoundManagerScriptArena04.instance.PatotoCompleteSound);
                }
        }

        // The first batch ever sets a target and zeroes the count before the increment below, so
        // the count ends at 1.
        if (PlayerPrefs.GetInt("Level04MachineRepair") != 1)
        {
            PlayerPrefs.SetInt("Level04MachineRepair",1);
            TargetForMachineBust = Random.Range(20, 30);
            PlayerPrefs.SetInt("TargetForMachineBust04", TargetForMachineBust);
            PlayerPrefs.SetInt("MachineUsedNum04", 0);
        }
        PlayerPrefs.SetInt("MachineUsedNum04", (PlayerPrefs.GetInt("MachineUsedNum04") + 1));


        if (PlayerPrefs.GetInt("MachineUsedNum04") > PlayerPrefs.GetInt("TargetForMachineBust04"))
        {
            CorrectButton.SetActive(true);
            machineBlast.SetActive(true);
        }
        startPotatoDispencer = false;
    }


    void releasedHandler(object sender, System.EventArgs e)
    {
    }


    void OnDisable()
    {
        GetComponent<PressGesture>().Pressed -= pressedhandler;
        GetComponent<ReleaseGesture>().Released -= releasedHandler;
    }

}
