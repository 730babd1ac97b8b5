/*
 * Each time the object is enabled, sets the assigned AudioSource to full volume, then lowers it to
 * 0.6 after two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class VolumeSlowScript : MonoBehaviour
{
    public AudioSource aud;

    private void OnEnable()
    {
        aud.volume = 1f;
        StartCoroutine(VolumeSlow());
    }

    IEnumerator VolumeSlow()
    {
        yield return new WaitForSeconds(2);
        aud.volume = 0.6f;
    }
}
