/*
 * Lets the player press a cream spoon or topping, carry it onto a dish or the dustbin, and have it
 * slide back to where it started. Press and release arrive as TouchScript gesture events. While
 * the item overlaps colliders, OnTriggerEnter and OnTriggerExit point otherObject and
 * foodTriggerScript at one highlighted dish or at the dustbin. On release, triggerObjects acts on
 * that target, either placing the item on the dish or passing the item's name to the dustbin, and
 * MoveToPosition brings the item home and restores its visuals, collider and canMove. Sounds,
 * plate indexes and tutorial steps are chosen by the GameObject's name rather than by myItemType.
 */
using UnityEngine;
using System.Collections;
using System;
using TouchScript;
using TouchScript.Gestures;
public class ExtraFoodScriptArena03 : MonoBehaviour
{
    #region DECLARATION
    [Header("Extra food item Type")]
    public ItemType myItemType;
    /// <summary>
    /// myItemType only decides which visuals swap on pick-up and return: creams use children 0 and
    /// 1, the three toppings use the child 0 renderer, and none, drinks and IceCream take neither
    /// path.
    /// </summary>
    public enum ItemType
    {
        none, ButterScotchCream, VanillaCream, ChocolateCream, StrawBerries, Candy, BoneCandy, drinks, IceCream
    }

    /// <summary>
    /// Gates both press and release; MoveToPosition clears it for the whole trip home and sets it
    /// again only once the item has arrived.
    /// </summary>
    public bool canMove;
    public bool MouseUp;
    public bool isPicked;

    /// <summary>
    /// Return speed in world units per second; at 20 and 60 frames per second each step is about
    /// 0.33 units, so an item 5 units away needs roughly 15 frames.
    /// </summary>
    public int speedOfObjects = 20;

    private Vector3 screenPoint;
    private Vector3 offset;
    private float yPos;

    private Vector3 startPos;
    private Vector3 StartScale;

    private BoxCollider bxc;
    private Vector3 BoxColliderIntialSize;

    SpriteRenderer spt;
    SpriteRenderer ToppingsSpt;

    /// <summary>
    /// Holds the last triggerObjects result: 0 for no target, 1 for a dish, 2 for the dustbin;
    /// OnEnable resets it to 0.
    /// </summary>
    int check;



    /// <summary>
    /// The current drop target, either a highlighted FoodGroup or the dustbin; whichever trigger
    /// fired last sets it, and triggerObjects reads it on release.
    /// </summary>
    GameObject otherObject;
    OnTriggerOtherObjectArena03 foodTriggerScript;
    DustBinArena03 dustbinScript;

    #endregion
    void Awake()
    {
        // Position and scale are captured once, before the first OnEnable, and every later reset
        // returns the item to them.
        startPos = this.gameObject.transform.position;
        StartScale = this.gameObject.transform.localScale;
        bxc = GetComponent<BoxCollider>();
        BoxColliderIntialSize = bxc.size;
        // For toppings both renderer fields point at child 0 here; Start later points spt at this
        // object's own renderer, leaving ToppingsSpt on child 0.
        if (myItemType == ItemType.StrawBerries || myItemType == ItemType.Candy || myItemType == ItemType.BoneCandy) {
            ToppingsSpt = spt = this.transform.GetChild(0).GetComponent<SpriteRenderer>();
        }
    }


    void OnEnable()
    {
        // A two-argument Vector3 sets z to 0, so position, scale and collider size all come back
        // with z 0 rather than the captured z.
        this.gameObject.transform.position = new Vector3(startPos.x, startPos.y);
        this.gameObject.transform.localScale = new Vector3(StartScale.x, StartScale.y);
        check = 0;


        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y);
       
        // Subscribing here and unsubscribing in OnDisable keeps one handler per enable, so
        // re-enabling the item does not make a press fire twice.
        GetComponent<PressGesture>().Pressed += pressedhandler;
        GetComponent<ReleaseGesture>().Released += releasedHandler;
    }




    void Start()
    {
        spt = this.gameObject.GetComponent<SpriteRenderer>();
    }


    private void pressedhandler(object sender, EventArgs e)
    {
        Debug.Log("-----------pressedhandler  ");
        // Presses while the item is still travelling home are ignored because MoveToPosition holds
        // canMove false.
        if (canMove) {
            switch (this.gameObject.name) {
                case "TopingsCandyServing":
                    SoundScript._instance.playMe(SoundManager03Script.instance.chocolateCandySound);
                    break;
                case "TopingsBoneCandyServing":
                    SoundScript._instance.playMe(SoundManager03Script.instance.boneCandySound);
                    break;
                case "TopingsStrawberriesServing":
                    SoundScript._instance.playMe(SoundManager03Script.instance.strawberryCandySound);
                    break;
                case "ButterServingSpoon":
                    SoundScript._instance.playMe(SoundManager03Script.instance.butterServingSound);
                    break;
                case "VanillaServingSpoon":
                    SoundScript._instance.playMe(SoundManager03Script.instance.vanillaCreamSound);
                    break;
                case "ChocolateServingSpoon":
                    SoundScript._instance.playMe(SoundManager03Script.instance.chocolateServingSound);
                    break;
            }
            isPicked = true;
            // Records the item's screen-space depth and the world-space gap between the item and
            // the pointer at that depth.
            screenPoint = Camera.main.WorldToScreenPoint(this.gameObject.transform.position);
            offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

            yPos = this.gameObject.transform.position.y;
             // Creams swap child 0 for child 1 while carried, toppings show their child 0 sprite;
             // MoveToPosition reverses both on arrival.
             if (myItemType == ItemType.ButterScotchCream || myItemType == ItemType.VanillaCream || myItemType == ItemType.ChocolateCream) {
                transform.GetChild(0).gameObject.SetActive(false);
                transform.GetChild(1).gameObject.SetActive(true);
            } else if (myItemType == ItemType.StrawBerries || myItemType == ItemType.Candy || myItemType == ItemType.BoneCandy) {
                ToppingsSpt.enabled = true;
            }

            isPicked = true;
            // The collider shrinks to 0.25 by 0.25 while carried, so triggers fire only near the
            // item's centre; MoveToPosition restores the captured size.
            bxc.size = new Vector3(0.25f, 0.25f);
            GamePlayAssistance.pickUpShortLayers(this.gameObject.transform);
            GamePlayAssistance.scaleUpObject(this.gameObject.transform);


            // Lifts the item one unit above the height it had at the moment of the press.
            this.transform.position = new Vector2(transform.position.x, yPos + 1);

        }
    }


    #region ENGINE METHODS
    private void releasedHandler(object sender, EventArgs e)
    {
        Debug.Log("-----------releasedHandler  ");
        StartCoroutine(postReleasedHandler(false, foodTriggerScript));
    }

    IEnumerator postReleasedHandler(bool getRefrenceBool, OnTriggerOtherObjectArena03 _foodTriggerScript)
    {
        if (canMove)
        {
            isPicked = false;
            // The return starts before triggerObjects runs, but MoveToPosition first waits for the
            // end of the frame, so the drop is resolved while the item still sits where it was
            // released.
            StartCoroutine(MoveToPosition());


            check = triggerObjects();
            // With no target the item simply goes home; nothing is placed on a dish and nothing is
            // passed to the dustbin.
            if (check == 0)
            {
                Debug.Log("0   Other gameobject is  null ");
                StartCoroutine(MoveToPosition());

            }

            else if (check == 3)
            {

            }

            else if (check == 1 || check == 2)
            {

                // After a dish or dustbin drop the carried look is hidden at once, toppings
                // turning off their child 0 sprite and creams hiding child 1, so the item travels
                // home looking empty.
                switch (this.gameObject.name)
                {
                    case "TopingsStrawberriesServing":
                    case "TopingsCandyServing":
                    case "TopingsBoneCandyServing":
                        this.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
                        break;
                    case "ButterServingSpoon":
                    case "VanillaServingSpoon":
                    case "ChocolateServingSpoon":
                        this.transform.GetChild(1).gameObject.SetActive(false);
                        // On the first level hit while ServeCake is 0, dropping a cream moves the
                        // tutorial from step 1 to step 2.
                        if (PlayerPrefs.GetInt("ServeCake") == 0 && DynamicUIScript.instance.LevelHitNumber == 1)
                        {
                            Arena03GameManager.instance.tutorial[1].SetActive(false);
                            Arena03GameManager.instance.tutorial[2].SetActive(true);
                        }
                        break;
                }

                // The collider stays off for the trip home so the returning item starts no new
                // triggers; MoveToPosition turns it back on at arrival.
                bxc.enabled = false;
                StartCoroutine(MoveToPosition());
            }
            
        }

        yield return null;

    }





    IEnumerator MoveToPosition()
    {
        // Waiting for the end of the frame lets the caller finish that frame's work, such as
        // triggerObjects, before the item starts moving.
        yield return new WaitForEndOfFrame();

        // canMove goes false here rather than at call time, so a release in the same frame as the
        // call is still handled.
        transform.localEulerAngles = Vector3.zero;
        canMove = false;
        float distance = Vector3.Distance(this.gameObject.transform.position, startPos);

        // MoveTowards never overshoots, so the loop ends once the item is within 0.1 units; the
        // position is then snapped exactly to startPos.
        while (distance > .1f)
        {

            float step = speedOfObjects * Time.deltaTime;
            transform.position = Vector3.MoveTowards(this.gameObject.transform.position, startPos, step);

            distance = Vector3.Distance(transform.position, startPos);

            yield return 0;
        }

        GamePlayAssistance.scaleDownObject(this.gameObject.transform);
        GamePlayAssistance.pickDownShortLayers(this.gameObject.transform);
        canMove = true;

        transform.position = startPos;

        bxc.enabled = true;
        
        if (myItemType == ItemType.ButterScotchCream || myItemType == ItemType.VanillaCream || myItemType == ItemType.ChocolateCream) {
            // The drop sound plays only if child 0 is already active when this point is reached;
            // the lines after set child 0 on and child 1 off either way.
            if (transform.GetChild(0).gameObject.activeInHierarchy) {
                switch (this.gameObject.name)
                {
                    case "ButterServingSpoon":
                        SoundScript._instance.playDropMe(SoundManager03Script.instance.butterServingSound);
                        break;
                    case "VanillaServingSpoon":
                        SoundScript._instance.playDropMe(SoundManager03Script.instance.vanillaCreamSound);
                        break;
                    case "ChocolateServingSpoon":
                        SoundScript._instance.playDropMe(SoundManager03Script.instance.chocolateServingSound);
                        break;
                }
            }
            transform.GetChild(0).gameObject.SetActive(true);
            transform.GetChild(1).gameObject.SetActive(false);
        } else if (myItemType == ItemType.StrawBerries || myItemType == ItemType.Candy || myItemType == ItemType.BoneCandy) {
            switch (this.gameObject.name) {
                case "TopingsCandyServing":
                    SoundScript._instance.playDropMe(SoundManager03Script.instance.chocolateCandySound);
                    break;
                case "TopingsBoneCandyServing":
                    SoundScript._instance.playDropMe(SoundManager03Script.instance.boneCandySound);
                    break;
                case "TopingsStrawberriesServing":
                    SoundScript._instance.playDropMe(SoundManager03Script.instance.strawberryCandySound);
                    break;
            }
            ToppingsSpt.enabled = false;
        }

        // Collider size is restored last, after the visuals, with its z set to 0.
        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y);
    }






    // MY TRIGGER REGION
    void OnTriggerEnter(Collider other)
    {
        // Matches on the other collider's exact name, so only objects named FoodGroup or
        // dustbin_main are handled.
        switch (other.name)
        {
            case "FoodGroup":
                // Kept so that, if this FoodGroup is rejected below, foodTriggerScript goes back
                // to its earlier value.
                OnTriggerOtherObjectArena03 previousTriggerScript = foodTriggerScript;
                foodTriggerScript = other.GetComponent<OnTriggerOtherObjectArena03>();
                switch (this.gameObject.name)
                {
                    case "ButterServingSpoon":
                        // A spoon accepts a dish only while that dish's myMainFood is none.
                        if (foodTriggerScript.myMainFood == OnTriggerOtherObjectArena03.mainFoodInGroup.none)
                        {
                            // Any dish in FoodOnTable with localScale.x above 1 counts as
                            // highlighted; it is shrunk and the target cleared before this dish is
                            // enlarged, so the newly accepted dish replaces any enlarged one.
                            for (int i = 0; i < Arena03GameManager.instance.FoodOnTable.Length; i++)
                            {
                                if (Arena03GameManager.instance.FoodOnTable[i].transform.localScale.x > 1)
                                {
                                    GamePlayAssistance.scaleDownObject(Arena03GameManager.instance.FoodOnTable[i].transform);
                                    otherObject = null;
                                    foodTriggerScript = null;
                                }
                            }
                            otherObject = other.gameObject;
                            foodTriggerScript = other.GetComponent<OnTriggerOtherObjectArena03>();
                            GamePlayAssistance.scaleUpObject(other.gameObject.transform);
                        }
                        break;

                    case "VanillaServingSpoon":
                        if (foodTriggerScript.myMainFood == OnTriggerOtherObjectArena03.mainFoodInGroup.none)
                        {
                            for (int i = 0; i < Arena03GameManager.instance.FoodOnTable.Length; i++)
                            {
                                if (Arena03GameManager.instance.FoodOnTable[i].transform.localScale.x > 1)
                                {
                                    GamePlayAssistance.scaleDownObject(Arena03GameManager.instance.FoodOnTable[i].transform);
                                    otherObject = null;
                                    foodTriggerScript = null;
                                }
                            }
                            otherObject = other.gameObject;
                            foodTriggerScript = other.GetComponent<OnTriggerOtherObjectArena03>();
                            GamePlayAssistance.scaleUpObject(other.gameObject.transform);
                        }
                        break;

                    case "ChocolateServingSpoon":
                        if (foodTriggerScript.myMainFood == OnTriggerOtherObjectArena03.mainFoodInGroup.none)
                        {
                            for (int i = 0; i < Arena03GameManager.instance.FoodOnTable.Length; i++)
                            {
                                if (Arena03GameManager.instance.FoodOnTable[i].transform.localScale.x > 1)
                                {
                                    GamePlayAssistance.scaleDownObject(Arena03GameManager.instance.FoodOnTable[i].transform);
                                    otherObject = null;
                                    foodTriggerScript = null;
                                }
                            }
                            otherObject = other.gameObject;
                            foodTriggerScript = other.GetComponent<OnTriggerOtherObjectArena03>();
                            GamePlayAssistance.scaleUpObject(other.gameObject.transform);
                        }
                        break;

                    case "TopingsStrawberriesServing":
                    case "TopingsCandyServing":
                    case "TopingsBoneCandyServing":
                        // A topping accepts only a dish that is not IsCoocked and has none of the
                        // three topping flags set.
                        if (!foodTriggerScript.IsCoocked&& !foodTriggerScript.StrawBerriesBool&&!foodTriggerScript.CandyBool && !foodTriggerScript.BoneCandyBool)
                        {
                            for (int i = 0; i < Arena03GameManager.instance.FoodOnTable.Length; i++)
                            {
                                if (Arena03GameManager.instance.FoodOnTable[i].transform.localScale.x > 1)
                                {
                                    GamePlayAssistance.scaleDownObject(Arena03GameManager.instance.FoodOnTable[i].transform);
                                    otherObject = null;
                                    foodTriggerScript = null;
                                }
                            }
                            otherObject = other.gameObject;
                            foodTriggerScript = other.GetComponent<OnTriggerOtherObjectArena03>();
                            GamePlayAssistance.scaleUpObject(other.gameObject.transform);
                        }
                        break;
                }
                // otherObject differs from this collider's object when the dish was rejected, so
                // the script fetched for the check is dropped again.
                if (otherObject != other.gameObject)
                {
                    foodTriggerScript = previousTriggerScript;
                }
                break;

            // Entering the dustbin makes it the target and calls OpenDustbin; a later accepted
            // FoodGroup entry takes the target back.
            case "dustbin_main":
                otherObject = other.gameObject;
                dustbinScript = other.GetComponent<DustBinArena03>();
                dustbinScript.OpenDustbin();
                break;
        }
    }


    void OnTriggerExit(Collider other)
    {
        switch (other.name)
        {
            case "FoodGroup":
                switch (this.gameObject.name)
                {
                    case "ButterServingSpoon":
                        // Only an enlarged dish clears the target when left; leaving a dish that
                        // was never accepted changes nothing.
                        if (other.transform.localScale.x > 1)
                        {
                            otherObject = null;
                            foodTriggerScript = null;
                            GamePlayAssistance.scaleDownObject(other.transform);
                        }
                        break;

                    case "VanillaServingSpoon":
                        if (other.transform.localScale.x > 1)
                        {
                            otherObject = null;
                            foodTriggerScript = null;
                            GamePlayAssistance.scaleDownObject(other.transform);
                        }
                        break;

                    case "ChocolateServingSpoon":
                        if (other.transform.localScale.x > 1)
                        {
                            otherObject = null;
                            foodTriggerScript = null;
                            GamePlayAssistance.scaleDownObject(other.transform);
                        }
                        break;

                    case "TopingsStrawberriesServing":
                    case "TopingsCandyServing":
                    case "TopingsBoneCandyServing":
                        // foodTriggerScript may have been cleared earlier, either by the dish loop
                        // or by a drop. Leaving a FoodGroup with a topping after that skips
                        // the check.
                        if (foodTriggerScript != null && !foodTriggerScript.IsCoocked)
                        {
                            if (other.transform.localScale.x > 1)
                            {
                                otherObject = null;
                                foodTriggerScript = null;
                                GamePlayAssistance.scaleDownObject(other.transform);
                            }
                        }
                        break;
                }
                break;


            case "dustbin_main":
                // Covers an exit with no stored dustbin script, such as after triggerObjects has
                // already cleared it on a drop.
                if (dustbinScript != null)
                {
                    dustbinScript.CloseDustbin();
                }


                // Leaving the dustbin clears the target even if a dish was accepted since entering
                // it.
                otherObject = null;
                dustbinScript = null;
                break;
        }

    }

    
    #endregion
    int triggerObjects()
    {
        // Returns 0 without a target, 2 after a dustbin drop and 1 after a dish drop;
        // postReleasedHandler treats 1 and 2 alike.
        if (otherObject != null)
        {
            if (otherObject.name.Contains("dustbin_main"))
            {

                // The dustbin plays its animation and receives this item's name through
                // currentGoldLossByItemName; unlike the dish branch, enlarged dishes are not
                // shrunk here.
                dustbinScript.PlayDustbinAnimation();
                dustbinScript.currentGoldLossByItemName(this.gameObject.name);
                

                otherObject = null;
                dustbinScript = null;
                return 2;
            }

            // Plate indexes by name: butter 0, vanilla 1, chocolate 2, strawberries 3, candy 4,
            // bone candy 5; any other name places nothing yet still returns 1.
            switch (this.gameObject.name)
            {
                case "ButterServingSpoon":
                    foodTriggerScript.putFoodItemsOnPlate(0);
                    break;
                case "VanillaServingSpoon":
                    foodTriggerScript.putFoodItemsOnPlate(1);
                    break;
                case "ChocolateServingSpoon":
                    foodTriggerScript.putFoodItemsOnPlate(2);
                    break;
                case "TopingsStrawberriesServing":
                    foodTriggerScript.putFoodItemsOnPlate(3);
                    break;
                case "TopingsCandyServing":
                    foodTriggerScript.putFoodItemsOnPlate(4);
                    break;
                case "TopingsBoneCandyServing": 
                    
                    foodTriggerScript.putFoodItemsOnPlate(5);
                    break;
            }
            SoundScript._instance.playMe(SoundManager03Script.instance.DropOnPlate);
            otherObject = null;
            foodTriggerScript = null;
            // Every dish in FoodOnTable is shrunk, not just the one used, so no highlight survives
            // the drop.
            for (int i = 0; i < Arena03GameManager.instance.FoodOnTable.Length; i++)
            {
                GamePlayAssistance.scaleDownObject(Arena03GameManager.instance.FoodOnTable[i].transform);
            }
            return 1;
        }
        return 0;
    }
    void OnDisable()
    {
        // Pairs with the subscriptions in OnEnable so a disabled item receives no gesture events.
        GetComponent<PressGesture>().Pressed -= pressedhandler;
        GetComponent<ReleaseGesture>().Released -= releasedHandler;
    }


}
