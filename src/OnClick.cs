using System;
using TouchScript.Gestures;
using UnityEngine;
using UnityEngine.SceneManagement;

public class OnClick : MonoBehaviour
{

    int count = 0;
    void OnEnable()
    {
        GetComponent<PressGesture>().Pressed += pressedhandler;
    }

    private void pressedhandler(object sender, EventArgs e)
    {
        

        // Checked in order: the XP tutorial first, then the first arena tutorial on level hit 1.
        // Otherwise the tap just closes the parent.
        if (transform.parent.gameObject.name.Contains("ExpLevelUpTut"))
        {
            PlayerPrefs.SetInt("SetXPTUT", 1);
            // Shows the grandparent's second child, so hierarchy order matters.
            transform.parent.transform.parent.GetChild(1).gameObject.SetActive(true);
            transform.parent.gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Arena01Tut_01") == 0 && DynamicUIScript.instance.LevelHitNumber == 1)
        {
            // Collider off, so a second tap can't start the tutorial twice.
            GetComponent<BoxCollider>().enabled = false;
            Arena01GameManager.instance.tutStart01();
            SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickButtonClip);
        }
        else
        {
            this.transform.parent.gameObject.SetActive(false);
        }
    }


    private void OnDisable()
    {
        GetComponent<PressGesture>().Pressed -= pressedhandler;
    }
}
