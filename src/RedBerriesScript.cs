/*
 * Lets the player drag a berry from a tray to a waiting customer. Pressing shows and enlarges the
 * sprite and hides the first berry in ber.CurrentBerriesOnTray. The trigger callbacks record
 * whether the berry overlaps a customer whose fourth child is active. Releasing over such a
 * customer consumes that tray entry and updates the customer's order; any other release sends the
 * berry back. MoveToPosition then glides it to the next tray berry or its start, restores size,
 * sorting, collider and flags, and reveals the next berry or btn.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RedBerriesScript : MonoBehaviour
{

    Vector3 myTouchPos, myOriginalPos, currentBerryPos;
    int layerNum;
    /// <summary>
    /// canMove is false only while a missed drop is gliding back, so presses and drags do nothing
    /// until MoveToPosition ends.
    /// </summary>
    bool canMove, MouseUp;
    Vector3 StartPos, StartScale;
    public BerriesScript ber;
    SpriteRenderer spr;
    /// <summary>
    /// Set by OnTriggerStay and cleared by OnTriggerExit or at the end of MoveToPosition; OnMouseUp
    /// reads it to choose between delivering and returning.
    /// </summary>
    bool reachedDestination;
    Vector3 colliderSize;
    Vector3 _colliderSize;
    BoxCollider bxc;
    public GameObject btn;
    GameObject otherObject;

    void OnEnable()
    {
        StartPos = transform.position;
        StartScale = transform.localScale;
        spr = GetComponent<SpriteRenderer>();
        bxc = GetComponent<BoxCollider>();
        reachedDestination = false;
        canMove = true;
        MouseUp = false;
        // Original collider size, restored after each drag because OnMouseDown widens the
        // collider.
        colliderSize = transform.GetComponent<BoxCollider>().size;
    }

    void OnMouseDown()
    {
        if (canMove)
        {
            if (ber.CurrentBerriesOnTray.Count > 0)
            {
                bxc.size = new Vector3(1, colliderSize.y, colliderSize.z);
                spr.enabled = true;
                // The first tray berry is hidden so it looks as if it has been picked up. With
                // more than 14 entries it is left alone, which is the same bound MoveToPosition
                // uses before revealing one.
                if (ber.CurrentBerriesOnTray.Count <= 14)
                ber.CurrentBerriesOnTray[0].SetActive(false);
                myOriginalPos = transform.position;
                gameObject.transform.localScale = new Vector3(1.5f, 1.5f);
                gameObject.GetComponent<SpriteRenderer>().enabled = true;
                layerNum = gameObject.GetComponent<SpriteRenderer>().sortingOrder;
                // Drawn above other sprites while dragged; the saved order is restored when the
                // berry returns.
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 20;

                Vector3 screenSpace = Camera.main.WorldToScreenPoint(transform.position);
                myTouchPos = Camera.main.ScreenToWorldPoint(
                new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z));

                // Jumps to the touch point only when it is more than 0.2 units away.
                if (Vector3.Distance(screenSpace, myTouchPos) > 0.2f)
                {
                    transform.position = myTouchPos;
                }
            }
        }
    }

    void OnMouseDrag()
    {
        if (canMove)
        {
            Vector3 screenSpace = Camera.main.WorldToScreenPoint(transform.position);
            Vector3 worldPosition = Camera.main.ScreenToWorldPoint(
            new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z));


            if (Vector3.Distance(worldPosition, myTouchPos) > 0.2f)
            {
                transform.position = worldPosition;
            }
        }
    }

    void OnMouseUp()
    {
        if (reachedDestination)
        {
            if (ber.CurrentBerriesOnTray.Count > 0)
            {
                // Removing entry 0 makes the next berry the first, which MoveToPosition then
                // targets and shows.
                ber.CurrentBerriesOnTray.RemoveAt(0);
                transform.GetComponent<SpriteRenderer>().enabled = false;
                bxc.enabled = false;
                StartCoroutine(MoveToPosition(true));// to order and reset
                // OnTriggerStay checks this fourth child, so hiding it stops a second berry from
                // being delivered to the same customer.
                otherObject.transform.GetChild(3).gameObject.SetActive(false);
                // The customer pays for the extra item it asked for.
                otherObject.GetComponent<CustomerScript>().RemoveOrderExtraFoodFromBoard();
            }
        }
        else
        {
            if (canMove)
            {
                float distance = Vector3.Distance(transform.position, myOriginalPos);
                // Once the berry has moved more than 0.1 units, dragging stays locked until the
                // return finishes.
                if (distance > 0.1f)
                {
                    canMove = false;
                }
            }
            StartCoroutine(MoveToPosition(true));// To reset if the drop falied
        }
    }

    IEnumerator MoveToPosition(bool showSelection = true)
    {
        transform.localEulerAngles = Vector3.zero;

        float distance = Vector3.Distance(transform.position,myOriginalPos);

        // Returns toward the first remaining tray berry when 1 to 14 remain, and otherwise toward
        // the press position.
        if (ber.CurrentBerriesOnTray.Count > 0 && ber.CurrentBerriesOnTray.Count <= 14)
        {
            currentBerryPos = ber.CurrentBerriesOnTray[0].transform.position;
        }
        else
        {
            currentBerryPos = myOriginalPos;
        }
        // Moves at 40 units a second, so a berry 4 units away arrives in about 0.1 s, then snaps
        // to the press position.
        while (distance > 0.1f)
        {
            float step = 40 * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, currentBerryPos, step);
            distance = Vector3.Distance(transform.position, currentBerryPos);
            yield return 0;
        }
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = layerNum;
        gameObject.transform.localScale = new Vector3(StartScale.x, StartScale.y);
        MouseUp = false;
        canMove = true;
        spr.enabled = false;
        transform.position = myOriginalPos;
        bxc.size = new Vector3(colliderSize.x, colliderSize.y, colliderSize.z);
        bxc.enabled = true;
        reachedDestination = false;

        // Shows the next tray berry, or btn once the tray is empty.
        if (ber.CurrentBerriesOnTray.Count <= 14)
        {
            if (ber.CurrentBerriesOnTray.Count > 0)
            {
                ber.CurrentBerriesOnTray[0].SetActive(true);
            }
            else
            {
                btn.gameObject.SetActive(true);
            }
        }
    }

    private void OnTriggerStay(Collider other)
    {
        // Only an object whose name contains RedBerries reacts, and only to a collider whose name
        // contains "customer"; that customer's first child is tinted white.
        if (other.name.Contains("customer") && gameObject.name.Contains("RedBerries"))
        {
            otherObject = other.gameObject;
            if (!reachedDestination )
            if (otherObject.transform.GetChild(3).gameObject.activeSelf)
            {
                  reachedDestination = true;
                  other.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
            }
        }
    }
    private void OnTriggerExit(Collider other)
    {
        // For colliders named customer or dustbin, restores the 0.9 grey tint on the first child
        // and forgets the customer, but only if a destination had been reached.
        if (other.name.Contains("customer") || other.name.Contains("dustbin"))
            if (reachedDestination)
            {
                reachedDestination = false;
                other.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(0.9f, 0.9f, 0.9f);
                otherObject = null;
            }
    }


}
