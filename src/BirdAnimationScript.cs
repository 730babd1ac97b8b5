using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Flies this bird toward birdFinalPoints. Within 8 units it starts another group, and on arrival
/// it returns its own group number to the pool and hides.
/// </summary>
public class BirdAnimationScript : MonoBehaviour
{

    public Transform birdFinalPoints;
    Vector3 Startpos;
    public float speedOfBird=1f;
    public BirdParent callOtherGroupBirds;
    bool callOtherBordGroup;
    int numberToBeAddOnList;

    private void OnEnable()
    {
        Startpos = this.transform.position;
        // Captured on enable, because the parent's groupNumber changes when this bird starts the
        // next group.
        numberToBeAddOnList = callOtherGroupBirds.groupNumber;

        StartCoroutine(animateBird());

    }
    IEnumerator animateBird()
    {
        yield return null;
        
        while (Vector3.Distance(this.transform.position, birdFinalPoints.position) > 0.5f)
        {
            // The flag makes the next group start only once per flight.
            if(Vector3.Distance(this.transform.position, birdFinalPoints.position) < 8 && !callOtherBordGroup)
            {
                callOtherBordGroup = true;
                callOtherBirdsgroup();
            }
            this.transform.position = Vector3.MoveTowards(this.transform.position, birdFinalPoints.position, speedOfBird * Time.deltaTime);
            yield return 0;
        }

        this.transform.position = new Vector3(Startpos.x, Startpos.y, Startpos.z);
        callOtherBordGroup = false;
        callOtherGroupBirds.birdsGroup.Add(numberToBeAddOnList);
        this.gameObject.SetActive(false);
    }

    public void callOtherBirdsgroup()
    {
        callOtherGroupBirds.groupNumber = callOtherGroupBirds.birdsGroup[Random.Range(0, callOtherGroupBirds.birdsGroup.Count)];
        // The pool must not be empty here. Removing the picked number keeps a group from being
        // picked again while it flies.
        callOtherGroupBirds.birdsGroup.Remove(callOtherGroupBirds.groupNumber);
        callOtherGroupBirds.startBirdFlyFunction(callOtherGroupBirds.groupNumber);
    }
}
