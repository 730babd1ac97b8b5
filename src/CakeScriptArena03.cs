/*
 * Moves one cake in an oven slot from raw to baked to burnt, and lets the player drag it to a
 * plate, a customer or the dustbin. OnEnable picks the raw sprites, closes the oven door and sets
 * the bake time from the kitchen upgrade. Update then adds to heatingTimer, and every fifteenth
 * frame CooingFood swaps the sprites to cooked or burnt. Press and release gestures lift the cake;
 * on release, triggerObjects acts on the target that the trigger callbacks recorded. A drop on a
 * valid target disables and resets the object; otherwise it slides back to its start position.
 */
using System.Collections;
using System.Collections.Generic;
using TouchScript.Gestures;
using TouchScript.Gestures.TransformGestures;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CakeScriptArena03 : MonoBehaviour
{
    public bool IsCoocked = false;
    [Header("Check your cooking item place")]
    public mainFoodInGroup myMainFood;
    public enum mainFoodInGroup { None, ButterCake, VanillaCake, ChocolateCake };
    /// <summary>
    /// Index 0 holds the cake base code (0, 1 or 2, which picks the Butter, Vanilla or Chocolate
    /// sprite arrays), and an optional index 1 holds a topping code of 3, 4 or 5. OnEnable and
    /// CooingFood read index 0 without checking the count, so the list must be filled before the
    /// object is enabled; OnDisable clears it.
    /// </summary>
    public List<int> plateFoodItemsList = new List<int>();
    [HideInInspector] public LevelManagerScript.Orders03 myType;
    /// <summary>
    /// Seconds spent baking. Update adds to it only while the cake is neither burnt nor picked up,
    /// so holding the cake pauses the bake.
    /// </summary>
    [HideInInspector] public float heatingTimer = 0;
    [HideInInspector] public bool isBurnt;
    public bool IsAutomaticMachineEnable = false;
    [HideInInspector] public bool isOnwarmer = false;
    Color color;
    /// <summary>
    /// Bake time in seconds, replaced in OnEnable according to the kitchen upgrade level.
    /// </summary>
    private float perfectTimer = 3.0f;
    /// <summary>
    /// Time after which a cooked cake burns. On the oven path through OnEnable it keeps its initial
    /// 25 seconds.
    /// </summary>
    private float burningTimer = 25.0f;
    private float colorFillRate = 0.0f;
    private bool colorFillBool = false;
    [Range(0f, 1f)]
    public float cookedItemColorChange;
    public GameObject CookingBurnSmoke;
    public GameObject CookingSteam;
    private AudioSource audioforPan;

    public SpriteRenderer myRenderer;
    public SpriteRenderer toppingsRenderer;
    public SpriteRenderer GlowRenderer;

    [HideInInspector] public GameObject DoorClosed;
    [HideInInspector] public GameObject DoorOpen;


  
    private SpriteRenderer CookingBurnSmokeRenderer;
    private SpriteRenderer CookingSteamRenderer;
    /// <summary>
    /// Gates both gestures. It becomes true when the bake time elapses or the cake is cooked, and
    /// false while a release is handled or the cake slides home.
    /// </summary>
    [HideInInspector] public bool canMove = false;
    private float _alphaThreshold = 0.01f;
    
    [HideInInspector] public bool MouseUp = false;
    [HideInInspector] public bool IsTriggerable = false;
    /// <summary>
    /// Slide-back speed in world units per second, used by MoveToPosition.
    /// </summary>
    [HideInInspector] public int speedOfObjects = 40;
    [HideInInspector] public bool isPicked = false;

    private Vector3 screenPoint;
    private Vector3 offset;
    private Vector3 startPos;
    private Vector3 StartScale;
    private BoxCollider bxc;
    private Vector3 BoxColliderIntialSize;
    private SpriteRenderer spt;
    private AudioSource aud;
    private int upgrade;
    private int kitchenUpgrade;
    private int check = 0;
    /// <summary>
    /// Drop target recorded by OnTriggerEnter. Only one is held, so entering a new target replaces
    /// the previous one; triggerObjects uses it on release.
    /// </summary>
    private GameObject otherObject = null;
    private OnTriggerOtherObjectArena03 foodTriggerScript = null;
    /// <summary>
    /// CooingFood runs only on frames whose count is a multiple of this. At 60 frames per second
    /// that is four checks a second, so cooking and burning are noticed up to a quarter second
    /// late.
    /// </summary>
    private int interval = 15;
    private DustBinArena03 dustbinScript = null;
    private CustomerScript customerScript = null;

    void Awake()
    {
        audioforPan = GetComponent<AudioSource>();
        IsTriggerable = false;
        // Home position and scale are taken once, before any enable, so every reuse of this object
        // returns to the same spot.
        startPos = gameObject.transform.position;
        StartScale = gameObject.transform.localScale;
        bxc = GetComponent<BoxCollider>();
        BoxColliderIntialSize = bxc.size;
        aud = GetComponent<AudioSource>();
        CookingBurnSmokeRenderer = CookingBurnSmoke.GetComponent<SpriteRenderer>();
        CookingSteamRenderer = CookingSteam.GetComponent<SpriteRenderer>();
    }

    void OnEnable()
    {
        CookingSteamRenderer.sortingLayerName = "Default";
        CookingBurnSmokeRenderer.sortingLayerName = "Default";
        // While the ServeCake preference is 0 on the first level, enabling a cake advances the
        // tutorial hint from step 2 to step 3.
        if (PlayerPrefs.GetInt("ServeCake") == 0 && DynamicUIScript.instance.LevelHitNumber == 1)
        {
            Arena03GameManager.instance.tutorial[2].SetActive(false);
            Arena03GameManager.instance.tutorial[3].SetActive(true);
        }
        GetComponent<PressGesture>().Pressed += pressedhandler;
        GetComponent<ReleaseGesture>().Released += releasedHandler;
        // Dragging stays off until OnCooked turns this gesture on.
        GetComponent<TransformGesture>().enabled = false;
        IsCoocked = false;
        canMove = false;
        GrillDoorClosed();
        // Resets to the home x and y; the two-argument Vector3 sets z to 0.
        gameObject.transform.position = new Vector3(startPos.x, startPos.y);
        gameObject.transform.localScale = new Vector3(StartScale.x, StartScale.y);
        check = 0;
        // The parent slot's collider stays off while a cake occupies it, and OnDisable turns it
        // back on.
        transform.parent.GetComponent<BoxCollider>().enabled = false;
        GlowRenderer.enabled = true;
        // The returned level indexes every cake sprite array, so each array needs an entry for any
        // level that can be returned.
        upgrade = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-2", 0);
        #region Cake UnCooked
        switch (plateFoodItemsList[0])
        {
            case 0:
                myRenderer.sprite = Arena03GameManager.instance.CakeUnCoockedButter[upgrade];
                break;
            case 1:
                myRenderer.sprite = Arena03GameManager.instance.CakeUnCoockedVanilla[upgrade];
                break;
            case 2:
                myRenderer.sprite = Arena03GameManager.instance.CakeUnCoockedChocolate[upgrade];
                break;
        }
        #endregion Cake UnCooked

        // Child 1 shows the topping and is enabled only for a two-item list; for a one-item list
        // it stays hidden, as OnDisable left it.
        if (plateFoodItemsList.Count == 2)
        {
            transform.GetChild(1).gameObject.SetActive(true);
            switch (plateFoodItemsList[1])
            {
                #region Toppings
                case 3:
                    toppingsRenderer.sprite = Arena03GameManager.instance.ToppingsUnCoockedStrawBerries[GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-4", 0)];
                    break;
                case 4:
                    toppingsRenderer.sprite = Arena03GameManager.instance.ToppingsUnCoockedCandy[GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-6", 0)];
                    break;
                case 5:
                    toppingsRenderer.sprite = Arena03GameManager.instance.ToppingsUnCoockedBoneCandy[GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-8", 0)];
                    break;
                    #endregion Toppings

            }
        }
        IsAutomaticMachineEnable = false;
        colorFillBool = false;
        heatingTimer = 0.0f;
        isBurnt = false;
        CookingSteam.SetActive(true);
        CookingBurnSmoke.SetActive(false);
        aud.Play();
        if (IsAutomaticMachineEnable)
        {
            perfectTimer = 6.0f;
            burningTimer = perfectTimer + 6.0f;
            StartCoroutine(pickUpCoroutine(3));
        }
        else
        {
            kitchenUpgrade = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryKitchenUpgrades-2", 0);
            // On a warmer no timer coroutine starts and perfectTimer keeps its previous value, so
            // canMove becomes true only through OnCooked.
            if (!isOnwarmer)
            {
                // Sets the bake time by kitchen level: 0 gives 14 s, 1 gives 13, 2 gives 8 and 3
                // gives 5, and any other level keeps the previous value. For example, level 2
                // cooks the cake at the first check after heatingTimer passes 8 s.
                switch (kitchenUpgrade)
                {
                    case 0:
                        perfectTimer = 14.0f;
                        break;
                    case 1:
                        perfectTimer = 13.0f;
                        break;
                    case 2:
                        perfectTimer = 8.0f;
                        break;
                    case 3:
                        perfectTimer = 5.0f;
                        break;
                }
                // Truncating to int loses nothing here, because every value set above is a whole
                // number.
                int bakingTimer = (int)perfectTimer;
                StartCoroutine(pickUpCoroutine(bakingTimer));
            }
        }
    }

    /// <summary>
    /// Unlocks picking after bakeTime seconds. heatingTimer is zeroed first unless bakeTime is 3.
    /// </summary>
    private IEnumerator pickUpCoroutine(int bakeTime)
    {
        if (bakeTime == 3)
        {
            
        }
        else
        {
            heatingTimer = 0;
        }
        
        yield return new WaitForSeconds(bakeTime);
        canMove = true;
    }

    void Start()
    {

    }

    void Update()
    {
        if (!isBurnt && !isPicked)
        {
            heatingTimer += Time.deltaTime;
        }
        if (Time.frameCount % interval == 0)
        {
            CooingFood();
        }
    }

    private void OnCooked()
    {
        // Stops the baking sound started in OnEnable.
        if (aud.isPlaying)
        {
            aud.Stop();
        }
        GetComponent<TransformGesture>().enabled = true;
        SoundScript._instance.playMe(SoundScript._instance.cooking_Complete);
        // Advances the first-level tutorial hint from step 3 to step 4.
        if (PlayerPrefs.GetInt("ServeCake") == 0 && DynamicUIScript.instance.LevelHitNumber == 1)
        {
            Arena03GameManager.instance.tutorial[3].SetActive(false);
            Arena03GameManager.instance.tutorial[4].SetActive(true);
        }

        // The bake counter is advanced only while it reads 10 or less.
        if (GlobalDataHandler.instance.getBake10CakesArena03() <= 10.0f)
        {
            Debug.Log("-----------Bake One cake " + GlobalDataHandler.instance.getBake10CakesArena03());
            GlobalDataHandler.instance.setBake10CakesArena03();
        }
        IsCoocked = true;
        GrillDoorOpen();
        // canMove is set one frame later, through isPickFood.
        StartCoroutine(isPickFood());
    }

    private IEnumerator isPickFood()
    {
        yield return new WaitForEndOfFrame();
        canMove = true;
    }

    private void OnBurn()
    {
        GlobalDataHandler.instance.setBurn100dishes();
        SoundScript._instance.playMe(SoundManager03Script.instance.burn);
        // Setting isBurnt stops heatingTimer in Update and blocks any further CooingFood checks.
        isBurnt = true;
        // Hides the topping child and, below, the glow; OnPickUp will not re-enable the glow for a
        // burnt cake.
        transform.GetChild(1).gameObject.SetActive(false);
        GlobalDataHandler.instance.setBurnedCake();
        CookingSteam.SetActive(false);
        CookingBurnSmoke.SetActive(true);
        GlowRenderer.color = new Color(1,1,1);
        GlowRenderer.enabled = false;
    }

    private void CooingFood()
    {
        if (!isBurnt && !isBurnt && !isPicked)
        {
            // Cooking happens in the window above perfectTimer and up to burningTimer. Each case
            // compares the current sprite with the raw one, and the swap removes that match, so
            // OnCooked fires only once.
            if (heatingTimer > perfectTimer && heatingTimer <= burningTimer)
            {
                #region Cake Cooking
                switch (plateFoodItemsList[0])
                {
                    case 0:
                        if (myRenderer.sprite == Arena03GameManager.instance.CakeUnCoockedButter[upgrade])
                        {
                            myRenderer.sprite = Arena03GameManager.instance.CakeCoockedButter[upgrade];
                            OnCooked();
                        }
                        break;
                    case 1:
                        if (myRenderer.sprite == Arena03GameManager.instance.CakeUnCoockedVanilla[upgrade])
                        {
                            myRenderer.sprite = Arena03GameManager.instance.CakeCoockedVanilla[upgrade];
                            OnCooked();
                        }
                        break;
                    case 2:
                        if (myRenderer.sprite == Arena03GameManager.instance.CakeUnCoockedChocolate[upgrade])
                        {
                            myRenderer.sprite = Arena03GameManager.instance.CakeCoockedChocolate[upgrade];
                            OnCooked();
                        }
                        break;
                }
                #endregion Cake Cooking
                #region Toppings
                // Topping sprites are reassigned on every check inside the window, always to the
                // same cooked sprite.
                if (plateFoodItemsList.Count == 2)
                {
                    switch (plateFoodItemsList[1])
                    {
                        case 3:
                            toppingsRenderer.sprite = Arena03GameManager.instance.ToppingsCoockedStrawBerries[GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-4", 0)];
                            break;
                        case 4:
                            toppingsRenderer.sprite = Arena03GameManager.instance.ToppingsCoockedCandy[GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-6", 0)];
                            break;
                        case 5:
                            toppingsRenderer.sprite = Arena03GameManager.instance.ToppingsCoockedBoneCandy[GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-8", 0)];
                            break;
                    }
                } 
                #endregion Toppings
            }
            else if (heatingTimer > burningTimer && !isBurnt)
            {
                // Burning happens only once the ServeCake preference is 1; while it is 0, a cooked
                // cake stays cooked however long it bakes.
                if (PlayerPrefs.GetInt("ServeCake") == 1)
                {
                    #region Cake  Burning
                    // Only a cake showing its cooked sprite burns, which makes OnBurn run once.
                    // For example, a cake left in the oven burns at the first check after
                    // heatingTimer passes 25 s.
                    switch (plateFoodItemsList[0])
                    {
                        case 0:
                            if (myRenderer.sprite == Arena03GameManager.instance.CakeCoockedButter[upgrade])
                            {
                                myRenderer.sprite = Arena03GameManager.instance.CakeOverCoocked[upgrade];
                                OnBurn();
                            }
                            break;
                        case 1:
                            if (myRenderer.sprite == Arena03GameManager.instance.CakeCoockedVanilla[upgrade])
                            {
                                myRenderer.sprite = Arena03GameManager.instance.CakeOverCoocked[upgrade];
                                OnBurn();
                            }
                            break;
                        case 2:
                            if (myRenderer.sprite == Arena03GameManager.instance.CakeCoockedChocolate[upgrade])
                            {
                                myRenderer.sprite = Arena03GameManager.instance.CakeOverCoocked[upgrade];
                                OnBurn();
                            }
                            break;
                    } 
                    #endregion Cake Burning
                }
            }
        }
    }

    /// <summary>
    /// Ping-pongs the glow alpha. colorFillRate rises by cookedItemColorChange/40 per call until it
    /// passes 1, then falls back below 0, and alpha is 1 minus the rate. With a value of 0.4, each
    /// call moves the rate by 0.01, so a full cycle takes about 200 calls.
    /// </summary>
    private void colorGlowOnFoodCoocked()
    {
        if (!colorFillBool)
        {
            colorFillRate += cookedItemColorChange / 40;
            if (colorFillRate > 1.0f && !colorFillBool)
            {
                colorFillBool = true;
                colorFillRate = 1.0f;
            }
        }
        else if (colorFillBool)
        {
            colorFillRate -= cookedItemColorChange / 40;
            if (colorFillRate < 0.0f && colorFillBool)
            {
                colorFillBool = false;
                colorFillRate = 0.0f;
            }
        }
        GlowRenderer.color = new Color(1, 1, 1, (1.0f - colorFillRate));
    }

    public void OnPickUp(bool up)
    {
        // While the cake is held, steam and smoke move to the PickUpItems sorting layer so they
        // draw with the lifted cake.
        if (up)
        {
            CookingSteamRenderer.sortingLayerName = "PickUpItems";
            CookingBurnSmokeRenderer.sortingLayerName = "PickUpItems";
            GlowRenderer.enabled = false;
        }
        else
        {
            CookingSteamRenderer.sortingLayerName = "Default";
            CookingBurnSmokeRenderer.sortingLayerName = "Default";
            if (!isBurnt)
            {
                GlowRenderer.enabled = true;
            }
        }
    }

    void OnDisable()
    {
        GrillDoorClosed();
        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y);
        transform.parent.GetComponent<BoxCollider>().enabled = true;
        // Resets every child except the last two: child 0 is turned on and the rest off. Child 1
        // is forced off again below in any case.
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
        myType=LevelManagerScript.Orders03.NONE;
        myMainFood = mainFoodInGroup.None;
        plateFoodItemsList.Clear();
        // Shows the first generic raw sprite until the next OnEnable picks the right one.
        myRenderer.sprite = Arena03GameManager.instance.CakeUnCoocked[0];
        transform.GetChild(1).gameObject.SetActive(false);
        // These removals pair with the additions in OnEnable, so repeated enable and disable
        // cycles keep one subscription per handler.
        GetComponent<PressGesture>().Pressed -= pressedhandler;
        GetComponent<ReleaseGesture>().Released -= releasedHandler;
        GamePlayAssistance.pickDownShortLayers(gameObject.transform);
    }

    private void pressedhandler(object sender, System.EventArgs e)
    {

        // Ignored until canMove is true. On an accepted press, the cake is lifted 0.5 units, its
        // collider shrinks to 0.75, and its sorting and scale are raised.
        if (canMove)
        {
            SoundScript._instance.playMe(SoundManager03Script.instance.plateSound);
            isPicked = true;
            transform.position = new Vector2(transform.position.x, transform.position.y + 0.5f);
            bxc.size = new Vector3(0.75f, 0.75f);
            GamePlayAssistance.pickUpShortLayers(gameObject.transform);
            GamePlayAssistance.scaleUpObject(gameObject.transform);
            OnDown_Up(true);
        }
    }

    void releasedHandler(object sender, System.EventArgs e)
    {
        StartCoroutine(postReleasedHandler(false, foodTriggerScript));
    }

    IEnumerator postReleasedHandler(bool getRefrenceBool, OnTriggerOtherObjectArena03 _foodTriggerScript)
    {
        // Acts only if the cake was movable, and clears canMove at once so a second release does
        // nothing. Code 0 slides the cake home; codes 1 (customer), 2 (dustbin) and 3 (plate)
        // disable it at the end of the frame.
        if (canMove)
        {
            canMove = false;
            isPicked = false;
            IsTriggerable = true;
            check = triggerObjects();
            if (check == 0)
            {
                StartCoroutine(MoveToPosition());
            }
            else if (check == 1 || check == 2)
            {
                StartCoroutine(DeActivate());
            }
            else if (check == 3)
            {
                StartCoroutine(DeActivate());
            }

        }
        yield return null;
    }

    IEnumerator DeActivate()
    {
        yield return new WaitForEndOfFrame();
        // Disabling runs OnDisable, which resets the cake and frees its slot.
        gameObject.SetActive(false);
    }

    IEnumerator MoveToPosition()
    {
        yield return new WaitForEndOfFrame();
        this.transform.localEulerAngles = Vector3.zero;
        IsTriggerable = false;
        canMove = false;
        // Each frame steps speedOfObjects times deltaTime toward home, for example 40 × 0.02 = 0.8
        // units, until within 0.1, then snaps exactly to startPos. canMove stays false during the
        // slide.
        float distance = Vector3.Distance(this.transform.position, startPos);
        while (distance > 0.1f)
        {
            float step = speedOfObjects * Time.deltaTime;
            this.transform.position = Vector3.MoveTowards(this.transform.position, startPos, step);
            distance = Vector3.Distance(this.transform.position, startPos);
            yield return 0;
        }
        canMove = true;
        GamePlayAssistance.scaleDownObject(this.gameObject.transform);
        GamePlayAssistance.pickDownShortLayers(this.gameObject.transform);
        this.transform.position = startPos;
        this.bxc.enabled = true;
        SoundScript._instance.playDropMe(SoundManager03Script.instance.plateSound);
        OnDown_Up(false);
        // The collider returns to its full size 0.1 s after landing.
        yield return new WaitForSeconds(0.1f);
        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y);
    }

    private void OnDown_Up(bool up)
    {
        OnPickUp(up);
    }

    void OnTriggerEnter(Collider other)
    {
        ///Food Plate Check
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
                // A customer becomes the target only for a cooked, unburnt cake.
                if (IsCoocked && !isBurnt)
                {
                    otherObject = other.gameObject;
                    customerScript = other.GetComponent<CustomerScript>();
                }
                break;
            case "plate_1":
            case "plate_2":
            case "plate_3":
            case "plate_4":
                // A plate also requires myMainFood to be set; the plate's first child receives the
                // food.
                if (!isBurnt && IsCoocked && myMainFood != mainFoodInGroup.None)
                {
                    otherObject = other.gameObject;
                    foodTriggerScript = other.transform.GetChild(0).GetComponent<OnTriggerOtherObjectArena03>();
                }
                break;
            case "dustbin_main":
                // The dustbin accepts any cake, burnt or not, and opens its lid at once.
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
            ///Reset Everything
            case "Femalecustomer-1":
            case "Femalecustomer-2":
            case "Femalecustomer-3":
            case "Femalecustomer-4":
            case "Malecustomer-1":
            case "Malecustomer-2":
            case "Malecustomer-3":
            case "Malecustomer-4":
                // Leaving a customer clears the target only under the same cooked, unburnt
                // condition that entering required.
                if (IsCoocked && !isBurnt)
                {
                    otherObject = null;
                    customerScript = null;
                    GamePlayAssistance.scaleDownObject(gameObject.transform);
                }
                break;
            case "plate_1":
            case "plate_2":
            case "plate_3":
            case "plate_4":
                // Leaving any plate clears whatever target is currently held.
                otherObject = null;
                foodTriggerScript = null;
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

    // CollectInformation from the trigger..
    private int triggerObjects()
    {
        // Return codes are 0 for nothing taken, 1 for a customer served, 2 for the dustbin and 3
        // for a plate. Targets are matched with Contains on the recorded object's name.
        if (otherObject != null)
        {
            if (otherObject.name.Contains("plate_1") || otherObject.name.Contains("plate_2") || otherObject.name.Contains("plate_3") || otherObject.name.Contains("plate_4"))
            {
                #region AddFoodItemToPlate
                // The plate receives a copy of this cake's items in its temp list, and its own
                // list is emptied.
                foodTriggerScript.IsCoocked = true;
                foodTriggerScript.plateFoodItemsList.Clear();
                foodTriggerScript.tempPlateFoodItemsList.Clear();
                foodTriggerScript.tempPlateFoodItemsList.AddRange(plateFoodItemsList);
                otherObject.transform.GetChild(0).gameObject.SetActive(true);
                #endregion AddFoodItemToPlate
                GamePlayAssistance.scaleDownObject(gameObject.transform);
                foodTriggerScript = null;
                otherObject = null;
                return 3;
            }
            else if (otherObject.name.Contains("dustbin_main"))
            {
                #region DestroyFoodItem
                // PlayDustbinAnimation runs first: it zeroes the loss, and its coroutine waits
                // before showing it. So the amount set by currentGoldLossByOrder right after is
                // the one displayed.
                dustbinScript.PlayDustbinAnimation();
                dustbinScript.currentGoldLossByOrder(myType,plateFoodItemsList);
                otherObject = null;
                dustbinScript = null;
                return 2;
                #endregion DestroyFoodItem
            }
            else
            {
                // Only the first order matching myType is removed. If none matches, 0 is returned
                // and the cake slides back to the oven.
                for (int i = 0; i < customerScript.myOrder03.Count; i++)
                {
                    if (myType == customerScript.myOrder03[i])
                    {
                        customerScript.RemoveOrder03FromBoard(myType);
                        otherObject = null;
                        customerScript = null;
                        GamePlayAssistance.scaleDownObject(gameObject.transform);
                        if (myType.ToString().Contains("CAKE"))
                        {
                            // Counts a served cake while either timed serving check still returns
                            // false.
                            if(!GlobalDataHandler.instance.getServe2Cakes10Seconds() || !GlobalDataHandler.instance.getServe4Cakes5Seconds())
                            {
                                Arena03GameManager.instance.serveCakeTask++;
                                GlobalDataHandler.instance.setServeCakesTime(Arena03GameManager.instance.serveCakeTask);
                            }
                        }
                        return 1;
                    }
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Shows the open door and plays the oven-open sound; OnCooked calls this.
    /// </summary>
    public void GrillDoorOpen()
    {
        DoorClosed.SetActive(false);
        DoorOpen.SetActive(true);
        SoundScript._instance.playMe(SoundManager03Script.instance.ovenOpenSound);
    }
    /// <summary>
    /// OnEnable and OnDisable call this, so the close sound plays on both.
    /// </summary>
    public void GrillDoorClosed()
    {
        DoorClosed.SetActive(true);
        DoorOpen.SetActive(false);
        SoundScript._instance.playMe(SoundManager03Script.instance.ovenCloseSound);
    }
}
