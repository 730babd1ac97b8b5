using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RewardScript : MonoBehaviour
{
    public float MoveSpeed;
    Transform EndPoint;

    public void SetObject(Transform EndpointObject)
    {
        EndPoint = EndpointObject;
        StartCoroutine(StartAnimation());
    }

    IEnumerator StartAnimation()
    {

        yield return new WaitForSeconds(.8f);

        // EndPoint is read every frame, so a moving target is followed. The object lingers 0.8 s
        // before and after the flight.
        while (Vector3.Distance(transform.position, EndPoint.position) > .1f)
        {
            transform.position = Vector3.MoveTowards(transform.position, EndPoint.position, MoveSpeed * Time.deltaTime);

            yield return new WaitForEndOfFrame();
        }

        yield return new WaitForSeconds(.8f);
        Destroy(gameObject);
    }
}
