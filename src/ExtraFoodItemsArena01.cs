/*
 * Lets the player drag a topping or other extra item with TouchScript press and release gestures,
 * drop it on a matching dish or in the dustbin, and slide it back to its start. Pressing lifts and
 * enlarges the item. While it is dragged, trigger events record and highlight the target. On
 * release the code waits a frame, asks triggerObjects what was hit, and starts MoveToPosition. A
 * dish becomes the target only when it lacks that topping and is the right kind, and the reference
 * used on drop is the one saved through postReleasedHandler. A drop in the bin starts
 * DustBinArena01's popup and adds the item's cost.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TouchScript.Gestures;
using TouchScript.Utils;
using System;

public class ExtraFoodItemsArena01 : MonoBehaviour
{

    [Header("Extra food item Type")]
    public ItemType myItemType;
    /// <summary>
    /// Cleared while MoveToPosition runs and set again when it ends, so a release during the return
    /// trip does nothing.
    /// </summary>
    public bool canMove;
    public bool MouseUp; //to check when to ready to put back to orginal position
    public bool isPicked;

    /// <summary>
    /// Units per second for MoveToPosition; at 40 and 60 frames per second each frame moves about
    /// 0.67 units.
    /// </summary>
    public int speedOfObjects = 40; //move Speed
    Vector3 screenPoint;
    Vector3 offset;
    /// <summary>
    /// Height taken in Start; a press lifts the item to yPos + 0.5, so repeated presses don't raise
    /// it further.
    /// </summary>
    float yPos;
    Vector3 startPos;  //Back to Start Position

    Vector3 StartScale; //Back to Start Scale
    BoxCollider bxc;
    Vector3 BoxColliderIntialSize;
    SpriteRenderer spt;
    /// <summary>
    /// Result of triggerObjects: 0 means nothing was hit, 1 means placed on a dish, 2 means thrown
    /// in the bin.
    /// </summary>
    int check;

    GameObject otherObject; //get trigger otehr object
    OnTriggerOtherObjectArena01 foodTriggerScript;  //food scrtip on tag foodgroup
    /// <summary>
    /// Dish that triggerObjects writes to; OnTriggerEnter fills it through
    /// postReleasedHandler(true, ...).
    /// </summary>
    OnTriggerOtherObjectArena01 foodTriggerScriptSaveData; // to save to give behind the hand dummy food
    DustBinArena01 dustbinScript;

    void Awake()
    {
        // Start position, scale and collider size are captured once here and restored on each
        // enable and each return trip.
        startPos = gameObject.transform.position;
        StartScale = gameObject.transform.localScale;
        bxc = GetComponent<BoxCollider>();
        BoxColliderIntialSize = bxc.size;
    }

    void OnEnable()
    {
        // A two-argument Vector3 sets z to 0, so after enabling, the position, scale and collider
        // size all have z of 0.
        gameObject.transform.position = new Vector3(startPos.x, startPos.y);
        gameObject.transform.localScale = new Vector3(StartScale.x, StartScale.y);
        check = 0;
        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y);

        // Handlers are added here and removed in OnDisable, so toggling the object never
        // subscribes them twice.
        GetComponent<PressGesture>().Pressed += pressedhandler;
        GetComponent<ReleaseGesture>().Released += releasedHandler;
    }

    // Use this for initialization
    void Start()
    {
        spt = gameObject.GetComponent<SpriteRenderer>();
        yPos = transform.position.y;
    }

  
    private void pressedhandler(object sender, EventArgs e)
    {
        Debug.Log("-----------pressedhandler  ");


        switch (gameObject.tag)
        {
            case "lettuceServing":
                SoundScript._instance.playMe(SoundScript._instance.lettuceSound);
                break;

            case "tomatoSeving":
                SoundScript._instance.playMe(SoundScript._instance.tomatoSound);
                break;

            case "scallionServing":
                SoundScript._instance.playMe(SoundScript._instance.scallionSound);
                break;

            default:
                break;
        }


        isPicked = true;
        // Shrinking the collider to 0.25 by 0.25 while held narrows which targets the item
        // touches.
        bxc.size = new Vector3(0.25f, 0.25f);
        GamePlayAssistance.pickUpShortLayers(gameObject.transform);
        GamePlayAssistance.scaleUpObject(gameObject.transform);

        // The Vector2 conversion sets z to 0.
        transform.position = (Vector2)new Vector2(transform.position.x, yPos+ 0.5f);
    }

    private void releasedHandler(object sender, EventArgs e)
    {
        Debug.Log("-----------releasedHandler  ");


        // Passing false sends the coroutine down the drop branch.
        StartCoroutine(postReleasedHandler(false, foodTriggerScript));
    }

    /// <summary>
    /// With true the reference is stored before the first yield, so it is set as soon as
    /// StartCoroutine returns. With false the coroutine waits a frame, then handles the drop.
    /// </summary>
    IEnumerator postReleasedHandler(bool getRefrenceBool, OnTriggerOtherObjectArena01 _foodTriggerScript)
    {


        if (getRefrenceBool)
        {

            foodTriggerScriptSaveData = _foodTriggerScript;
            yield return null;
        }
        else
        {
            // The one-frame wait gives trigger callbacks pending around the release a chance to
            // update otherObject before triggerObjects reads it.
            yield return null;
            if (canMove)
            {
                isPicked = false;



                check = triggerObjects();

                if (check==0)
                {                    
                    StartCoroutine(MoveToPosition());
                }
                else
                {
                    // After a drop, sprite and collider are hidden so the item looks used up while
                    // it slides back; MoveToPosition turns the collider on again.
                    spt.enabled = false;
                    bxc.enabled = false;
                    StartCoroutine(MoveToPosition());
                }
            }
        }
        yield return null;
    }

    IEnumerator MoveToPosition()
    {
        yield return new WaitForEndOfFrame();
        transform.localEulerAngles = Vector3.zero;
        canMove = false;
        // The loop stops within 0.1 units, and the position then snaps exactly to startPos.
        float distance = Vector3.Distance(this.transform.position, startPos);


        while (distance > 0.1f)
        {

            float step = speedOfObjects * Time.deltaTime;
            
            this.transform.position = Vector3.MoveTowards(this.transform.position, startPos, step);
            distance = Vector3.Distance(this.transform.position, startPos);
            yield return 0;
        }
       

        GamePlayAssistance.scaleDownObject(this.gameObject.transform);        
        
        GamePlayAssistance.pickDownShortLayers(this.gameObject.transform);
        canMove = true;
        transform.position = startPos;
        bxc.enabled = true;

        //put back
        if (myItemType == ItemType.Lettuce || myItemType == ItemType.Tomato || myItemType == ItemType.Scallion)
        {
            // A still-visible sprite means triggerObjects returned 0, so the drop sound plays only
            // when the item comes back unused.
            if (spt.enabled)
            {                
                switch (gameObject.tag)
                {
                    case "lettuceServing":
                        SoundScript._instance.playDropMe(SoundScript._instance.lettuceSound);
                        break;

                    case "tomatoSeving":
                        SoundScript._instance.playDropMe(SoundScript._instance.tomatoSound);
                        break;

                    case "scallionServing":
                        SoundScript._instance.playDropMe(SoundScript._instance.scallionSound);
                        break;

                    default:
                        break;
                }
            }
            // Reached only for the three topping types; other types keep the sprite hidden after a
            // drop.
            spt.enabled = true;
        }
        // Restores the full collider size that the press shrank.
        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y);

    }

    void OnTriggerEnter(Collider other)
    {
        Debug.Log("OnTriggerEnter   " + other.tag);
        switch (other.tag)
        {
            case "FoodGroup":
                foodTriggerScript = other.GetComponent<OnTriggerOtherObjectArena01>();             

                switch (gameObject.tag)
                {
                    case "lettuceServing":
                        // Lettuce and tomato accept a dish only if it lacks that topping and has
                        // OmeletteBool set; scallion needs ChickenBool instead.
                        if (!foodTriggerScript.Lettuce)
                        {
                            if (foodTriggerScript.OmeletteBool)
                            {
                                // A dish already enlarged (scale x above 1 marks the highlight) is
                                // shrunk and the references cleared first, so one dish at most is
                                // highlighted. The loop stops at the first enlarged dish.
                                for (int i = 0; i < Arena01GameManager.instance.FoodOnTable.Length; i++)
                                {
                                    if (Arena01GameManager.instance.FoodOnTable[i].transform.localScale.x > 1)
                                    {
                                        GamePlayAssistance.scaleDownObject(Arena01GameManager.instance.FoodOnTable[i].transform);
                                        otherObject = null;
                                        foodTriggerScript = null;
                                        foodTriggerScriptSaveData = null;
                                        break;
                                    }
                                }
                                GamePlayAssistance.scaleUpObject(other.gameObject.transform);

                                otherObject = other.gameObject;
                                foodTriggerScript = other.GetComponent<OnTriggerOtherObjectArena01>();

                                // Passing true stores this dish as the drop target at once.
                                StartCoroutine(postReleasedHandler(true, foodTriggerScript));
                            }
                        }
                        break;

                    case "tomatoSeving":
                        if (!foodTriggerScript.Tomato)
                        {
                            if (foodTriggerScript.OmeletteBool)
                            {
                                for (int i = 0; i < Arena01GameManager.instance.FoodOnTable.Length; i++)
                                {
                                    if (Arena01GameManager.instance.FoodOnTable[i].transform.localScale.x > 1)
                                    {
                                        GamePlayAssistance.scaleDownObject(Arena01GameManager.instance.FoodOnTable[i].transform);
                                        otherObject = null;
                                        foodTriggerScript = null;
                                        foodTriggerScriptSaveData = null;
                                        break;
                                    }
                                }
                                GamePlayAssistance.scaleUpObject(other.gameObject.transform);

                                otherObject = other.gameObject;
                                foodTriggerScript = other.GetComponent<OnTriggerOtherObjectArena01>();

                                StartCoroutine(postReleasedHandler(true, foodTriggerScript));
                            }                                
                        }
                        break;

                    case "scallionServing":
                        if (!foodTriggerScript.Scallion)
                        {
                            if (foodTriggerScript.ChickenBool)
                            {
                                for (int i = 0; i < Arena01GameManager.instance.FoodOnTable.Length; i++)
                                {
                                    if (Arena01GameManager.instance.FoodOnTable[i].transform.localScale.x > 1)
                                    {
                                        GamePlayAssistance.scaleDownObject(Arena01GameManager.instance.FoodOnTable[i].transform);
                                        otherObject = null;
                                        foodTriggerScript = null;
                                        foodTriggerScriptSaveData = null;
                                        break;
                                    }
                                }
                                GamePlayAssistance.scaleUpObject(other.gameObject.transform);

                                otherObject = other.gameObject;
                                foodTriggerScript = other.GetComponent<OnTriggerOtherObjectArena01>();

                                StartCoroutine(postReleasedHandler(true, foodTriggerScript));
                            }
                        }
                        break;

                    default:
                        break;
                }
                break;

            case "dustbin_mainArena01":

                // Entering the bin opens its lid and keeps its script for triggerObjects.
                otherObject = other.gameObject;
                dustbinScript = other.GetComponent<DustBinArena01>();
                dustbinScript.OpenDustbin();

                break;
        }
    }

    void OnTriggerExit(Collider other)
    {
        switch (other.tag)
        {
            case "FoodGroup":
                switch (gameObject.tag)
                {
                    case "lettuceServing":
                        // Leaving a highlighted dish clears the target and shrinks the dish; only
                        // the tomato branch also clears the saved reference.
                        if (other.transform.localScale.x>1)
                        {
                            otherObject = null;
                            foodTriggerScript = null;
                            
                            GamePlayAssistance.scaleDownObject(other.transform);                            
                        }
                        break;

                    case "tomatoSeving":
                        if (other.transform.localScale.x > 1)
                        {
                            otherObject = null;
                            foodTriggerScript = null;
                            foodTriggerScriptSaveData = null;
                            GamePlayAssistance.scaleDownObject(other.transform);
                        }
                        break;

                    case "scallionServing":
                        if (other.transform.localScale.x > 1)
                        {
                            otherObject = null;
                            foodTriggerScript = null;
                            
                            GamePlayAssistance.scaleDownObject(other.transform);
                        }
                        break;
                    default:
                        break;
                }
                break;
            case "dustbin_mainArena01":
                
                // The bin reference may already be null, since triggerObjects clears it after a
                // drop.
                if (dustbinScript != null)
                {
                    dustbinScript.CloseDustbin();
                }
                otherObject = null;
                dustbinScript = null;
                break;
        }
    }


    /// <summary>
    /// The bin takes priority over any dish; with no current target it returns 0 and changes
    /// nothing.
    /// </summary>
    int triggerObjects()
    {
        if (otherObject != null)
        {
            if (otherObject.tag.Contains("dustbin_mainArena01"))
            {
                // PlayDustbinAnimation zeroes the bin's total, so the cost must be added after it;
                // the bin's coroutine reads the total after a short wait. The cost is looked up by
                // this object's name, which must match a name that currentGoldLossByItemName
                // knows.
                dustbinScript.PlayDustbinAnimation();
                dustbinScript.currentGoldLossByItemName(gameObject.name);
                otherObject = null;
                dustbinScript = null;
                return 2;
            }
            switch (gameObject.tag)
            {
                case "lettuceServing":
                    // Codes 1 and 2 are the same plate codes that
                    // DustBinArena01.currentGoldLossByOrder charges for.
                    foodTriggerScriptSaveData.Lettuce = true;
                    foodTriggerScriptSaveData.putFoodItemsOnPlate(1);
                    SoundScript._instance.playMe(SoundScript._instance.DropOnPlate);
                    break;

                case "tomatoSeving":
                    foodTriggerScriptSaveData.Tomato = true;
                    foodTriggerScriptSaveData.putFoodItemsOnPlate(2);
                    SoundScript._instance.playMe(SoundScript._instance.DropOnPlate);
                    break;

                case "scallionServing":
                    foodTriggerScriptSaveData.Scallion = true;
                    foodTriggerScriptSaveData.putFoodItemsOnPlate(1);
                    SoundScript._instance.playMe(SoundScript._instance.DropOnPlate);
                    break;

                default:
                    break;
            }
            otherObject = null;
            foodTriggerScript = null;

            // Every dish on the table is shrunk after a placement, clearing any highlight.
            for (int i = 0; i < Arena01GameManager.instance.FoodOnTable.Length; i++)
            {
                GamePlayAssistance.scaleDownObject(Arena01GameManager.instance.FoodOnTable[i].transform);
            }
            return 1;
        }

        return 0;
    }

    private void OnDisable()
    {
        GetComponent<PressGesture>().Pressed -= pressedhandler;
        GetComponent<ReleaseGesture>().Released -= releasedHandler;
    }

    /// <summary>
    /// Only Lettuce, Tomato and Scallion get sprite and sound handling in MoveToPosition.
    /// </summary>
    public enum ItemType
    {
        none,
        Lettuce,
        Tomato,
        Scallion,
        drinks,
        Corn
    }
    
}
