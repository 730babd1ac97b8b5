/*
 * Drag-and-drop behaviour for a serving item: a plate of ice cream and toppings, a juice glass
 * (JuiceBool) or an ice cream (IceCreamBool). Trigger enter and exit record what the item is over:
 * a customer, another plate or the dustbin. On release, triggerObjects acts on that target and
 * returns a code that decides whether the item slides back to startPos or is deactivated. A
 * plate's contents are item codes in plateFoodItemsList, and myType is derived from them. When a
 * plate is dropped on another plate, its list is copied into the target's tempPlateFoodItemsList,
 * and the target rebuilds from that list when it is enabled with isPlateSwap set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TouchScript.Gestures;

public class OnTriggerOtherObjectArena05 : MonoBehaviour
{

    /// <summary>
    /// When either flag is set before enabling, OnEnable rebuilds the plate from
    /// tempPlateFoodItemsList instead of clearing it. OnDisable resets both flags.
    /// </summary>
    public bool IsCoocked;
    public bool isPlateSwap;

    GameObject otherObject;
    CustomerScript customerScript;
    DustBinArena05 dustbinScript;
    [Header("main food Items in a plate")]
    public mainFoodInGroup myMainFood;
    public bool ChocolateCandy, Syrub, CactusCandy;

    /// <summary>
    /// Holds item codes 0–5, kept sorted, and duplicates are allowed. For example, caramel then
    /// syrup gives [0, 4].
    /// </summary>
    public List<int> plateFoodItemsList;
    public List<int> tempPlateFoodItemsList;
    public LevelManagerScript.Orders05 myType;
    public bool canMove = false;
    public bool MouseUp = false;
    public bool isPicked = false;
    Vector3 screenPoint;
    Vector3 offset;

    /// <summary>
    /// bxz is the parent's collider and is looked up only for plates. It is disabled while the
    /// plate is shown and re-enabled when the plate is disabled.
    /// </summary>
    BoxCollider bxz, otherBxz;
    OnTriggerOtherObjectArena05 plateRefrence;

    float yPos;
    public Vector3 startPos, StartScale;
    BoxCollider bxc;
    /// <summary>
    /// Distance per second that MoveToPosition travels back toward startPos.
    /// </summary>
    public int speedOfObjects = 40;
    Vector3 BoxColliderIntialSize;
    AudioSource audSource;

    public bool JuiceBool = false, IceCreamBool = false;
    GlassScriptArena05 drinkScript;
    SpriteRenderer creamSpriteRenderer;
    int check;
    public enum mainFoodInGroup
    {
        none,
        CaramelIceCream,
        CherryIceCream,
        DatesIcecReam
    }

    /// <summary>
    /// The start position, scale and collider size recorded here are what every return and reset
    /// goes back to.
    /// </summary>
    void Awake()
    {
        startPos = gameObject.transform.position;
        StartScale = gameObject.transform.localScale;
        bxc = GetComponent<BoxCollider>();
        BoxColliderIntialSize = bxc.size;
        if (!JuiceBool && !IceCreamBool)
        {
            bxz = transform.parent.GetComponent<BoxCollider>();
        }
        else if (JuiceBool)
        {
            drinkScript = GetComponent<GlassScriptArena05>();
        }

        audSource = GetComponent<AudioSource>();
    }
    private void OnEnable()
    {
      
            // Every enable snaps the item back to its start position, at normal scale and on the
            // lower sorting layers.
            GamePlayAssistance.scaleDownObject(gameObject.transform);
            GamePlayAssistance.pickDownShortLayers(gameObject.transform);
            transform.position = startPos;
        

      
        GetComponent<PressGesture>().Pressed += pressedhandler;
        GetComponent<ReleaseGesture>().Released += releasedHandler;
        StopAllCoroutines();

        if (!IsCoocked && !isPlateSwap)
        {
            ChocolateCandy = false;
            Syrub = false;
            CactusCandy = false;
            if (!JuiceBool && !IceCreamBool)
            {
                // The last child is left alone. Child 0 is shown and children 1 to childCount-2
                // are hidden; child k+1 shows item code k.
                for (var i = 0; i < (transform.childCount - 1); i++)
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
                myType = LevelManagerScript.Orders05.NONE;
                myMainFood = mainFoodInGroup.none;
                plateFoodItemsList.Clear();
                tempPlateFoodItemsList.Clear();
                bxz.enabled = false;
            }
   
        }
        else if (isPlateSwap || IsCoocked)
        {
            bxz.enabled = false;
            // Replays each saved code through putFoodItemsOnPlate, so plateFoodItemsList and
            // myType are rebuilt from scratch. triggerObjects has already cleared
            // plateFoodItemsList.
            for (var i = 0; i < tempPlateFoodItemsList.Count; i++)
            {
                putFoodItemsOnPlate(tempPlateFoodItemsList[i]);
                Debug.Log("------- ------  " + tempPlateFoodItemsList[i]);
            }
        }
        StopAllCoroutines();
    }
    /// <summary>
    /// Code n shows child n+1 and adds n to the list. Codes 0–2 also set myMainFood, and the last
    /// one added wins. Codes 3–5 set a topping flag and scale down the table foods. Any other code
    /// shows nothing but still recomputes myType. For example, 4 shows child 5 and sets Syrub.
    /// </summary>
    public void putFoodItemsOnPlate(int num)
    {
        switch (num)
        {
            case 0:
                transform.GetChild(num + 1).gameObject.SetActive(true);
                myMainFood = mainFoodInGroup.CaramelIceCream;
                plateFoodItemsList.Add(0);
                plateFoodItemsList.Sort();
                break;
            case 1:
                transform.GetChild(num + 1).gameObject.SetActive(true);
                myMainFood = mainFoodInGroup.CherryIceCream;
                plateFoodItemsList.Add(1);
                plateFoodItemsList.Sort();
                break;
            case 2:
                transform.GetChild(num + 1).gameObject.SetActive(true);
                myMainFood = mainFoodInGroup.DatesIcecReam;
                plateFoodItemsList.Add(2);
                plateFoodItemsList.Sort();
                break;
            case 3:
            case 4:
            case 5:
                transform.GetChild(num + 1).gameObject.SetActive(true);
                plateFoodItemsList.Add(num);
                for (int i = 0; i < Arena05GameManager.instance.FoodOnTable.Length; i++)
                {
                    GamePlayAssistance.scaleDownObject(Arena05GameManager.instance.FoodOnTable[i].transform);
                }
                plateFoodItemsList.Sort();
                switch (num)
                {
                    case 3:
                        ChocolateCandy = true;
                        break;
                    case 4:
                        Syrub = true;
                        break;
                    case 5:
                        CactusCandy = true;
                        break;
                }
                break;
        }
        // Recomputed after every addition, from the whole sorted list.
        myType = FoodManagerAssistance.foodType05(plateFoodItemsList);
        Debug.Log("My type is   " + myType);


    }
    void Start()
    {

    }

    /// <summary>
    /// Each matching enter overwrites otherObject, so the last target entered is the one acted on.
    /// A plate is a target only if this item is itself a plate with a non-NONE type.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        switch (other.gameObject.name)
        {
            case "Femalecustomer-1":
            case "Femalecustomer-2":
            case "Femalecustomer-3":
            case "Femalecustomer-4":
            case "Malecustomer-1":
            case "Malecustomer-2":
            case "Malecustomer-3":
            case "Malecustomer-4":

                otherObject = other.gameObject;
                customerScript = other.gameObject.GetComponent<CustomerScript>();


                break;
            case "plate_1":
            case "plate_2":
            case "plate_3":
            case "plate_4":
            case "plate_5":
            case "plate_6":
                if (myType != LevelManagerScript.Orders05.NONE && !JuiceBool && !IceCreamBool)
                {
                    otherObject = other.gameObject;
                    // The other plate's script sits on its first child, the same object
                    // triggerObjects later activates.
                    plateRefrence = other.gameObject.transform.GetChild(0).GetComponent<OnTriggerOtherObjectArena05>();

                }
                break;
            case "dustbin_main":
                otherObject = other.gameObject;
                dustbinScript = other.gameObject.GetComponent<DustBinArena05>();
                dustbinScript.OpenDustbin();
                break;

        }

    }
    /// <summary>
    /// Customer and dustbin targets clear on any exit. A plate target clears only when the plate
    /// left is the current target.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        switch (other.gameObject.name)
        {
            case "Femalecustomer-1":
            case "Femalecustomer-2":
            case "Femalecustomer-3":
            case "Femalecustomer-4":
            case "Malecustomer-1":
            case "Malecustomer-2":
            case "Malecustomer-3":
            case "Malecustomer-4":

                otherObject = null;
                customerScript = null;
                GamePlayAssistance.scaleDownObject(gameObject.transform);
                break;

            case "plate_1":
            case "plate_2":
            case "plate_3":
            case "plate_4":
            case "plate_5":
            case "plate_6":
                // The plate target is dropped on exit when it is the plate being left.
                if (otherObject == other.gameObject)
                {
                    otherObject = null;
                    plateRefrence = null;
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
    /// Ignored while canMove is false, for example while sliding back. While held, the collider
    /// shrinks to 0.5 by 0.5 and the item lifts 0.7 units.
    /// </summary>
    private void pressedhandler(object sender, System.EventArgs e)
    {      
        Debug.Log("-----------pressedhandler  ");
        if (canMove)
        {          
            if (!audSource.isPlaying)
            {
                audSource.volume = 0.75F;
                audSource.Play();
            }
            //scaleUp 
            isPicked = true;
            bxc.size = new Vector3(0.5f, 0.5f, bxc.size.z);
            yPos = gameObject.transform.position.y;
            // Assigning a Vector2 sets z to 0.
            transform.position = new Vector2(transform.position.x, yPos + 0.7f);
            GamePlayAssistance.pickUpShortLayers(gameObject.transform);
            GamePlayAssistance.scaleUpObject(gameObject.transform);
        }    
    }
    private void releasedHandler(object sender, System.EventArgs e)
    {
       
          StartCoroutine(postReleasedHandler());

    }
    /// <summary>
    /// Waits to the end of the frame before reading the target. Codes are 0 for no match (slide
    /// back), 1 for served, 2 for dustbin and 4 for moved onto another plate.
    /// </summary>
    IEnumerator postReleasedHandler()
    {
        yield return new WaitForEndOfFrame();
        if (canMove)
        {
            isPicked = false;            
            check = triggerObjects();
            if (check == 0)
            {
                StartCoroutine(MoveToPosition());
            }
            else if (check == 1 || check == 2)
            {
                // Plates and ice creams vanish. A juice glass returns to its spot and restarts its
                // fill cycle.
                if (!JuiceBool && !IceCreamBool)
                {                   
                    StartCoroutine(DeActivate());
                }
                else if (JuiceBool)
                {
                    StartCoroutine(MoveToPosition());
                  drinkScript.refreshGlass();
                }
                else if (IceCreamBool)
                {
                    StartCoroutine(DeActivate());                    
                }
            }
            else if (check == 4)
            {
                Debug.Log("we are collide with other plates places=======================>>");
                gameObject.SetActive(false);

            }

        }
    }
    IEnumerator DeActivate()
    {
        yield return new WaitForEndOfFrame();
        gameObject.SetActive(false);
    }
    /// <summary>
    /// canMove is false during travel, so presses are ignored. At speed 40 and 60 frames per
    /// second, each frame moves about 0.67 units. Travel stops within 0.1 units and then snaps to
    /// startPos. The collider returns to full size 0.1 seconds later.
    /// </summary>
    IEnumerator MoveToPosition()
    {
     
        yield return new WaitForEndOfFrame();
        transform.localEulerAngles = Vector3.zero;
        canMove = false;
        float distance = Vector3.Distance(transform.position, startPos);

        while (distance > 0.1)
        {
            float step = speedOfObjects * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, startPos, step);
            distance = Vector3.Distance(transform.position, startPos);
            yield return 0;
        }
        GamePlayAssistance.scaleDownObject(gameObject.transform);
        GamePlayAssistance.pickDownShortLayers(gameObject.transform);
        if (!audSource.isPlaying)
        {
            audSource.volume = 0.5F;
            audSource.Play();
        }
        canMove = true;
        isPicked = false;
        transform.position = startPos;
        bxc.enabled = true;
        yield return new WaitForSeconds(0.1f);
        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y, BoxColliderIntialSize.z);
    }
    /// <summary>
    /// Plates and ice creams can be dragged again once re-enabled. A juice glass stays fixed until
    /// canMove is set again.
    /// </summary>
    private void OnDisable()
    {
        isPicked = false;
        IsCoocked = false;
        isPlateSwap = false;
        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y, BoxColliderIntialSize.z);
        if (!JuiceBool && !IceCreamBool)
        {
            bxz.enabled = true;
            canMove = true;
        }
        else if (JuiceBool)
        {
            canMove = false;

        }
        else if (IceCreamBool)
        {
            canMove = true;

        }

        GetComponent<PressGesture>().Pressed -= pressedhandler;
        GetComponent<ReleaseGesture>().Released -= releasedHandler;
    }
    /// <summary>
    /// Checks plates first, then the dustbin, then the customer's orders.
    /// </summary>
    int triggerObjects()
    {
        if (otherObject != null)
        {
            if (otherObject.name.Contains("plate_1") || otherObject.name.Contains("plate_2")
                    || otherObject.name.Contains("plate_3") || otherObject.name.Contains("plate_4") || otherObject.name.Contains("plate_5") || otherObject.name.Contains("plate_6"))
            {
                // The target plate is reset the same way OnEnable resets a fresh plate. This
                // plate's codes are then copied into the target's temp list.
                plateRefrence.ChocolateCandy = false;
                plateRefrence.Syrub = false;
                plateRefrence.CactusCandy = false;
                for (var i = 0; i < (plateRefrence.transform.childCount - 1); i++)
                {
                    if (i == 0)
                    {
                        plateRefrence.transform.GetChild(i).gameObject.SetActive(true);
                    }
                    else
                    {
                        plateRefrence.transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
                plateRefrence.IsCoocked = IsCoocked;
                plateRefrence.isPlateSwap = true;
                plateRefrence.plateFoodItemsList.Clear();
                plateRefrence.tempPlateFoodItemsList.Clear();
                plateRefrence.tempPlateFoodItemsList.AddRange(this.plateFoodItemsList);

                // Activating the target's first child runs its OnEnable with isPlateSwap set,
                // which rebuilds this plate's contents there.
                otherObject.transform.GetChild(0).gameObject.SetActive(true);
                GamePlayAssistance.scaleDownObject(gameObject.transform);

                plateRefrence = null;
                otherObject = null;
                return 4;
            }
            else if (otherObject.name.Contains("dustbin_main"))
            {
                dustbinScript.PlayDustbinAnimation();
                dustbinScript.currentGoldLossByOrder(myType, plateFoodItemsList);
                otherObject = null;
                dustbinScript = null;

                return 2;
            }
            // Only the first order equal to myType is removed. If no order matches, the result is
            // 0 and the item slides back.
            for (var i = 0; i < customerScript.myOrder05.Count; i++)
            {
                if (myType == customerScript.myOrder05[i])
                {
                    customerScript.RemoveOrder05FromBoard(myType);
                    otherObject = null;
                    customerScript = null;


                    GlobalDataHandler.instance.setServe500Clients();
                    if (myType.ToString().Contains("ICETEA"))
                    {

                        GlobalDataHandler.instance.setIceTeaServed();
                        // The tea timing counter only advances while getServe2Tea7Seconds returns
                        // false. Caramel advances while either of its two checks is still false.
                        if (!GlobalDataHandler.instance.getServe2Tea7Seconds())
                        {
                            Arena05GameManager.instance.ServeTeatask += 1;
                            GlobalDataHandler.instance.setTesServeTime(Arena05GameManager.instance.ServeTeatask);
                        }

                    }
                    else if (myType.ToString().Contains("CARAMEL"))
                    {
                        if (!GlobalDataHandler.instance.getServe2Caramel4Seconds() || !GlobalDataHandler.instance.getServe4Caramel10Seconds())

                        {
                            Arena05GameManager.instance.ServeCaramelask += 1;
                            GlobalDataHandler.instance.setCaramelIceCreamServeTime(Arena05GameManager.instance.ServeCaramelask);
                        }

                    }


                    else if (myType.ToString().Contains("DATES"))
                    {
                        if (!GlobalDataHandler.instance.getServe4Dates10Seconds())

                        {
                            Arena05GameManager.instance.ServeDateslask += 1;
                            GlobalDataHandler.instance.setDatesIceCreamServeTime(Arena05GameManager.instance.ServeDateslask);
                        }

                    }
                    else if (myType.ToString().Contains("CAMELMILK"))
                    {

                        GlobalDataHandler.instance.setServe100CamelMilk();

                    }
                    GamePlayAssistance.scaleDownObject(gameObject.transform);
                    return 1;

                }
            }

        }
        return 0;
    }
}
