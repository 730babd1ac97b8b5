/*
 * Makes a food item draggable: a cake plate, a juice cup or a donut, chosen by JuiceBool and
 * DoNutBool. On a plate, ingredient codes 0 to 5 build a sorted list, and
 * FoodManagerAssistance.foodType03 turns that list into the order type myType. Trigger enter and
 * exit store the single target under the item: a customer, the dustbin or a grill. A press lifts
 * the item when canMove allows it. After the frame of the release, triggerObjects hands the item
 * to its target and returns a code, and that code decides whether the item glides back or is
 * deactivated. OnDisable resets the plate so the next OnEnable starts empty.
 */
using System.Collections;
using System.Collections.Generic;
using TouchScript.Gestures;
using TouchScript.Gestures.TransformGestures;
using UnityEngine;
public class OnTriggerOtherObjectArena03 : MonoBehaviour
{

    /// <summary>
    /// Only one cake base can be on a plate; none means codes 0 to 2 are still accepted.
    /// </summary>
    public enum mainFoodInGroup
    {
        none,
        CakeButter,
        CakeVanilla,
        CakeChocolate
    }
    /// <summary>
    /// Decides which sprite sets are used and whether a plate can be served. OnDisable clears it,
    /// and OnEnable rebuilds a cooked plate from tempPlateFoodItemsList.
    /// </summary>
    public bool IsCoocked;

    /// <summary>
    /// Holds only the most recent trigger target; any matching exit sets it to null, even when it
    /// holds a target of another kind.
    /// </summary>
    GameObject otherObject;
    CustomerScript customerScript;
    /// <summary>
    /// Ingredient codes in ascending order, which is the list passed to foodType03 while the plate
    /// is uncooked.
    /// </summary>
    public List<int> plateFoodItemsList;
    /// <summary>
    /// Codes replayed by OnEnable for a cooked plate; OnDisable also clears this list, so only
    /// codes written after the last disable are rebuilt.
    /// </summary>
    public List<int> tempPlateFoodItemsList;
    public LevelManagerScript.Orders03 myType;
    /// <summary>
    /// bxz is the BoxCollider of the plate's parent and is used only for plates. otherBxz is not
    /// read anywhere in the code shown.
    /// </summary>
    BoxCollider bxz, otherBxz;
    SpriteRenderer CakeRenderer, Toppingsrenderer;

    [Header("main food Items in a plate")]
    public mainFoodInGroup myMainFood;
    int upgrade;

    public bool canMove;
    public bool MouseUp = false;
    public bool isPicked = false;
    Vector3 screenPoint;
    Vector3 offset;
    float yPos;
    /// <summary>
    /// Captured once in Awake; every OnEnable and MoveToPosition returns the item to this world
    /// position.
    /// </summary>
    Vector3 startPos, StartScale;
    BoxCollider bxc;
    /// <summary>
    /// The collider size from Awake, restored after a drag ends or the item is disabled.
    /// </summary>
    Vector3 BoxColliderIntialSize;
    AudioSource audSource;

    public bool StrawBerriesBool = false, CandyBool = false, BoneCandyBool = false;
    public bool JuiceBool, DoNutBool;
    /// <summary>
    /// Glide speed in world units per second for MoveToPosition.
    /// </summary>
    public int speedOfObjects = 20;
    GlassScriptArena03 drinkScript;
    GameObject steam;
    CakeScriptArena03 cakeRefrence;
    DustBinArena03 dustbinScript;
    int check;
    private void Awake()
    {
        startPos = transform.position;
        StartScale = gameObject.transform.localScale;
        bxc = GetComponent<BoxCollider>();
        BoxColliderIntialSize = bxc.size;
        // Plates expect child 0 to be the cake sprite, child 1 the toppings sprite and child 2 the
        // steam object. Juice and donut items skip these lookups, so their bxz, renderers and
        // steam stay null.
        if (!JuiceBool && !DoNutBool)
        {
            bxz = transform.parent.GetComponent<BoxCollider>();
            CakeRenderer = transform.GetChild(0).GetComponent<SpriteRenderer>();
            Toppingsrenderer = transform.GetChild(1).GetComponent<SpriteRenderer>();
            steam = transform.GetChild(2).gameObject;
        }
       
        else if(JuiceBool)
        {
            drinkScript = GetComponent<GlassScriptArena03>();
        }
        audSource = GetComponent<AudioSource>();

    }

    private void OnEnable()
    {
        GamePlayAssistance.scaleDownObject(gameObject.transform);
        GamePlayAssistance.pickDownShortLayers(gameObject.transform);
        transform.position = startPos;
        GetComponent<PressGesture>().Pressed += pressedhandler;
        GetComponent<ReleaseGesture>().Released += releasedHandler;

        // The cake sprite arrays are indexed by this upgrade value; the topping sprites use their
        // own upgrade keys.
        upgrade = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-2");
        if (!IsCoocked)
        {
            StrawBerriesBool = false;
            CandyBool = false;
            BoneCandyBool = false;
            if (!JuiceBool && !DoNutBool)
            {
                // Shows child 0 and hides children 1 through childCount-3; the last two children
                // are left as they are.
                for (int i = 0; i < transform.childCount - 2; i++)
                {
                    if (i == 0)
                    {
                        transform.GetChild(i).gameObject.SetActive(true);

                    }
                    else
                    {
                        transform.GetChild(i).gameObject.SetActive(false);


                    }
                }
                myType = LevelManagerScript.Orders03.NONE;
                myMainFood = mainFoodInGroup.none;
                plateFoodItemsList.Clear();
                tempPlateFoodItemsList.Clear();
                CakeRenderer.sprite = Arena03GameManager.instance.CakeUnCoocked[upgrade];
                transform.GetChild(1).gameObject.SetActive(false);
                bxz.enabled = false;
                steam.SetActive(false);
            }
        }
        else
        {
            // A cooked plate keeps its parent collider off and replays the saved codes, which also
            // adds them back to plateFoodItemsList.
            bxz.enabled = false;
            for (int i = 0; i < tempPlateFoodItemsList.Count; i++)
            {
                putFoodItemsOnPlate(tempPlateFoodItemsList[i]);
            }
        }
        // Stops any glide or release coroutine left from before the object was disabled.
        StopAllCoroutines();
    }
    /// <summary>
    /// Applies one ingredient code. Codes 0 to 2 set the cake base, and they are accepted only
    /// while myMainFood is none. Codes 3 to 5 add a topping, each at most once. All toppings share
    /// one renderer, so the topping applied last is the one shown. Each accepted code is appended
    /// and the list is sorted, so adding 3 and then 0 gives [0, 3]. Repeated or unknown codes
    /// change nothing, but myType is still computed again at the end.
    /// </summary>
    public void putFoodItemsOnPlate(int num)
    {
        switch (num)
        {
            case 0:
                if (myMainFood == mainFoodInGroup.none)
                {
                    myMainFood = mainFoodInGroup.CakeButter;
                    if (!IsCoocked)
                    {
                        CakeRenderer.sprite = Arena03GameManager.instance.CakeUnCoockedButter[upgrade];
                    }
                    else
                    {
                        CakeRenderer.sprite = Arena03GameManager.instance.CakeCoockedButter[upgrade];
                        // Only the cooked butter cake turns the steam object on.
                        steam.SetActive(true);
                    }
                    plateFoodItemsList.Add(0);
                    plateFoodItemsList.Sort();
                }
                else
                {
                    Debug.Log("Do nothing here ");
                }
                break;
            case 1:
                if (myMainFood == mainFoodInGroup.none)
                {
                    myMainFood = mainFoodInGroup.CakeVanilla;
                    if (!IsCoocked)
                    {
                        CakeRenderer.sprite = Arena03GameManager.instance.CakeUnCoockedVanilla[upgrade];
                    }
                    else
                    {
                        CakeRenderer.sprite = Arena03GameManager.instance.CakeCoockedVanilla[upgrade];
                    }
                    plateFoodItemsList.Add(1);
                    plateFoodItemsList.Sort();
                }
                else
                {
                    Debug.Log("Do nothing here ");
                }
                break;
            case 2:
                if (myMainFood == mainFoodInGroup.none)
                {
                    myMainFood = mainFoodInGroup.CakeChocolate;
                    if (!IsCoocked)
                    {
                        CakeRenderer.sprite = Arena03GameManager.instance.CakeUnCoockedChocolate[upgrade];
                    }
                    else
                    {
                        CakeRenderer.sprite = Arena03GameManager.instance.CakeCoockedChocolate[upgrade];
                    }
                    plateFoodItemsList.Add(2);
                    plateFoodItemsList.Sort();
                }
                else
                {
                    Debug.Log("Do nothing here ");
                }
                break;
            case 3:

                if (!StrawBerriesBool)
                {
                    StrawBerriesBool = true;
                    transform.GetChild(1).gameObject.SetActive(true);
                    if (!IsCoocked)
                    {
                        Toppingsrenderer.sprite = Arena03GameManager.instance.ToppingsUnCoockedStrawBerries[GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-4")];
                    }
                    else
                    {
                        Toppingsrenderer.sprite = Arena03GameManager.instance.ToppingsCoockedStrawBerries[GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-4")];
                    }
                    plateFoodItemsList.Add(3);
                    plateFoodItemsList.Sort();
                }
                else
                {
                    Debug.Log("Do nothing here ");
                }
                break;
            case 4:
                if (!CandyBool)
                {
                    CandyBool = true;
                    transform.GetChild(1).gameObject.SetActive(true);
                    if (!IsCoocked)
                    {
                        Toppingsrenderer.sprite = Arena03GameManager.instance.ToppingsUnCoockedCandy[GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-6")];
                    }
                    else
                    {
                        Toppingsrenderer.sprite = Arena03GameManager.instance.ToppingsCoockedCandy[GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-6")];
                    }
                    plateFoodItemsList.Add(4);
                    plateFoodItemsList.Sort();
                }
                else
                {
                    Debug.Log("Do nothing here ");
                }
                break;
            case 5:
                if (!BoneCandyBool)
                {
                    BoneCandyBool = true;
                    transform.GetChild(1).gameObject.SetActive(true);
                    if (!IsCoocked)
                    {
                        Toppingsrenderer.sprite = Arena03GameManager.instance.ToppingsUnCoockedBoneCandy[GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-8")];
                    }
                    else
                    {
                        Toppingsrenderer.sprite = Arena03GameManager.instance.ToppingsCoockedBoneCandy[GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-8")];

                    }
                    plateFoodItemsList.Add(5);
                    plateFoodItemsList.Sort();
                }
                else
                {
                    Debug.Log("Do nothing here ");
                }
                break;
        }
        // An uncooked plate takes its type from the list built here, and a cooked plate from the
        // replayed list.
        if (!IsCoocked)
        {
            myType = FoodManagerAssistance.foodType03(plateFoodItemsList);
        }
        else
        {
            myType = FoodManagerAssistance.foodType03(tempPlateFoodItemsList);

        }
        Debug.Log("My type is   " + myType.ToString());
    }

    // Start is called before the first frame update
    void Start()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        Debug.Log("OnTriggerEnter   " + other.name);
        switch (other.name)
        {
            case "Femalecustomer-1":
            case "Femalecustomer-2":
            case "Femalecustomer-3":
            case "Femalecustomer-4":
            case "Malecustomer-1":
            case "Malecustomer-2":
            case "Malecustomer-3":
            case "Malecustomer-4":

                // A plate registers a customer only once cooked; juice and donut items always
                // register one.
                if (!JuiceBool && !DoNutBool && IsCoocked)
                {
                    otherObject = other.gameObject;
                    customerScript = other.GetComponent<CustomerScript>();

                }
                else if (JuiceBool || DoNutBool)
                {
                    otherObject = other.gameObject;
                    customerScript = other.GetComponent<CustomerScript>();

                }
                break;
            case "dustbin_main":
                otherObject = other.gameObject;
                dustbinScript = other.GetComponent<DustBinArena03>();
                dustbinScript.OpenDustbin();

                break;
            case "Grill-1":
            case "Grill-2":
            case "Grill-3":
            case "Grill-4":

                // A grill is registered only for an uncooked plate that already has a cake base.
                // Its CakeScriptArena03 is read from the grill's child 0, which triggerObjects
                // later activates.
                if (myMainFood != mainFoodInGroup.none && !IsCoocked)
                {
                    otherObject = other.gameObject;
                    cakeRefrence = other.transform.GetChild(0).GetComponent<CakeScriptArena03>();

                    switch (other.name)
                    {
                        case "Grill-1":
                            cakeRefrence.GrillDoorOpen();
                            break;
                        case "Grill-2":

                            cakeRefrence.GrillDoorOpen();
                            break;
                        case "Grill-3":

                            cakeRefrence.GrillDoorOpen();
                            break;
                        case "Grill-4":

                            cakeRefrence.GrillDoorOpen();
                            break;
                    }
                }
                break;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        Debug.Log("OnTriggerExit   " + other.name);

        switch (other.name)
        {
            case "Femalecustomer-1":
            case "Femalecustomer-2":
            case "Femalecustomer-3":
            case "Femalecustomer-4":
            case "Malecustomer-1":
            case "Malecustomer-2":
            case "Malecustomer-3":
            case "Malecustomer-4":
                // An uncooked plate never registered this customer, so leaving it does nothing.
                if (!JuiceBool && !DoNutBool && IsCoocked)
                {
                    otherObject = null;
                    customerScript = null;
                    GamePlayAssistance.scaleDownObject(gameObject.transform);
                }
                else if (JuiceBool || DoNutBool)
                {
                    otherObject = null;
                    customerScript = null;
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
            case "Grill-1":
            case "Grill-2":
            case "Grill-3":
            case "Grill-4":
                if (myMainFood != mainFoodInGroup.none && !IsCoocked)
                {
                    switch (other.name)
                    {
                        case "Grill-1":
                            cakeRefrence.GrillDoorClosed();
                            break;
                        case "Grill-2":
                            cakeRefrence.GrillDoorClosed();
                            break;
                        case "Grill-3":
                            cakeRefrence.GrillDoorClosed();
                            break;
                        case "Grill-4":
                            cakeRefrence.GrillDoorClosed();
                            break;
                    }

                }
                // Leaving any grill clears the target and the cake reference, even if the door was
                // not opened.
                otherObject = null;
                cakeRefrence = null;
                break;
        }
    }
    Vector3 mousePosition;
    /// <summary>
    /// The item lifts only while canMove is true. The collider shrinks to 0.5 by 0.5 and keeps its
    /// depth, and the item rises 0.25 units. Assigning a Vector2 also sets the z position to 0.
    /// </summary>
    void pressedhandler(object sender, System.EventArgs e)
    {
        if (canMove)
        {
            if (!audSource.isPlaying)
            {
                audSource.volume = 0.75f;
                audSource.Play();
            }
            isPicked = true;
            bxc.size = new Vector3(0.5f, 0.5f, bxc.size.z);
            yPos = gameObject.transform.position.y;
            transform.position = new Vector2(transform.position.x, yPos + 0.25f);
            Debug.Log("-----------pressedhandler  " +transform.localPosition.y);
            GamePlayAssistance.pickUpShortLayers(gameObject.transform);
            GamePlayAssistance.scaleUpObject(gameObject.transform);
        }
    }
    private void releasedHandler(object sender, System.EventArgs e)
    {
        StartCoroutine(postReleasedHandler());
    }
    /// <summary>
    /// The target is read only after the current frame ends, and a release while canMove is false
    /// is ignored.
    /// </summary>
    IEnumerator postReleasedHandler()
    {
        yield return new WaitForEndOfFrame();
        if (canMove)
        {
            isPicked = false;
            check = triggerObjects();
            // Code 0 means no target or no matching order, and the item glides back. Code 1 is a
            // served order and code 2 the dustbin; in both, a juice cup glides back and starts its
            // refresh cycle, while other items are deactivated a frame later. Code 3 is a grill,
            // and the plate is deactivated at once.
            switch (check)
            {
                case 0:
                    StartCoroutine(MoveToPosition());
                    break;
                case 1:
                case 2:
                    if (JuiceBool)
                    {
                        StartCoroutine(MoveToPosition());
                        drinkScript.refreshGlass();
                    }
                    else if (DoNutBool)
                    {
                        StartCoroutine(DeActivate());
                    }

                    else
                    {
                        StartCoroutine(DeActivate());
                    }
                    break;
                case 3:
                    Debug.Log("we are collide with grill=======================>>");
                    gameObject.SetActive(false);
                    break;
            }
        }
    }
    IEnumerator DeActivate()
    {
        yield return new WaitForEndOfFrame();
        gameObject.SetActive(false);
    }
    /// <summary>
    /// canMove stays false during the glide, so the item cannot be picked up mid-way. At 20 units/s
    /// and 60 fps each step is about 0.33 units. The loop stops within 0.1 units, and the item then
    /// snaps to startPos.
    /// </summary>
    IEnumerator MoveToPosition()
    {
        yield return new WaitForEndOfFrame();
        transform.localEulerAngles = Vector3.zero;
        canMove = false;
        float distance = Vector3.Distance(this.transform.position, startPos);
        while (distance > 0.1f)
        {
            float step = speedOfObjects * Time.deltaTime;
            this.transform.position = Vector3.MoveTowards(this.transform.position, startPos, step);
            distance = Vector3.Distance(transform.position, startPos);
            yield return 0;
        }
        GamePlayAssistance.scaleDownObject(this.gameObject.transform);
        GamePlayAssistance.pickDownShortLayers(this.gameObject.transform);
        canMove = true;
        isPicked = false;
        this.transform.position = startPos;

        if (!audSource.isPlaying)
        {
            audSource.volume = 0.5f;
            audSource.Play();
        }
        bxc.enabled = true;
        // The collider keeps its small pressed size for 0.1 s after arriving, then gets back its
        // size from Awake.
        yield return new WaitForSeconds(0.1f);
        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y, BoxColliderIntialSize.z);
    }

    private void OnDisable()
    {
        isPicked = false;
        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y, BoxColliderIntialSize.z);
        // All three kinds go back to uncooked. A plate also resets its contents, and its cake
        // sprite uses index 0, not the upgrade value.
        IsCoocked = false;
        if (!JuiceBool && !DoNutBool)
        {
            bxz.enabled = true;
            canMove = true;
            StrawBerriesBool = false;
            CandyBool = false;
            BoneCandyBool = false;
            if (!JuiceBool && !DoNutBool)
            {
                for (int i = 0; i < transform.childCount - 2; i++)
                {
                    if (i == 0)
                    {
                        transform.GetChild(i).gameObject.SetActive(true);

                    }
                    else
                    {
                        transform.GetChild(i).gameObject.SetActive(false);


                    }
                }
                myType = LevelManagerScript.Orders03.NONE;
                myMainFood = mainFoodInGroup.none;
                plateFoodItemsList.Clear();
                tempPlateFoodItemsList.Clear();
                CakeRenderer.sprite = Arena03GameManager.instance.CakeUnCoocked[0];
                transform.GetChild(1).gameObject.SetActive(false);
            }
        }
        else if(JuiceBool)
        {   canMove =false;
        }
        else if(DoNutBool)
        {
            canMove = true;
        }
        GamePlayAssistance.pickDownShortLayers(gameObject.transform);
        GetComponent<PressGesture>().Pressed -= pressedhandler;
        GetComponent<ReleaseGesture>().Released -= releasedHandler;


    }

    /// <summary>
    /// Returns 3 for a grill, 2 for the dustbin, 1 for a matching customer order and 0 otherwise.
    /// Grill and dustbin names are matched by substring. Any other stored target is treated as a
    /// customer.
    /// </summary>
    private int triggerObjects()
    {
        if (otherObject != null)
        {
            if (otherObject.name.Contains("Grill-1") || otherObject.name.Contains("Grill-2") || otherObject.name.Contains("Grill-3") || otherObject.name.Contains("Grill-4"))
            {
                switch (myMainFood)
                {
                    case mainFoodInGroup.CakeButter:
                        cakeRefrence.myMainFood = CakeScriptArena03.mainFoodInGroup.ButterCake;
                        break;
                    case mainFoodInGroup.CakeVanilla:
                        cakeRefrence.myMainFood = CakeScriptArena03.mainFoodInGroup.VanillaCake;
                        break;
                    case mainFoodInGroup.CakeChocolate:
                        cakeRefrence.myMainFood = CakeScriptArena03.mainFoodInGroup.ChocolateCake;
                        break;
                }
                // The ingredient codes are appended to whatever list the grill's cake already
                // holds, and the grill's child 0 is then shown.
                cakeRefrence.plateFoodItemsList.AddRange(plateFoodItemsList);
                cakeRefrence.myType = myType;
                otherObject.transform.GetChild(0).gameObject.SetActive(true);
                GamePlayAssistance.scaleDownObject(gameObject.transform);
                cakeRefrence = null;
                otherObject = null;
                return 3;

            }
            else if (otherObject.name.Contains("dustbin_main"))
            {
                dustbinScript.PlayDustbinAnimation();
                
                dustbinScript.currentGoldLossByOrder(myType,plateFoodItemsList);
                otherObject = null;
                dustbinScript = null;
                return 2;
            }
            else
            {
                // The first order equal to myType is served and removed from the board; if none
                // matches, the loop ends and 0 is returned.
                for (int i = 0; i < customerScript.myOrder03.Count; i++)
                {
                    if (myType == customerScript.myOrder03[i])
                    {
                        customerScript.RemoveOrder03FromBoard(myType);
                        otherObject = null;
                        customerScript = null;
                        GamePlayAssistance.scaleDownObject(gameObject.transform);
                        // Counters are chosen by the order name: CAKE, JUICE or DONUTS. The cake
                        // counter still goes up while either of its two timed checks is false.
                        if (myType.ToString().Contains("CAKE"))
                        {
                            if (!GlobalDataHandler.instance.getServe2Cakes10Seconds() || !GlobalDataHandler.instance.getServe4Cakes5Seconds())
                            {
                                Arena03GameManager.instance.serveCakeTask += 1;
                                GlobalDataHandler.instance.setServeCakesTime(Arena03GameManager.instance.serveCakeTask);
                            }
                        }
                        else if (myType.ToString().Contains("JUICE"))
                        {
                            if (!GlobalDataHandler.instance.getServe2Expressos7Seconds())
                            {
                                Arena03GameManager.instance.serveEspressos += 1;
                                GlobalDataHandler.instance.setServeExpressosTime(Arena03GameManager.instance.serveEspressos);
                            }
                            // The coffee grounds counter advances only while its stored value is
                            // 140 or less; the donut counter below uses 400 as its limit.
                            if (GlobalDataHandler.instance.get1KGOfCoffeGroundsArena03() <= 140)
                            {
                                GlobalDataHandler.instance.set1KGOfCoffeGroundsArena03();
                            }
                        }
                        else if (myType.ToString().Contains("DONUTS"))
                        {
                            if (!GlobalDataHandler.instance.getServe5Doughnut8Seconds())
                            {
                                Arena03GameManager.instance.serveDoughnuts += 1;
                                GlobalDataHandler.instance.setDoughnutsTime(Arena03GameManager.instance.serveDoughnuts);
                            }

                            if (GlobalDataHandler.instance.getServe400Doughnuts() <= 400)
                            {
                                GlobalDataHandler.instance.setServe400Doughnuts();
                            }
                        }
                        return 1;
                    }
                }

            }
        }
        return 0;
    }
}
