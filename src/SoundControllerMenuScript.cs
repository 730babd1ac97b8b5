/*
 * Holds the game's volume settings as a shared instance. Two sliders drive the AudioMixer's
 * exposed Music, SFX and DynamicUI_SFX parameters and are saved to PlayerPrefs under "music" and
 * "sfx". Slider values go to the mixer unchanged, and the plus and minus buttons step them by 5
 * within -50 to 0. It also plays one-shot UI clips and switches the menu music source between
 * clips.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

public class SoundControllerMenuScript : MonoBehaviour
{
    public static SoundControllerMenuScript instance;
    public Slider SoundBarController;
    public Slider MusicBarController;
    public AudioMixer masterMixer;
    public AudioSource mainMenuSoundSource;
    Scene scene;
    public AudioClip clickButtonClip, clickOnBoatButtonClip, playButtonClip, closeButtonClip, claimButtonClip, levelStatusUpgradeClipSound;
    public AudioClip adsButtonClickClip, LevelSelectionMenuButtonClip, DailyRewardOpen, DailyRewardsClaimed, AchivementClaimed;
    public AudioClip AchivementUnlock, ParticleSound, SlotBackGroundClip, ArenaHUbMusicClip,MechineRepairSound;
    AudioSource aud;

    void Awake()
    {
        // The first instance becomes the shared one; any later copy destroys its GameObject.
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }

        aud = GetComponent<AudioSource>();

        // GetFloat returns 0 for a missing key, so a zero flag marks the first run, which stores 0
        // for both volumes, the top of the button range.
        if (PlayerPrefs.GetFloat("setmusic") == 0)
        {
            PlayerPrefs.SetFloat("setmusic", 1);
            PlayerPrefs.SetFloat("music", 0);
            PlayerPrefs.SetFloat("sfx", 0);
        }

        // The listeners are attached only after the saved values are applied, so loading them does
        // not trigger these handlers.
        MusicBarController.value = PlayerPrefs.GetFloat("music");
        masterMixer.SetFloat("Music", MusicBarController.value);

        SoundBarController.value = PlayerPrefs.GetFloat("sfx");
        masterMixer.SetFloat("SFX", SoundBarController.value);
        masterMixer.SetFloat("DynamicUI_SFX", SoundBarController.value);

        MusicBarController.onValueChanged.AddListener(delegate { ValueChangeCheckMusic(); });
        SoundBarController.onValueChanged.AddListener(delegate { ValueChangeCheckSFX(); });

    }

    public void ValueChangeCheckMusic()
    {
        Debug.Log("Music value is   " + MusicBarController.value);
        masterMixer.SetFloat("Music", MusicBarController.value);
        PlayerPrefs.SetFloat("music", MusicBarController.value);

    }

    public void ValueChangeCheckSFX()
    {
        Debug.Log("SFX value is   " + SoundBarController.value);
        // In scenes whose name contains "Arena0", the SFX parameter is left as it is and only
        // DynamicUI_SFX follows the slider; the value is saved either way.
        if (DynamicUIScript.instance.sceneName.Contains("Arena0"))
        {
            // Condition for Arena Scenes

        }
        else
        {
            masterMixer.SetFloat("SFX", SoundBarController.value);
        }
        masterMixer.SetFloat("DynamicUI_SFX", SoundBarController.value);
        PlayerPrefs.SetFloat("sfx", SoundBarController.value);
    }

    public void plusButtonClick(bool musicBool)
    {
        float tempValue = 0;

        if (musicBool == true)
        {

            tempValue = MusicBarController.value;

            // Raises by 5 but never above 0: -20 becomes -15, -3 becomes 0, and 0 stays 0. The
            // value is still written to the mixer and saved.
            if (tempValue < 0)
            {
                if (tempValue + 5 <= 0)
                {

                    // Changing the slider value also fires onValueChanged, so
                    // ValueChangeCheckMusic applies and saves the same value as well.
                    MusicBarController.value = MusicBarController.value + 5;
                }
                else
                {
                    MusicBarController.value = 0;
                }
            }

            masterMixer.SetFloat("Music", MusicBarController.value);
            PlayerPrefs.SetFloat("music", MusicBarController.value);
        }
        else
        {
            tempValue = SoundBarController.value;

            if (tempValue < 0)
            {
                if (tempValue + 5 <= 0)
                {

                    SoundBarController.value = SoundBarController.value + 5;
                }
                else
                {
                    SoundBarController.value = 0;
                }
            }



            if (DynamicUIScript.instance.sceneName.Contains("Arena0"))
            {
                // Condition for Arena Scenes

            }
            else
            {
                masterMixer.SetFloat("SFX", SoundBarController.value);
            }
            masterMixer.SetFloat("DynamicUI_SFX", SoundBarController.value);
            PlayerPrefs.SetFloat("sfx", SoundBarController.value);
        }


    }
    public void minusButtonClick(bool musicBool)
    {
        float tempValue = 0;
        if (musicBool == true)
        {
            tempValue = MusicBarController.value;

            // Lowers by 5 but never below -50: -20 becomes -25 and -47 becomes -50.
            if (tempValue > -50)
            {
                if (tempValue - 5 >= -50)
                {

                    MusicBarController.value = MusicBarController.value - 5;
                }
                else
                {
                    MusicBarController.value = -50;
                }
            }
            masterMixer.SetFloat("Music", MusicBarController.value);
            PlayerPrefs.SetFloat("music", MusicBarController.value);

        }
        else
        {
            tempValue = SoundBarController.value;

            if (tempValue > -50)
            {
                if (tempValue - 5 >= -50)
                {

                    SoundBarController.value = SoundBarController.value - 5;
                }
                else
                {
                    SoundBarController.value = -50;
                }
            }



            if (DynamicUIScript.instance.sceneName.Contains("Arena0"))
            {
                // Condition for Arena Scenes

            }
            else
            {
                masterMixer.SetFloat("SFX", SoundBarController.value);
            }
            masterMixer.SetFloat("DynamicUI_SFX", SoundBarController.value);
            PlayerPrefs.SetFloat("sfx", SoundBarController.value);
        }


    }



    /// <summary>
    /// Plays the clip over anything already on this source, at full volume scale.
    /// </summary>
    public void buttonClick(AudioClip clip)
    {
        aud.PlayOneShot(clip, 1);

    }

    void OnLevelWasLoaded(int level)
    {

        // Scenes with a build index above 6 stop the menu music. Lower ones start it only if it is
        // not already playing, so it is never restarted.
        if (level > 6)
        {
            mainMenuSoundSource.Stop();
        }
        else
        {
            if (!mainMenuSoundSource.isPlaying)
            {
                mainMenuSoundSource.Play();
            }
        }


    }
    /// <summary>
    /// Reapplies the saved values, setting both SFX parameters from "sfx" without the Arena0
    /// exception.
    /// </summary>
    public void checkVolumeSetting()
    {
        masterMixer.SetFloat("Music", PlayerPrefs.GetFloat("music"));
        masterMixer.SetFloat("SFX", PlayerPrefs.GetFloat("sfx"));
        masterMixer.SetFloat("DynamicUI_SFX", PlayerPrefs.GetFloat("sfx"));
    }


    public void SlotIsRunningForBackGroundMusic(bool IsSlotRinning)
    {

        // Either branch restarts playback from the beginning, even when the clip is unchanged.
        if (IsSlotRinning) { 
            mainMenuSoundSource.clip = SlotBackGroundClip;
            mainMenuSoundSource.Play();
        }
        else
        {
            mainMenuSoundSource.clip = ArenaHUbMusicClip;
            mainMenuSoundSource.Play();
        }
    }

}
