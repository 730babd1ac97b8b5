/*
 * Handles taps on a kitchen station. On chickenCookingPan with child 0 showing, a tap starts a
 * cook: the collider is disabled, the cooking sound plays, child 0 is swapped for child 1, and
 * cookingChickens waits for a time set by an upgrade level. Then every empty, available entry in
 * items is filled, the pan goes back to child 0 and its collider is turned back on. On any other
 * object, a tap fills at most one empty item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnClickItems : MonoBehaviour {

    public List<GameObject> items;

    int avalableItemslist = 3;

    private AudioSource audio;

    // for pan
    private BoxCollider bxc;
   


    /// <summary>
    /// The AudioSource and BoxCollider are fetched only for the pan, and only the pan's branch and
    /// its coroutine use them.
    /// </summary>
    void Awake()
    {
        if (gameObject.name == "chickenCookingPan")
        {
            audio = GetComponent<AudioSource>();
            bxc = GetComponent<BoxCollider>();
        }
    }
    

    void OnMouseDown()
    {
        // Turning the collider off blocks further taps on the pan until cookingChickens turns it
        // back on.
        if (gameObject.name == "chickenCookingPan" && transform.GetChild(0).gameObject.activeSelf)  // existing state
        {
            bxc.enabled = false;


            // Both branches play the same clip; when a sound is already playing, it is stopped
            // first so the cooking sound restarts.
            if (!audio.isPlaying)
            {
                audio.PlayOneShot(SoundScript._instance.cooking_Corn, 1.0f);
            }
            else
            {
                audio.Stop();
                audio.PlayOneShot(SoundScript._instance.cooking_Corn, 1.0f);
            }

            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(1).gameObject.SetActive(true);
            // level 1 Cooking item update
            

            switch (GlobalDataHandler.instance.setUpgradeStatus("1-KitchenUpgrades-" + (6), 0, false))
            {


                case 0:
                    StartCoroutine(cookingChickens(13));
                    break;
                case 1:
                    StartCoroutine(cookingChickens(8));
                    break;
                case 2:
                    StartCoroutine(cookingChickens(8));
                    break;
                case 3:
                case 4:
                    StartCoroutine(cookingChickens(5));
                    break;

            }
        }
        else
        {
            // Scans in list order and skips items already showing child 0. The first empty item is
            // filled if it is available, and an empty but unavailable item ends the scan without
            // trying later ones.
            for (int i = 0; i < items.Count; i++)
            {
                if (!items[i].transform.GetChild(0).gameObject.activeSelf)
                {
                    if (items[i].GetComponent<Availability>().available == true)
                    {
                        items[i].transform.GetChild(0).gameObject.SetActive(true);

                        // Plate items also get their sprite shown and play the plate sound.
                        if (items[i].name.Contains("plate"))
                        {
                            items[i].GetComponent<SpriteRenderer>().enabled = true;
                            items[i].GetComponent<AudioSource>().PlayOneShot(SoundScript._instance.plateSound, 1.0f);
                        }

                        break;

                    }
                    else
                        break;
                }
                else
                    continue;
            }
        }

    }

    /// <summary>
    /// waitTime is in seconds; after it, child 2 is shown for 0.25 seconds before the items are
    /// filled.
    /// </summary>
    IEnumerator cookingChickens(float waitTime)

    {
        yield return new WaitForSeconds(waitTime);

        gameObject.transform.GetChild(1).gameObject.SetActive(false);
        gameObject.transform.GetChild(2).gameObject.SetActive(true);
        yield return new WaitForSeconds(0.25f);
        // Unlike the tap path, this fills every empty available item, and an unavailable one is
        // skipped rather than ending the loop.
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].transform.GetChild(0).gameObject.activeSelf)
            {
                continue;
            }
            if (items[i].GetComponent<Availability>().available == true)
            {
                items[i].transform.GetChild(0).gameObject.SetActive(true);
            }
        }
        gameObject.transform.GetChild(2).gameObject.SetActive(false);
        gameObject.transform.GetChild(0).gameObject.SetActive(true);
        // Stops the cooking sound, then plays the completion clip at quarter volume.
        audio.Stop();
        audio.PlayOneShot(SoundScript._instance.cooking_Complete, 0.25f);
        bxc.enabled = true;
    }
}
