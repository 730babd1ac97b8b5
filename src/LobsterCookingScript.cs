using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Extensions;
using System;
using TouchScript.Gestures;
using TouchScript.Gestures.TransformGestures;

public class LobsterCookingScript : MonoBehaviour
{

    [Header("Check your cooking item place")]
    public PlaceCookingItems myPlacement;
    [Header("Check your cooking item place not for food plate")]
    public findItemType myItemType = findItemType.none;
    int LobsterUpgrade, ShrimpsUpgrade, FishUpgrade;


    float perfectTimer = 3;
    float burningTimer = 25;
    public float heatingTimer = 0;
    public bool isBurnt, IsAutomaticMachineEnable, isOnwarmer;

    Color color;
    float colorFillRate;
    bool colorFillBool;
    [Range(0, 1)]
    public float cookedItemColorChange;

    public GameObject CookingBurnSmoke, CookingSteam, CookedItemGlow;
    AudioSource audioforPan;

    public SpriteRenderer myRenderer;
    SpriteRenderer autoMachineSteamRend;

    float fishTimeOnwarmer = 0;

    public bool canMove, MouseUp, IsTriggerable, isPicked;


    private Vector3 screenPoint, offset;
    private float yPos;

    private Vector3 startPos, StartScale;
    private BoxCollider bxc;
    Vector3 BoxColliderIntialSize;

    SpriteRenderer spt;
    float _alphaThreshold = 0.01f;

    public int speedOfObjects = 40;
    int upgrade, Coockingupgrade;

    int interval = 15;
    int check = 0;

    GameObject otherObject;
    OnTriggerOtherObject foodTriggerScript;
    Arena02FoodWarmers warmersScript;
    DustBin dustbinScript;

    public enum findItemType //find where the items are standing
    {
        none,
        IsOnPan,
        IsOnWarmer,
        extraFoodItems,
        drinks
    }

    public enum PlaceCookingItems // find cooking items  are on plate
    {
        LobsterOnPan,
        LobsterOnWarmer,
        ShrimpsOnPan,
        ShrimpsOnWarmer,
        FishOnPan,
        FishOnWarmer
    }

    private void Awake()
    {
        audioforPan = GetComponent<AudioSource>();

        IsTriggerable = false;
        // This is captured only once. The world position is the return point for every glide and
        // reset, so the item's scene placement defines its home spot.
        startPos = gameObject.transform.position;
        StartScale = gameObject.transform.localScale;
        Debug.Log(transform.localScale + "  Pos and Scale  " + transform.position);
        bxc = GetComponent<BoxCollider>();
        BoxColliderIntialSize = bxc.size;

        // Child 0 must have a second child with a SpriteRenderer, because the machine steam's
        // sorting layer is switched through it.
        autoMachineSteamRend = transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>();
    }

    private void OnEnable()
    {


        GetComponent<PressGesture>().Pressed += pressedhandler;
        GetComponent<ReleaseGesture>().Released += releasedHandler;
        #region fishTimeOnwarmer
        fishTimeOnwarmer = 0;
        #endregion
        check = 0;

        GamePlayAssistance.pickDownShortLayers(gameObject.transform);

        switch (myPlacement)
        {
            #region onPan
            // Pan items start raw and locked in place, with dragging off, until OnCooked enables
            // both.
            case PlaceCookingItems.LobsterOnPan:
                canMove = false;
                GetComponent<TransformGesture>().enabled = false;
                // The upgrade level indexes the sprite arrays, so it must stay within their
                // length. The same index is reused for the cooked and burnt sprites.
                upgrade = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-1", 0);
                myRenderer.sprite = Arena02GameManager.instance.LobsterUncooked[upgrade];

                Coockingupgrade = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaKitchenUpgrades-1", 0);
                break;

            case PlaceCookingItems.ShrimpsOnPan:
                canMove = false;
                GetComponent<TransformGesture>().enabled = false;
                upgrade = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-4", 0);
                myRenderer.sprite = Arena02GameManager.instance.ShrimpsUncooked[upgrade];
                Coockingupgrade = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaKitchenUpgrades-2", 0);

                break;

            case PlaceCookingItems.FishOnPan:
                canMove = false;
                GetComponent<TransformGesture>().enabled = false;

                upgrade = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-6", 0);
                myRenderer.sprite = Arena02GameManager.instance.FishUncooked[upgrade];
                Coockingupgrade = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaKitchenUpgrades-3", 0);
                break;
            #endregion

            #region onWarmer
            // Warmer items arrive already cooked and can be dragged straight away.
            case PlaceCookingItems.LobsterOnWarmer:
                canMove = true;
                upgrade = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-1", 0);
                myRenderer.sprite = Arena02GameManager.instance.LobsterCoocked[upgrade];
                break;
            case PlaceCookingItems.ShrimpsOnWarmer:
                canMove = true;
                upgrade = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-4", 0);
                myRenderer.sprite = Arena02GameManager.instance.ShrimpsCoocked[upgrade];
                break;
            case PlaceCookingItems.FishOnWarmer:
                canMove = true;
                upgrade = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-6", 0);
                myRenderer.sprite = Arena02GameManager.instance.FishCoocked[upgrade];
                break;
            default:

                break;
            #endregion
        }


        audioforPan.volume = 1;
        switch (myItemType)
        {

            case findItemType.IsOnPan:
                if (myPlacement == PlaceCookingItems.LobsterOnPan)
                {
                    audioforPan.clip = SoundManagerArena02.instance.lobsterFringSound;

                }
                else if (myPlacement == PlaceCookingItems.ShrimpsOnPan)
                {
                    audioforPan.clip = SoundManagerArena02.instance.shrimpsFringSound;

                }
                else
                {
                    audioforPan.clip = SoundManagerArena02.instance.fishFringSound;

                }
                break;
            case findItemType.IsOnWarmer:
                audioforPan.clip = SoundManagerArena02.instance.warmerSound;

                break;
            default:


                break;
        }

        audioforPan.Play();
        // The sound plays at full volume for the first 2 seconds, then at half volume.
        StartCoroutine(VolumeLow());
        myRenderer.color = new Color(1, 1, 1);
        colorFillBool = false;

        // These are reset on every enable so a reused object starts raw, unburnt and steaming.
        heatingTimer = 0f;
        isBurnt = false;
        CookingSteam.SetActive(true);
        CookingBurnSmoke.SetActive(false);


        if (!isOnwarmer)
        {
            CookedItemGlow.SetActive(true);
        }

        if (IsAutomaticMachineEnable)
        {
            perfectTimer = 3;
            // The burn threshold is relative to the cook time: 3 + 6 = 9 seconds. The manual path
            // never assigns burningTimer, so it keeps its last value, which starts at 25 from the
            // field initializer.
            burningTimer = perfectTimer + 6;
            autoMachineSteamRend.sortingLayerName = "Default";
        }
        else if (!isOnwarmer)
        {
            // Higher kitchen upgrades shorten cooking to 13, 11, 8, then 4 seconds. A
            // Coockingupgrade outside 0 to 3 leaves perfectTimer at its previous value.
            switch (Coockingupgrade)
            {
                case 0:
                    perfectTimer = 13f;
                    break;
                case 1:
                    perfectTimer = 11f;
                    break;
                case 2:
                    perfectTimer = 8;
                    break;
                case 3:
                    perfectTimer = 4f;
                    break;

            }
            Debug.Log(transform.localScale + "  2 Pos and Scale  " + transform.position);
            if (IsAutomaticMachineEnable)
            {
                transform.localPosition = new Vector3(0, 0, 0);
                gameObject.transform.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                // Restoring the start position and scale this way sets z to 0.
                gameObject.transform.position = new Vector3(startPos.x, startPos.y);
                gameObject.transform.localScale = new Vector3(StartScale.x, StartScale.y);
            }
        }


        switch (gameObject.name)
        {
            case "lobster":
                // On a warmer, each item type sits at its own local offset at unit scale. This
                // overrides the start-position reset above, and the name must be exactly lobster,
                // shrimps or fish.
                if (gameObject.transform.parent.name.Contains("Warmer"))
                {
                    gameObject.transform.localPosition = new Vector3(0, 0);
                    gameObject.transform.localScale = new Vector3(1, 1);

                }
                break;

            case "shrimps":
                if (gameObject.transform.parent.name.Contains("Warmer"))
                {
                    gameObject.transform.localPosition = new Vector3(-0.077f, 0.193f);
                    gameObject.transform.localScale = new Vector3(1, 1);
                }
                break;

            case "fish":
                if (gameObject.transform.parent.name.Contains("Warmer"))
                {
                    gameObject.transform.localPosition = new Vector3(0.07f, 0.3f);
                    gameObject.transform.localScale = new Vector3(1, 1);
                }
                break;
        }
    }

    IEnumerator VolumeLow()
    {
        yield return new WaitForSeconds(2);
        audioforPan.volume = .5f;
    }

    void Start()
    {
        if (myItemType == findItemType.extraFoodItems)
        {
            // spt is set only for extraFoodItems and drinks, and MoveToPosition uses it only for
            // those same types.
            spt = gameObject.GetComponent<SpriteRenderer>();
        }
        else if (myItemType == findItemType.drinks)
        {
            spt = transform.GetChild(0).GetComponent<SpriteRenderer>();
        }
    }

    void Update()
    {
        // The cooking clock pauses while the item is held and stops for good once it is burnt.
        // Warmer placements never accumulate heat.
        if (!isBurnt && !isPicked)
        {


            switch (myPlacement)
            {
                #region pan
                case PlaceCookingItems.LobsterOnPan:
                case PlaceCookingItems.ShrimpsOnPan:
                case PlaceCookingItems.FishOnPan:
                    heatingTimer += Time.deltaTime;
                    break;
                #endregion

            }
        }

        // At 60 fps this gives four cooking checks per second.
        if (Time.frameCount % interval == 0)
        {
            CooingFood(myPlacement);
        }

    }

    /// <summary>
    /// The frying loop is stopped before the completion sound plays.
    /// </summary>
    void OnCooked()
    {
        canMove = true;

        if (audioforPan.isPlaying)
        {
            audioforPan.Stop();
        }
        if (IsAutomaticMachineEnable)
        {
            autoMachineSteamRend.sortingLayerName = "PickUpItems";
        }

        GetComponent<TransformGesture>().enabled = true;
        audioforPan.PlayOneShot(SoundScript._instance.cooking_Complete, 1f);

    }

    void OnBurn()
    {
        // Setting isBurnt stops the clock in Update and blocks any further change in CooingFood.
        isBurnt = true;

        if (audioforPan.isPlaying)
        {
            audioforPan.Stop();
        }
        audioforPan.PlayOneShot(SoundScript._instance.burn, 1f);
        CookingSteam.SetActive(false);
        CookedItemGlow.SetActive(false);
        CookingBurnSmoke.SetActive(true);

        myRenderer.color = new Color(1, 1, 1);
    }

    void CooingFood(PlaceCookingItems _myPlacement)
    {
        switch (_myPlacement)
        {
            #region lobster
            case PlaceCookingItems.LobsterOnPan:
                if (!isBurnt && !isPicked)
                {
                    // Cooking state is checked only every 15th frame, so a change can lag the
                    // timer by up to 14 frames. On a manual pan at kitchen upgrade 2 the item
                    // turns cooked once heatingTimer passes 8 and burnt once it passes 25. On the
                    // automatic machine it turns cooked after 3 seconds and never burns, because
                    // the burn branch excludes it.
                    if (heatingTimer > perfectTimer && heatingTimer <= burningTimer)
                    {
                        // The sprite comparison makes this a one-shot step. After the swap the
                        // sprite no longer matches the uncooked one, so OnCooked runs once per
                        // enable.
                        if (myRenderer.sprite == Arena02GameManager.instance.LobsterUncooked[upgrade])
                        {
                            myRenderer.sprite = Arena02GameManager.instance.LobsterCoocked[upgrade];
                            OnCooked();
                        }
                        if (!IsAutomaticMachineEnable)
                        {
                        }
                    }
                    else if (heatingTimer > burningTimer && !isBurnt && !IsAutomaticMachineEnable)
                    {
                        // Burning requires the cooked sprite, so an item can only burn after it
                        // has cooked, and only once.
                        if (myRenderer.sprite == Arena02GameManager.instance.LobsterCoocked[upgrade])
                        {
                            myRenderer.sprite = Arena02GameManager.instance.LobsterOverCoocked[upgrade];
                            OnBurn();
                        }
                    }
                }
                break;
            #endregion

            #region shrimps
            case PlaceCookingItems.ShrimpsOnPan:
                if (!isBurnt && !isPicked)
                {

                    if (heatingTimer > perfectTimer && heatingTimer <= burningTimer)
                    {


                        if (myRenderer.sprite == Arena02GameManager.instance.ShrimpsUncooked[upgrade])
                        {
                            myRenderer.sprite = Arena02GameManager.instance.ShrimpsCoocked[upgrade];
                            OnCooked();
                        }
                        if (!IsAutomaticMachineEnable)
                        {
                        }
                    }
                    else if (heatingTimer > burningTimer && !isBurnt && !IsAutomaticMachineEnable)
                    {
                        if (myRenderer.sprite == Arena02GameManager.instance.ShrimpsCoocked[upgrade])
                        {
                            myRenderer.sprite = Arena02GameManager.instance.ShrimpsOverCoocked[upgrade];
                            OnBurn();
                        }
                    }


                }
                break;
            #endregion
            #region fish
            case PlaceCookingItems.FishOnPan:
                if (!isBurnt && !isPicked)
                {
                    if (heatingTimer > perfectTimer && heatingTimer <= burningTimer)
                    {
                        if (myRenderer.sprite == Arena02GameManager.instance.FishUncooked[upgrade])
                        {
                            myRenderer.sprite = Arena02GameManager.instance.FishCoocked[upgrade];
                            OnCooked();
                        }
                        if (!IsAutomaticMachineEnable)
                        {
                        }
                    }
                    else if (heatingTimer > burningTimer && !isBurnt && !IsAutomaticMachineEnable)
                    {
                        if (myRenderer.sprite == Arena02GameManager.instance.FishCoocked[upgrade])
                        {
                            myRenderer.sprite = Arena02GameManager.instance.FishOverCoocked[upgrade];
                            OnBurn();
                        }
                    }

                }
                break;

                #endregion

        }
    }

    void colorGlowOnFoodCoocked()
    {
        if (!colorFillBool)
        {
            colorFillRate += cookedItemColorChange / 10;

            if (colorFillRate > 1 && !colorFillBool)
            {
                colorFillBool = true;
                colorFillRate = 1;
            }
        }
        else if (colorFillBool)
        {
            colorFillRate -= cookedItemColorChange / 10;


            if (colorFillRate < 0 && colorFillBool)
            {
                colorFillBool = false;
                colorFillRate = 0;
            }

        }
        myRenderer.color = new Color(1, 1 - colorFillRate, 1 - colorFillRate);

    }

    public void OnPickUp(bool up)
    {

        switch (myPlacement)
        {
            case PlaceCookingItems.LobsterOnPan:
                if (up)
                {
                    // Only the lobster branch reapplies the sprite. The glow is hidden while the
                    // item is held and shown again on drop, unless the item is burnt.
                    if (!isBurnt)
                    {
                        myRenderer.sprite = Arena02GameManager.instance.LobsterCoocked[upgrade];
                        CookedItemGlow.SetActive(false);

                    }
                    else
                    {
                        myRenderer.sprite = Arena02GameManager.instance.LobsterOverCoocked[upgrade];
                    }

                    myRenderer.color = new Color(1, 1, 1);
                    audioforPan.PlayOneShot(SoundManagerArena02.instance.FoodPickUp, .5f);
                }
                else
                {
                    if (!isBurnt)
                    {
                        myRenderer.sprite = Arena02GameManager.instance.LobsterCoocked[upgrade];
                        CookedItemGlow.SetActive(true);
                    }
                    else
                    {
                        myRenderer.sprite = Arena02GameManager.instance.LobsterOverCoocked[upgrade];
                    }

                    audioforPan.PlayOneShot(SoundManagerArena02.instance.FoodDrop, .5f);
                }
                break;

            case PlaceCookingItems.ShrimpsOnPan:
                if (up)
                {
                    if (!isBurnt)
                    {
                        CookedItemGlow.SetActive(false);

                    }
                    audioforPan.PlayOneShot(SoundManagerArena02.instance.FoodPickUp, .5f);
                }
                else
                {
                    if (!isBurnt)
                    {
                        CookedItemGlow.SetActive(true);

                    }
                    audioforPan.PlayOneShot(SoundManagerArena02.instance.FoodDrop, .5f);
                }
                myRenderer.color = new Color(1, 1, 1);
                break;

            case PlaceCookingItems.FishOnPan:
                if (up)
                {
                    if (!isBurnt)
                    {
                        CookedItemGlow.SetActive(false);

                    }
                    audioforPan.PlayOneShot(SoundManagerArena02.instance.FoodPickUp, .5f);
                }
                else
                {
                    if (!isBurnt)
                    {
                        CookedItemGlow.SetActive(true);
                    }
                    audioforPan.PlayOneShot(SoundManagerArena02.instance.FoodDrop, .5f);
                }
                myRenderer.color = new Color(1, 1, 1);
                break;

            case PlaceCookingItems.LobsterOnWarmer:
                // Warmer items pause their warmer sound while held and restart it when dropped.
                if (up)
                {
                    audioforPan.Stop();
                }
                else
                {
                    audioforPan.Play();
                }
                break;

            case PlaceCookingItems.ShrimpsOnWarmer:
                if (up)
                {
                    audioforPan.Stop();
                }
                else
                {
                    audioforPan.Play();
                }
                break;

            case PlaceCookingItems.FishOnWarmer:
                if (up)
                {
                    audioforPan.Stop();
                }
                else
                {
                    audioforPan.Play();
                }
                break;
        }


    }
    private void OnDisable()
    {
        // On the automatic machine the item is passed back through the bake call that matches its
        // name, and only while the machine object is active. The names are matched by substring in
        // the order lobster, shrimps, fish.
        if (IsAutomaticMachineEnable)
        {
            if (AutomaticMachineScriptArena02.instance.gameObject.activeInHierarchy)
            {
                if (gameObject.name.Contains("lobster"))
                {
                    AutomaticMachineScriptArena02.instance.bakeLobster();
                }
                else if (gameObject.name.Contains("shrimps"))
                {
                    AutomaticMachineScriptArena02.instance.bakeShrimps();
                }
                else if (gameObject.name.Contains("fish"))
                {
                    AutomaticMachineScriptArena02.instance.bakeFish();
                }
            }

        }
        else
        {
            gameObject.transform.position = new Vector3(startPos.x, startPos.y);

            gameObject.transform.localScale = new Vector3(StartScale.x, StartScale.y);

            switch (gameObject.name)
            {
                case "lobster":
                    if (gameObject.transform.parent.name.Contains("Warmer"))
                    {
                        gameObject.transform.localPosition = new Vector3(0, 0);
                        gameObject.transform.localScale = new Vector3(1, 1);

                    }
                    break;

                case "shrimps":
                    if (gameObject.transform.parent.name.Contains("Warmer"))
                    {
                        gameObject.transform.localPosition = new Vector3(-0.077f, 0.193f);
                        gameObject.transform.localScale = new Vector3(1, 1);
                    }
                    break;

                case "fish":
                    if (gameObject.transform.parent.name.Contains("Warmer"))
                    {
                        gameObject.transform.localPosition = new Vector3(0.07f, 0.3f);
                        gameObject.transform.localScale = new Vector3(1, 1);
                    }
                    break;
            }
        }
        // This pairs with the subscription in OnEnable, so handlers do not stack up across enable
        // cycles.
        GetComponent<PressGesture>().Pressed -= pressedhandler;
        GetComponent<ReleaseGesture>().Released -= releasedHandler;

        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y);
        // Dropping an item onto a warmer disabled the warmer's collider and set its food. Both are
        // undone here so the warmer can accept another item once this one leaves.
        if (isOnwarmer)
        {
            transform.parent.GetComponent<BoxCollider>().enabled = true;
            transform.parent.GetComponent<Arena02FoodWarmers>().myMainFood = Arena02FoodWarmers.mainFoodOnWarmer.none;
        }
    }
    private void pressedhandler(object sender, EventArgs e)
    {
        Debug.Log("-----------pressedhandler  ");
        // Pan items stay immovable until OnCooked sets canMove, while warmer items can be picked
        // up at once.
        if (canMove)
        {
            isPicked = true;
            // Clearing the warmer target at pickup means a warmer is used only if it is entered
            // during this drag.
            warmersScript = null;

            if (!IsAutomaticMachineEnable)
            {
                transform.position = new Vector2(transform.position.x, transform.position.y + 0.5f);
            }
            else
            {
                transform.position = new Vector2(transform.position.x, transform.position.y + 0.5f);
            }

            // The collider is smaller while dragging. It is restored to BoxColliderIntialSize in
            // MoveToPosition and in OnDisable.
            bxc.size = new Vector3(.75f, .75f);


            GamePlayAssistance.pickUpShortLayers(gameObject.transform);
            GamePlayAssistance.scaleUpObject(gameObject.transform);
            OnDown_Up(true);
        }
    }
    private void releasedHandler(object sender, EventArgs e)
    {
        StartCoroutine(postReleasedHandler(false));
    }
    private IEnumerator postReleasedHandler(bool getRefrenceBool)
    {
        if (canMove)
        {
            isPicked = false;
            IsTriggerable = true;
            // A result of 0 means there is no drop target, so the item glides back. A result of 1
            // or 2 means the item was consumed and is deactivated, which runs OnDisable.
            check = triggerObjects();
            if (check == 0)
            {
                StartCoroutine(MoveToPosition());
            }
            else if (check == 1 || check == 2)
            {
                gameObject.SetActive(false);
            }

        }
        yield return null;
    }

 

    IEnumerator MoveToPosition()
    {
        transform.localEulerAngles = Vector3.zero;
        IsTriggerable = false;
        // canMove stays false during the glide so the item cannot be grabbed again mid-flight.
        canMove = false;
        float distance = Vector3.Distance(transform.position, startPos);

        if (!IsAutomaticMachineEnable)
        {
            while (distance > 0.1f)
            {

                // At 40 units per second, an item 4 units from startPos returns in about 0.1 s.
                float step = speedOfObjects * Time.deltaTime;
                transform.position = Vector3.MoveTowards(transform.position, startPos, step);
                distance = Vector3.Distance(transform.position, startPos);
                yield return 0;
            }
        }
        canMove = true;
        GamePlayAssistance.scaleDownObject(gameObject.transform);
        GamePlayAssistance.pickDownShortLayers(gameObject.transform);

        // Machine items skip the glide and snap to a fixed local slot chosen by their name.
        if (IsAutomaticMachineEnable)
        {
            if (gameObject.name.Contains("lobster"))
            {
                transform.localPosition = new Vector3(-4.21f, -2.64f, 0);
            }
            if (gameObject.name.Contains("shrimps"))
            {
                transform.localPosition = new Vector3(-2.31f, -2.69f, 0);
            }

            if (gameObject.name.Contains("fish"))
            {
                transform.localPosition = new Vector3(-0.2099f, -2.879f, 0);
            }
        }
        else
        {
            transform.position = startPos;
        }

        bxc.enabled = true;

        if (myItemType == findItemType.extraFoodItems || myItemType == findItemType.drinks)
        {
            spt.enabled = true;
        }

        OnDown_Up(false);
        // After the short wait, the collider returns to full size and any targets touched on the
        // way back are dropped. This way the next release starts with no stale target.
        yield return new WaitForSeconds(0.1f);
        bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y);
        if (!IsAutomaticMachineEnable)
        {
            transform.position = startPos;
            dustbinScript = null;
            foodTriggerScript = null;

            warmersScript = null;
        }
    }

    /// <summary>
    /// Only pan and warmer items get pickup feedback. Other types do nothing here.
    /// </summary>
    void OnDown_Up(bool up)
    {

        switch (myItemType)
        {
            #region non warmers
            case findItemType.IsOnPan:
                OnPickUp(up);
                break;
            #endregion
            #region warmers
            case findItemType.IsOnWarmer:
                OnPickUp(up);
                break;   
            #endregion
            default:

                break;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        Debug.Log("   OnTriggerEnter   " + other.name);
        // Targets are matched by exact GameObject name, so renaming "FoodGroup", "Warmer" or
        // "dustbin_main" in the scene disconnects them.
        switch (other.name)
        {
            #region  foodDisplayStand
            case "FoodGroup":

                if (!isBurnt)
                {
                    foodTriggerScript = other.GetComponent<OnTriggerOtherObject>();

                    if (foodTriggerScript.myMainFood == OnTriggerOtherObject.mainFoodInGroup.none)
                    {
                        // Any other highlighted plate is shrunk first so that at most one stays
                        // enlarged. That enlarged scale is what triggerObjects checks before
                        // placing food.
                        foreach (var item in Arena02GameManager.instance.FoodOnTable)
                        {
                            if (item.transform.localScale.x > 1)
                            {
                                GamePlayAssistance.scaleDownObject(item.transform);
                                otherObject = null;
                                foodTriggerScript = null;
                            }
                        }
                        GamePlayAssistance.scaleUpObject(other.gameObject.transform);
                        otherObject = other.gameObject;
                        foodTriggerScript = other.GetComponent<OnTriggerOtherObject>();
                    }
                    else
                    {
                        otherObject = null;
                    }
                }

                break;
            #endregion

            #region foodWarmer
            case "Warmer":

                // Only unburnt food can go on a warmer. Entering one replaces any plate or bin
                // target held so far.
                if (!isBurnt)
                {
                    otherObject = other.gameObject;
                    warmersScript = null;
                    warmersScript = other.GetComponent<Arena02FoodWarmers>();
                    dustbinScript = null;
                    foodTriggerScript = null;
                }

                break;
            #endregion

            #region dustbin
            // The lid opens on entry and closes again in OnTriggerExit.
            case "dustbin_main":
                otherObject = other.gameObject;
                dustbinScript = null;
                dustbinScript = other.GetComponent<DustBin>();
                dustbinScript.OpenDustbin();
                break;
                #endregion
        }

    }
    private void OnTriggerExit(Collider other)
    {
        switch (other.name)
        {
            #region  foodDisplayStand
            case "FoodGroup":
                // The target is cleared only if this plate was the highlighted one.
                if (other.transform.localScale.x > 1)
                {
                    otherObject = null;
                    foreach (var item in Arena02GameManager.instance.FoodOnTable)
                    {
                        if (item.transform.localScale.x > 1)
                        {
                            GamePlayAssistance.scaleDownObject(item.transform);
                        }
                    }
                }
                break;
            #endregion
            #region foodWarmer
            case "Warmer":
                otherObject = null;
                warmersScript = null;
                break;
            #endregion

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
    #region triggerObjects
    /// <summary>
    /// return type 0 = no trigger, 
    /// return type 1 = setActiveFalse
    /// return type 2 = noItemGoldDecrease + setActiveFalse
    /// </summary>
    /// <returns></returns>
    int triggerObjects()
    {
        if (otherObject != null)
        {
            #region dustbin
            // The bin is checked first, so it wins over any plate or warmer reference still held.
            // Burnt items can only reach this target, because the plate and warmer triggers ignore
            // them.
            if (otherObject.name.Contains("dustbin_main"))
            {
                dustbinScript.PlayDustbinAnimation();
                dustbinScript.currentGoldLossByItemName(gameObject.name);
                otherObject = null;
                dustbinScript = null;
                return 2;
            }
            #endregion

            #region foodstand
            else if (warmersScript == null && foodTriggerScript != null)
            {
                if (foodTriggerScript.myMainFood == OnTriggerOtherObject.mainFoodInGroup.none)
                {
                    switch (gameObject.name)
                    {
                        #region lobster
                        case "lobster":
                            // A plate scaled above 1 on x is the one OnTriggerEnter highlighted.
                            // Indices 0, 1 and 2 select lobster, shrimps and fish.
                            if (otherObject.transform.localScale.x > 1)
                            {
                                foodTriggerScript.putFoodItemsOnPlate(0);
                            }
                            break;
                        #endregion
                        #region shrimps
                        case "shrimps":
                            if (otherObject.transform.localScale.x > 1)
                            {
                                foodTriggerScript.putFoodItemsOnPlate(1);

                            }
                            break;
                        #endregion
                        #region fish
                        case "fish":
                            if (otherObject.transform.localScale.x > 1)
                            {
                                foodTriggerScript.putFoodItemsOnPlate(2);
                            }
                            break;
                            #endregion
                    }

                    // Every table plate is scaled down after a placement so no highlight carries
                    // over.
                    otherObject = null;
                    foodTriggerScript = null;
                    foreach (var item in Arena02GameManager.instance.FoodOnTable)
                    {
                        GamePlayAssistance.scaleDownObject(item.transform);
                    }
                    return 1;
                }
            }
            #endregion

            #region foodwarmer
            else if (warmersScript != null)
            {
                switch (gameObject.name)
                {
                    #region lobster
                    case "lobster":

                        for (int i = 0; i < 3; i++)
                        {
                            // The warmer's first three children are the lobster, shrimps and fish
                            // displays, at indices 0, 1 and 2. All three are hidden before the
                            // matching one is shown, so exactly one is active. The warmer must
                            // have at least three children.
                            otherObject.transform.GetChild(i).gameObject.SetActive(false);
                        }
                        otherObject.transform.GetChild(0).gameObject.SetActive(true);
                        warmersScript.myMainFood = Arena02FoodWarmers.mainFoodOnWarmer.Lobster;
                        break;
                    #endregion
                    #region shrimps
                    case "shrimps":
                        for (int i = 0; i < 3; i++)
                        {
                            otherObject.transform.GetChild(i).gameObject.SetActive(false);
                        }
                        otherObject.transform.GetChild(1).gameObject.SetActive(true);
                        warmersScript.myMainFood = Arena02FoodWarmers.mainFoodOnWarmer.Shrimps;
                        break;
                    #endregion
                    #region fish
                    case "fish":
                        for (int i = 0; i < 3; i++)
                        {
                            otherObject.transform.GetChild(i).gameObject.SetActive(false);
                        }
                        otherObject.transform.GetChild(2).gameObject.SetActive(true);
                        warmersScript.myMainFood = Arena02FoodWarmers.mainFoodOnWarmer.Fish;
                        break;
                        #endregion
                }

                // While this collider is off, no other item can target the warmer until the warmer
                // item's OnDisable turns it back on.
                warmersScript.GetComponent<BoxCollider>().enabled = false;
                SoundScript._instance.playMe(SoundManagerArena02.instance.DropOnPlate);

                otherObject = null;
                warmersScript = null;
                return 1;
            }
            #endregion
        }
        return 0;
    }
    #endregion

}
