/*
 * Handles a topping item that the player picks up and releases through TouchScript press and
 * release gestures, aiming it at a food on the table or at the dustbin. Pressing lifts and
 * enlarges the item; trigger callbacks record the current target in otherObject along with its
 * OnTriggerOtherObjectArena05 or DustBinArena05 script. On release, triggerObjects acts on that
 * target and returns 1 for a food, 2 for the dustbin or 0 for none. MoveToPosition then slides the
 * item back to its start. Many branches switch on the GameObject's name, so items must be named
 * exactly candySeving, cactusServing or sauceIceServing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ExtraFoodScriptArena05 : MonoBehaviour
{
    [Header("Extra food item Type")]
    public ItemType myItemType;
    public enum ItemType
    {
        none,
        Candy,
        CactusCandy,
        Sauce,
        drinks,
        IceCream
    }

    /// <summary>
    /// Cleared while MoveToPosition returns the item and set again when it arrives.
    /// postReleasedHandler does nothing while this is false.
    /// </summary>
    public bool canMove = false;

    public bool MouseUp = false;

    public bool isPicked = false;

    Vector3 screenPoint;

    Vector3 offset;

    /// <summary>
    /// Return speed in units per second. At 40 and 60 frames per second, each frame moves about
    /// 0.67 units.
    /// </summary>
    public int speedOfObjects = 40;

    float yPos;

    Vector3 startPos;

    Vector3 StartScale;

    BoxCollider bxc;

    Vector3 BoxColliderIntialSize;

    SpriteRenderer spt;
    GameObject otherObject;

    OnTriggerOtherObjectArena05 foodTriggerScript;
    DustBinArena05 dustbinScript;
    SpriteRenderer ToppingsSpt;
    int check = 0;
    /// <summary>
    /// Start position, scale and collider size are captured once here and restored on every enable
    /// and return. Only candy types look up child 0 as their topping sprite, so ToppingsSpt stays
    /// null for sauce.
    /// </summary>
    private void Awake()
    {

        startPos = gameObject.transform.position;

        StartScale = gameObject.transform.localScale;

        bxc = GetComponent<BoxCollider>();

        BoxColliderIntialSize = bxc.size;

        if (myItemType == ItemType.Candy || myItemType == ItemType.CactusCandy)
        {
            ToppingsSpt = transform.GetChild(0).GetComponent<SpriteRenderer>();
        }
    }

    /// <summary>
    /// Gesture handlers are added here and removed in OnDisable, so there is one subscription per
    /// enable.
    /// </summary>
    private void OnEnable()
    {
        gameObject.transform.position = new Vector3(startPos.x, startPos.y);

        gameObject.transform.localScale = new Vector3(StartScale.x, StartScale.y);

        check = 0;

        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y);

        GetComponent<TouchScript.Gestures.PressGesture>().Pressed += pressedhandler;

        GetComponent<TouchScript.Gestures.ReleaseGesture>().Released += releasedHandler;
    }

    // Use this for initialization

    void Start()

    {

        spt = gameObject.GetComponent<SpriteRenderer>();

    }
    /// <summary>
    /// Lifts the item 1 unit above its current height, raises its sort layers, scales it up and
    /// shows the held look. For sauce, child 0 is swapped for child 1; candy types show their
    /// topping sprite. The collider shrinks to 0.25 by 0.25 while the item is held.
    /// </summary>
    void pressedhandler(object sender, System.EventArgs e)
    {
        Debug.Log("-----------pressedhandler  ");

        switch (this.gameObject.name)
        {
            case "candySeving":
                SoundScript._instance.playMe(SoundManagerScriptArena05.instance.candySound);
                break;
             case "cactusServing":
                SoundScript._instance.playMe(SoundManagerScriptArena05.instance.cactusSound);
                break;
            case "sauceIceServing":
                SoundScript._instance.playMe(SoundManagerScriptArena05.instance.sauceSound);
                break;
        }
        if (myItemType == ItemType.Sauce)
        {
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (myItemType == ItemType.Candy || myItemType == ItemType.CactusCandy)
        {
            ToppingsSpt.enabled = true;
        }
        yPos = gameObject.transform.position.y;

        isPicked = true;

        bxc.size = new Vector3(0.25f, 0.25f);

        GamePlayAssistance.pickUpShortLayers(gameObject.transform);

        GamePlayAssistance.scaleUpObject(gameObject.transform);

        transform.position = new Vector2(transform.position.x, yPos + 1f);
    }
    void releasedHandler(object sender, System.EventArgs e)
    {
        Debug.Log("-----------releasedHandler  ");
        StartCoroutine(postReleasedHandler(false, foodTriggerScript));
    }
    /// <summary>
    /// Acts only when canMove is true, so a release during a return trip is ignored. MoveToPosition
    /// first waits for the end of the frame, so the branch changes below are applied before the
    /// item starts moving.
    /// </summary>
    IEnumerator postReleasedHandler(bool getRefrenceBool, OnTriggerOtherObjectArena05 _foodTriggerScript)
    {
        if (canMove)
        {
            isPicked = false;

            StartCoroutine(MoveToPosition());

            check = triggerObjects();

            if (check == 0)
            {
                Debug.Log("0   Other gameobject is  null ");
                StartCoroutine(MoveToPosition());

            }
            else if (check == 2)
            {
                if (this.gameObject.name.Contains("sauceIceServing"))
                {
                    this.transform.GetChild(1).gameObject.SetActive(false);
                }
                else
                {
                    bxc.enabled = false;
                    ToppingsSpt.enabled = false;
                }
                StartCoroutine(MoveToPosition());

            }
            else if (check == 1)
            {
                switch (this.gameObject.name)
                {
                    case "candySeving":
                    case "cactusServing":
                            ToppingsSpt.enabled = false;
                        break;
                    case "sauceIceServing":
                        this.transform.GetChild(0).gameObject.SetActive(true);
                        this.transform.GetChild(1).gameObject.SetActive(false);
                        break;
                }
                SoundScript._instance.playDropMe(SoundManagerScriptArena05.instance.FoodDrop);
                // First-level tutorial while ServeIceCream is 0. If step 4 is showing, it advances
                // to step 5 and moves the highlight from IceBall to Cream; otherwise step 5 gives
                // way to step 6.
                if (PlayerPrefs.GetInt("ServeIceCream") == 0 
                        && DynamicUIScript.instance.LevelHitNumber == 1
                        && Arena05GameManager.instance.tutorial[4].activeInHierarchy)
                {
                    Arena05GameManager.instance.tutorial[4].SetActive(false);
                    Arena05GameManager.instance.tutorial[5].SetActive(true);
                    Arena05GameManager.instance.IceBall.enabled = false;
                    Arena05GameManager.instance.Cream.enabled = true;
                }
                else if (PlayerPrefs.GetInt("ServeIceCream") == 0 
                        && DynamicUIScript.instance.LevelHitNumber == 1)
                {
                    Arena05GameManager.instance.tutorial[5].SetActive(false);
                    Arena05GameManager.instance.tutorial[6].SetActive(true);
                    Arena05GameManager.instance.Cream.enabled = false;
                }
                bxc.enabled = false;
                StartCoroutine(MoveToPosition());
            }
        }
        yield return null;
    }
    /// <summary>
    /// Moves the item back at speedOfObjects per second until it is within 0.1 units, then snaps it
    /// exactly to startPos. It then undoes the lift and scale and re-enables canMove and the
    /// collider.
    /// </summary>
    IEnumerator MoveToPosition()
    {

        yield return new WaitForEndOfFrame();

        transform.localEulerAngles = Vector3.zero;

        canMove = false;

        float distance = Vector3.Distance(transform.position, startPos);

        while (distance > .1f)
        {
            float step = speedOfObjects * Time.deltaTime;

            transform.position = Vector3.MoveTowards(transform.position, startPos, step);

            distance = Vector3.Distance(transform.position, startPos);

            yield return 0;
        }

        GamePlayAssistance.scaleDownObject(gameObject.transform);

        GamePlayAssistance.pickDownShortLayers(gameObject.transform);

        canMove = true;

        transform.position = startPos;

        bxc.enabled = true;
        // Sauce child 1 and the candy topping sprite are still showing only when the item came
        // back without being used, because both success paths hide them first. So the return sound
        // plays only for unused drops.
        if (myItemType == ItemType.Sauce)
        {
            if (this.transform.GetChild(1).gameObject.activeInHierarchy)
            {
                SoundScript._instance.playDropMe(SoundManagerScriptArena05.instance.sauceSound);
            }
            this.transform.GetChild(0).gameObject.SetActive(true);
            this.transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (myItemType == ItemType.Candy || myItemType == ItemType.CactusCandy)
        {
            if (ToppingsSpt.enabled)
            {
                switch (this.gameObject.name)
                {
                    case "candySeving":
                        SoundScript._instance.playDropMe(SoundManagerScriptArena05.instance.candySound);
                        break;
                    case "cactusServing":
                        SoundScript._instance.playDropMe(SoundManagerScriptArena05.instance.cactusSound);
                        break;
                }
            }

            ToppingsSpt.enabled = false;
        }
        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y);
    }
    /// <summary>
    /// A food counts as a target only if it is not cooked and does not already have this topping,
    /// as shown by Syrub, ChocolateCandy or CactusCandy. Any food in FoodOnTable that is currently
    /// enlarged is shrunk first, so the newest accepted target is the one left highlighted and
    /// recorded.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        switch (other.name)
        {
            case "FoodGroup":
                foodTriggerScript = other.GetComponent<OnTriggerOtherObjectArena05>();
                switch (this.gameObject.name)
                {
                    case "sauceIceServing":
                        if (foodTriggerScript.IsCoocked == false && foodTriggerScript.Syrub == false)
                        {
                            for (int i = 0; i < Arena05GameManager.instance.FoodOnTable.Length; i++)
                            {
                                // A localScale.x above 1 is how this script tells that a food is
                                // currently highlighted.
                                if (Arena05GameManager.instance.FoodOnTable[i].transform.localScale.x > 1f)
                                {
                                    GamePlayAssistance.scaleDownObject(Arena05GameManager.instance.FoodOnTable[i].transform);
                                    otherObject = null;
                                    foodTriggerScript = null;
                                }
                            }
                            otherObject = other.gameObject;
                            foodTriggerScript = other.GetComponent<OnTriggerOtherObjectArena05>();
                            GamePlayAssistance.scaleUpObject(other.gameObject.transform);
                        }
                        break;
                    case "candySeving":
                        if (foodTriggerScript.IsCoocked == false && foodTriggerScript.ChocolateCandy == false)
                        {
                            for (int i = 0; i < Arena05GameManager.instance.FoodOnTable.Length; i++)
                            {
                                if (Arena05GameManager.instance.FoodOnTable[i].transform.localScale.x > 1f)
                                {
                                    GamePlayAssistance.scaleDownObject(Arena05GameManager.instance.FoodOnTable[i].transform);
                                    otherObject = null;
                                    foodTriggerScript = null;
                                }
                            }
                            otherObject = other.gameObject;
                            foodTriggerScript = other.GetComponent<OnTriggerOtherObjectArena05>();
                            GamePlayAssistance.scaleUpObject(other.gameObject.transform);
                        }
                        break;
                    case "cactusServing":
                        if (foodTriggerScript.IsCoocked == false && foodTriggerScript.CactusCandy == false)
                        {
                            for (int i = 0; i < Arena05GameManager.instance.FoodOnTable.Length; i++)
                            {
                                if (Arena05GameManager.instance.FoodOnTable[i].transform.localScale.x > 1f)
                                {
                                    GamePlayAssistance.scaleDownObject(Arena05GameManager.instance.FoodOnTable[i].transform);
                                    otherObject = null;
                                    foodTriggerScript = null;
                                }
                            }
                            otherObject = other.gameObject;
                            foodTriggerScript = other.GetComponent<OnTriggerOtherObjectArena05>();
                            GamePlayAssistance.scaleUpObject(other.gameObject.transform);
                        }
                        break;
                }
                break;
            // Entering the dustbin opens its cap and replaces any food target, so the last trigger
            // entered decides where the drop goes.
            case "dustbin_main":
                otherObject = other.gameObject;
                dustbinScript = other.GetComponent<DustBinArena05>();
                dustbinScript.OpenDustbin();
                break;
        }
    }
    /// <summary>
    /// A food is cleared as the target only if it is still enlarged, meaning it was the highlighted
    /// one. Leaving the bin closes its cap and forgets it.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        switch (other.name)
        {
            case "FoodGroup":
                switch (this.gameObject.name)
                {
                    case "sauceIceServing":
                    case "candySeving":
                    case "cactusServing":
                        if (other.transform.localScale.x > 1f)
                        {
                            otherObject = null;
                            foodTriggerScript = null;
                            GamePlayAssistance.scaleDownObject(other.transform);
                        }
                        break;
                }
                break;
            case "dustbin_main":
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
    /// For the dustbin, the animation starts before the item's loss is added, because
    /// PlayDustbinAnimation zeroes the total and reads it after its 0.01 s wait. For a food,
    /// topping code 3 (candy), 4 (sauce) or 5 (cactus) is passed to putFoodItemsOnPlate, and every
    /// food on the table is scaled down.
    /// </summary>
    int triggerObjects()
    {
        if (otherObject != null)
        {
            if (otherObject.name.Contains("dustbin_main"))
            {
                dustbinScript.PlayDustbinAnimation();
                dustbinScript.currentGoldLossByItemName(this.gameObject.name);
                otherObject = null;
                dustbinScript = null;
                return 2;
            }
            else
            {
                foodTriggerScript = otherObject.GetComponent<OnTriggerOtherObjectArena05>();
                switch (this.gameObject.name)
                {
                    case "candySeving":
                        foodTriggerScript.putFoodItemsOnPlate(3);
                        break;
                    case "sauceIceServing":
                        foodTriggerScript.putFoodItemsOnPlate(4);
                        break;
                    case "cactusServing":
                        foodTriggerScript.putFoodItemsOnPlate(5);
                        break;
                }
                otherObject = null;
                foodTriggerScript = null;
                for (int i = 0; i < Arena05GameManager.instance.FoodOnTable.Length; i++)
                {
                    GamePlayAssistance.scaleDownObject(Arena05GameManager.instance.FoodOnTable[i].transform);
                }
                return 1;
            }
        }
        return 0;
    }
    private void OnDisable()
    {
        GetComponent<TouchScript.Gestures.PressGesture>().Pressed -= pressedhandler;

        GetComponent<TouchScript.Gestures.ReleaseGesture>().Released -= releasedHandler;
    }
}
