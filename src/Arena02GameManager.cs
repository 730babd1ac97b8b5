/*
 * Sets up the kitchen scene for one arena. A single shared instance reads saved upgrade levels and
 * mission lock states from GlobalDataHandler, then shows the matching sprites and objects. Awake
 * registers the instance, chooses between the automatic machine and the burner with its table
 * pots, and starts checkUpgrades. Start resets the per-level task counters. checkUpgrades yields
 * once, then, for each upgrade key, uses the returned level as an index into sprite arrays or as a
 * count of objects to activate. The food-table step starts playLockAnimation, whose PlayerPrefs
 * flags make each slot-unlock animation play until its flag is saved and be skipped afterwards.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Arena02GameManager : MonoBehaviour
{
    #region DECLARATION
    /// <summary>
    /// Shared reference set by the first instance to run Awake; other scripts can reach the manager
    /// through it.
    /// </summary>
    public static Arena02GameManager instance;
    /// <summary>
    /// Task counters for the current level; Start sets all five to zero.
    /// </summary>
    public int lonsterNumTask, IcecreamsNumTask, JuiceNumTask, FishServedNumTask, CoinClickNumTask;
    public int clientServedTime;
    public bool foodWarmerBool;
    public GameObject[] FoodOnTable;
    public GameObject[] JuiceMachine;
    public GameObject[] IceCreamMachine;

    [Header("-- On Pan Food --")]
    public SpriteRenderer[] Lobster;
    [Header("-- On Pan Food --")]
    public SpriteRenderer[] Shrimps;
    [Header("-- On Pan Food --")]
    public SpriteRenderer[] Fish;
    [Header("-- On Pan Food --")]
    public SpriteRenderer[] JuiceCup;
    [Header("-- On Pan Food --")]
    public SpriteRenderer[] IceCreamCup;

    /// <summary>
    /// Sprite arrays indexed directly by a saved upgrade level, so each one needs an entry for
    /// every level that setUpgradeStatus can return for its key.
    /// </summary>
    public Sprite[] LobsterUncooked;
    public Sprite[] LobsterCoocked;
    public Sprite[] LobsterCoockedOnPlate;
    public Sprite[] LobsterOverCoocked;
    public Sprite[] ShrimpsUncooked;
    public Sprite[] ShrimpsCoocked;
    public Sprite[] ShrimpsCoockedOnPlate;
    public Sprite[] ShrimpsOverCoocked;
    public Sprite[] FishUncooked;
    public Sprite[] FishCoocked;
    public Sprite[] FishCoockedOnPlate;
    public Sprite[] FishOverCoocked;
    public Sprite[] LobsterOnTableSprite;
    public Sprite[] ShrimpsOnTableSprite;
    public Sprite[] FishOnTableSpriteSprite;
    public Sprite[] LemonPlateOnTableSpriteSprite;
    public Sprite[] LemonServingSpriteSprite;
    public Sprite[] LemonOnPlateSpriteSprite;
    public Sprite[] CeleryPlateOnTableSprite;
    public Sprite[] CeleryServingSprite;
    public Sprite[] SucePlateOnTableSprite;
    public Sprite[] SauceServingSprite;
    public Sprite[] lobsterPotSprite;
    public Sprite[] ShrimpsPotsprite;
    public Sprite[] FishPotsprite;
    public Sprite[] plateSprites;
    public Sprite[] WarmerSprites;
    public Sprite[] platesUnderTableSprite;
    public Sprite[] JuiceCupSprite;
    public Sprite[] IceCreamCupSprite;
    public Sprite[] IceCreamSprite;
    public Sprite LobsterCookedOnBoiler;
    public Sprite LobsterOverCookedOnBoiler;

    [Header("-- On Plate Food --")]
    public SpriteRenderer[] LobsterOnPlate;
    [Header("-- On Plate Food --")]
    public SpriteRenderer[] ShrimpsOnPlate;
    [Header("-- On Plate Food --")]
    public SpriteRenderer[] FishOnPlate;
    [Header("-- On Plate Food --")]
    public SpriteRenderer[] _CeleryOnPlate;
    [Header("-- On Plate Food --")]
    public SpriteRenderer[] _LemonOnPlate;
    [Header("-- On Plate Food --")]
    public SpriteRenderer[] _SauceOnPlate;

    public SpriteRenderer[] PlateOnTable;
    public SpriteRenderer[] PlateUnderTable;
    public SpriteRenderer[] LobsterPot,
     ShrimpsPot,
      FishPot,
       Warmers;
    public SpriteRenderer LobsterOnTable, ShrimpsOnTable, FishOntable, LeamonOnTable, Leamon, CeleryOnTable, Celery, SauceOnTable, Sauce;

    /// <summary>
    /// Scratch value that holds each upgrade level in turn inside checkUpgrades; it is overwritten
    /// before every group is applied.
    /// </summary>
    int upgrdae;
    public int waterCupUpgradeValue;
    public int drinkMachineUpgradeValue;
    public int IceCreamMachineUpgradeValue;

    public Sprite[] CustomerDrinkCups,
        CustomerLobster,
        Customershrimps,
        CustomerFish,
        CustomerCelery,
        CustomerLemon,
        Customersauce,
        CustomerPlate,
        CustomerIceCreamCup,
        CustomerIceCream;

    /// <summary>
    /// Copies of the food and cup upgrade levels, filled in by checkUpgrades next to the kitchen
    /// sprites they match.
    /// </summary>
    public int customerDrinkcupUpgrade, customerLobsterupgrade, customershrimpsUpgrade, customerFishUpgrade, customerCeleryUpgrade, customerLemonupgrade, customerSauceupgrade, customerPlateUpgrade, customerIceCreamCupUpgrade,
        customerIceCreamMachineUpgrade;
    public int CustomerExtraFood;

    //kitchen upgrade
    public GameObject[] foodPlacesObject,
        foodPlacesObjectLock,
        LobsterPotsObject,
        shrimpsPotObject,
        FishPotsObject,
        WarmersObject,
        IceCreamCupsObject;
    public GameObject IceCreamMachineObject,
        SauceObject,
        LobsterPotOnTable,
         ShrimpsPotOnTable,
          FishPotOnTable;
    /// <summary>
    /// Animators for the food-place locks, indexed by slot; playLockAnimation enables entries 1 to
    /// 5 depending on the table level.
    /// </summary>
    public Animator[] foodPlacesObjectLockAnimation;
    public GameObject burnerStone,autoMaticMachine,NoRackStand_autoMaticMachine;
    public SpriteRenderer autoLobster, autoShrimps,autoFish;
    public Sprite[] autoLobsterSprite, autoShrimpSprite, autoFishSprite;
    
    //extraFood
    public Sprite[] ExtraFoodBerrySprite, ExtraFoodBerryCustomerSprite;
    public SpriteRenderer[] ExtraFoodBerrySpriteRenderer;
    #endregion
    /// <summary>
    /// Keeps the first manager as instance and destroys the GameObject of any later one, then lays
    /// out the cooking station for the automatic machine setting of the current arena.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
        DBAccessBridge.instanceDB.StartCurrentLevel();
        // ArenaNum is converted with Convert.ToInt32 and used as the key for the automatic-machine
        // flag.
        if (GlobalDataHandler.instance.getCurrentAutoMaticMachineBool(System.Convert.ToInt32(DynamicUIScript.instance.ArenaNum)))
        {
            //burner stone
            burnerStone.SetActive(false);
            //automatic machine
            autoMaticMachine.SetActive(true);
            //pot
            LobsterPotOnTable.SetActive(false); ShrimpsPotOnTable.SetActive(false); FishPotOnTable.SetActive(false);
            NoRackStand_autoMaticMachine.SetActive(false);
        }
        else
        {
            // Without the automatic machine only the lobster pot starts visible; checkUpgrades can
            // show the shrimp and fish pots later, once their level locks are cleared.
            LobsterPotOnTable.SetActive(true);
            ShrimpsPotOnTable.SetActive(false);
            FishPotOnTable.SetActive(false);
            burnerStone.SetActive(true);
            autoMaticMachine.SetActive(false);
            NoRackStand_autoMaticMachine.SetActive(true);

        }
        // Runs after the layout above, so the upgrade pass can override which pots are active.
        StartCoroutine(checkUpgrades());
    }
    // Start is called before the first frame update
    void Start()
    {
        // Start runs after Awake, so these counters are reset even though checkUpgrades has
        // already been started.
        lonsterNumTask = 0; IcecreamsNumTask = 0; JuiceNumTask = 0; FishServedNumTask = 0; CoinClickNumTask = 0;
        clientServedTime = 0;
        // Saves 5 under currentPlayingLevel every time the scene starts.
        PlayerPrefs.SetInt("currentPlayingLevel", 5);
    }

    /// <summary>
    /// Applies every saved upgrade level to the scene. Each block reads a level and either swaps
    /// sprites to that index or activates objects up to it. A level outside an array's range makes
    /// the indexing throw, which stops the rest of the coroutine.
    /// </summary>
    IEnumerator checkUpgrades()
    {
        // Yields once, so everything below runs on a later frame instead of inside Awake.
        yield return new WaitForSeconds(0.0f);
        // The shrimp pot appears only when the level-4 lock check returns false and the arena has
        // no automatic machine; the fish pot check below uses level 16 the same way.
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("2-Levels-" + 4, false) && !GlobalDataHandler.instance.getCurrentAutoMaticMachineBool(System.Convert.ToInt32(DynamicUIScript.instance.ArenaNum)))
        {
            ShrimpsPotOnTable.SetActive(true);
        }

        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("2-Levels-" + 6, false))
        {
            IceCreamMachineObject.SetActive(true);
        }
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("2-Levels-" + 16, false) && !GlobalDataHandler.instance.getCurrentAutoMaticMachineBool(System.Convert.ToInt32(DynamicUIScript.instance.ArenaNum)))
        {
            FishPotOnTable.SetActive(true);
        }
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("2-Levels-" + 26, false))
        {
            SauceObject.SetActive(true);
        }
        //water cup
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-0", 0, false);
        // One water-cup level feeds both the kitchen value and the customer value.
        waterCupUpgradeValue = upgrdae;
        customerDrinkcupUpgrade = upgrdae;
        // Every juice cup gets the same sprite; for example level 2 sets each JuiceCup to
        // JuiceCupSprite[2].
        for (int i = 0; i < JuiceCup.Length; i++)
        {
            JuiceCup[i].sprite = JuiceCupSprite[upgrdae];
        }
        //IceCream Cup
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-7", 0, false);
        customerIceCreamCupUpgrade = upgrdae;
        for (int i = 0; i < IceCreamCup.Length; i++)
        {
            IceCreamCup[i].sprite = IceCreamCupSprite[upgrdae];
        }
        //lobster Sprite
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-1", 0, false);
        customerLobsterupgrade = upgrdae;
        for (int i = 0; i < LobsterOnPlate.Length; i++)
        {
            // Each lobster upgrade level sets three views at once: the cooked plate sprite, the
            // sprite on the table, and the sprite in the automatic machine.
            LobsterOnPlate[i].sprite = LobsterCoockedOnPlate[upgrdae];
        }
        LobsterOnTable.sprite = LobsterOnTableSprite[upgrdae];
        autoLobster.sprite = autoLobsterSprite[upgrdae];
        //shrimps
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-4", 0, false);
        customershrimpsUpgrade = upgrdae;
        for (int i = 0; i < ShrimpsOnPlate.Length; i++)
        {
            ShrimpsOnPlate[i].sprite = ShrimpsCoockedOnPlate[upgrdae];
        }
        ShrimpsOnTable.sprite = ShrimpsOnTableSprite[upgrdae];
        autoShrimps.sprite = autoShrimpSprite[upgrdae];
        //Fish
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-6", 0, false);
        customerFishUpgrade = upgrdae;
        for (int i = 0; i < FishOnPlate.Length; i++)
        {
            FishOnPlate[i].sprite = FishCoockedOnPlate[upgrdae];
        }
        FishOntable.sprite = FishOnTableSpriteSprite[upgrdae];
        autoFish.sprite = autoFishSprite[upgrdae];
        //lemon
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-3", 0, false);
        customerLemonupgrade = upgrdae;
        for (int i = 0; i < _LemonOnPlate.Length; i++)
        {
            _LemonOnPlate[i].sprite = LemonOnPlateSpriteSprite[upgrdae];
        }
        LeamonOnTable.sprite = LemonPlateOnTableSpriteSprite[upgrdae];
        Leamon.sprite = LemonServingSpriteSprite[upgrdae];
        //Celery
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-2", 0, false);
        customerCeleryUpgrade = upgrdae;
        for (int i = 0; i < _CeleryOnPlate.Length; i++)
        {
            // Plate celery uses CeleryServingSprite, the same array as the Celery renderer; sauce
            // below works the same way with SauceServingSprite.
            _CeleryOnPlate[i].sprite = CeleryServingSprite[upgrdae];
        }
        CeleryOnTable.sprite = CeleryPlateOnTableSprite[upgrdae];
        Celery.sprite = CeleryServingSprite[upgrdae];
        //Sauce
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-5", 0, false);
        customerSauceupgrade = upgrdae;
        for (int i = 0; i < _SauceOnPlate.Length; i++)
        {
            _SauceOnPlate[i].sprite = SauceServingSprite[upgrdae];
        }
        SauceOnTable.sprite = SucePlateOnTableSprite[upgrdae];
        Sauce.sprite = SauceServingSprite[upgrdae];

        //ExtraFoodUpgrade
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaFoodUpgrades-8", 0, false);
        CustomerExtraFood = upgrdae;
        for (int i = 0; i < ExtraFoodBerrySpriteRenderer.Length; i++)
        {
            ExtraFoodBerrySpriteRenderer[i].sprite = ExtraFoodBerrySprite[upgrdae];
        }

        //juice Machine 
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaKitchenUpgrades-0", 0, false);
        drinkMachineUpgradeValue = upgrdae;
        // Only the machine whose index equals the level stays active; with three machines and
        // level 1, machine 1 is shown and machines 0 and 2 are hidden.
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
        //lobster Pot And Pool
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaKitchenUpgrades-1", 0, false);
        // Only the first pot renderer takes the upgraded sprite.
        LobsterPot[0].sprite = lobsterPotSprite[upgrdae];
        // Activates pool objects 0 through the level and never hides any; level 2 shows objects 0,
        // 1 and 2. The fixed bound of 4 means a level of 3 or higher needs four entries in
        // LobsterPotsObject.
        for (int i = 0; i < 4; i++)
        {
            if (i <= upgrdae)
            {
                LobsterPotsObject[i].SetActive(true);
            }
        }

        //shrimp Pot And Pool
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaKitchenUpgrades-2", 0, false);
        ShrimpsPot[0].sprite = ShrimpsPotsprite[upgrdae];
        for (int i = 0; i < 4; i++)
        {
            // Shrimp pools are shown only when the level-4 lock check returns false; fish pools
            // below depend on the level-16 check instead.
            if (!GlobalDataHandler.instance.setMissionTypeLockStatus("2-Levels-" + 4, false))
            {
                if (i <= upgrdae)
                {
                    shrimpsPotObject[i].SetActive(true);
                }
            }
        }
        //fish Pot And Pool
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaKitchenUpgrades-3", 0, false);
        FishPot[0].sprite = FishPotsprite[upgrdae];
        for (int i = 0; i < 4; i++)
        {
            if (!GlobalDataHandler.instance.setMissionTypeLockStatus("2-Levels-" + 16, false))
            {
                if (i <= upgrdae)
                {
                    FishPotsObject[i].SetActive(true);
                }
            }
        }
        //food Table
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaKitchenUpgrades-4", 0, false);
        // An empty foodPlacesObject array skips the table step entirely; levels outside 0 to 3
        // fall to default, which changes nothing.
        if (foodPlacesObject.Length > 0)
        {
            switch (upgrdae)
            {
                // Level 0 only ever touches slot 0 and lock 0, however many slots exist.
                case 0:
                    for (int i = 0; i < foodPlacesObject.Length; i++)
                    {
                        foodPlacesObject[0].SetActive(true);
                        foodPlacesObjectLock[0].SetActive(false);
                    }
                    break;
                // Level 1 opens slots 0 and 1, hides lock 0 at once and leaves lock 1 to
                // playLockAnimation.
                case 1:
                    foodPlacesObject[0].SetActive(true);
                    foodPlacesObject[1].SetActive(true);
                    foodPlacesObjectLock[0].SetActive(false);
                    StartCoroutine(playLockAnimation(upgrdae));
                    break;
                // Level 2 opens slots 0 to 3 and hides locks 0 and 1; playLockAnimation handles
                // locks 2 and 3.
                case 2:
                    foodPlacesObject[0].SetActive(true);
                    foodPlacesObject[1].SetActive(true);
                    foodPlacesObject[2].SetActive(true);
                    foodPlacesObject[3].SetActive(true);
                    foodPlacesObjectLock[0].SetActive(false);
                    foodPlacesObjectLock[1].SetActive(false);
                    StartCoroutine(playLockAnimation(upgrdae));
                    break;
                // Level 3 opens every slot and hides the first four locks; the rest of the locks
                // are handled by playLockAnimation.
                case 3:
                    for (int i = 0; i < foodPlacesObject.Length; i++)
                    {
                        foodPlacesObject[i].SetActive(true);
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        foodPlacesObjectLock[i].SetActive(false);
                    }
                    StartCoroutine(playLockAnimation(upgrdae));
                    break;
                default:
                    break;
            }
        }
        //icecream Machine
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaKitchenUpgrades-5", 0, false);
        IceCreamMachineUpgradeValue = upgrdae;
        customerIceCreamMachineUpgrade = upgrdae;
        // Same rule as the juice machines: only the machine at index equal to the level is active.
        for (int i = 0; i < IceCreamMachine.Length; i++)
        {
            if (i == upgrdae)
            {
                IceCreamMachine[i].gameObject.SetActive(true);
            }
            else
            {
                IceCreamMachine[i].gameObject.SetActive(false);
            }
        }
        // Cups appear only when the level-6 lock check returns false, the same check that showed
        // IceCreamMachineObject earlier.
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("2-Levels-" + 6, false))
        {
            for (int i = 0; i < IceCreamMachine.Length; i++)
            {
                // The switch repeats once per machine with the same result each time. Levels 0 and
                // 1 show cup 0, level 2 shows cups 0 and 1, and level 3 shows cups 0 to 2.
                switch (upgrdae)
                {
                    case 0:
                        IceCreamCupsObject[0].SetActive(true);
                        break;
                    case 1:
                        IceCreamCupsObject[0].SetActive(true);
                        break;
                    case 2:
                        IceCreamCupsObject[0].SetActive(true);
                        IceCreamCupsObject[1].SetActive(true);
                        break;
                    case 3:
                        for (int j = 0; j < 3; j++)
                        {
                            IceCreamCupsObject[j].SetActive(true);
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        //PlateTable
        upgrdae =  GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaKitchenUpgrades-6", 0, false);
        customerPlateUpgrade = upgrdae;
        // Every plate on the table takes the plate sprite for this level, while only the first
        // under-table renderer is updated.
        for (int i = 0; i < PlateOnTable.Length; i++)
        {
            PlateOnTable[i].sprite = plateSprites[upgrdae];
        }
        PlateUnderTable[0].sprite = platesUnderTableSprite[upgrdae];

        //WARMERS
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("2-MalibuSeaKitchenUpgrades-7", 0, false);
        // All warmers take the same sprite, and warmer objects up to the level are activated;
        // level 1 shows WarmersObject[0] and [1]. WarmersObject needs at least as many entries as
        // Warmers for the indexes that pass the check.
        for (int i = 0; i < Warmers.Length; i++)
        {
            Warmers[i].sprite = WarmerSprites[upgrdae];
            if (i <= upgrdae)
            {
                WarmersObject[i].SetActive(true);
            }
        }

        
        // Runs last, so all three table pots end hidden whenever the automatic machine is on,
        // whatever the steps above activated.
        if(GlobalDataHandler.instance.getCurrentAutoMaticMachineBool(System.Convert.ToInt32(DynamicUIScript.instance.ArenaNum)))
        {
            LobsterPotOnTable.SetActive(false); ShrimpsPotOnTable.SetActive(false); FishPotOnTable.SetActive(false);
        }

    }

    /// <summary>
    /// Plays the unlock for food-table level num (1 to 3) in three phases. Right away, if the saved
    /// flag is already 1, it hides the locks. After 3 seconds, if the flag is 0, it hides the older
    /// locks and enables the animators for the new slots. After 1.5 seconds more, it saves the flag
    /// as 1 and hides the new locks. Since PlayerPrefs.GetInt returns 0 for a missing key, the
    /// animation plays on the first run after each upgrade.
    /// </summary>
    IEnumerator playLockAnimation(int num)
    {
        // Phase one: for a level already seen, hide its locks immediately, with no wait.
        switch (num)
        {
            case 1:
                if (PlayerPrefs.GetInt("LockUpgrade2") == 1)
                {
                    foodPlacesObjectLock[0].SetActive(false);
                    foodPlacesObjectLock[1].SetActive(false);
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("LockUpgrade3") == 1)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        foodPlacesObjectLock[i].SetActive(false);
                    }
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("LockUpgrade4") == 1)
                {
                    for (int i = 0; i < foodPlacesObject.Length; i++)
                    {
                        foodPlacesObjectLock[i].SetActive(false);
                    }
                }
                break;
        }
        yield return new WaitForSeconds(3f);
        // Phase two: level 1 animates lock 1, level 2 animates locks 2 and 3, and level 3 animates
        // locks 4 and 5; an already-seen level just hides its locks again.
        switch (num)
        {
            case 1:
                if (PlayerPrefs.GetInt("LockUpgrade2") == 0)
                {
                    foodPlacesObjectLock[0].SetActive(false);
                    foodPlacesObjectLockAnimation[1].enabled = true;
                }
                else
                {
                    foodPlacesObjectLock[0].SetActive(false);
                    foodPlacesObjectLock[1].SetActive(false);
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("LockUpgrade3") == 0)
                {
                    foodPlacesObjectLock[0].SetActive(false);
                    foodPlacesObjectLock[1].SetActive(false);
                    foodPlacesObjectLockAnimation[2].enabled = true;
                    foodPlacesObjectLockAnimation[3].enabled = true;
                }
                else
                {
                    foodPlacesObjectLock[0].SetActive(false);
                    foodPlacesObjectLock[1].SetActive(false);
                    foodPlacesObjectLock[2].SetActive(false);
                    foodPlacesObjectLock[3].SetActive(false);
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("LockUpgrade4") == 0)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        foodPlacesObjectLock[i].SetActive(false);
                    }
                    foodPlacesObjectLockAnimation[4].enabled = true;
                    foodPlacesObjectLockAnimation[5].enabled = true;
                }
                else
                {
                    for (int i = 0; i < foodPlacesObject.Length; i++)
                    {
                        foodPlacesObjectLock[i].SetActive(false);
                    }
                }
                break;
        }
        yield return new WaitForSeconds(1.5f);
        // Phase three: saves the flag so the next load takes the immediate path, then hides the
        // locks whose animation has just played.
        switch (num)
        {
            case 1:
                if (PlayerPrefs.GetInt("LockUpgrade2") == 0)
                {
                    PlayerPrefs.SetInt("LockUpgrade2", 1);
                    foodPlacesObjectLock[0].SetActive(false);
                    foodPlacesObjectLock[1].SetActive(false);
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("LockUpgrade3") == 0)
                {
                    PlayerPrefs.SetInt("LockUpgrade3", 1);
                    for (int i = 0; i < 4; i++)
                    {
                        foodPlacesObjectLock[i].SetActive(false);
                    }
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("LockUpgrade4") == 0)
                {
                    PlayerPrefs.SetInt("LockUpgrade4", 1);
                    for (int i = 0; i < foodPlacesObject.Length; i++)
                    {
                        foodPlacesObjectLock[i].SetActive(false);
                    }
                }
                break;
        }
    }
}
