using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GoToVolcanoScript : MonoBehaviour
{
    public Button btn;
    public Animator anim;
    public Animator boatanim;
    public GameObject ship_1;
    public GameObject ship_2;
    public void StartMe()
    {
        // The button stays off for the 3 s boat animation, so it can't be pressed mid-trip.
        btn.enabled = false;
        StartCoroutine(clickMe());
    }
    IEnumerator clickMe()
    {
        boatanim.enabled = true;
        yield return new WaitForSeconds(3f);              
        btn.enabled = true;
    }

    public void playReverseAnim()
    {
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickOnBoatButtonClip);
        anim.SetBool("Rotate", true);
        btn.enabled = false;
        StartCoroutine(clickOnShip());
    }

    IEnumerator clickOnShip()
    {
        boatanim.SetBool("BackBoatAnim", true);
        // Lets the return animation play before ship_1 replaces ship_2.
        yield return new WaitForSeconds(3.2f);
        ship_2.SetActive(false);
        ship_1.SetActive(true);
    }
}
