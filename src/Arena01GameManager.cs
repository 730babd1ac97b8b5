/*---------------------------------------------------

   - AT THE START OF THE LEVEL THIS GAME MANAGER
     UPDATES THE TABLETOP UI LIKE (ADDING BURNER PLACE,ADDING FOOD,ADDING PLATE) FROM THE UPGRADES.
  -------------------------------------------------*/


using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
/// <summary>
/// Scene singleton for arena one. Once the level loads, it reads the stored upgrade levels and lock
/// states and applies them to the tabletop: it picks sprites, turns stations and serving slots on
/// or off, and plays one-time unlock animations. It also steps through the bun and chicken
/// tutorials by hiding and showing children of tutObjects.
/// </summary>
public class Arena01GameManager : MonoBehaviour
{

    /// <summary>
    /// Set by the first instance to run Awake. Later copies destroy their own game object, so other
    /// code reaches this manager through this field.
    /// </summary>
    public static Arena01GameManager instance;

    /// <summary>
    /// Reset to zero in Start at the beginning of each level.
    /// </summary>
    public int ServedCupNumber, ServedBunNumber, totalPlateFilled;

    public bool foodWarmerBool;

    /// <summary>
    /// AllfoodBurners and AutomaticMachine are mutually exclusive: Awake turns exactly one of them
    /// on, depending on the arena's automatic-machine flag.
    /// </summary>
    public GameObject AllfoodBurners;

    public GameObject AutomaticMachine;

    /// <summary>
    /// JuiceMachine and CornMachine hold one object per upgrade level, and only the element whose
    /// index matches the level is left active. BunTabletop and BreadTableTop hold up to three
    /// serving slots that are revealed as their kitchen upgrade rises.
    /// </summary>
    public GameObject[] FoodOnTable, FoodOnTableOmelette, FoodOnTableChicken, JuiceMachine, CornMachine, BunTabletop, BreadTableTop;

  #region OnPanFood

    [Header("-- On Pan Food --")]
    public SpriteRenderer[] Omelette;

    [Header("-- On Pan Food --")]
    public SpriteRenderer[] Chicken;

    [Header("-- On Pan Food --")]
    public SpriteRenderer[] JuiceCup;

    [Header("-- On Pan Food --")]
    public SpriteRenderer[] CornFood;

    #endregion

  #region OnTableSprites

    /// <summary>
    /// Each sprite array used in checkUpgrades is indexed directly by a stored upgrade level. An
    /// array must therefore have at least level + 1 entries, or the assignment throws
    /// IndexOutOfRangeException.
    /// </summary>
    public Sprite[] OmeletteUncooked, OmeletteCoocked, OmeletteOverCoocked, ChickenUncooked, ChickenCoocked, ChickenOverCoocked, OmeletteOnTableSprite, ChickenOnTableSprite, LettucePlateOnTableSprite, LettuceServingSpriteSprite, TomatoPlateOnTableSprite, TomatoServingSprite, ScallionPlateOnTableSprite, ScallionServingSprite, omelettePotSprite, chickenPotsprite, WarmerSprites, JuiceCupSprite;
    public Sprite[] CornSprite;

    public Sprite[] BunOnTableSprite, BreadOntableSprite;
    #endregion

    #region OnPlateSprites

    public Sprite[] BunOnPlateSprite, BreadOnPlateSprite;
    LevelSelectScript levelSelect;

    [Header("-- On Plate Food --")]
    public SpriteRenderer[] BunOnPlate;

    [Header("-- On Plate Food --")]
    public SpriteRenderer[] BreadOnPlate;

    [Header("-- On Plate Food --")]
    public SpriteRenderer[] OmeletteOnPlate;

    [Header("-- On Plate Food --")]
    public SpriteRenderer[] ChickenOnPlate;

    [Header("-- On Plate Food --")]
    public SpriteRenderer[] _LettuceOnPlate;

    [Header("-- On Plate Food --")]
    public SpriteRenderer[] _TomatoOnPlate;

    [Header("-- On Plate Food --")]
    public SpriteRenderer[] _ScallionOnPlate;
    public SpriteRenderer[] OmelettePot, ChickenPot, Warmers;

    #endregion

    /// <summary>
    /// Single tabletop renderers whose sprites are chosen from the matching arrays by upgrade
    /// level. EggOnTable and ChickenOnTable are hidden again when the automatic machine is in use.
    /// </summary>
    public SpriteRenderer EggOnTable, ChickenOnTable, Lettuce, LettuceOnTable, Tomato, TomatoOnTable, Scallion, ScallionOnTable, BunOnTable, BreadOnTable;

  #region Upgrade variable

    /// <summary>
    /// Scratch value holding the level returned by the most recent upgrade lookup. Each block in
    /// checkUpgrades overwrites it, so a block must finish using it before the next lookup.
    /// </summary>
    private int upgrdae ;
   
    /// <summary>
    /// Copies of the upgrade levels read in checkUpgrades, kept in public fields so they can be
    /// read after setup.
    /// </summary>
    public int waterCupUpgradeValue, drinkMachineUpgradeValue, CornMachineUpgradeValue, BunUpgradeValue, BreadUpgradeValue;

    #endregion

  #region CustomerUpdate

    /// <summary>
    /// Customer-side sprite sets. The matching customer*Upgrade ints below are set to the same
    /// stored levels as the tabletop, so an order can pick the sprite of the same tier.
    /// </summary>
    public Sprite[] CustomerDrinkCups, CustomerOmelette, CustomerChicken, CustomerLettuce, CustomerTomato, CustomerScallion, CustomerBun, CustomerBread, CustomerCorn;
    public int customerDrinkcupUpgrade;
    public int customerOmeletteupgrade;
    public int customerChickenUpgrade;
    public int customerLettuceUpgrade;
    public int customerTomatoupgrade;
    public int customerScallionupgrade;
    public int customerCornUpgrade;
    public int CustomerBunUpgrade, CustomerBreadUpgrade;
    public int CustomerExtraFood;

    #endregion

  #region TabletopCanvas

    /// <summary>
    /// Per-slot lock overlays, pots, warmers and corn objects. Index i is usually tied to slot i,
    /// and checkUpgrades enables entries 0..level.
    /// </summary>
    public GameObject[] OmelettePlacesObjectLock,
        ChickenPlacesObjectLock,
        OmelettePotsObject,
        ChickenPotObject,
        WarmersObject, CornObject,
        chickenPotOnTableObj,
        omelettePotOnTableObj,
        foodWarmerPot;

    public GameObject CornMachineObject, chickenOnTableGameObject, BreadOntableObj, ScallionOntableObj, tomatoOnTableObj, cornMachineObj, lettuceObj;

    /// <summary>
    /// Lock animators are indexed in step with the lock objects. Entry 0 is never enabled here,
    /// because slot 0 opens without an animation.
    /// </summary>
    public Animator[] omletteLockAnim;

    public Animator[] chickenLockanim;

    #endregion

  #region AutomaticMachineContent

    public SpriteRenderer MachineEgg_01;

    public SpriteRenderer MachineEgg_02;

    public SpriteRenderer MachineEgg_03;

    public SpriteRenderer MachineChicken_01;

    public SpriteRenderer MachineChicken_02;

    public SpriteRenderer MachineChicken_03;
    /// <summary>
    /// Indexed by the omelette and chicken upgrade levels respectively, with the same sprite on all
    /// three machine renderers.
    /// </summary>
    public Sprite[] MachineEggSprite, MachineChickenSprite;

    #endregion

  #region EXTRAFOODS

    public Sprite[] ExtraFoodBerrySprite, ExtraFoodBerryCustomerSprite;
    public SpriteRenderer[] ExtraFoodBerrySpriteRenderer;

    #endregion

  #region TUT

    public GameObject tutObjects;

    public GameObject finalResultTut;
    /// <summary>
    /// Tutorial step counter shared by nextTutBun and nextTutChicken. It is also used as the child
    /// index into tutObjects, so child n must be the overlay for step n.
    /// </summary>
    int count;

    /// <summary>
    /// Colliders that the tutorial turns off so the player can only touch the item the current step
    /// points at. They are turned back on step by step.
    /// </summary>
    public BoxCollider BunCollider, EggCollider, dustBinCollider, chickenCollider, breadChicken;

    #endregion

    public GlassScriptArena01 glassForceFill;

  #region Initialization

    /// <summary>
    /// Registers the singleton, starts the level in the data layer, schedules the upgrade pass,
    /// then chooses between manual burners and the automatic machine for the current arena.
    /// </summary>
    void Awake()
    {
        levelSelect = new LevelSelectScript();
        // Only the first manager keeps the static reference. A duplicate destroys its own game
        // object instead of replacing the reference.
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
        DBAccessBridge.instanceDB.StartCurrentLevel();
        // checkUpgrades yields once before doing any work, so its sprite and slot setup happens
        // after Awake and Start have run.
        StartCoroutine(checkUpgrades());

        // The arena number stored on DynamicUIScript is converted to an int to look up whether
        // this arena uses the automatic machine. In that mode the burner group is hidden, and
        // checkUpgrades later hides EggOnTable and ChickenOnTable as well.
        if (GlobalDataHandler.instance.getCurrentAutoMaticMachineBool(Convert.ToInt32(DynamicUIScript.instance.ArenaNum)))
        {
            AllfoodBurners.SetActive(false);
            AutomaticMachine.SetActive(true);
        }
        else
        {
            // In manual mode the egg tray is shown and the bread tray starts hidden. checkUpgrades
            // turns the bread tray back on when the level-4 key unlocks.
            EggOnTable.gameObject.SetActive(true);
            BreadOntableObj.SetActive(false);
            AllfoodBurners.SetActive(true);
            AutomaticMachine.SetActive(false);
        }
    }

    /// <summary>
    /// Resets the serving counters and, for the first tutorial, blocks interaction until nextTutBun
    /// enables the colliders one step at a time.
    /// </summary>
    void Start()
    {

        ServedCupNumber = 0;
        ServedBunNumber = 0;
        totalPlateFilled = 0;

        // The colliders stay off only when the first tutorial has not been marked done and this is
        // level 1. In every other case all three are usable immediately.
        if ((PlayerPrefs.GetInt("Arena01Tut_01") == 0) && (DynamicUIScript.instance.LevelHitNumber == 1))
        {
            BunCollider.enabled = false;
            EggCollider.enabled = false;
            dustBinCollider.enabled = false;
        }
        else
        {
            BunCollider.enabled = true;
            EggCollider.enabled = true;
            dustBinCollider.enabled = true;
        }
        PlayerPrefs.SetInt("currentPlayingLevel", 1);
    }
    #endregion
    /// <summary>
    /// Applies every stored upgrade to the scene in a fixed order. It works through the ingredient
    /// unlocks, then the food sprite tiers, then the kitchen station counts, and finally the
    /// automatic-machine override. Each lookup passes 0 and false, and the returned value is used
    /// as the level and index.
    /// </summary>
    IEnumerator checkUpgrades()
    {
        // A zero-second wait still defers the rest of the method to a later frame, after Awake and
        // Start have completed.
        yield return new WaitForSeconds(0f);

        // For each ingredient level key, a false result from the lock lookup reveals that
        // ingredient's tabletop object. It also starts enableTut, which waits and decides whether
        // to show the intro overlay for that ingredient.
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("1-Levels-" + 8, false))
        {
            ScallionOntableObj.SetActive(true);
            StartCoroutine(enableTut());
        }
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("1-Levels-" + 12, false))
        {
            tomatoOnTableObj.SetActive(true);
            StartCoroutine(enableTut());
        }
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("1-Levels-" + 18, false))
        {
            cornMachineObj.SetActive(true);
            StartCoroutine(enableTut());
        }
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("1-Levels-" + 11, false))
        {
            lettuceObj.SetActive(true);
            StartCoroutine(enableTut());
        }

        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-1", 0, false);
        BunUpgradeValue = upgrdae;
        CustomerBunUpgrade = upgrdae;
        // All plate renderers share the same sprite tier. For example, with bun level 2 every
        // BunOnPlate shows BunOnPlateSprite[2] and the tray shows BunOnTableSprite[2].
        for (int i = 0; i < BunOnPlate.Length; i++)
        {
            BunOnPlate[i].sprite = BunOnPlateSprite[upgrdae];
        }
        BunOnTable.sprite = BunOnTableSprite[upgrdae];

        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-2", 0, false);
        BreadUpgradeValue = upgrdae;
        CustomerBreadUpgrade = upgrdae;
        for (int i = 0; i < BreadOnPlate.Length; i++)
        {
            BreadOnPlate[i].sprite = BreadOnPlateSprite[upgrdae];
        }
        BreadOnTable.sprite = BreadOnPlateSprite[upgrdae];

        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-0", 0, false);
        waterCupUpgradeValue = upgrdae;
        customerDrinkcupUpgrade = upgrdae;
        for (int i = 0; i < JuiceCup.Length; i++)
        {
            JuiceCup[i].sprite = JuiceCupSprite[upgrdae];
        }

        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-8", 0, false);
        customerCornUpgrade = upgrdae;
        for (int i = 0; i < CornFood.Length; i++)
        {
            CornFood[i].sprite = CornSprite[upgrdae];
        }

        // The omelette tier drives the cooked plate sprite, the tray sprite and all three
        // automatic-machine egg renderers, so switching modes keeps the same look.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-3", 0, false);
        customerOmeletteupgrade = upgrdae;
        for (int i = 0; i < OmeletteOnPlate.Length; i++)
        {
            OmeletteOnPlate[i].sprite = OmeletteCoocked[upgrdae];
        }
        EggOnTable.sprite = OmeletteOnTableSprite[upgrdae];
        MachineEgg_01.sprite = MachineEggSprite[upgrdae];
        MachineEgg_02.sprite = MachineEggSprite[upgrdae];
        MachineEgg_03.sprite = MachineEggSprite[upgrdae];

        // The chicken tier is always stored for customers and applied to the tray and machine. The
        // plate sprites are only replaced once the level-4 key reports false.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-4", 0, false);
        customerChickenUpgrade = upgrdae;
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("1-Levels-" + 4, false))
        {
            for (int i = 0; i < ChickenOnPlate.Length; i++)
            {
                ChickenOnPlate[i].sprite = ChickenCoocked[upgrdae];
            }
        }
        ChickenOnTable.sprite = ChickenOnTableSprite[upgrdae];
        MachineChicken_01.sprite = MachineChickenSprite[upgrdae];
        MachineChicken_02.sprite = MachineChickenSprite[upgrdae];
        MachineChicken_03.sprite = MachineChickenSprite[upgrdae];
        // Started whatever the unlocks are, so the level-4 chicken tutorial check inside enableTut
        // still runs when no ingredient above was unlocked.
        StartCoroutine(enableTut());

        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-5", 0, false);
        customerLettuceUpgrade = upgrdae;
        for (int i = 0; i < _LettuceOnPlate.Length; i++)
        {
            _LettuceOnPlate[i].sprite = LettuceServingSpriteSprite[upgrdae];
        }
        LettuceOnTable.sprite = LettucePlateOnTableSprite[upgrdae];
        Lettuce.sprite = LettuceServingSpriteSprite[upgrdae];

        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-6", 0, false);
        customerTomatoupgrade = upgrdae;
        for (int i = 0; i < _TomatoOnPlate.Length; i++)
        {
            _TomatoOnPlate[i].sprite = TomatoServingSprite[upgrdae];
        }
        TomatoOnTable.sprite = TomatoPlateOnTableSprite[upgrdae];
        Tomato.sprite = TomatoServingSprite[upgrdae];

        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-7", 0, false);
        customerScallionupgrade = upgrdae;
        for (int i = 0; i < _ScallionOnPlate.Length; i++)
        {
            _ScallionOnPlate[i].sprite = ScallionServingSprite[upgrdae];
        }
        ScallionOnTable.sprite = ScallionPlateOnTableSprite[upgrdae];
        Scallion.sprite = ScallionServingSprite[upgrdae];

        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("1-KitchenUpgrades-0", 0, false);
        drinkMachineUpgradeValue = upgrdae;
        // Exactly one drink machine stays on. With level 1 and three machines, index 1 is shown
        // and indexes 0 and 2 are hidden. A level at or above the length hides all of them.
        for (int i = 0; i < JuiceMachine.Length; i++)
        {
            if (i == upgrdae)
            {
                JuiceMachine[i].gameObject.SetActive(true);
            }
            else
            {
                JuiceMachine[i].gameObject.SetActive(false);
            }
        }

        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("1-FoodUpgrades-9", 0, false);
        CustomerExtraFood = upgrdae;
        for (int i = 0; i < ExtraFoodBerrySpriteRenderer.Length; i++)
        {
            ExtraFoodBerrySpriteRenderer[i].sprite = ExtraFoodBerrySprite[upgrdae];
        }

        // Every pot gets the sprite for the pot level, but only pots 0..level are activated. At
        // level 2 with four pots, pots 0, 1 and 2 are switched on and pot 3 is left as it was, not
        // deactivated. omelettePotOnTableObj must have an entry for each such index.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("1-KitchenUpgrades-1", 0, false);
        for (int i = 0; i < OmelettePot.Length; i++)
        {
            OmelettePot[i].sprite = omelettePotSprite[upgrdae];
            if (i <= upgrdae)
            {
                omelettePotOnTableObj[i].SetActive(true);
            }
        }


        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("1-KitchenUpgrades-2", 0, false);
        // Same pattern as the omelette pots, with the extra condition that the level-4 key must
        // report false before any chicken pot is shown on the table.
        for (int i = 0; i < ChickenPot.Length; i++)
        {
            ChickenPot[i].sprite = chickenPotsprite[upgrdae];
            if (!GlobalDataHandler.instance.setMissionTypeLockStatus("1-Levels-" + 4, false) && i <= upgrdae)
            {
                chickenPotOnTableObj[i].SetActive(true);
            }
        }

        // The corn machine level is stored first. The selection of machine and corn pieces only
        // happens when the level-18 key reports false.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("1-KitchenUpgrades-6", 0, false);
        CornMachineUpgradeValue = upgrdae;
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("1-Levels-" + 18, false))
        {
            for (int i = 0; i < CornMachine.Length; i++)
            {
                if (i == upgrdae)
                {
                    CornMachine[i].gameObject.SetActive(true);
                }
                else
                {
                    CornMachine[i].gameObject.SetActive(false);
                }
            }
            // The trailing break makes this loop run at most once, and not at all when CornMachine
            // is empty. Levels 0 and 1 show one corn piece, level 2 shows two, level 3 shows
            // three, and any other value shows none.
            int index = 0;
            while (index < CornMachine.Length)
            {
                switch (upgrdae)
                {
                    case 0:
                        CornObject[0].SetActive(true);
                        break;
                    case 1:
                        CornObject[0].SetActive(true);
                        break;
                    case 2:
                        CornObject[0].SetActive(true);
                        CornObject[1].SetActive(true);
                        break;
                    case 3:
                        for (int j = 0; j < 3; j++)
                        {
                            CornObject[j].SetActive(true);
                        }
                        break;
                }
                break;
            }
        }
        // The bun-slot level decides how many tabletop slots and lock overlays start visible.
        // Levels 2 and 3 hand off to playLockAnimationOmelette for the staged unlock.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("1-KitchenUpgrades-3", 0, false);
        {
            int i = 0;
            // Runs the switch once at most because of the trailing break. An empty BunTabletop
            // skips it.
            while (i < BunTabletop.Length)
            {
                switch (upgrdae)
                {
                    case 0:
                        BunTabletop[0].SetActive(false);
                        OmelettePlacesObjectLock[0].SetActive(true);
                        break;
                    case 1:
                        BunTabletop[0].SetActive(true);
                        OmelettePlacesObjectLock[0].SetActive(false);
                        break;
                    case 2:
                        BunTabletop[0].SetActive(true);
                        OmelettePlacesObjectLock[0].SetActive(false);
                        // Only slot 0 is opened here. The coroutine opens slot 1 either at once,
                        // if already recorded in PlayerPrefs, or after the lock animation.
                        StartCoroutine(playLockAnimationOmelette(upgrdae));
                        break;
                    case 3:
                        BunTabletop[0].SetActive(true);
                        // Slot 1 is shown up front only when its unlock was recorded on an earlier
                        // run. Otherwise the coroutine animates it together with slot 2.
                        if (PlayerPrefs.GetInt("LockOmeletteUpgrade2") == 1)
                        {
                            BunTabletop[1].SetActive(true);
                            OmelettePlacesObjectLock[1].SetActive(false);
                        }
                        OmelettePlacesObjectLock[0].SetActive(false);
                        StartCoroutine(playLockAnimationOmelette(upgrdae));
                        break;
                }
                break;
            }
        }

        // Chicken content is set up only when the level-4 key reports false. This includes the
        // bread tray, the chicken tray and the chicken-slot layout, which mirrors the bun-slot
        // switch above.
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("1-Levels-" + 4, false))
        {
            BreadOntableObj.SetActive(true);
            // When the lookup with default 1 returns 0, the same key is called again with value 1
            // and the last argument true. The level read just below is then taken after that call.
            if (GlobalDataHandler.instance.setUpgradeStatus("1-KitchenUpgrades-" + 4, 1, false) == 0)
            {
                GlobalDataHandler.instance.setUpgradeStatus("1-KitchenUpgrades-" + 4, 1, true);
            }

            chickenOnTableGameObject.SetActive(true);
            // Level 0 shows the lock on slot 0, level 1 opens slot 0, and levels 2 and 3 open slot
            // 0 and defer the rest to playLockAnimationChicken.
            upgrdae = GlobalDataHandler.instance.setUpgradeStatus("1-KitchenUpgrades-4", 0, false);
            int i = 0;

            while (i < BreadTableTop.Length)
            {
                switch (upgrdae)
                {
                    case 0:
                        BreadTableTop[0].SetActive(false);
                        ChickenPlacesObjectLock[0].SetActive(true);
                        break;
                    case 1:
                        BreadTableTop[0].SetActive(true);
                        ChickenPlacesObjectLock[0].SetActive(false);
                        break;
                    case 2:
                        BreadTableTop[0].SetActive(true);
                        ChickenPlacesObjectLock[0].SetActive(false);
                        StartCoroutine(playLockAnimationChicken(upgrdae));
                        break;
                    case 3:
                        BreadTableTop[0].SetActive(true);
                        if (PlayerPrefs.GetInt("LockChickenUpgrade2") == 1)
                        {
                            BreadTableTop[1].SetActive(true);
                            ChickenPlacesObjectLock[1].SetActive(false);
                        }
                        ChickenPlacesObjectLock[0].SetActive(false);
                        StartCoroutine(playLockAnimationChicken(upgrdae));
                        break;
                }
                break;
            }
        }
        // Warmers follow the pot pattern: all get the level's sprite, and warmers 0..level are
        // activated only once the level-4 key reports false.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("1-KitchenUpgrades-5", 0, false);
        for (int i = 0; i < Warmers.Length; i++)
        {
            Warmers[i].sprite = WarmerSprites[upgrdae];
            if (!GlobalDataHandler.instance.setMissionTypeLockStatus("1-Levels-" + 4, false) && i <= upgrdae)
            {
                foodWarmerPot[i].SetActive(true);
            }
        }

        // Runs last so that, in automatic-machine mode, the egg and chicken trays stay hidden even
        // if earlier steps or Awake turned them on.
        if (GlobalDataHandler.instance.getCurrentAutoMaticMachineBool(Convert.ToInt32(DynamicUIScript.instance.ArenaNum)))
        {
            EggOnTable.gameObject.SetActive(false);
            ChickenOnTable.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Staged unlock of chicken serving slots for level 2 or 3. If the slot was already recorded in
    /// PlayerPrefs, it opens at once. Otherwise, after 3 seconds the new lock overlays appear with
    /// their animators running, and after another 1.5 seconds the unlock is recorded and the slots
    /// are shown. Values other than 2 or 3 only wait.
    /// </summary>
    IEnumerator playLockAnimationChicken(int num)
    {
        // Phase one restores slots that earlier runs recorded, so a returning player sees them
        // without any delay.
        switch (num)
        {
            case 2:
                if (PlayerPrefs.GetInt("LockChickenUpgrade2") == 1)
                {
                    BreadTableTop[0].SetActive(true);
                    BreadTableTop[1].SetActive(true);
                    ChickenPlacesObjectLock[0].SetActive(false);
                    ChickenPlacesObjectLock[1].SetActive(false);
                }
                break;

            case 3:
                if (PlayerPrefs.GetInt("LockChickenUpgrade3") == 1)
                {
                    BreadTableTop[0].SetActive(true);
                    BreadTableTop[1].SetActive(true);
                    BreadTableTop[2].SetActive(true);

                    ChickenPlacesObjectLock[0].SetActive(false);
                    ChickenPlacesObjectLock[1].SetActive(false);
                    ChickenPlacesObjectLock[2].SetActive(false);
                }
                break;
        }

        // Scaled time is used here, so the pauses stretch or stop with Time.timeScale.
        yield return new WaitForSeconds(3f);

        switch (num)
        {
            case 2:

                if (PlayerPrefs.GetInt("LockChickenUpgrade2") == 0)
                {
                    ChickenPlacesObjectLock[0].SetActive(false);
                    ChickenPlacesObjectLock[1].SetActive(true);
                    chickenLockanim[1].enabled = true;
                }
                break;

            case 3:
                if (PlayerPrefs.GetInt("LockChickenUpgrade3") == 0)
                {
                    // For level 3, if slot 1 was never recorded, both locks 1 and 2 animate.
                    // Otherwise only lock 2 does, because slot 1 is already open.
                    if (PlayerPrefs.GetInt("LockChickenUpgrade2") == 0)
                    {
                        ChickenPlacesObjectLock[0].SetActive(false);
                        ChickenPlacesObjectLock[1].SetActive(true);
                        ChickenPlacesObjectLock[2].SetActive(true);
                        chickenLockanim[1].enabled = true;
                        chickenLockanim[2].enabled = true;
                    }
                    else
                    {
                        ChickenPlacesObjectLock[0].SetActive(false);
                        ChickenPlacesObjectLock[1].SetActive(false);
                        ChickenPlacesObjectLock[2].SetActive(true);
                        chickenLockanim[2].enabled = true;
                    }
                }
                break;

        }

        // Phase three records the unlock before revealing the slots, so later loads take the
        // immediate branch in phase one instead of replaying the animation.
        yield return new WaitForSeconds(1.5f);

        switch (num)
        {
            case 2:
                if (PlayerPrefs.GetInt("LockChickenUpgrade2") == 0)
                {
                    PlayerPrefs.SetInt("LockChickenUpgrade2", 1);
                    ChickenPlacesObjectLock[0].SetActive(false);
                    ChickenPlacesObjectLock[1].SetActive(false);
                    BreadTableTop[0].SetActive(true);
                    BreadTableTop[1].SetActive(true);
                    BreadTableTop[2].SetActive(false);
                }
                break;

            case 3:

                if (PlayerPrefs.GetInt("LockChickenUpgrade3") == 0)
                {
                    PlayerPrefs.SetInt("LockChickenUpgrade3", 1);
                    // Recording level 3 also records level 2, since all three slots are open after
                    // this point.
                    PlayerPrefs.SetInt("LockChickenUpgrade2", 1);
                    ChickenPlacesObjectLock[0].SetActive(false);
                    ChickenPlacesObjectLock[1].SetActive(false);
                    ChickenPlacesObjectLock[2].SetActive(false);
                    BreadTableTop[0].SetActive(true);
                    BreadTableTop[1].SetActive(true);
                    BreadTableTop[2].SetActive(true);
                }
                break;
        }
    }

    /// <summary>
    /// Bun-slot counterpart of playLockAnimationChicken, with the same three phases and timings. It
    /// uses the LockOmeletteUpgrade keys, BunTabletop and the omelette lock objects and animators.
    /// For example, at level 3 with only the level-2 key set, phase two animates lock 2 alone and
    /// phase three opens all three slots.
    /// </summary>
    IEnumerator playLockAnimationOmelette(int num)
    {
        switch (num)
        {
            case 2:
                if (PlayerPrefs.GetInt("LockOmeletteUpgrade2") == 1)
                {
                    BunTabletop[0].SetActive(true);
                    BunTabletop[1].SetActive(true);
                    OmelettePlacesObjectLock[0].SetActive(false);
                    OmelettePlacesObjectLock[1].SetActive(false);
                }
                break;

            case 3:
                if (PlayerPrefs.GetInt("LockOmeletteUpgrade3") == 1)
                {
                    BunTabletop[0].SetActive(true);
                    BunTabletop[1].SetActive(true);
                    BunTabletop[2].SetActive(true);

                    OmelettePlacesObjectLock[0].SetActive(false);
                    OmelettePlacesObjectLock[1].SetActive(false);
                    OmelettePlacesObjectLock[2].SetActive(false);
                }
                break;
        }

        yield return new WaitForSeconds(3f);

        switch (num)
        {
            case 2:

                if (PlayerPrefs.GetInt("LockOmeletteUpgrade2") == 0)
                {
                    OmelettePlacesObjectLock[0].SetActive(false);
                    OmelettePlacesObjectLock[1].SetActive(true);
                    omletteLockAnim[1].enabled = true;
                }
                break;

            case 3:
                if (PlayerPrefs.GetInt("LockOmeletteUpgrade3") == 0)
                {
                    if (PlayerPrefs.GetInt("LockOmeletteUpgrade2") == 0)
                    {
                        OmelettePlacesObjectLock[0].SetActive(false);
                        OmelettePlacesObjectLock[1].SetActive(true);
                        OmelettePlacesObjectLock[2].SetActive(true);
                        omletteLockAnim[1].enabled = true;
                        omletteLockAnim[2].enabled = true;
                    }
                    else
                    {
                        OmelettePlacesObjectLock[0].SetActive(false);
                        OmelettePlacesObjectLock[1].SetActive(false);
                        OmelettePlacesObjectLock[2].SetActive(true);
                        omletteLockAnim[2].enabled = true;
                    }
                }
                break;

        }

        yield return new WaitForSeconds(1.5f);

        switch (num)
        {
            case 2:
          
                if (PlayerPrefs.GetInt("LockOmeletteUpgrade2") == 0)
                {
                    PlayerPrefs.SetInt("LockOmeletteUpgrade2", 1);
                    OmelettePlacesObjectLock[0].SetActive(false);
                    OmelettePlacesObjectLock[1].SetActive(false);
                    BunTabletop[0].SetActive(true);
                    BunTabletop[1].SetActive(true);
                    BunTabletop[2].SetActive(false);
                }
                break;

            case 3:

                if (PlayerPrefs.GetInt("LockOmeletteUpgrade3") == 0)
                {
                    PlayerPrefs.SetInt("LockOmeletteUpgrade3", 1);
                    PlayerPrefs.SetInt("LockOmeletteUpgrade2", 1);
                    OmelettePlacesObjectLock[0].SetActive(false);
                    OmelettePlacesObjectLock[1].SetActive(false);
                    OmelettePlacesObjectLock[2].SetActive(false);
                    BunTabletop[0].SetActive(true);
                    BunTabletop[1].SetActive(true);
                    BunTabletop[2].SetActive(true);
                }
                break;

        }
    }

  #region CheckStart
    /// <summary>
    /// Entry point for advancing the bun tutorial. It does nothing unless the current level is 1.
    /// </summary>
    public void tutStart01()
    {
        if (DynamicUIScript.instance.LevelHitNumber == 1)
        {
            StartCoroutine(nextTutBun());
        }
    }

    /// <summary>
    /// Advances the bun tutorial by one step per call. It hides the overlay child at the current
    /// count, increments count, waits 0.1 seconds of real time, then reveals the next step. The
    /// reveal may also enable the collider that step needs.
    /// </summary>
    public System.Collections.IEnumerator nextTutBun()
    {
        // Cases 0 to 8 each hide child count and move to the next step. Any count outside 0 to 9
        // skips the hide but still waits and checks the reveal switch.
        switch (count)
        {

            case 0:
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                count += 1;
                break;

            case 1:
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                count += 1;
                break;

            case 2:
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                count += 1;
                break;

            case 3:
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                count += 1;
                break;

            case 4:
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                count += 1;
                break;

            case 5:
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                count += 1;
                break;

            case 6:
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                count += 1;
                break;

            case 7:
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                count += 1;
                break;

            case 8:
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                count += 1;
                break;

            // The last bun step hides child 9 and re-enables all three colliders. On the first
            // tutorial run at level 1 it also starts the regular customer flow and marks the menu
            // tutorials as seen. count becomes 10, which has no reveal case.
            case 9:
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                {
                    if ((PlayerPrefs.GetInt("Menu01tut") == 0) && (DynamicUIScript.instance.LevelHitNumber == 1))
                    {
                        CustomerHandlerScript._instance.startBringCustomers();
                        PlayerPrefs.SetInt("Menu01tut", 1);
                        PlayerPrefs.SetInt("MainMenutut", 1);
                    }
                    BunCollider.enabled = true;
                    EggCollider.enabled = true;
                    dustBinCollider.enabled = true;
                    count++;
                }
                break;

        }
        // Real-time waiting keeps the tutorial advancing even if Time.timeScale has been set to
        // zero.
        yield return new WaitForSecondsRealtime(0.1f);
        // Reveals enable colliders progressively: step 1 makes the bun tappable and step 2 the
        // egg.
        switch (count)
        {
            case 1:
                {
                    BunCollider.enabled = true;
                    tutObjects.transform.GetChild(count).gameObject.SetActive(true);
                }
                break;

            case 2:
                EggCollider.enabled = true;
                tutObjects.transform.GetChild(count).gameObject.SetActive(true);
                break;

            case 3:
                tutObjects.transform.GetChild(count).gameObject.SetActive(true);
                break;

            case 4:
                tutObjects.transform.GetChild(count).gameObject.SetActive(true);
                break;

            case 5:
                tutObjects.transform.GetChild(count).gameObject.SetActive(true);
                break;

            case 6:
                tutObjects.transform.GetChild(count).gameObject.SetActive(true);
                break;

            // Step 7 shows no overlay here. It brings in two tutorial customers instead.
            case 7:
                StartCoroutine(CustomerHandlerScript._instance.BringTutCustomers(2));
                break;

            case 8:
                tutObjects.transform.GetChild(count).gameObject.SetActive(true);
                break;

            case 9:
                tutObjects.transform.GetChild(count).gameObject.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Entry point for advancing the chicken tutorial. It does nothing unless the current level is
    /// 4.
    /// </summary>
    public void tutStart02()
    {
        if (DynamicUIScript.instance.LevelHitNumber == 4)
        {
            StartCoroutine(nextTutChicken());
        }
    }

    /// <summary>
    /// Advances the chicken tutorial using the same shared count, with its steps placed at children
    /// 11 to 19. Each call hides the current child, increments count, waits 0.1 seconds of real
    /// time and shows the next child.
    /// </summary>
    public IEnumerator nextTutChicken()
    {
        // A fresh count of 0 is moved to 11, so the chicken steps never reuse the bun tutorial's
        // children 0 to 10.
        if (count == 0)
        {
            count = 11;
        }
        switch (count)
        {
            case 11:
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                count += 1;
                break;

            case 12:
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                count += 1;
                break;

            case 13:
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                count += 1;
                break;

            case 14:
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                count += 1;
                break;

            case 15:
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                count += 1;
                break;

            case 16:
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                count += 1;
                break;

            case 17:
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                count += 1;
                break;

            case 18:
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                count += 1;
                break;

            // The final step waits 2 real seconds before hiding its overlay. It re-enables every
            // collider, including chicken and bread, and starts the customer flow only the first
            // time, tracked by Arena01Tut_03.
            case 19:
                yield return new WaitForSecondsRealtime(2f);
                tutObjects.transform.GetChild(count).gameObject.SetActive(false);
                {
                    count++;


                    if ((PlayerPrefs.GetInt("Arena01Tut_03") == 0))
                    {
                        CustomerHandlerScript._instance.startBringCustomers();
                        PlayerPrefs.SetInt("Arena01Tut_03", 1);
                    }
                    BunCollider.enabled = true;
                    EggCollider.enabled = true;
                    dustBinCollider.enabled = true;
                    chickenCollider.enabled = true;
                    breadChicken.enabled = true;
                }
                break;

        }
        yield return new WaitForSecondsRealtime(0.1f);
        switch (count)
        {
            case 12:
                tutObjects.transform.GetChild(count).gameObject.SetActive(true);
                chickenCollider.enabled = true;
                break;
            case 13:
                tutObjects.transform.GetChild(count).gameObject.SetActive(true);
                break;
            case 14:
                tutObjects.transform.GetChild(count).gameObject.SetActive(true);
                break;
            case 15:
                tutObjects.transform.GetChild(count).gameObject.SetActive(true);
                chickenCollider.enabled = true;
                break;

            case 16:
                tutObjects.transform.GetChild(count).gameObject.SetActive(true);
                break;

            case 17:
                tutObjects.transform.GetChild(count).gameObject.SetActive(true);
                break;

            case 18:
                tutObjects.transform.GetChild(count).gameObject.SetActive(true);
                break;

            // Showing step 19 immediately starts another call. That call takes the step-19 branch,
            // so the tutorial finishes by itself about 2 seconds later without player input.
            case 19:
                tutObjects.transform.GetChild(count).gameObject.SetActive(true);
                StartCoroutine(nextTutChicken());
                break;
        }
    }
    #endregion

    /// <summary>
    /// Deactivates the given object. Passing null throws when SetActive is called.
    /// </summary>
    public void disableGameObject(GameObject obj)
    {
        obj.SetActive(false);
    }

    /// <summary>
    /// May be started several times per load, once for each unlocked ingredient plus once
    /// unconditionally. Each run waits 3 seconds, then shows the intro overlay for an ingredient
    /// only when that ingredient is unlocked and the current level is the one that introduces it.
    /// Children 20, 23, 24 and 25 are the scallion, lettuce, tomato and corn overlays.
    /// </summary>
    IEnumerator enableTut()
    {
        // The PlayerPrefs flags set below make the scallion, tomato and lettuce overlays show
        // once, even though several copies of this coroutine run.
        yield return new WaitForSeconds(3f);

        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("1-Levels-" + 8, false) && DynamicUIScript.instance.LevelHitNumber == 8)
        {
            if (PlayerPrefs.GetInt("Scallion") != 1)
            {
                instance.tutObjects.transform.GetChild(20).gameObject.SetActive(true);
                PlayerPrefs.SetInt("Scallion", 1);
            }
        }
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("1-Levels-" + 12, false) && DynamicUIScript.instance.LevelHitNumber == 12)
        {
            if (PlayerPrefs.GetInt("Tomato") != 1)
            {
                instance.tutObjects.transform.GetChild(24).gameObject.SetActive(true);
                PlayerPrefs.SetInt("Tomato", 1);
            }
        }
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("1-Levels-" + 18, false) && DynamicUIScript.instance.LevelHitNumber == 18)
        {
            if (PlayerPrefs.GetInt("CornMachine") != 1)
            {
                instance.tutObjects.transform.GetChild(25).gameObject.SetActive(true);
            }
        }
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("1-Levels-" + 11, false) && DynamicUIScript.instance.LevelHitNumber == 11)
        {
            if (PlayerPrefs.GetInt("Lettuce") != 1)
            {
                instance.tutObjects.transform.GetChild(23).gameObject.SetActive(true);
                PlayerPrefs.SetInt("Lettuce", 1);
            }
        }

        // Starts the chicken tutorial on the first play of level 4. The level name must contain
        // "4" and the hit number must equal 4. It shows child 11, the first chicken step, and
        // blocks the bun, egg, bin and chicken colliders until nextTutChicken enables them again.
        if ((PlayerPrefs.GetInt("Arena01Tut_03") == 0) && GUIScript.instance.levelSelect.LevelNumber.Contains("4") && (DynamicUIScript.instance.LevelHitNumber == 4))
        {
            tutObjects.transform.GetChild(11).gameObject.SetActive(true);
            BunCollider.enabled = false;
            EggCollider.enabled = false;
            dustBinCollider.enabled = false;
            chickenCollider.enabled = false;
        }
    }
}
