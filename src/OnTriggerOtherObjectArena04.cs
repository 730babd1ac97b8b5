using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TouchScript.Gestures;

/// <summary>
/// A draggable pizza, juice or donut in arena 4. Trigger callbacks record the current drop target,
/// and on release triggerObjects acts on it: customer, bin, grill or plate. JuiceBool and DoNutBool
/// pick the side-item behaviour; otherwise the item is a pizza.
/// </summary>
public class OnTriggerOtherObjectArena04 : MonoBehaviour
{
    /// <summary>
    /// Set from outside before the object is enabled, as triggerObjects does for a plate's pizza.
    /// OnDisable resets it to false.
    /// </summary>
    public bool IsCoocked;
    public bool isPlateSwap;
    private GameObject otherObject;
    private CustomerScript customerScript;

    /// <summary>
    /// Topping codes 0..5 on this pizza, unique and ascending.
    /// </summary>
    public List<int> plateFoodItemsList;
    /// <summary>
    /// Toppings to replay in OnEnable when isPlateSwap or IsCoocked is set. Filled by the pizza
    /// that was dropped on this plate.
    /// </summary>
    public List<int> tempPlateFoodItemsList;

    public LevelManagerScript.Orders04 myType;

    private BoxCollider bxz;
    private BoxCollider otherBxz;

    //------------Pizza Base Renderer ---------------
    public SpriteRenderer PizzaBaseRenderer;
    public SpriteRenderer ChessseRenderer;
    public SpriteRenderer SauceRenderer;
    public SpriteRenderer PepperoniRenderer;
    public SpriteRenderer CapsicumRenderer;
    public SpriteRenderer OlivesRenderer;
    public SpriteRenderer OnionsRenderer;
    public bool SquarePizzaBool;
    public bool CheeseBool;
    public bool SauceBool;
    public bool PepperoniBool;
    public bool CapsicumBool;
    public bool OlivesBool;
    public bool OnionsBool;

    private AudioSource audSource;

    //-----------------Enum for Main Food Items in a plate----------------------
    [Header("main food Items in a plate")]
    public mainFoodInGroup myMainFood;
    public enum mainFoodInGroup
    {
        none,
        SquarePizzaBase,
        RoundPizzaBase  
    };

    private int upgradePizzaBase;
    private int upgradePepperoni;
    private int upgradeCheese;
    private int upgradeTomato;
    private int upgradeOnions;
    private int upgradeOlives;
    private int upgradeCapsicum;


    public bool canMove;
    public bool MouseUp;
    public bool isPicked;

    private Vector3 screenPoint;
    private Vector3 offset;
    private float yPos;

    public Vector3 startPos;
    public Vector3 StartScale;

    private BoxCollider bxc;
    private Vector3 BoxColliderIntialSize;

    //------------------Bottle of Juice----------------------------
    public bool JuiceBool;
    public bool DoNutBool;

    private GlassScriptArena04 drinkScript;

    public int speedOfObjects = 40;

    //-------------Steam Animation---------------
    public GameObject SteamLow;

    //-------------------------PIZZA Refrence -------------
    private PIzzaScriptArena04 PizzaRefrence;
    private OnTriggerOtherObjectArena04 CoockedPizzaRefrence;

    //-------------Dustbin Script Reference ---------------
    private DustBinArena04 dustbinScript;

    // Sets Basic Values of the object------------------------------------------------------

    private void Awake()
    {
        startPos = gameObject.transform.position;
        StartScale = gameObject.transform.localScale;

        bxc = GetComponent<BoxCollider>();

        BoxColliderIntialSize = bxc.size;

        // Pizzas use the parent's collider, and juice uses its glass script. A donut has neither,
        // so code that touches bxz or drinkScript must stay behind the same flag checks.
        if((!JuiceBool) && (!DoNutBool))
        {
            bxz = transform.parent.GetComponent<BoxCollider>();
        }
        else if(JuiceBool)
        {
            drinkScript = GetComponent<GlassScriptArena04>();
        }

        audSource = GetComponent<AudioSource>();
    }

    //-----Sets the Food Items if it is uncoocked----------------------------------------
    private int checkDuplicateValue;

    private void OnEnable()
    {
        // registering function with pressGesture------------------------
        GetComponent<PressGesture>().Pressed += pressedhandler;
        GetComponent<ReleaseGesture>().Released += releasedHandler;

        //setting scale and layers-----------------------------------------
        GamePlayAssistance.scaleDownObject(gameObject.transform);
        GamePlayAssistance.pickDownShortLayers(gameObject.transform);

        //setting position---------------------------------
        transform.position = startPos;

        if (SquarePizzaBool)
        {
            
                  // Upgrade levels are used directly as indices into the sprite arrays. Every
                  // array must hold an entry for each level that setUpgradeStatus can return.
                  upgradePizzaBase = GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-2", 0, false);
            
        }
        else
        { 
                  upgradePizzaBase = GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-7", 0, false);
           
        }

        upgradeCheese = GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-3", 0, false);
        upgradeTomato = GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-6", 0, false);
        upgradePepperoni = GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-4", 0, false);
        upgradeOnions = GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-5", 0, false);
        upgradeOlives = GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-8", 0, false);
        upgradeCapsicum = GlobalDataHandler.instance.setUpgradeStatus("4-PizzaFoodUpgrades-9", 0, false);
        //--------------------Setting Steam Animations-------------------------
        if (!JuiceBool && !DoNutBool && IsCoocked)
        {
            SteamLow.SetActive(true);
        }
        else if (!JuiceBool && !DoNutBool && !IsCoocked)
        {
            SteamLow.SetActive(false);

        }

        //--------------Setting boolian on Enable--------------------
        if ((!IsCoocked && !isPlateSwap))
        {
            CapsicumBool = false;
            OlivesBool = false;
            OnionsBool = false;
            CheeseBool = false;
            SauceBool = false;
            PepperoniBool = false;

            if (!JuiceBool && !DoNutBool)
            {
                // Children are laid out as base first, then toppings 0..5 at indices 1..6 (see
                // putFoodItemsOnPlate). This shows only the base and hides the rest; the last
                // child is skipped by the "- 1" and keeps its state.
                for (int i = 0; i < (transform.childCount - 1); i++)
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


                myType = LevelManagerScript.Orders04.NONE;
                myMainFood = mainFoodInGroup.none;
                plateFoodItemsList.Clear();
                tempPlateFoodItemsList.Clear();


                if (SquarePizzaBool)
                {
                    PizzaBaseRenderer.sprite = Arena04GameManager.instance.PizzaUnCoockedSquare[upgradePizzaBase];
                    ChessseRenderer.sprite = Arena04GameManager.instance.CheeseUnCoockedSquare[upgradeCheese];
                    SauceRenderer.sprite = Arena04GameManager.instance.SauceUnCoockedSquare[upgradeTomato];
                    PepperoniRenderer.sprite = Arena04GameManager.instance.PepperoniUnCoockedSquare[upgradePepperoni];
                    CapsicumRenderer.sprite = Arena04GameManager.instance.CapsicumUnCoockedSquare[upgradeCapsicum];
                    OlivesRenderer.sprite = Arena04GameManager.instance.OlivesUnCoockedSquare[upgradeOlives];
                    OnionsRenderer.sprite = Arena04GameManager.instance.OninsUnCoockedSquare[upgradeOnions];
                }
                else
                {
                    PizzaBaseRenderer.sprite = Arena04GameManager.instance.PizzaUnCoockedRound[upgradePizzaBase];
                    ChessseRenderer.sprite = Arena04GameManager.instance.CheeseUnCoockedRound[upgradeCheese];
                    SauceRenderer.sprite = Arena04GameManager.instance.SauceUnCoockedRound[upgradeTomato];
                    PepperoniRenderer.sprite = Arena04GameManager.instance.PepperoniUnCoockedRound[upgradePepperoni];
                    CapsicumRenderer.sprite = Arena04GameManager.instance.CapsicumUnCoockedRound[upgradeCapsicum];
                    OlivesRenderer.sprite = Arena04GameManager.instance.OlivesUnCoockedRound[upgradeOlives];
                    OnionsRenderer.sprite = Arena04GameManager.instance.OninsUnCoockedRound[upgradeOnions];
                }

                // The parent's collider stays off while this item is active and is turned back on
                // in OnDisable.
                bxz.enabled = false;
            }
        }
        else if (isPlateSwap || IsCoocked)
        {
            bxz.enabled = false;
            for (int i = 0; i < tempPlateFoodItemsList.Count; i++)
            {
                putFoodItemsOnPlate(tempPlateFoodItemsList[i]);
                Debug.Log("------- ------  " + tempPlateFoodItemsList[i]);
            }
        }

        //-------------------Stoping All Coroutines ---------------
        StopAllCoroutines();
    }

    /// <summary>
    /// Putting Food Item at Specific location
    /// "0" = Grated Cheese
    /// "1" = Tomatto Sauce
    /// "2" = Pepperoni
    /// "3" = Capsicum
    /// "4" = Olives
    /// "5" = Onions
    /// </summary>
    public void putFoodItemsOnPlate(int num)
    {
        // Codes outside 0..5 match no case and change nothing, but myType is still recomputed
        // below. Only cheese, sauce and pepperoni set myMainFood; codes 3..5 leave it as it was.
        switch (num)
        {
            case 0:
            case 1:
            case 2:

                if (SquarePizzaBool)
                {
                    // Topping code num lives at child num + 1, because child 0 is the base. For
                    // example, Pepperoni (2) is child 3.
                    transform.GetChild(num + 1).gameObject.SetActive(true);
                    myMainFood = mainFoodInGroup.SquarePizzaBase;
                }
                else
                {
                    transform.GetChild(num + 1).gameObject.SetActive(true);
                    myMainFood = mainFoodInGroup.RoundPizzaBase;
                }

                switch (num)
                {
                    case 0:// setting Cheese sprites

                        CheeseBool = true;
                        if (SquarePizzaBool)
                        {
                            if (!IsCoocked)
                            {
                                PizzaBaseRenderer.sprite = Arena04GameManager.instance.PizzaUnCoockedSquare[upgradePizzaBase];
                                ChessseRenderer.sprite = Arena04GameManager.instance.CheeseUnCoockedSquare[upgradeCheese];
                            }
                            else
                            {
                                PizzaBaseRenderer.sprite = Arena04GameManager.instance.PizzaCoockedSquare[upgradePizzaBase];
                                ChessseRenderer.sprite = Arena04GameManager.instance.CheeseCoockedSquare[upgradeCheese];
                            }
                        }
                        else 
                        {
                            if (!IsCoocked)
                            {
                                PizzaBaseRenderer.sprite = Arena04GameManager.instance.PizzaUnCoockedRound[upgradePizzaBase];
                                ChessseRenderer.sprite = Arena04GameManager.instance.CheeseUnCoockedRound[upgradeCheese];
                            }
                            else
                            {
                                PizzaBaseRenderer.sprite = Arena04GameManager.instance.PizzaCoockedRound[upgradePizzaBase];
                                ChessseRenderer.sprite = Arena04GameManager.instance.CheeseCoockedRound[upgradeCheese];
                            }
                        }

                        break;

                    case 1: // Setting Sauce Sprites
                        SauceBool = true;
                        if (SquarePizzaBool)
                        {
                            if (!IsCoocked)
                            {
                                SauceRenderer.sprite = Arena04GameManager.instance.SauceUnCoockedSquare[upgradeTomato];
                            }
                            else
                            {
                                SauceRenderer.sprite = Arena04GameManager.instance.SauceCoockedSquare[upgradeTomato];
                            }
                        }
                        else 
                        {
                            if (!IsCoocked)
                            {
                                SauceRenderer.sprite = Arena04GameManager.instance.SauceUnCoockedRound[upgradeTomato];
                            }
                            else
                            {
                                SauceRenderer.sprite = Arena04GameManager.instance.SauceCoockedRound[upgradeTomato];
                            }

                        }

                        break;

                    case 2:// Setting Pepperoni Sprites
                        PepperoniBool = true;
                        if (SquarePizzaBool)
                        {
                            if (!IsCoocked)
                            {
                                PepperoniRenderer.sprite = Arena04GameManager.instance.PepperoniUnCoockedSquare[upgradePepperoni];
                            }
                            else
                            {
                                PepperoniRenderer.sprite = Arena04GameManager.instance.PepperoniCoockedSquare[upgradePepperoni];
                            }
                        }
                        else
                        {
                            if (!IsCoocked)
                            {
                                PepperoniRenderer.sprite = Arena04GameManager.instance.PepperoniUnCoockedRound[upgradePepperoni];
                            }
                            else
                            {
                                PepperoniRenderer.sprite = Arena04GameManager.instance.PepperoniCoockedRound[upgradePepperoni];
                            }
                        }

                        break;
                }
                // Keeps plateFoodItemsList free of duplicates and in ascending order, so
                // foodType04 always sees one form per combination. For example, adding 2, then 0,
                // then 2 gives [0, 2].
                checkDuplicateValue = 0;
                //Check For Duplicate Values Before Adding on The List ---------------------
                for (int i = 0; i < plateFoodItemsList.Count; i++)
                {
                    if (num == plateFoodItemsList[i])
                    {
                        checkDuplicateValue = 1;
                    }
                }

                if (checkDuplicateValue == 0)//--------------If does not contains duplicates values then add it on the list ---
                {
                    plateFoodItemsList.Add(num);
                }
                else
                {
                    Debug.Log(num + "    <Color= Red> List Contains duplicate Num </Color> " + num);

                }

                //Sorting the food item in ascending order.------------- ------ 
                plateFoodItemsList.Sort();
                break;

            case 3:
            case 4:
            case 5:

                transform.GetChild(num + 1).gameObject.SetActive(true);

                switch (num)
                {
                    case 3: // Setting Capsicum Sprites
                        CapsicumBool = true;
                        if (SquarePizzaBool)
                        {
                            if (!IsCoocked)
                            {
                                CapsicumRenderer.sprite = Arena04GameManager.instance.CapsicumUnCoockedSquare[upgradeCapsicum];
                            }
                            else
                            {
                                CapsicumRenderer.sprite = Arena04GameManager.instance.CapsicumCoockedSquare[upgradeCapsicum];
                            }
                        }
                        else // Else If The Pizza is Round Then Do This 
                        {
                            if (!IsCoocked)
                            {
                                CapsicumRenderer.sprite = Arena04GameManager.instance.CapsicumUnCoockedRound[upgradeCapsicum];
                            }
                            else
                            {
                                CapsicumRenderer.sprite = Arena04GameManager.instance.CapsicumCoockedRound[upgradeCapsicum];
                            }
                        }

                        break;

                    case 4: // Setting Olives Sprites
                        OlivesBool = true;
                        if (SquarePizzaBool)
                        {
                            if (!IsCoocked)
                            {
                                OlivesRenderer.sprite = Arena04GameManager.instance.OlivesUnCoockedSquare[upgradeOlives];
                            }
                            else
                            {
                                OlivesRenderer.sprite = Arena04GameManager.instance.OlivesCoockedSquare[upgradeOlives];
                            }
                        }
                        else // Else If The Pizza is Round Then Do This 
                        {
                            if (!IsCoocked)
                            {
                                OlivesRenderer.sprite = Arena04GameManager.instance.OlivesUnCoockedRound[upgradeOlives];
                            }
                            else
                            {
                                OlivesRenderer.sprite = Arena04GameManager.instance.OlivesCoockedRound[upgradeOlives];
                            }
                        }

                        break;

                    case 5: // Setting Onions Sprites 
                        OnionsBool = true;
                        if (SquarePizzaBool)
                        {
                            if (!IsCoocked)
                            {
                                OnionsRenderer.sprite = Arena04GameManager.instance.OninsUnCoockedSquare[upgradeOnions];
                            }
                            else
                            {
                                OnionsRenderer.sprite = Arena04GameManager.instance.OninsCoockedSquare[upgradeOnions];
                            }
                        }
                        else // Else If The Pizza is Round Then Do This 
                        {
                            if (!IsCoocked)
                            {
                                OnionsRenderer.sprite = Arena04GameManager.instance.OninsUnCoockedRound[upgradeOnions];
                            }
                            else
                            {
                                OnionsRenderer.sprite = Arena04GameManager.instance.OninsCoockedRound[upgradeOnions];
                            }
                        }

                        break;

                }

                checkDuplicateValue = 0;
                //Check For Duplicate Values Before Adding on The List ---------------------
                for (int i = 0; i < plateFoodItemsList.Count; i++)
                {
                    if (num == plateFoodItemsList[i])
                    {
                        checkDuplicateValue = 1;
                    }
                }

                if (checkDuplicateValue == 0)//--------------If does not contains duplicates values then add it on the list ---
                {
                    plateFoodItemsList.Add(num);
                }
                else
                {
                    Debug.Log("<Color= Red> List Contains duplicate Num </Color> " + num);

                }
                //Sorting the food item in ascending order.------------- ------ 
                plateFoodItemsList.Sort();

                break;

        }

        // The order type is derived from the sorted topping list and the shape. It stays NONE
        // until the toppings form a known order, and NONE blocks both grills and plates.
        myType = FoodManagerAssistance.foodType04(plateFoodItemsList, SquarePizzaBool);
        Debug.Log("My type is   " + myType.ToString());
    }

    private void Start()  {  }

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

                // A raw pizza never records a customer as its target, so releasing it over one
                // returns code 0.
                if((!JuiceBool)&&(!DoNutBool) && IsCoocked)  //---------order is only for pizza so check below if the juice has been put there---------------
                {
                    otherObject = other.gameObject;
                    customerScript = other.GetComponent<CustomerScript>();
                }
                else if(JuiceBool || DoNutBool)
                {
                    otherObject = other.gameObject;
                    customerScript = other.GetComponent<CustomerScript>();
                }

                break;

            case "dustbin_main":

                otherObject = other.gameObject;
                dustbinScript = other.GetComponent<DustBinArena04>();
                dustbinScript.OpenDustbin();

                break;

            case "Grill-1":
            case "Grill-2":
            case "Grill-3":
            case "Grill-4":

                // Only a raw pizza with a recognised order type can go on a grill.
                if((myType != LevelManagerScript.Orders04.NONE) && (!IsCoocked) && (!JuiceBool) && (!DoNutBool))
                {
                    otherObject = other.gameObject;
                    // On each grill, child 0 holds the square pizza and child 1 holds the round
                    // one.
                    if (SquarePizzaBool)
                    {
                        PizzaRefrence = other.transform.GetChild(0).GetComponent<PIzzaScriptArena04>();
                    }
                    else // if pizza is Round then run this else statement 
                    {
                        PizzaRefrence = other.transform.GetChild(1).GetComponent<PIzzaScriptArena04>();
                    }
                }
                
                break;

            case "plateSQ_1":
            case "plateSQ_2":
            case "plateSQ_3":

                // Objects whose name contains "FoodGroup" never target a plate.
                if ((SquarePizzaBool) && ((!gameObject.name.Contains("FoodGroup"))) && (myType != LevelManagerScript.Orders04.NONE) && (!JuiceBool) && (!DoNutBool))
                {
                    otherObject = other.gameObject;
                    CoockedPizzaRefrence = other.transform.GetChild(0).GetComponent<OnTriggerOtherObjectArena04>();
                }
                break;

            case "plateCircle_1":
            case "plateCircle_2":
            case "plateCircle_3":

                if ((!SquarePizzaBool) && ((!gameObject.name.Contains("FoodGroup"))) && (myType != LevelManagerScript.Orders04.NONE) && (!JuiceBool) && (!DoNutBool))
                {
                    otherObject = other.gameObject;
                    CoockedPizzaRefrence = other.transform.GetChild(0).GetComponent<OnTriggerOtherObjectArena04>();
                    Debug.Log("otherObject name enter    " + other.name );
                }
                break;
        }
    }

    //----------Trigger Exit Functions----------------------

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

                if ((!JuiceBool) && (!DoNutBool) && (IsCoocked))//--if it has been coocked then enable the customerscript here Or else run Else statement.----------
                {
                    otherObject = null;
                    customerScript = null;
                    // A cooked pizza shrinks back to its normal scale when it leaves a customer
                    // without being served.
                    GamePlayAssistance.scaleDownObject(gameObject.transform);
                }
                else if((JuiceBool) || (DoNutBool))
                {
                    otherObject = null;
                    customerScript = null;
                }

                break;

            case "dustbin_main":

                // Closes the bin only if the reference is still set. A drop in the bin clears it
                // first, in triggerObjects.
                if (dustbinScript != null)//------closing The dustbin Only if the Dustbin Script Reference is not yet null ------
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

                otherObject = null;
                PizzaRefrence = null;
                break;

            case "plateSQ_1":
            case "plateSQ_2":
            case "plateSQ_3":
            case "plateCircle_1":
            case "plateCircle_2":
            case "plateCircle_3":

                if (otherObject == other.gameObject)
                {
                    otherObject = null;
                    CoockedPizzaRefrence = null;
                }
                break;

        }
    }

    // Call on pressGesture Enable----------------------

    private void pressedhandler(object sender, System.EventArgs e)
    {
        // Presses are ignored while canMove is false, for example during MoveToPosition.
        if (canMove)
        {
            if (!audSource.isPlaying)
            {
                audSource.volume = 0.75f;
                audSource.Play();
            }

            isPicked = true;

            if ((!JuiceBool) && (!DoNutBool))
            {
                // Pizzas refresh their order type on pickup, so the drop logic uses the current
                // toppings.
                myType = FoodManagerAssistance.foodType04(plateFoodItemsList, SquarePizzaBool);
            }

            // The collider is shrunk to 0.5 by 0.5 while dragging. It gets its Awake size back
            // after the return trip plus 0.1 s, or in OnDisable.
            bxc.size = new Vector3(0.5f, 0.5f, bxc.size.z);

            yPos = gameObject.transform.position.y;
            // Lifts the item 0.25 units when picked up.
            transform.position = new Vector2(transform.position.x, yPos + 0.25f);
            Debug.Log("-----------pressedhandler  " + transform.localPosition.y);
            GamePlayAssistance.pickUpShortLayers(gameObject.transform);
            GamePlayAssistance.scaleUpObject(gameObject.transform);
        }
    }

    // Call on PressGesture Disable--------------

    private void releasedHandler(object sender, System.EventArgs e)
    {
        StartCoroutine(postReleasedHandler());
    }

    //--------------Coroutine for releasedHandler---------
    private int check;
    IEnumerator postReleasedHandler()
    {
        // Waits to the end of the frame before reading otherObject, so the trigger callbacks from
        // the final drag position have already set or cleared the target.
        yield return new WaitForEndOfFrame();
        if (canMove)
        {
            isPicked = false;
            check = triggerObjects();
            // triggerObjects codes: 0 = no valid target, so slide back to startPos; 1 = served to
            // a customer; 2 = thrown in the bin; 3 = put on a grill; 4 = moved onto a plate.
            if (check == 0)
            {
                StartCoroutine(MoveToPosition());
            }
            else if (check == 1 || check == 2)
            {
                //deactivate the game object-----------------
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
                    gameObject.SetActive(false);
                }


            }
            else if (check == 3 || check == 4)
            {
                Debug.Log("we are collide with grill=======================>>");
                gameObject.SetActive(false);
            }
        }
    }

    IEnumerator DeActivate()
    {
        yield return new WaitForEndOfFrame();
        gameObject.SetActive(false);
    }

    IEnumerator MoveToPosition()
    {
        yield return new WaitForEndOfFrame();
        transform.localEulerAngles = Vector3.zero;
        // Blocks new presses while the item travels back.
        canMove = false;
        float distance = Vector3.Distance(transform.position, startPos);
        // Moves at speedOfObjects units per second and snaps once within 0.1. With the default 40
        // at 60 fps, each step is about 0.67 units.
        while (distance > 0.1f)
        {
            float step = speedOfObjects * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, startPos, step);
            distance = Vector3.Distance(transform.position, startPos);


            yield return 0;
        }

        GamePlayAssistance.scaleDownObject(gameObject.transform);
        GamePlayAssistance.pickDownShortLayers(gameObject.transform);
        canMove = true;
        isPicked = false;

        transform.position = startPos;

        if (!audSource.isPlaying)
        {
            audSource.volume = 0.5f;
            audSource.Play();
        }

        bxc.enabled = true;
        // The 0.1 s delay lets triggers run on the small drag collider before its full size is
        // restored.
        yield return new WaitForSeconds(0.1f);
        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y, BoxColliderIntialSize.z);
    }

    // Call on gameObject is Disable-------------------
    private void OnDisable()
    {
        // Resets so that the next enable starts as a raw, empty pizza, unless another object sets
        // IsCoocked or isPlateSwap before re-enabling it.
        if ((!JuiceBool) && (!DoNutBool))
        {
            bxz.enabled = true;
            myType = LevelManagerScript.Orders04.NONE;
        }

        isPicked = false;

        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y, BoxColliderIntialSize.z);
        IsCoocked = false;
        isPlateSwap = false;

        //----Changing Variable on the basis of the Pizza or Juice Script.------------
        if(JuiceBool)
        {
            canMove = false;
        }
        else if(DoNutBool)
        {
            canMove = true;
        }

        GetComponent<PressGesture>().Pressed -= pressedhandler;
        GetComponent<ReleaseGesture>().Released -= releasedHandler;

        GamePlayAssistance.pickDownShortLayers(gameObject.transform);
    }

    int triggerObjects()
    {
        if (otherObject != null)
        {
            if (otherObject.name.Contains("plateSQ_1") || otherObject.name.Contains("plateSQ_2") || otherObject.name.Contains("plateSQ_3") || 
                otherObject.name.Contains("plateCircle_1") || otherObject.name.Contains("plateCircle_2") || otherObject.name.Contains("plateCircle_3"))
            {
                //------if both pizzas have the same shape then interchange the elements-----------
                if (SquarePizzaBool == CoockedPizzaRefrence.SquarePizzaBool)
                {
                    //------remoiving food items from the plate -------
                    CoockedPizzaRefrence.CapsicumBool = false;
                    CoockedPizzaRefrence.OlivesBool = false;
                    CoockedPizzaRefrence.OnionsBool = false;
                    CoockedPizzaRefrence.CheeseBool = false;
                    CoockedPizzaRefrence.SauceBool = false;
                    CoockedPizzaRefrence.PepperoniBool = false;
                    for (int i = 0; i < (CoockedPizzaRefrence.transform.childCount - 1); i++)
                    {
                        if (i == 0)
                        {
                            CoockedPizzaRefrence.transform.GetChild(i).gameObject.SetActive(true);
                        }
                        else
                        {
                            CoockedPizzaRefrence.transform.GetChild(i).gameObject.SetActive(false);
                        }
                    }

                    // Order matters here: the plate's pizza reads IsCoocked, isPlateSwap and
                    // tempPlateFoodItemsList in its OnEnable, so all three must be set before its
                    // object is activated two lines below.
                    CoockedPizzaRefrence.IsCoocked = IsCoocked;
                    CoockedPizzaRefrence.isPlateSwap = true;
                    CoockedPizzaRefrence.plateFoodItemsList.Clear();
                    CoockedPizzaRefrence.tempPlateFoodItemsList.Clear();
                    CoockedPizzaRefrence.tempPlateFoodItemsList.AddRange(plateFoodItemsList);
                    // Activating the plate's pizza runs its OnEnable, which replays
                    // tempPlateFoodItemsList through putFoodItemsOnPlate and rebuilds its
                    // toppings, sprites and myType from this item's list.
                    otherObject.transform.GetChild(0).gameObject.SetActive(true);
                    GamePlayAssistance.scaleDownObject(gameObject.transform);

                    CoockedPizzaRefrence = null;
                    otherObject = null;
                    return 4; // placed to dish
                  
                }
                return 0;// not placed to dish

            }


            else if (otherObject.name.Contains("Grill-1") || otherObject.name.Contains("Grill-2") || otherObject.name.Contains("Grill-3") || otherObject.name.Contains("Grill-4"))  // if it is grill
            {
                // Appends this item's toppings to the grill pizza's list and passes on its type
                // and shape.
                PizzaRefrence.plateFoodItemsList.AddRange(plateFoodItemsList);
                PizzaRefrence.myType = myType;
                if (SquarePizzaBool)
                {
                    // Shows the grill pizza that matches this shape and hides the other one.
                    PizzaRefrence.myMainFood = PIzzaScriptArena04.mainFoodInGroup.SquarePizzaBase;
                    otherObject.transform.GetChild(0).gameObject.SetActive(true);
                    otherObject.transform.GetChild(1).gameObject.SetActive(false);
                }
                else
                {
                    PizzaRefrence.myMainFood = PIzzaScriptArena04.mainFoodInGroup.RoundPizzaBase;
                    otherObject.transform.GetChild(1).gameObject.SetActive(true);
                    otherObject.transform.GetChild(0).gameObject.SetActive(false);
                }
                GamePlayAssistance.scaleDownObject(gameObject.transform);
                PizzaRefrence = null;
                otherObject = null;
                return 3; // placed to Grill

            }

            else if (otherObject.name.Contains("dustbin_main"))//if it is dustbin
            {
                //disableinggame object on the Dustbin script -----------
                dustbinScript.PlayDustbinAnimation();
                // Gold lost is worked out from this item's type, its toppings and its shape.
                dustbinScript.currentGoldLossByOrder(myType,plateFoodItemsList,SquarePizzaBool);
                otherObject = null;
                dustbinScript = null;
                return 2;// thrown to dust bin
            }
            //--------------if Player Put the order on the customer------------------
            for (int i=0;i<customerScript.myOrder04.Count;i++)// executing for all customers to check which of the customer have requested the order
            {
                if (myType == customerScript.myOrder04[i]) // comparing with all customers order only
                {
                    customerScript.RemoveOrder04FromBoard(myType);
                    otherObject = null;
                    customerScript = null;
                    GamePlayAssistance.scaleDownObject(gameObject.transform);
                    if (myType.ToString().Contains("PIZZACHEESE") || myType.ToString().Contains("ROUNDPIZZACHEESE"))
                    {
                        // The serve counter goes up only while the two timed pizza achievements
                        // are not both done.
                        if (GlobalDataHandler.instance.getServe2Pizzas5Seconds() && GlobalDataHandler.instance.getServe4Pizzas8Seconds())
                        {

                        }
                        else
                        {
                            Arena04GameManager.instance.ServePizzaTask = Arena04GameManager.instance.ServePizzaTask + 1;
                            GlobalDataHandler.instance.setPizzaServeTime(Arena04GameManager.instance.ServePizzaTask);
                        }

                        if (myType.ToString().Contains("ONIONS"))
                        {
                            // Counts only while the stored total is at most 150, so a total of 150
                            // still goes up once more.
                            if (GlobalDataHandler.instance.getServe150PizzasOnions() <= 150)
                            {
                                GlobalDataHandler.instance.setServe150PizzasOnions();
                            }
                        }
                    }
                    else if (myType.ToString().Contains("JUICE"))
                    {
                        if (GlobalDataHandler.instance.getServe2Juices5Seconds())
                        {

                        }
                        else
                        {
                            Arena04GameManager.instance.ServeJuicetask = Arena04GameManager.instance.ServeJuicetask + 1;
                            GlobalDataHandler.instance.setJuiceServeTime(Arena04GameManager.instance.ServeJuicetask);
                        }
                    }
                    else if (myType.ToString().Contains("POTATO"))
                    {
                        // Counts only while the stored total is at most 100.
                        if (GlobalDataHandler.instance.getServe100BowlPotatoFries() <= 100)
                        {
                            GlobalDataHandler.instance.setServe100BowlPotatoFries();
                        }
                    }
                    return 1;// placed to customer
                }
            }
            // all are not match to the order which customer have requested then dont remove any order see me to return as no order fetched---- 
            return 0;
           
        }
        else
        {
            return 0;//-------not applicable or a liquid thing-----
        }
    }
}
