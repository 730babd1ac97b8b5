/*
 * Runs the level-select menu scene and exposes itself as a static instance for the map buttons. It
 * shows a first-run tutorial based on the Menu01tut pref, and it turns a touched or clicked level
 * into a load. levelOpenButtonClick stores the level in the shared LevelSelectScript and in
 * DynamicUIScript, logs analytics, and enables loadingBar half a second later. The back button
 * plays an animation and loads ArenaHub 2.5 seconds later.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine.UI;
using System;

public class MenuUIHandler : MonoBehaviour
{
    public static MenuUIHandler instance;

    public Material defaultMat;

    [HideInInspector]
    public LevelSelectScript levelSelect;    //  Level ID For Later Use

    public GameObject loadingBar;

    public GameObject leafReverseBackAnim;

    public Sprite fillStarArena01;

    public GameObject tutCamera;
    public GameObject mainCamera;

    public GameObject tut_01;

   
    public Button mainMenuButton;

    [HideInInspector]
    public GameObject currentTargetObject;

   private string[] words; 

    private bool LevelOpenClicked; // for safe and locked once clicked

    /// <summary>
    /// Both branches assign this, so the most recent Awake becomes the instance and no duplicate is
    /// removed.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            instance = this;
        }
        // levelSelect wraps a static field, so the level stored through it can be read through any
        // LevelSelectScript instance.
        levelSelect = new LevelSelectScript();
      
    }

    void Start()
    {
        DynamicUIScript.instance.BottomRightSettingPanel.SetActive(false);
        DynamicUIScript.instance.taskButton.interactable = true;
        DynamicUIScript.instance.mainMenuButton.interactable = false;

        DynamicUIScript.instance.GamePlayUpperMenu.SetActive(false);

        SoundControllerMenuScript.instance.checkVolumeSetting(); // must call from all the scripts

    }

    /// <summary>
    /// Each enable resets LevelOpenClicked, which reopens level selection. A Menu01tut of 0, also
    /// what GetInt returns when the key is unset, shows the tutorial with its own camera and
    /// disables the main menu button.
    /// </summary>
    void OnEnable()
    {
        LevelOpenClicked = false;

        if (PlayerPrefs.GetInt("Menu01tut") == 0 )
        {
            tut_01.SetActive(true);
            tutCamera.SetActive(true);
            mainCamera.SetActive(false);

            mainMenuButton.interactable = false;
        }
        else
        {
            tutCamera.SetActive(false);
            mainCamera.SetActive(true);
            tut_01.SetActive(false);

        }

    }

    /// <summary>
    /// Called when the tutorial is finished; it opens level 1, and levelOpenButtonClick sets
    /// LevelHitNumber to 1 again.
    /// </summary>
    public void tutGamePlay()
    {
        // tut complite

        DynamicUIScript.instance.LevelHitNumber = 1;

        levelOpenButtonClick("1");
    }

    public void levelOpenButtonClick(string lvlNum)
    {

        // Only the first request gets through until OnEnable resets the flag, so a double tap, or
        // a tap during the half-second delay, cannot start a second load.
        if (!LevelOpenClicked)
        {

            LevelOpenClicked = true;

            SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.LevelSelectionMenuButtonClip);

            levelSelect.LevelNumber = lvlNum;  // plannet Number
            // int.Parse needs a numeric string, such as "12".
            DynamicUIScript.instance.LevelHitNumber = int.Parse(lvlNum);

            AnalyticsTracker.instance.AnalyticsLevelPlayButtonCustomEvents(DynamicUIScript.instance.ArenaNum, lvlNum);     

            StartCoroutine(goToMainGamePlay());

        }


    }

    IEnumerator goToMainGamePlay()
    {
        yield return new WaitForSeconds(.5f);

        loadingBar.SetActive(true);

    }

    public void backButtonClicked()
    {
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);

        leafReverseBackAnim.SetActive(true);

        StartCoroutine(startLoadMainMenu());
    }

    IEnumerator startLoadMainMenu()
    {
        yield return new WaitForSeconds(2.5f);

        SceneManager.LoadScene("ArenaHub");
    }





    /// <summary>
    /// For each touch that begins this frame, casts a ray from the main camera. On hitting an
    /// object whose name contains Map-Level, it uses the third dash-separated part as the level;
    /// for example, Map-Level-12 gives "12". Several taps in one frame are all tried, but the
    /// LevelOpenClicked guard lets only the first through.
    /// </summary>
    void Update()
    {
        RaycastHit hit = new RaycastHit();
        Ray ray;
        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                if (Input.touches[i].phase == TouchPhase.Began)
                {
                    ray = Camera.main.ScreenPointToRay(Input.touches[i].position);
                    if (Physics.Raycast(ray, out hit) && hit.transform.gameObject.name.Contains("Map-Level"))
                    {
                       
                        words = hit.transform.gameObject.name.Split('-');

                        instance.levelOpenButtonClick((words[2]).ToString());
                       
                    }
                }
            }

        }
    }
}
