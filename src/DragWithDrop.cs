/*
 * Lets the player drag a sprite with the mouse and sends it back to its start position on release.
 * OnMouseDown records the offset between object and pointer. OnMouseDrag follows the pointer with
 * that offset plus a small lift. OnMouseUp starts a coroutine that moves the object back at
 * speedOfObjects units per second and then restores its scale, sorting layers and collider.
 * IsTriggerable is set on release and cleared while dragging, and pan items report pick-up and
 * put-back to their LobsterCookingScript.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DragwithDrop : MonoBehaviour
{
    public enum findItemType { none, IsOnPan, IsOnWarmer, extraFoodItems, drinks };
    [Header("Check your cooking item place not for food plate")]
    public findItemType myItemType;
    [Header("No move on pan")]
    public bool canMove;
    public bool MouseUp;
    public bool IsTriggerable = false;
    public bool isPicked = false;

    private Vector3 screenPoint;
    private Vector3 offset;
    private float yPos;
    private Vector3 startPos;
    private Vector3 StartScale;
    private BoxCollider bxc;
    private Vector3 BoxColliderIntialSize;
    private SpriteRenderer spt;
    public int speedOfObjects = 40;

    void Start()
    {

        IsTriggerable = false;
        startPos = this.gameObject.transform.position;
        StartScale = this.gameObject.transform.localScale;
        bxc = this.GetComponent<BoxCollider>();
        BoxColliderIntialSize = bxc.size;
        // Only extra food items and drinks cache a renderer, a drink's being on its first child;
        // other types leave spt null, so later uses check the type first.
        if (myItemType == findItemType.extraFoodItems)
        {
            spt = this.gameObject.GetComponent<SpriteRenderer>();
        }
        else if (myItemType == findItemType.drinks)
        {
            spt = this.transform.GetChild(0).GetComponent<SpriteRenderer>();
        }
    }

//Client Taking item

    void OnMouseDown()
    {
        if (canMove)
        {
            isPicked = true;
            screenPoint = Camera.main.WorldToScreenPoint(this.gameObject.transform.position);
            // The offset keeps the grab point under the pointer instead of snapping the object's
            // centre to it, and screenPoint.z keeps the object's depth from the camera.
            offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
            yPos = this.gameObject.transform.position.y;
            GamePlayAssistance.pickUpShortLayers(this.gameObject.transform);
            GamePlayAssistance.scaleUpObject(this.gameObject.transform);
            OnDown_Up(true);
        }
    }


    void OnMouseUp()
    {
        if (canMove)
        {
            isPicked = false;
            IsTriggerable = true;
            StartCoroutine(MoveToPosition());
        }
    }
    IEnumerator MoveToPosition()
    {
        transform.localEulerAngles = Vector3.zero;
        // While canMove is false, clicks and drags are ignored until the object is back.
        canMove = false;
        float distance = Vector3.Distance(this.transform.position, startPos);
        while (distance > 0.1f)
        {
            float step = speedOfObjects * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, startPos, step);
            distance = Vector3.Distance(this.transform.position, startPos);
            yield return 0;
        }
        GamePlayAssistance.scaleDownObject(this.gameObject.transform);
        GamePlayAssistance.pickDownShortLayers(gameObject.transform);
        canMove = true;
        isPicked = false;
        // The loop stops within 0.1 of startPos, so the position is snapped exactly here.
        this.transform.position = startPos;
        bxc.enabled = true;
        if (myItemType == findItemType.extraFoodItems || myItemType == findItemType.drinks)
        {
            // Turns the cached renderer back on for the two types that have one.
            spt.enabled = true;
        }
        OnDown_Up(false);
        yield return new WaitForSeconds(0.1f);
        // The collider gets its starting x and y back after a 0.1 s wait; the two-argument Vector3
        // constructor sets z to 0.
        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y);
    }

    void OnMouseDrag()
    {
        if (canMove)
        {
            isPicked = true;
            IsTriggerable = false;

            var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
            var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
            // The object is drawn 0.4 world units above the pointer.
            curPosition = new Vector3(curPosition.x, curPosition.y + 0.4f, curPosition.z);
            this.transform.position = curPosition;
            // While dragged, the collider is 0.5 by 0.5.
            bxc.size = new Vector3(0.5f, 0.5f);
        }
    }

//Tells the cooking script on the pan when the item is picked up or put back
    void OnDown_Up(bool up){
        switch (myItemType)
        {

            case findItemType.IsOnPan:  
                // An IsOnPan item needs a LobsterCookingScript on the same object; other types do
                // nothing here.
                GetComponent<LobsterCookingScript>().OnPickUp(up);
                break;
        }
    }
    /// <summary>
    /// Disabling mid-drag undoes the drag at once, with no return motion: scale and layers are
    /// reset, the object snaps back and the collider size is restored.
    /// </summary>
    void OnDisable () {
		GamePlayAssistance.scaleDownObject (this.gameObject.transform);
		GamePlayAssistance.pickDownShortLayers (gameObject.transform);
		transform.position = startPos;
		canMove = true;
		isPicked = false;
		bxc.size = new Vector3 (BoxColliderIntialSize.x, BoxColliderIntialSize.y);
	}
}
