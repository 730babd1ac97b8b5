/*
 * Shows a loading screen with one of three random backgrounds, then loads the arena scene chosen
 * by DynamicUIScript.ArenaNum asynchronously, filling loadingImage each frame until the load is
 * done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;

public class LoadingScript : MonoBehaviour
{

  

    public Image loadingImage;

    public Text loadingText;

    private AsyncOperation async;

    public GameObject tut;

    public GameObject loadingBackGroundImage;

    public Image BackGroundImage;

    public Sprite[] images;

    private int num;

    void Start()
    {
        // The integer Random.Range excludes its upper bound, so num is 0, 1 or 2 and images needs
        // at least three sprites.
        num = Random.Range(0, 3);

        Debug.Log("Num On Loader Level Menu      " + num);

        BackGroundImage.sprite = images[num];

        Loader();
    }

    void Loader()
    {

        StartCoroutine(LoadGame());
    }
    IEnumerator LoadGame()
    {
        // comming from level menu scene
        tut.SetActive(false);
         


        loadingBackGroundImage.SetActive(true);

       

        DynamicUIScript.instance.GamePlayUpperMenu.SetActive(false);

        // Only the strings "1" to "5" map to a scene; for example, "3" loads Arena03.
        switch (DynamicUIScript.instance.ArenaNum)
        {


            case "1":
                 
                   async = Application.LoadLevelAsync("Arena01");
                   break;
            case "2":

                   async = Application.LoadLevelAsync("Arena02");
                   break;
            case "3":

                   async = Application.LoadLevelAsync("Arena03");
                   break;
            case "4":

                   async = Application.LoadLevelAsync("Arena04");
                   break;
            case "5":

                    async = Application.LoadLevelAsync("Arena05");
                    break;
        }

        while (!async.isDone)
        {
            // Unity reports load progress up to about 0.9 before the scene activates, so the 0.1
            // offset lets the bar get close to full.
            loadingImage.fillAmount = async.progress + 0.1f;
            loadingText.text = string.Empty;

            yield return null;
        }
    }
}
