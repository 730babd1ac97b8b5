/*
 * Bakes one pizza in an oven slot and lets the player drag it, once baked, onto a matching plate,
 * a customer or the dustbin. OnEnable resets state, reads upgrade levels and picks uncooked
 * sprites for the base and each listed topping. Update advances heatingTimer, and every fifteenth
 * frame CooingFood swaps in cooked, then overcooked, sprites. OnTriggerEnter and OnTriggerExit
 * keep otherObject and the plate, customer or dustbin script up to date. On release,
 * triggerObjects reads those references to hand the pizza over and disable it, or MoveToPosition
 * slides it back. OnEnable subscribes the TouchScript handlers that OnDisable removes.
 */
using System.Collections;
using System.Collections.Generic;
using TouchScript.Gestures;
using TouchScript.Gestures.TransformGestures;
using UnityEngine;

public class PIzzaScriptArena04 : MonoBehaviour
{
    public enum mainFoodInGroup
    {
        none = 0,
        SquarePizzaBase,
        RoundPizzaBase
    }

    /// <summary>
    /// Set by OnCooked once the base swaps to its cooked sprite; plates and customers register in
    /// OnTriggerEnter only while it is true and isBurnt is false.
    /// </summary>
    public bool IsCoocked;

    /// <summary>
    /// OnDisable resets myMainFood to none.
    /// </summary>
    [Header("Check your cooking item Type")]
    public mainFoodInGroup myMainFood;

    /// <summary>
    /// Topping indices on this pizza: 0 sets the cheese renderer, 1 sauce, 2 pepperoni, 3 capsicum,
    /// 4 olives and 5 onions, and each is shown by the child at its index plus one. It must hold at
    /// least one entry when the object is enabled, because OnEnable reads element 0. OnDisable
    /// clears it, and triggerObjects copies it to a plate or passes it to the dustbin.
    /// </summary>
    public List<int> plateFoodItemsList;

    /// <summary>
    /// Matched against the customer's myOrder04 entries when served. Plates ignore the pizza while
    /// it is NONE, and OnDisable resets it to NONE.
    /// </summary>
    public LevelManagerScript.Orders04 myType;

    /// <summary>
    /// Seconds spent in the oven, counted only while the pizza is neither burnt nor held, and
    /// compared against perfectTimer and burningTimer.
    /// </summary>
    public float heatingTimer;

    /// <summary>
    /// Once true, heating and the glow pulse stop and the topping children are hidden. Plates and
    /// customers then ignore the pizza, but the dustbin still accepts it.
    /// </summary>
    public bool isBurnt;

    public bool IsAutomaticMachineEnable = false;

    Color color;

    /// <summary>
    /// Glow pulse level from 0 to 1; the glow alpha is 1 minus this value.
    /// </summary>
    private float colorFillRate;

    /// <summary>
    /// Direction of the glow pulse: false rises towards 1, true falls towards 0.
    /// </summary>
    private bool colorFillBool;

    /// <summary>
    /// Pulse speed: each glow update moves colorFillRate by this value divided by 40.
    /// </summary>
    [Range(0, 1)]
    public float cookedItemColorChange;

    public GameObject CookingBurnSmoke, CookingSteam;

    public SpriteRenderer PizzaBaseRenderer, ChessseRenderer, SauceRenderer, PepperoniRenderer, CapsicumRenderer, OlivesRenderer, OnionsRenderer;

    public SpriteRenderer GlowRenderer;

    public bool SquarePizzaBool;

    /// <summary>
    /// canMove gates press and release handling. isPicked is true while the pizza is held and
    /// pauses heating. IsTriggerable is raised on release and lowered when the pizza slides back.
    /// </summary>
    public bool canMove, MouseUp, IsTriggerable, isPicked;

    private Vector3 screenPoint;

    private Vector3 offset;

    private float yPos;

    private Vector3 startPos;

    private Vector3 StartScale;

    private BoxCollider bxc;

    private Vector3 BoxColliderIntialSize;

    private SpriteRenderer spt;

    private Animator glowAnim;

    private AudioSource aud;

    /// <summary>
    /// Upgrade levels read in OnEnable. Each indexes the matching sprite arrays on
    /// Arena04GameManager, so a level must be within the bounds of every array it indexes.
    /// </summary>
    private int upgradePizzaBase = 0, upgradePepperoni = 0, upgradeCheese = 0, upgradeTomato = 0, upgradeOnions = 0, upgradeOlives = 0, upgradeCapsicum = 0;

    /// <summary>
    /// Heating seconds after which the pizza counts as cooked. OnEnable sets it from the kitchen
    /// upgrade level, and for a level outside 0 to 3 it keeps its earlier value.
    /// </summary>
    private float perfectTimer = 3f;

    /// <summary>
    /// Heating seconds after which a cooked pizza burns. The upgrade-driven path in OnEnable leaves
    /// it at this value.
    /// </summary>
    private float burningTimer = 25f;

    private float _alphaThreshold = 0.01f;

    /// <summary>
    /// Units per second used by MoveToPosition when sliding the pizza back.
    /// </summary>
    public int speedOfObjects = 40;

    /// <summary>
    /// CooingFood runs only on frames whose frameCount is a multiple of this, so at 60 frames per
    /// second it runs four times a second.
    /// </summary>
    private int interval = 15;

    /// <summary>
    /// Result of the last triggerObjects call: 0 returns to the oven, 1 served, 2 binned, 3 placed
    /// on a plate.
    /// </summary>
    private int check = 0;

    /// <summary>
    /// The customer, plate or dustbin the pizza currently overlaps. It is set on trigger enter and
    /// cleared on exit or after handover.
    /// </summary>
    private GameObject otherObject;

    /// <summary>
    /// Plate trigger script found on the plate's first child; triggerObjects compares its
    /// SquarePizzaBool with this pizza's.
    /// </summary>
    private OnTriggerOtherObjectArena04 foodTriggerScript;

    /// <summary>
    /// The same plate script, stored by postReleasedHandler when the plate is entered.
    /// triggerObjects writes the handed-over toppings into it.
    /// </summary>
    private OnTriggerOtherObjectArena04 foodTriggerScriptSaveData;

    private DustBinArena04 dustbinScript;

    private CustomerScript customerScript;

    /// <summary>
    /// Captures the oven position, scale and collider size that OnEnable, MoveToPosition and
    /// OnDisable restore. The glow Animator must sit on the second child.
    /// </summary>
    private void Awake()
    {
        IsTriggerable = false;
        startPos = gameObject.transform.position;
        StartScale = gameObject.transform.localScale;
        bxc = GetComponent<BoxCollider>();
        BoxColliderIntialSize = bxc.size;
        aud = GetComponent<AudioSource>();
        glowAnim = transform.GetChild(1).GetComponent<Animator>();
    }

    /// <summary>
    /// Resets the pizza for a new bake. It restores position and scale, picks uncooked sprites for
    /// the current upgrade levels, starts steam and sound, and starts the timer that allows
    /// pressing. Handlers are added here and removed in OnDisable, so each enable must pair with
    /// one disable.
    /// </summary>
    private void OnEnable()
    {
        // The glow animation stays off until OnCooked.
        glowAnim.enabled = false;
        ChessseRenderer.color = new Color(1f, 1f, 1f, 1f);
        GetComponent<PressGesture>().Pressed += pressedhandler;
        GetComponent<ReleaseGesture>().Released += releasedHandler;
        // Dragging stays disabled until OnCooked enables the TransformGesture.
        GetComponent<TransformGesture>().enabled = false;
        CookingBurnSmoke.SetActive(false);
        CookingSteam.SetActive(false);
        customerScript = null;
        dustbinScript = null;
        IsCoocked = false;
        canMove = false;
        gameObject.transform.position = new Vector2(startPos.x, startPos.y);
        gameObject.transform.localScale = new Vector2(StartScale.x, StartScale.y);
        check = 0;
        // The parent's collider stays off while this pizza is active; OnDisable turns it back on.
        transform.parent.GetComponent<BoxCollider>().enabled = false;
        GlowRenderer.enabled = true;
        Debug.Log("     plateFoodItemsList [0]" + plateFoodItemsList[0]);
        // Square and round bases read different upgrade keys and index different sprite arrays.
        if (SquarePizzaBool)
        {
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
        if (SquarePizzaBool)
        {
            PizzaBaseRenderer.sprite = Arena04GameManager.instance.PizzaUnCoockedSquareOven[upgradePizzaBase];
        }
        else
        {
            PizzaBaseRenderer.sprite = Arena04GameManager.instance.PizzaUnCoockedRound[upgradePizzaBase];
        }
        // Each listed topping shows the child at its index plus one and gets its uncooked sprite.
        // A value outside 0 to 5 only activates that child, and a repeated value sets the same
        // sprite again.
        for (int i = 0; i < plateFoodItemsList.Count; i++)
        {
            transform.GetChild(plateFoodItemsList[i] + 1).gameObject.SetActive(true);
            switch (plateFoodItemsList[i])
            {
                case 0:
                    if (SquarePizzaBool)
                    {
                        ChessseRenderer.sprite = Arena04GameManager.instance.CheeseUnCoockedSquareOven[upgradeCheese];
                        Debug.Log(Arena04GameManager.instance.CheeseUnCoockedSquareOven[0].name);
                    }
                    else
                    {
                        ChessseRenderer.sprite = Arena04GameManager.instance.CheeseUnCoockedRound[upgradeCheese];
                    }
                    break;
                case 1:
                    if (SquarePizzaBool)
                    {
                        SauceRenderer.sprite = Arena04GameManager.instance.SauceUnCoockedSquareOven[upgradeTomato];
                    }
                    else
                    {
                        SauceRenderer.sprite = Arena04GameManager.instance.SauceUnCoockedRound[upgradeTomato];
                    }
                    break;
                case 2:
                    if (SquarePizzaBool)
                    {
                        PepperoniRenderer.sprite = Arena04GameManager.instance.PepperoniUnCoockedSquareOven[upgradePepperoni];
                    }
                    else
                    {
                        PepperoniRenderer.sprite = Arena04GameManager.instance.PepperoniUnCoockedRound[upgradePepperoni];
                    }
                    break;
                case 3:
                    if (SquarePizzaBool)
                    {
                        CapsicumRenderer.sprite = Arena04GameManager.instance.CapsicumUnCoockedSquareOven[upgradeCapsicum];
                    }
                    else
                    {
                        CapsicumRenderer.sprite = Arena04GameManager.instance.CapsicumUnCoockedRound[upgradeCapsicum];
                    }
                    break;
                case 4:
                    if (SquarePizzaBool)
                    {
                        OlivesRenderer.sprite = Arena04GameManager.instance.OlivesUnCoockedSquareOven[upgradeOlives];
                    }
                    else
                    {
                        OlivesRenderer.sprite = Arena04GameManager.instance.OlivesUnCoockedRound[upgradeOlives];
                    }
                    break;
                case 5:
                    if (SquarePizzaBool)
                    {
                        OnionsRenderer.sprite = Arena04GameManager.instance.OninsUnCoockedSquareOven[upgradeOnions];
                    }
                    else
                    {
                        OnionsRenderer.sprite = Arena04GameManager.instance.OninsUnCoockedRound[upgradeOnions];
                    }
                    break;
            }
        }
        GlowRenderer.color = new Color(1f, 1f, 1f);
        IsAutomaticMachineEnable = false;
        colorFillBool = false;
        heatingTimer = 0;
        isBurnt = false;
        // The AudioSource plays from the start of the bake until OnCooked stops it.
        CookingSteam.SetActive(true);
        aud.Play();
        if (IsAutomaticMachineEnable)
        {
            perfectTimer = 6;
            burningTimer = perfectTimer + 6;
            StartCoroutine(pickUpCoroutine(3));
        }
        else
        {
            // The kitchen upgrade level sets the cooking time. Level 2, for example, gives
            // perfectTimer 8, so the pizza cooks once heatingTimer passes 8 seconds and burns once
            // it passes burningTimer, which stays 25 on this path.
            switch (GlobalDataHandler.instance.setUpgradeStatus("4-PizzaKitchenUpgrades-2", 0, false))
            {
                case 0:
                    perfectTimer = 15;
                    break;
                case 1:
                    perfectTimer = 14;
                    break;
                case 2:
                    perfectTimer = 8;
                    break;
                case 3:
                    perfectTimer = 5;
                    break;
            }
            // The cast truncates, which changes nothing for these whole-number timers.
            StartCoroutine(pickUpCoroutine((int)perfectTimer));
        }
    }

    /// <summary>
    /// Waits bakeTime seconds and then allows pressing. Because CooingFood only checks every
    /// interval frames, canMove can turn true a moment before OnCooked runs. The timer reset runs
    /// before the first yield, inside the StartCoroutine call itself.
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

    private void Start()
    {
    }

    /// <summary>
    /// heatingTimer grows every frame while the pizza is in the oven and not held. The cook and
    /// burn checks run only every interval frames, so a state change can lag by up to that many
    /// frames.
    /// </summary>
    private void Update()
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

    /// <summary>
    /// Marks the pizza cooked, starts the glow animation, enables dragging and updates the pizza
    /// counters. It is reached only from CooingFood, whose IsCoocked check limits it to one call
    /// per bake.
    /// </summary>
    private void OnCooked()
    {
        Debug.Log("I am cooking    ---------------    ");
        IsCoocked = true;
        glowAnim.enabled = true;
        GetComponent<TransformGesture>().enabled = true;
        // The completion sound plays only if the bake sound was still running.
        if (aud.isPlaying)
        {
            aud.Stop();
            SoundScript._instance.playMe(SoundScript._instance.cooking_Complete);
        }
        // The make-200 counter is advanced only while it reads 200 or less.
        if (GlobalDataHandler.instance.getMake200Pizzas() <= 200)
        {
            GlobalDataHandler.instance.setMake200Pizzas();
        }
        GlobalDataHandler.instance.setPizzaServed();
        canMove = true;
    }

    /// <summary>
    /// Switches to the burnt state, which stops heating checks and glow updates. It keeps child 0
    /// shown, hides the children from index 1 up to but not including the last, and replaces steam
    /// with smoke.
    /// </summary>
    private void OnBurn()
    {
        isBurnt = true;
        SoundScript._instance.playMe(SoundManagerScriptArena04.instance.burn);
        for (int i = 0; i < transform.childCount - 1; i++)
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
        CookingSteam.SetActive(false);
        CookingBurnSmoke.SetActive(true);
        GlowRenderer.color = new Color(1f, 1f, 1f);
        GlowRenderer.enabled = false;
    }

    /// <summary>
    /// Runs every interval frames. While the pizza is not burnt it advances the glow pulse, and
    /// while it is neither burnt nor held it moves the sprites through the bake. Between
    /// perfectTimer and burningTimer it sets each listed topping to its oven cooked sprite and,
    /// once, the base, calling OnCooked. Past burningTimer it sets the overcooked base and calls
    /// OnBurn. A timer exactly equal to perfectTimer matches neither branch.
    /// </summary>
    private void CooingFood()
    {
        if (!isBurnt)
        {
            colorGlowOnFoodCoocked();
        }

        if (!isBurnt && !isPicked)
        {
            // Toppings are re-set on every check in this window, not only the first. The cooked
            // sprite replaces the uncooked one only when the uncooked array entry is not null;
            // otherwise the renderer is left with the null entry.
            if (heatingTimer > perfectTimer && heatingTimer <= burningTimer)
            {
                for (int i = 0; i < plateFoodItemsList.Count; i++)
                {
                    switch (plateFoodItemsList[i])
                    {
                        case 0:
                            if (SquarePizzaBool)
                            {
                                Sprite tempsprite = Arena04GameManager.instance.CheeseUnCoockedSquareOven[upgradeCheese];
                                ChessseRenderer.sprite = tempsprite;
                                if (tempsprite)
                                {
                                    ChessseRenderer.sprite = Arena04GameManager.instance.CheeseCoockedSquareOven[upgradeCheese];
                                }
                            }
                            else
                            {
                                Sprite tempsprite = Arena04GameManager.instance.CheeseUnCoockedRound[upgradeCheese];
                                ChessseRenderer.sprite = tempsprite;
                                if (tempsprite)
                                {
                                    ChessseRenderer.sprite = Arena04GameManager.instance.CheeseCoockedRound[upgradeCheese];
                                }
                            }
                            break;
                        case 1:
                            if (SquarePizzaBool)
                            {
                                Sprite tempsprite = Arena04GameManager.instance.SauceUnCoockedSquareOven[upgradeTomato];
                                SauceRenderer.sprite = tempsprite;
                                if (tempsprite)
                                {
                                    SauceRenderer.sprite = Arena04GameManager.instance.SauceCoockedSquareOven[upgradeTomato];
                                }
                            }
                            else
                            {
                                Sprite tempsprite = Arena04GameManager.instance.SauceUnCoockedRound[upgradeTomato];
                                SauceRenderer.sprite = tempsprite;
                                if (tempsprite)
                                {
                                    SauceRenderer.sprite = Arena04GameManager.instance.SauceCoockedRound[upgradeTomato];
                                }
                            }
                            break;
                        case 2:
                            if (SquarePizzaBool)
                            {
                                Sprite tempsprite = Arena04GameManager.instance.PepperoniUnCoockedSquareOven[upgradePepperoni];
                                PepperoniRenderer.sprite = tempsprite;
                                if (tempsprite)
                                {
                                    PepperoniRenderer.sprite = Arena04GameManager.instance.PepperoniCoockedSquareOven[upgradePepperoni];
                                }
                            }
                            else
                            {
                                Sprite tempsprite = Arena04GameManager.instance.PepperoniUnCoockedRound[upgradePepperoni];
                                PepperoniRenderer.sprite = tempsprite;
                                if (tempsprite)
                                {
                                    PepperoniRenderer.sprite = Arena04GameManager.instance.PepperoniCoockedRound[upgradePepperoni];
                                }
                            }
                            break;
                        case 3:
                            if (SquarePizzaBool)
                            {
                                Sprite tempsprite = Arena04GameManager.instance.CapsicumUnCoockedSquareOven[upgradeCapsicum];
                                CapsicumRenderer.sprite = tempsprite;
                                if (tempsprite)
                                {
                                    CapsicumRenderer.sprite = Arena04GameManager.instance.CapsicumCoockedSquareOven[upgradeCapsicum];
                                }
                            }
                            else
                            {
                                Sprite tempsprite = Arena04GameManager.instance.CapsicumUnCoockedRound[upgradeCapsicum];
                                CapsicumRenderer.sprite = tempsprite;
                                if (tempsprite)
                                {
                                    CapsicumRenderer.sprite = Arena04GameManager.instance.CapsicumCoockedRound[upgradeCapsicum];
                                }
                            }
                            break;
                        case 4:
                            if (SquarePizzaBool)
                            {
                                Sprite tempsprite = Arena04GameManager.instance.OlivesUnCoockedSquareOven[upgradeOlives];
                                OlivesRenderer.sprite = tempsprite;
                                if (tempsprite)
                                {
                                    OlivesRenderer.sprite = Arena04GameManager.instance.OlivesCoockedSquareOven[upgradeOlives];
                                }
                            }
                            else
                            {
                                Sprite tempsprite = Arena04GameManager.instance.OlivesUnCoockedRound[upgradeOlives];
                                OlivesRenderer.sprite = tempsprite;
                                if (tempsprite)
                                {
                                    OlivesRenderer.sprite = Arena04GameManager.instance.OlivesCoockedRound[upgradeOlives];
                                }
                            }
                            break;
                        case 5:
                            if (SquarePizzaBool)
                            {
                                Sprite tempsprite = Arena04GameManager.instance.OninsUnCoockedSquareOven[upgradeOnions];
                                OnionsRenderer.sprite = tempsprite;
                                if (tempsprite)
                                {
                                    OnionsRenderer.sprite = Arena04GameManager.instance.OninsCoockedSquareOven[upgradeOnions];
                                }
                            }
                            else
                            {
                                Sprite tempsprite = Arena04GameManager.instance.OninsUnCoockedRound[upgradeOnions];
                                OnionsRenderer.sprite = tempsprite;
                                if (tempsprite)
                                {
                                    OnionsRenderer.sprite = Arena04GameManager.instance.OninsCoockedRound[upgradeOnions];
                                }
                            }
                            break;
                    }
                }
                // The IsCoocked check makes the base swap and OnCooked happen once. Unity's bool
                // conversion of tempsprite requires the uncooked base sprite to exist before the
                // cooked one is used.
                if (SquarePizzaBool && !IsCoocked)
                {
                    Sprite tempsprite = Arena04GameManager.instance.PizzaUnCoockedSquareOven[upgradePizzaBase];
                    PizzaBaseRenderer.sprite = tempsprite;
                    if (tempsprite)
                    {
                        PizzaBaseRenderer.sprite = Arena04GameManager.instance.PizzaCoockedSquareOven[upgradePizzaBase];
                        OnCooked();
                    }
                }
                else if (!SquarePizzaBool && !IsCoocked)
                {
                    Sprite tempsprite = Arena04GameManager.instance.PizzaUnCoockedRound[upgradePizzaBase];
                    PizzaBaseRenderer.sprite = tempsprite;
                    if (tempsprite)
                    {
                        PizzaBaseRenderer.sprite = Arena04GameManager.instance.PizzaCoockedRound[upgradePizzaBase];
                        OnCooked();
                    }
                }
            }
            else if (heatingTimer > burningTimer && !isBurnt)
            {
                if (SquarePizzaBool)
                {
                    Sprite tempsprite = Arena04GameManager.instance.PizzaCoockedSquareOven[upgradePizzaBase];
                    PizzaBaseRenderer.sprite = tempsprite;
                    if (tempsprite)
                    {
                        PizzaBaseRenderer.sprite = Arena04GameManager.instance.PizzaOverCoockedSquareOven[upgradePizzaBase];
                        OnBurn();
                    }
                }
                else
                {
                    Sprite tempsprite = Arena04GameManager.instance.PizzaCoockedRound[upgradePizzaBase];
                    PizzaBaseRenderer.sprite = tempsprite;
                    if (tempsprite)
                    {
                        PizzaBaseRenderer.sprite = Arena04GameManager.instance.PizzaOverCoockedRound[upgradePizzaBase];
                        OnBurn();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Moves colorFillRate up or down by cookedItemColorChange / 40 per call, turning at 1 and at 0
    /// and clamping the overshoot. With cookedItemColorChange 0.4 each step is 0.01, so a full rise
    /// takes about 100 calls, roughly 1500 frames at one call per interval frames. With 0 the alpha
    /// never changes.
    /// </summary>
    private void colorGlowOnFoodCoocked()
    {
        if (!colorFillBool)
        {
            colorFillRate += cookedItemColorChange / 40;
            if (colorFillRate > 1 && !colorFillBool)
            {
                colorFillBool = true;
                colorFillRate = 1;
            }
        }
        else if (colorFillBool)
        {
            colorFillRate -= cookedItemColorChange / 40;
            if (colorFillRate < 0 && colorFillBool)
            {
                colorFillBool = false;
                colorFillRate = 0;
            }
        }
        GlowRenderer.color = new Color(1f, 1f, 1f, (1 - colorFillRate));
    }

    /// <summary>
    /// Adjusts visuals for holding (up true) or putting back. Holding dims the steam to half alpha
    /// and hides the glow. Putting back restores full steam and brings the glow back unless the
    /// pizza is burnt.
    /// </summary>
    public void OnPickUp(bool up)
    {
        if (up)
        {
            CookingSteam.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
            GlowRenderer.enabled = false;
            glowAnim.enabled = false;
            ChessseRenderer.color = new Color(1f, 1f, 1f, 1f);
        }
        else
        {
            CookingSteam.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            if (!isBurnt)
            {
                GlowRenderer.enabled = true;
                glowAnim.enabled = true;
                ChessseRenderer.color = new Color(1f, 1f, 1f, 1f);
            }
        }
        // Both cases reset the glow tint to opaque white.
        GlowRenderer.color = new Color(1f, 1f, 1f);
    }

    /// <summary>
    /// Undoes OnEnable so the object can be enabled again. It restores the collider size,
    /// re-enables the parent collider, resets child visibility, clears the order type and topping
    /// list, and removes the gesture handlers.
    /// </summary>
    private void OnDisable()
    {
        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y);
        transform.parent.GetComponent<BoxCollider>().enabled = true;
        // Same child reset as OnBurn: child 0 shown, children from index 1 up to but not including
        // the last hidden.
        for (int i = 0; i < transform.childCount - 1; i++)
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
        GetComponent<PressGesture>().Pressed -= pressedhandler;
        GetComponent<ReleaseGesture>().Released -= releasedHandler;
        GamePlayAssistance.pickDownShortLayers(gameObject.transform);
    }

    /// <summary>
    /// Starts a drag only when canMove is true. Square pizzas switch from oven sprites to the plain
    /// Square sprite sets, or to the plain overcooked base when burnt, while round pizzas keep
    /// their sprites. The collider shrinks to 0.5 by 0.5 while held, and isPicked pauses heating
    /// until release.
    /// </summary>
    private void pressedhandler(object sender, System.EventArgs e)
    {
        if (canMove)
        {
            SoundScript._instance.playMe(SoundManagerScriptArena04.instance.plateSound);
            if (SquarePizzaBool)
            {
                if (!isBurnt)
                {
                    PizzaBaseRenderer.sprite = Arena04GameManager.instance.PizzaCoockedSquare[upgradePizzaBase];
                    ChessseRenderer.sprite = Arena04GameManager.instance.CheeseCoockedSquare[upgradeCheese];
                    SauceRenderer.sprite = Arena04GameManager.instance.SauceCoockedSquare[upgradeTomato];
                    PepperoniRenderer.sprite = Arena04GameManager.instance.PepperoniCoockedSquare[upgradePepperoni];
                    CapsicumRenderer.sprite = Arena04GameManager.instance.CapsicumCoockedSquare[upgradeCapsicum];
                    OlivesRenderer.sprite = Arena04GameManager.instance.OlivesCoockedSquare[upgradeOlives];
                    OnionsRenderer.sprite = Arena04GameManager.instance.OninsCoockedSquare[upgradeOnions];
                }
                else
                {
                    PizzaBaseRenderer.sprite = Arena04GameManager.instance.PizzaOverCoockedSquare[upgradePizzaBase];
                }
            }
            bxc.size = new Vector3(0.5f, 0.5f);
            isPicked = true;
            screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
            offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
            yPos = gameObject.transform.position.y;
            GamePlayAssistance.pickUpShortLayers(gameObject.transform);
            GamePlayAssistance.scaleUpObject(gameObject.transform);
            OnDown_Up(true);
        }
    }

    /// <summary>
    /// Every release goes through postReleasedHandler with getRefrenceBool false, which decides
    /// where the pizza ends up.
    /// </summary>
    private void releasedHandler(object sender, System.EventArgs e)
    {
        StartCoroutine(postReleasedHandler(false, foodTriggerScript));
    }

    /// <summary>
    /// Serves two callers. OnTriggerEnter passes true to store the plate script in
    /// foodTriggerScriptSaveData, and releasedHandler passes false to resolve the drop. The drop
    /// path waits one frame first, so trigger callbacks from the drop position can update
    /// otherObject and the scripts before triggerObjects reads them.
    /// </summary>
    private IEnumerator postReleasedHandler(bool getRefrenceBool, OnTriggerOtherObjectArena04 _foodTriggerScript)
    {
        if (getRefrenceBool)
        {
            foodTriggerScriptSaveData = _foodTriggerScript;
            yield return null;
        }
        else
        {
            yield return null;
            // Releases while canMove is false, such as during the bake or while sliding back, are
            // ignored.
            if (canMove)
            {
                isPicked = false;
                IsTriggerable = true;
                check = triggerObjects();
                // A result of 0 slides the pizza back to the oven. Results 1, 2 and 3 mean it was
                // served, binned or plated, and disabling the object runs OnDisable.
                if (check == 0)
                {
                    StartCoroutine(MoveToPosition());
                }
                else if (check == 1 || check == 2)
                {
                    gameObject.SetActive(false);
                }
                else if (check == 3)
                {
                    gameObject.SetActive(false);
                }
            }
        }
        yield return null;
    }

    /// <summary>
    /// Slides the pizza back to startPos at speedOfObjects units per second, with presses blocked
    /// until it arrives. At 40 units per second and 60 frames per second each step is about 0.67
    /// units, so a 5 unit trip takes about 8 frames. The loop stops within 0.1 units and then snaps
    /// to startPos.
    /// </summary>
    private IEnumerator MoveToPosition()
    {
        yield return new WaitForEndOfFrame();
        transform.localEulerAngles = Vector3.zero;
        IsTriggerable = false;
        canMove = false;
        var distance = Vector3.Distance(transform.position, startPos);
        while (distance > .1f)
        {
            var step = speedOfObjects * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, startPos, step);
            distance = Vector3.Distance(transform.position, startPos);
            yield return 0;
        }
        // Square pizzas get their oven sprite sets back, undoing the switch made in
        // pressedhandler.
        if (SquarePizzaBool)
        {
            if (!isBurnt)
            {
                PizzaBaseRenderer.sprite = Arena04GameManager.instance.PizzaCoockedSquareOven[upgradePizzaBase];
                ChessseRenderer.sprite = Arena04GameManager.instance.CheeseCoockedSquareOven[upgradeCheese];
                SauceRenderer.sprite = Arena04GameManager.instance.SauceCoockedSquareOven[upgradeTomato];
                PepperoniRenderer.sprite = Arena04GameManager.instance.PepperoniCoockedSquareOven[upgradePepperoni];
                CapsicumRenderer.sprite = Arena04GameManager.instance.CapsicumCoockedSquareOven[upgradeCapsicum];
                OlivesRenderer.sprite = Arena04GameManager.instance.OlivesCoockedSquareOven[upgradeOlives];
                OnionsRenderer.sprite = Arena04GameManager.instance.OninsCoockedSquareOven[upgradeOnions];
            }
            else
            {
                PizzaBaseRenderer.sprite = Arena04GameManager.instance.PizzaOverCoockedSquareOven[upgradePizzaBase];
            }
        }
        canMove = true;
        GamePlayAssistance.scaleDownObject(this.gameObject.transform);
        GamePlayAssistance.pickDownShortLayers(this.gameObject.transform);
        transform.position = startPos;
        bxc.enabled = true;
        SoundScript._instance.playDropMe(SoundManagerScriptArena04.instance.plateSound);
        OnDown_Up(false);
        // The collider keeps its small held size for 0.1 seconds after landing before the original
        // size is restored.
        yield return new WaitForSeconds(0.1f);
        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y);
    }

    private void OnDown_Up(bool up)
    {
        OnPickUp(up);
    }

    /// <summary>
    /// Records what the pizza is over by exact object name. Customers are recorded only for a
    /// cooked, unburnt pizza. Plates also require an order type other than NONE and store the
    /// trigger script on the plate's first child. The dustbin is recorded in any state and opens at
    /// once.
    /// </summary>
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
                if (IsCoocked && !isBurnt)
                {
                    otherObject = other.gameObject;
                    customerScript = other.GetComponent<CustomerScript>();
                }
                break;
            case "plateSQ_1":
            case "plateSQ_2":
            case "plateSQ_3":
            case "plateCircle_1":
            case "plateCircle_2":
            case "plateCircle_3":
                if (!isBurnt && IsCoocked && myType != LevelManagerScript.Orders04.NONE)
                {
                    otherObject = other.gameObject;
                    foodTriggerScript = other.transform.GetChild(0).GetComponent<OnTriggerOtherObjectArena04>();
                    StartCoroutine(postReleasedHandler(true, foodTriggerScript));
                }
                break;
            case "dustbin_main":
                otherObject = other.gameObject;
                dustbinScript = other.GetComponent<DustBinArena04>();
                dustbinScript.OpenDustbin();
                break;
        }
    }

    /// <summary>
    /// Clears what OnTriggerEnter recorded. Customer exits are handled only under the same cooked
    /// and unburnt condition, plate exits always clear both plate references, and the dustbin
    /// closes only if it had been recorded.
    /// </summary>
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
                if (IsCoocked && !isBurnt)
                {
                    otherObject = null;
                    customerScript = null;
                    GamePlayAssistance.scaleDownObject(gameObject.transform);
                }
                break;
            case "plateSQ_1":
            case "plateSQ_2":
            case "plateSQ_3":
            case "plateCircle_1":
            case "plateCircle_2":
            case "plateCircle_3":
                otherObject = null;
                foodTriggerScript = null;
                foodTriggerScriptSaveData = null;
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
    /// Resolves a drop against otherObject and returns 0 to send the pizza back, 1 when served, 2
    /// when binned or 3 when plated. Plates and the dustbin are found by substring of the name, and
    /// any other recorded object is treated as a customer. With nothing recorded it returns 0.
    /// </summary>
    private int triggerObjects()
    {
        if (otherObject != null)
        {
            if (otherObject.name.Contains("plateSQ_1") || otherObject.name.Contains("plateSQ_2") || otherObject.name.Contains("plateSQ_3") || otherObject.name.Contains("plateCircle_1") || otherObject.name.Contains("plateCircle_2") || otherObject.name.Contains("plateCircle_3"))
            {
                // Only a plate of the same shape accepts the pizza; a mismatch returns 0 and the
                // pizza slides back.
                if (SquarePizzaBool == foodTriggerScript.SquarePizzaBool)
                {
                    // Resets the plate's topping flags, children and lists, marks it cooked,
                    // copies this pizza's topping list into tempPlateFoodItemsList and shows the
                    // plate's first child.
                    foodTriggerScriptSaveData.CapsicumBool = false;
                    foodTriggerScriptSaveData.OlivesBool = false;
                    foodTriggerScriptSaveData.OnionsBool = false;
                    foodTriggerScriptSaveData.CheeseBool = false;
                    foodTriggerScriptSaveData.SauceBool = false;
                    foodTriggerScriptSaveData.PepperoniBool = false;
                    // As in OnBurn, child 0 stays shown and the children from index 1 up to but
                    // not including the last are hidden.
                    for (int i = 0; i < foodTriggerScriptSaveData.transform.childCount - 1; i++)
                    {
                        if (i == 0)
                        {
                            foodTriggerScriptSaveData.transform.GetChild(i).gameObject.SetActive(true);
                        }
                        else
                        {
                            foodTriggerScriptSaveData.transform.GetChild(i).gameObject.SetActive(false);
                        }
                    }
                    foodTriggerScriptSaveData.IsCoocked = true;
                    foodTriggerScriptSaveData.plateFoodItemsList.Clear();
                    foodTriggerScriptSaveData.tempPlateFoodItemsList.Clear();
                    foodTriggerScriptSaveData.tempPlateFoodItemsList.AddRange(plateFoodItemsList);
                    otherObject.transform.GetChild(0).gameObject.SetActive(true);
                    GamePlayAssistance.scaleDownObject(gameObject.transform);
                    foodTriggerScript = null;
                    foodTriggerScriptSaveData = null;
                    otherObject = null;
                    return 3;
                }
                return 0;
            }
            else if (otherObject.name.Contains("dustbin_main"))
            {
                // Passes the order type, toppings and shape to the dustbin's gold loss calculation
                // before the references are cleared.
                dustbinScript.PlayDustbinAnimation();
                dustbinScript.currentGoldLossByOrder(myType, plateFoodItemsList, SquarePizzaBool);
                otherObject = null;
                dustbinScript = null;
                return 2;
            }
            else
            {
                // Only the first order equal to myType is served. If none matches, the loop ends
                // and 0 sends the pizza back.
                for (int i = 0; i < customerScript.myOrder04.Count; i++)
                {
                    if (myType == customerScript.myOrder04[i])
                    {
                        customerScript.RemoveOrder04FromBoard(myType);
                        otherObject = null;
                        customerScript = null;
                        GamePlayAssistance.scaleDownObject(gameObject.transform);
                        // Order names containing PIZZACHEESE advance the serve-time task while
                        // either of the two timed flags still reads false. Those that also contain
                        // ONIONS advance the onion counter while it reads 150 or less.
                        if (myType.ToString().Contains("PIZZACHEESE") || myType.ToString().Contains("ROUNDPIZZACHEESE"))
                        {
                            if (!GlobalDataHandler.instance.getServe2Pizzas5Seconds() || !GlobalDataHandler.instance.getServe4Pizzas8Seconds())
                            {
                                Arena04GameManager.instance.ServePizzaTask++;
                                GlobalDataHandler.instance.setPizzaServeTime(Arena04GameManager.instance.ServePizzaTask);
                            }
                            if (myType.ToString().Contains("ONIONS"))
                            {
                                if (GlobalDataHandler.instance.getServe150PizzasOnions() <= 150)
                                {
                                    GlobalDataHandler.instance.setServe150PizzasOnions();
                                }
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
