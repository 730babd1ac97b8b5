/*
 * Sets up the third arena's bakery scene from saved progress and drives two small tutorial
 * switches. Awake registers a single static instance and starts the level through DBAccessBridge.
 * OnEnable may reset the three tutorial flags, and Start then reads one of them, so OnEnable's
 * choice decides whether Start turns on the tutorial colliders. Start zeroes the serve counters
 * and launches checkUpgrades, which queries GlobalDataHandler for mission locks and upgrade levels
 * and uses each level to pick sprites, show machines and ovens, and unlock serving slots. Slot
 * unlocking is finished over several seconds by playLockAnimation, which also records unlocked
 * slots in PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Arena03GameManager : MonoBehaviour
{
    /// <summary>
    /// Static singleton reference set by the first Awake; a later copy destroys its own GameObject
    /// instead of replacing this.
    /// </summary>
    public static Arena03GameManager instance;

    /// <summary>
    /// Serve counters; Start sets all three to zero each time the scene starts.
    /// </summary>
    public int serveCakeTask;
    public int serveEspressos;
    public int serveDoughnuts;

    public GameObject[] FoodOnTable;
    public GameObject[] EspressoMachine;
    public GameObject[] DoughNutMachine;
    /// <summary>
    /// Doughnut objects, indexed 0 to 2, that checkUpgrades activates according to the doughnut
    /// machine level.
    /// </summary>
    public GameObject[] DoughNuts;

    /// <summary>
    /// Parallel arrays: index i of each is shown or hidden together, so both need at least as many
    /// entries as OvenForCoocking.
    /// </summary>
    public GameObject[] OvenForCoocking;
    public GameObject[] OvenWindowCoocking;

    [Header("-- Food On Table--")]
    public SpriteRenderer[] CakeOnOven;
    [Header("-- Food On Table--")]
    public SpriteRenderer[] CakeOnPlate;
    [Header("-- Food On Table--")]
    public SpriteRenderer[] EspressoCup;
    [Header("-- Food On Table--")]
    public SpriteRenderer[] DoughNut;
    [Header("-- Food On Table--")]
    public SpriteRenderer[] OvenClosedWindow;
    [Header("-- Food On Table--")]
    public SpriteRenderer[] OvenOpenWindow;

    public Sprite[] CakeUnCoocked;
    public Sprite[] CakeUnCoockedButter;
    public Sprite[] CakeUnCoockedVanilla;
    public Sprite[] CakeUnCoockedChocolate;
    public Sprite[] CakeCoockedButter;
    public Sprite[] CakeCoockedVanilla;
    public Sprite[] CakeCoockedChocolate;
    public Sprite[] CakeOverCoocked;

    public Sprite[] ToppingsUnCoockedStrawBerries;
    public Sprite[] ToppingsCoockedStrawBerries;
    public Sprite[] ToppingsUnCoockedCandy;
    public Sprite[] ToppingsCoockedCandy;
    public Sprite[] ToppingsUnCoockedBoneCandy;
    public Sprite[] ToppingsCoockedBoneCandy;

    /// <summary>
    /// One closed/open pair per oven level: the _01 set is used at level 0 (one oven), up to the
    /// _04 set at level 3 (four ovens), so set _0N needs N entries.
    /// </summary>
    public Sprite[] GrillCloseDoor_01;
    public Sprite[] GrillOpenDoor_01;
    public Sprite[] GrillCloseDoor_02;
    public Sprite[] GrillOpenDoor_02;
    public Sprite[] GrillCloseDoor_03;
    public Sprite[] GrillOpenDoor_03;
    public Sprite[] GrillCloseDoor_04;
    public Sprite[] GrillOpenDoor_04;

    public Sprite[] DoughNutCoockedSprite;
    public Sprite[] EspressoCupSprite;

    public Sprite[] CakeBaseOnTableSprite;
    public Sprite[] butterCreamSprite;
    public Sprite[] VanillaCreamSprite;
    public Sprite[] ChocolateCreamSprite;
    public Sprite[] SpoonsOnBowlSprite;
    public Sprite[] butterServingCreamSprite;
    public Sprite[] VanillaServingCreamSprite;
    public Sprite[] ChocolateServingCreamSprite;
    public Sprite[] ToppingsPlateSprite;
    public Sprite[] StrawBerriesServingSprite;
    public Sprite[] CandyServingsprite;
    public Sprite[] BoneCandyServingSprite;
    public Sprite[] ToppingsOnPlateStrawBerriesSprite;
    public Sprite[] ToppingsOnPlateCandySprite;
    public Sprite[] ToppingsOnPlateBoneCandySprite;
    public Sprite[] CreamOnTableMachineSprite;
    public Sprite[] CreamOnTableDoughNutSprite;

    private LevelSelectScript levelSelect;

    [Header("-- On Plate Food --")]
    public SpriteRenderer ButterCreamOnTable;
    [Header("-- On Plate Food --")]
    public SpriteRenderer VanillaCreamOnTable;
    [Header("-- On Plate Food --")]
    public SpriteRenderer ChocolateCreamOnTable;
    [Header("-- On Plate Food --")]
    public SpriteRenderer ButterCreamSpoonOnTable;
    [Header("-- On Plate Food --")]
    public SpriteRenderer VanillaCreamSpoonOnTable;
    [Header("-- On Plate Food --")]
    public SpriteRenderer ChocolateCreamSpoonOnTable;
    [Header("-- On Plate Food --")]
    public SpriteRenderer ButterSurvingCreamSpoonOnTable;
    [Header("-- On Plate Food --")]
    public SpriteRenderer VanillaSurvingCreamSpoonOnTable;
    [Header("-- On Plate Food --")]
    public SpriteRenderer ChocolateSurvingCreamSpoonOnTable;
    public SpriteRenderer StrawBerriesPlate;
    public SpriteRenderer StrawBerriesOnTable;
    public SpriteRenderer CandyPlate;
    public SpriteRenderer CandyOnTable;
    public SpriteRenderer BoneCandyPlate;
    public SpriteRenderer BoneCandyOnTable;
    public SpriteRenderer StrawBerriesServingOnTable;
    public SpriteRenderer CandyServingOnTable;
    public SpriteRenderer BoneCandyServingOnTable;
    public SpriteRenderer CakeOnTable;
    public SpriteRenderer CreamOnTableMachine;
    public SpriteRenderer CreamOnTableDoughNut;

    /// <summary>
    /// Scratch value reused by checkUpgrades for each upgrade level it reads in turn.
    /// </summary>
    private int upgrdae;
    public int waterCupUpgradeValue;
    public int drinkMachineUpgradeValue;
    public int CornMachineUpgradeValue;

    public Sprite[] CustomerEspressoCupsSprite;
    public Sprite[] CustomeDoughNutSprite;
    public Sprite[] CustomerButterCakeSprite;
    public Sprite[] CustomerVanillaCakeSprite;
    public Sprite[] CustomerChocolateCakeSprite;
    public Sprite[] CustomerStrawBerriesSprite;
    public Sprite[] CustomerCandySprite;
    public Sprite[] CustomerBoneCandySprite;

    /// <summary>
    /// Upgrade levels copied from GlobalDataHandler during checkUpgrades; they stay at their
    /// Inspector values until that coroutine runs.
    /// </summary>
    public int customerDrinkcupUpgrade;
    public int customerDoughnutUpgrade;
    public int customerCakeupgrade;
    public int customerStrawBerriesupgrade;
    public int customerCandyugrade;
    public int customerBoneCandyupgrade;
    public int CustomerExtraFood;

    /// <summary>
    /// Parallel arrays indexed by serving slot: the slot object, its lock cover, and the lock's
    /// Animator, which playLockAnimation enables to play the unlock.
    /// </summary>
    public GameObject[] foodPlacesObject;
    public GameObject[] foodPlacesObjectLock;
    public Animator[] foodPlacesObjectLockAnimation;

    public GameObject StrawBerriesPlateObject;
    public GameObject VanillaCreamBowlObject;
    public GameObject CandyPlateObject;
    public GameObject ChocolateCreamObject;
    public GameObject BoneCandyPlateObject;
    
    public Sprite[] ExtraFoodBerrySprite;
    public Sprite[] ExtraFoodBerryCustomerSprite;
    public SpriteRenderer[] ExtraFoodBerrySpriteRenderer;

    public GameObject[] tutorial;
    public GlassScriptArena03 glassForceFill01;
    public GlassScriptArena03 glassForceFill02;
    public GlassScriptArena03 glassForceFill03;
    public GlassScriptArena03 glassForceFill04;

    public BoxCollider DustBin;
    public BoxCollider Cream;

    public BoxCollider DoNutMachine;
    public BoxCollider CakeBase;

    public GameObject TutCoffeeMachineHandel;
    public GameObject TutCoffeeMachineHandelReal;

    /// <summary>
    /// Runs before OnEnable and Start, so the singleton is in place before any other method here
    /// touches it.
    /// </summary>
    void Awake()
    {
        // Creates the LevelSelectScript with new rather than through Unity; the field is not read
        // elsewhere in this file.
        levelSelect = new LevelSelectScript();
        // Destroy is deferred to the end of the frame, so a duplicate still reaches the
        // DBAccessBridge call below.
        if (instance == null)
        {
            //if not, set instance to this
            instance = this;
        }
        //If instance already exists:
        else
        {
            //Then destroy this. This enforces our singleton pattern, meaning there can only ever be one instance of a GameManager.
            Destroy(gameObject);
        }
        // Called whether this object became the instance or is being destroyed.
        DBAccessBridge.instanceDB.StartCurrentLevel();
    }

    /// <summary>
    /// Called after Awake and before Start, so any reset here is already saved when Start reads
    /// ServeCake.
    /// </summary>
    void OnEnable()
    {
        // Only arena numbers containing the character "3" run the tutorial check.
        if (DynamicUIScript.instance.ArenaNum.Contains("3"))
        {
            // A missing PlayerPrefs key reads as 0, so a fresh install counts as unfinished; if
            // any one of the three steps is unfinished, all three are restarted.
            if (PlayerPrefs.GetInt("ServeCake") == 0 || PlayerPrefs.GetInt("serveCoffee") == 0 || PlayerPrefs.GetInt("ServeDoNut") == 0)
            {
                // Forcing ServeCake to 0 here also makes the check in Start fail, so the tutorial
                // colliders stay in their Inspector state during the tutorial.
                PlayerPrefs.SetInt("ServeCake", 0);
                PlayerPrefs.SetInt("serveCoffee", 0);
                PlayerPrefs.SetInt("ServeDoNut", 0);
                TutCoffeeMachineHandel.SetActive(true);
                TutCoffeeMachineHandelReal.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Start runs after OnEnable, so the tutorial flags read here already reflect any reset done
    /// there.
    /// </summary>
    void Start()
    {
        serveCakeTask = 0;
        serveEspressos = 0;
        serveDoughnuts = 0;

        // Scene setup runs as a coroutine, so the upgrade-driven visuals and the counters above
        // are ready at different times.
        StartCoroutine(checkUpgrades());
        // Example: after a finished tutorial ServeCake is non-zero and OnEnable changed nothing,
        // so the four colliders are enabled; right after a reset the value is 0 and they are not.
        if (PlayerPrefs.GetInt("ServeCake") != 0)
        {
            if (DynamicUIScript.instance.ArenaNum.Contains("3"))
                enableTutcollider();
        }
        PlayerPrefs.SetInt("currentPlayingLevel", 2);
    }
 
    /// <summary>
    /// Reads mission locks and upgrade levels from GlobalDataHandler and applies them to the scene;
    /// every level read is used as an array index, so each sprite array must be longer than the
    /// highest level that can be returned.
    /// </summary>
    IEnumerator checkUpgrades()
    {
        // A zero-second wait still suspends the coroutine, so everything below runs on a later
        // frame rather than inside Start.
        yield return new WaitForSeconds(0f);
        // When the lock-status call returns false for a mission key, the matching extra ingredient
        // is activated; when it returns true, that object is left in its current state.
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("3-Levels-" + 5, false))
        {
            StrawBerriesPlateObject.SetActive(true);
        }

        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("3-Levels-" + 9, false))
        {
            VanillaCreamBowlObject.SetActive(true);
        }

        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("3-Levels-" + 13, false))
        {
            CandyPlateObject.SetActive(true);
        }

        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("3-Levels-" + 20, false))
        {
            ChocolateCreamObject.SetActive(true);
        }

        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("3-Levels-" + 23, false))
        {
            BoneCandyPlateObject.SetActive(true);
        }

        // The espresso level sets both the cup sprite on every cup and the two stored cup levels.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-0");
        waterCupUpgradeValue = upgrdae;
        customerDrinkcupUpgrade = upgrdae;
        for (int i = 0; i < EspressoCup.Length; i++)
        {
            EspressoCup[i].sprite = EspressoCupSprite[upgrdae];
        }
        // The doughnut level selects one sprite for the cream on the table and one shared by every
        // doughnut renderer.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-1");
        customerDoughnutUpgrade = upgrdae;
        CreamOnTableDoughNut.sprite = CreamOnTableDoughNutSprite[upgrdae];
        for (int i = 0; i < DoughNut.Length; i++)
        {
            DoughNut[i].sprite = DoughNutCoockedSprite[upgrdae];
        }

        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-2");
        customerCakeupgrade = upgrdae;
        CakeOnTable.sprite = CakeBaseOnTableSprite[upgrdae];

        // Cream bowls use keys 3, 5 and 7, and toppings use keys 4, 6 and 8; the spoon sprite
        // array is shared, indexed by each cream's own level.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-3");
        ButterCreamOnTable.sprite = butterCreamSprite[upgrdae];
        ButterCreamSpoonOnTable.sprite = SpoonsOnBowlSprite[upgrdae];
        ButterSurvingCreamSpoonOnTable.sprite = butterServingCreamSprite[upgrdae];

        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-5");
        VanillaCreamOnTable.sprite = VanillaCreamSprite[upgrdae];
        VanillaCreamSpoonOnTable.sprite = SpoonsOnBowlSprite[upgrdae];
        VanillaSurvingCreamSpoonOnTable.sprite = VanillaServingCreamSprite[upgrdae];

        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-7");
        ChocolateCreamOnTable.sprite = ChocolateCreamSprite[upgrdae];
        ChocolateCreamSpoonOnTable.sprite = SpoonsOnBowlSprite[upgrdae];
        ChocolateSurvingCreamSpoonOnTable.sprite = ChocolateServingCreamSprite[upgrdae];

        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-4");
        customerStrawBerriesupgrade = upgrdae;
        StrawBerriesPlate.sprite = ToppingsPlateSprite[upgrdae];
        StrawBerriesOnTable.sprite = ToppingsOnPlateStrawBerriesSprite[upgrdae];
        StrawBerriesServingOnTable.sprite = StrawBerriesServingSprite[upgrdae];


        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-6");
        customerCandyugrade = upgrdae;
        CandyPlate.sprite = ToppingsPlateSprite[upgrdae];
        CandyOnTable.sprite = ToppingsOnPlateCandySprite[upgrdae];
        CandyServingOnTable.sprite = CandyServingsprite[upgrdae];

        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-8");
        customerBoneCandyupgrade = upgrdae;
        BoneCandyPlate.sprite = ToppingsPlateSprite[upgrdae];
        BoneCandyOnTable.sprite = ToppingsOnPlateBoneCandySprite[upgrdae];
        BoneCandyServingOnTable.sprite = BoneCandyServingSprite[upgrdae];

        // The extra-food level gives one sprite to every extra berry renderer.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryFoodUpgrades-9");
        CustomerExtraFood = upgrdae;
        for (int i = 0; i < ExtraFoodBerrySpriteRenderer.Length; i++)
        {
            ExtraFoodBerrySpriteRenderer[i].sprite = ExtraFoodBerrySprite[upgrdae];
        }
        // Espresso machines are alternatives: only the machine at the index equal to the level
        // stays active. Example: level 2 shows EspressoMachine[2] and hides indices 0, 1 and 3.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryKitchenUpgrades-0");
        drinkMachineUpgradeValue = upgrdae;
        for (int i = 0; i < EspressoMachine.Length; i++)
        {
            if (i == upgrdae)
            {
                EspressoMachine[i].gameObject.SetActive(true);
            }
            else
            {
                EspressoMachine[i].gameObject.SetActive(false);
            }
        }

        // The doughnut machine level picks the table cream sprite, then shows exactly one machine
        // the same way as the espresso machines.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryKitchenUpgrades-1");
        CornMachineUpgradeValue = upgrdae;
        CreamOnTableMachine.sprite = CreamOnTableMachineSprite[upgrdae];
        for (int i = 0; i < DoughNutMachine.Length; i++)
        {
            if (i == upgrdae)
            {
                DoughNutMachine[i].gameObject.SetActive(true);
            }
            else
            {
                DoughNutMachine[i].gameObject.SetActive(false);
            }
        }
        // Each pass of this loop does the same work; levels 0 and 1 show one doughnut, 2 shows
        // two, and 3 shows three. Doughnuts are only activated, never hidden, and any other level
        // shows none.
        for (int i = 0; i < DoughNutMachine.Length; i++)
        {
            switch (upgrdae)
            {
                case 0:
                    DoughNuts[0].SetActive(true);
                    break;
                case 1:
                    DoughNuts[0].SetActive(true);
                    break;
                case 2:
                    DoughNuts[0].SetActive(true);
                    DoughNuts[1].SetActive(true);
                    break;
                case 3:
                    DoughNuts[0].SetActive(true);
                    DoughNuts[1].SetActive(true);
                    DoughNuts[2].SetActive(true);
                    break;
            }
        }
        // Ovens are cumulative: every index up to and including the level is shown, so level 2
        // shows ovens 0, 1 and 2 and hides 3.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryKitchenUpgrades-2");
        for (int i = 0; i < OvenForCoocking.Length; i++)
        {
            if (i <= upgrdae)
            {
                OvenForCoocking[i].gameObject.SetActive(true);
                OvenWindowCoocking[i].gameObject.SetActive(true);
            }
            else
            {
                OvenForCoocking[i].gameObject.SetActive(false);
                OvenWindowCoocking[i].gameObject.SetActive(false);
            }
        }

        // The door sprites are set again on every pass with the same result; level N assigns N+1
        // doors from the matching set, leaving other doors unchanged.
        for (int i = 0; i < OvenForCoocking.Length; i++)
        {
            switch (upgrdae)
            {
                case 0:
                    OvenClosedWindow[0].sprite = GrillCloseDoor_01[0];
                    OvenOpenWindow[0].sprite = GrillOpenDoor_01[0];
                    break;
                case 1:
                    OvenClosedWindow[0].sprite = GrillCloseDoor_02[0];
                    OvenOpenWindow[0].sprite = GrillOpenDoor_02[0];
                    OvenClosedWindow[1].sprite = GrillCloseDoor_02[1];
                    OvenOpenWindow[1].sprite = GrillOpenDoor_02[1];
                    break;
                case 2:
                    OvenClosedWindow[0].sprite = GrillCloseDoor_03[0];
                    OvenOpenWindow[0].sprite = GrillOpenDoor_03[0];
                    OvenClosedWindow[1].sprite = GrillCloseDoor_03[1];
                    OvenOpenWindow[1].sprite = GrillOpenDoor_03[1];
                    OvenClosedWindow[2].sprite = GrillCloseDoor_03[2];
                    OvenOpenWindow[2].sprite = GrillOpenDoor_03[2];
                    break;
                case 3:
                    OvenClosedWindow[0].sprite = GrillCloseDoor_04[0];
                    OvenOpenWindow[0].sprite = GrillOpenDoor_04[0];
                    OvenClosedWindow[1].sprite = GrillCloseDoor_04[1];
                    OvenOpenWindow[1].sprite = GrillOpenDoor_04[1];
                    OvenClosedWindow[2].sprite = GrillCloseDoor_04[2];
                    OvenOpenWindow[2].sprite = GrillOpenDoor_04[2];
                    OvenClosedWindow[3].sprite = GrillCloseDoor_04[3];
                    OvenOpenWindow[3].sprite = GrillOpenDoor_04[3];

                    break;
            }
        }

        // The serving-slot level; slot 0 is unlocked at every level from 0 to 3, and higher slots
        // are left to playLockAnimation.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("3-BakeryKitchenUpgrades-3");
        // The break at the end of the body means this loop runs at most once, and not at all if
        // foodPlacesObject is empty.
        for (int i = 0; i < foodPlacesObject.Length; i++)
        {
            switch (upgrdae)
            {
                case 0:
                    foodPlacesObject[0].SetActive(true);
                    foodPlacesObjectLock[0].SetActive(false);
                    break;
                case 1:
                    foodPlacesObject[0].SetActive(true);
                    foodPlacesObjectLock[0].SetActive(false);
                    // Levels 1 to 3 each start one unlock sequence for slots 1 up to the level.
                    StartCoroutine(playLockAnimation(upgrdae));
                    break;
                case 2:
                    foodPlacesObject[0].SetActive(true);
                    foodPlacesObjectLock[0].SetActive(false);
                    StartCoroutine(playLockAnimation(upgrdae));
                    break;
                case 3:
                    foodPlacesObject[0].SetActive(true);
                    foodPlacesObjectLock[0].SetActive(false);
                    StartCoroutine(playLockAnimation(upgrdae));
                    break;
            }
            break;
        }
    }

    /// <summary>
    /// Unlocks serving slots 1 to num in three timed phases: at once, slots whose PlayerPrefs flag
    /// is already 1 are shown; after 3 seconds the lock Animators of still-locked slots are
    /// enabled; 1.5 seconds later the flags are saved as 1 and the slots are shown. Any num outside
    /// 1 to 3 does nothing but wait.
    /// </summary>
    IEnumerator playLockAnimation(int num)
    {
        // First phase: only slots unlocked in an earlier session, so those appear with no
        // animation.
        switch (num)
        {
            case 1:
                if(PlayerPrefs.GetInt("03_LockUpgrade2") == 1)
                {
                    foodPlacesObject[1].SetActive(true);
                    foodPlacesObjectLock[1].SetActive(false);
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("03_LockUpgrade2") == 1)
                {
                    foodPlacesObject[1].SetActive(true);
                    foodPlacesObjectLock[1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("03_LockUpgrade3") == 1)
                {
                    foodPlacesObject[2].SetActive(true);
                    foodPlacesObjectLock[2].SetActive(false);
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("03_LockUpgrade2") == 1)
                {
                    foodPlacesObject[1].SetActive(true);
                    foodPlacesObjectLock[1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("03_LockUpgrade3") == 1)
                {
                    foodPlacesObject[2].SetActive(true);
                    foodPlacesObjectLock[2].SetActive(false);
                }
                if (PlayerPrefs.GetInt("03_LockUpgrade4") == 1)
                {
                    foodPlacesObject[3].SetActive(true);
                    foodPlacesObjectLock[3].SetActive(false);
                }

                break;
            default:
                break;
        }

        // Gives the scene three seconds before the lock animation starts.
        yield return new WaitForSeconds(3f);
        // Animators run only below the highest locked slot. Example: num 2 with flag 2 equal to 1
        // and flag 3 equal to 0 plays animation 2 only, because slot 1 was already opened in the
        // first phase.
        switch (num)
        {
            case 1:
                if (PlayerPrefs.GetInt("03_LockUpgrade2") == 0)
                {
                    foodPlacesObjectLockAnimation[1].enabled = true;
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("03_LockUpgrade3") == 0)
                {
                    foodPlacesObjectLockAnimation[2].enabled = true;
                    if (PlayerPrefs.GetInt("03_LockUpgrade2") == 0)
                    {
                        foodPlacesObjectLockAnimation[1].enabled = true;
                    }
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("03_LockUpgrade4") == 0)
                {
                    foodPlacesObjectLockAnimation[3].enabled = true;
                    if (PlayerPrefs.GetInt("03_LockUpgrade3") == 0)
                    {
                        foodPlacesObjectLockAnimation[2].enabled = true;
                        if (PlayerPrefs.GetInt("03_LockUpgrade2") == 0)
                        {
                            foodPlacesObjectLockAnimation[1].enabled = true;
                        }
                    }
                }

                break;
            default:
                break;
        }
        // Lets the lock animation play for 1.5 seconds before the slots are opened.
        yield return new WaitForSeconds(1.5f);
        // The third phase depends only on the flag of the highest slot for num; if that flag is
        // already 1, nothing more happens.
        switch (num)
        {
            case 1:
                if (PlayerPrefs.GetInt("03_LockUpgrade2") == 0)
                {
                    PlayerPrefs.SetInt("03_LockUpgrade2",1);

                    foodPlacesObjectLock[1].SetActive(false);
                    foodPlacesObject[1].SetActive(true);
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("03_LockUpgrade3") == 0)
                {
                    // Every flag up to num is written as 1 together, so later sessions open all of
                    // these slots in the first phase.
                    PlayerPrefs.SetInt("03_LockUpgrade2",1);
                    PlayerPrefs.SetInt("03_LockUpgrade3",1);

                    foodPlacesObjectLock[1].SetActive(false);
                    foodPlacesObjectLock[2].SetActive(false);
                    foodPlacesObject[1].SetActive(true);
                    foodPlacesObject[2].SetActive(true);
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("03_LockUpgrade4") == 0)
                {
                    PlayerPrefs.SetInt("03_LockUpgrade2",1);
                    PlayerPrefs.SetInt("03_LockUpgrade3",1);
                    PlayerPrefs.SetInt("03_LockUpgrade4",1);

                    foodPlacesObjectLock[1].SetActive(false);
                    foodPlacesObjectLock[2].SetActive(false);
                    foodPlacesObjectLock[3].SetActive(false);
                    foodPlacesObject[1].SetActive(true);
                    foodPlacesObject[2].SetActive(true);
                    foodPlacesObject[3].SetActive(true);
                }

                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Enables the four tutorial colliders; Start calls this only when ServeCake is non-zero in
    /// arena 3.
    /// </summary>
    public void enableTutcollider()
    {
        DustBin.enabled = true;
        Cream.enabled = true;
        DoNutMachine.enabled = true;
        CakeBase.enabled = true;
    }

    /// <summary>
    /// Reverses the handle swap made in OnEnable, showing the real coffee machine handle again.
    /// </summary>
    public void CoffeeTutStart()
    {
        TutCoffeeMachineHandel.SetActive(false);
        TutCoffeeMachineHandelReal.SetActive(true);
    }

}
