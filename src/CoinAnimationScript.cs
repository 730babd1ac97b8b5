using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// While enabled, this loops: it waits 2 to 5 seconds, flies through the first four checkpoints and
/// the last one, then snaps back to the start.
/// </summary>
public class CoinAnimationScript : MonoBehaviour
{
    /// <summary>
    /// Needs at least four entries. With more than five, those between the fourth and the last are
    /// skipped.
    /// </summary>
    public Transform[] birdCheckPoints;
    public float speedOfBird = 1f;
    public float timeToStart = 0f;
    public Vector3 Startpos;
    private void OnEnable()
    {
        // Retaken on each enable, so the loop returns to wherever the object was when it was
        // enabled.
        Startpos = this.transform.position;
        StartCoroutine(animateBird());
    }
    IEnumerator animateBird()
    {
        timeToStart = Random.Range(2f, 5f);
        // Scaled time, so the wait pauses while timeScale is zero.
        yield return new WaitForSeconds(timeToStart);
        while (Vector3.Distance(this.transform.position, birdCheckPoints[0].position) > 0.05f)
        {
            this.transform.position = Vector3.MoveTowards(this.transform.position, birdCheckPoints[0].position, speedOfBird * Time.deltaTime);
            yield return 0;
        }
        while (Vector3.Distance(this.transform.position, birdCheckPoints[1].position) > 0.05f)
        {
            this.transform.position = Vector3.MoveTowards(this.transform.position, birdCheckPoints[1].position, speedOfBird * Time.deltaTime);
            yield return 0;
        }
        while (Vector3.Distance(this.transform.position, birdCheckPoints[2].position) > 0.05f)
        {
            this.transform.position = Vector3.MoveTowards(this.transform.position, birdCheckPoints[2].position, speedOfBird * Time.deltaTime);
            yield return 0;
        }
        while (Vector3.Distance(this.transform.position, birdCheckPoints[3].position) > 0.05f)
        {
            this.transform.position = Vector3.MoveTowards(this.transform.position, birdCheckPoints[3].position, speedOfBird * Time.deltaTime);
            yield return 0;
        }
        while (Vector3.Distance(this.transform.position, birdCheckPoints[birdCheckPoints.Length - 1].position) > 0.05f)
        {
            this.transform.position = Vector3.MoveTowards(this.transform.position, birdCheckPoints[birdCheckPoints.Length - 1].position, speedOfBird * Time.deltaTime);
            yield return 0;
        }

        this.transform.position = new Vector3(Startpos.x, Startpos.y, Startpos.z);
        // Each pass starts a fresh coroutine. The old one ends here, so only one runs at a time.
        StartCoroutine(animateBird());
    }

}
