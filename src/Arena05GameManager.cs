/*
 * Sets up the arena 5 ice cream kitchen when the scene loads and keeps one shared instance. Awake
 * registers the instance, starts the level through DBAccessBridge and picks between the automatic
 * machine and the burner pots. It then starts checkUpgrades, which waits a frame and reads each
 * saved unlock and upgrade from GlobalDataHandler. Each upgrade level is used either as an index
 * into sprite arrays or as a cut-off for which machines, pans, warmers and food places are active.
 * Food place upgrades hand off to playLockAnimation, whose PlayerPrefs flags let each unlock
 * animation play once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;


public class Arena05GameManager : MonoBehaviour {

	/// <summary>
	/// Holds the first manager to run Awake; a later copy destroys its own game object and leaves
	/// this field unchanged.
	/// </summary>
	public static Arena05GameManager instance;
    
    public int ServeTeatask;
    public int ServeCaramelask;
    public int ServeDateslask;


    public bool foodWarmerBool;


    public GameObject[] FoodOnTable;
    public GameObject[] IceTeaMachine;
    public GameObject[] CamelMilkMachine;
    public GameObject[] camelMilkGlassesOnTable;
    
    public GameObject[] CaramelIcePans;
    public GameObject[] CherryIcePans;
    public GameObject[] DatesIcePans;
    public GameObject[] foodWarmers;



    /// <summary>
    /// checkUpgrades gives every renderer in each of these arrays the same sprite, chosen by that
    /// food's current upgrade level.
    /// </summary>
    [Header("-- On Plate Food --")]
    public SpriteRenderer[] CaramelIceCream;
    [Header("-- On Plate Food --")]
    public SpriteRenderer[] CherryIceCream;
    [Header("-- On Plate Food --")]
    public SpriteRenderer[] DatesIceCream;
    [Header("-- On Plate Food --")]
    public SpriteRenderer[] chocolateCandy;
    [Header("-- On Plate Food --")]
    public SpriteRenderer[] Syrup;
    [Header("-- On Plate Food --")]
    public SpriteRenderer[] cactusCandy;
    [Header("-- On Plate Food --")]
    public SpriteRenderer[] Plate;

    [Header("-- On Plate Food --")]
    public SpriteRenderer[] camelMilkOnTable;
    [Header("-- On Plate Food --")]
    public SpriteRenderer[] IceTeaCupsOnTable;

    public SpriteRenderer CaramelIceCreamOnTable;
    public SpriteRenderer CherryIceCreamOnTable;
    public SpriteRenderer DatesIceCreamOnTable;
    public SpriteRenderer chocolateCandyOnTable;
    public SpriteRenderer chocolateCandyServingSpriterenderer;
    public SpriteRenderer SyrupOnTable;
    public SpriteRenderer SyrupServingSpriterenderer;
    public SpriteRenderer cactusCandyOnTable;
    public SpriteRenderer cactusCandyServingSpriterenderer;
    public SpriteRenderer plateOnTable;
    public SpriteRenderer SyrubSpoon;


    /// <summary>
    /// Sprite arrays from here on are indexed by upgrade level, so level n picks element n and each
    /// array needs at least the highest saved level plus one entries.
    /// </summary>
    public Sprite[] CaramelIceCoocked;
    public Sprite[] CaramelIceOverCoocked;
    public Sprite[] CaramelIcePlateCoocked;
    public Sprite[] CaramelIcePickedOverCoocked;
    public Sprite[] CherryIceCoocked;
    public Sprite[] CherryIceOverCoocked;
    public Sprite[] CherryIcePlateCoocked;
    public Sprite[] CherryIcePickedOverCoocked;
    public Sprite[] DatesIceCoocked;
    public Sprite[] DatesIceOverCoocked;
    public Sprite[] DatesIcePlateCoocked;
    public Sprite[] DatesIcePickedOverCoocked;


    public Sprite[] CaramelIceCreamOnTableSprite;
    public Sprite[] CherryIceCreamOnTableSprite;
    public Sprite[] DatesIceCreamOnTableOnTableSprite;
    public Sprite[] chocolateCandyOnTableSprite;
    public Sprite[] chocolateCandyServingSprite;
    public Sprite[] SyrupOnTableSprite;
    public Sprite[] SyrupServingSprite;
    public Sprite[] cactusCandyOnTableSprite;
    public Sprite[] cactusCandyServingSprite;
    public Sprite[] CamelMilkCupsSprite;
    public Sprite[] PlateOnTableSprite;
    public Sprite[] IceTeaCupssprite;




    public Sprite[] chocolateCandyOnPlateSprite;
    public Sprite[] SyrubOnPlateSprite;
    public Sprite[] CactusCanduOnPlateSprite;
    public Sprite[] plateSprite;
    public Sprite[] SyrubSpoonSprite;
    public Sprite capOpen, CapClose;


    /// <summary>
    /// Scratch value reused for every read in checkUpgrades; afterwards it holds only the last
    /// value read.
    /// </summary>
    int upgrdae;
    public int waterCupUpgradeValue;
    public int drinkMachineUpgradeValue;
    public int CamelMilkMachineUpgradeValue;


    public Sprite[] CustomerIceTeaCups;

    public Sprite[] CustomerCaramelIceCream;
    public Sprite[] CustomerCherryIceCream;
    public Sprite[] CustomerDatesIceCream;
    public Sprite[] CustomerChocolateCandy;
    public Sprite[] CustomerSyrub;
    public Sprite[] CustomerCactusCandy;
    public Sprite[] CustomerPlate;
    public Sprite[] CustomerCamelMilk;
    



    /// <summary>
    /// Each field copies the food upgrade level read in checkUpgrades for that item;
    /// CustomerExtraFood below holds the berry level the same way.
    /// </summary>
    public int customerIceTeacupUpgrade;
    public int customerCaramelIceCreamupgrade;
    public int customerCherryIceCreamupgrade;
    public int customerDatesIceCreamupgrade;
    public int customerChocolateCandyupgrade;
    public int customerSyrubupgrade;
    public int customerCactusCandyupgrade;
    public int customerPlateUpgrade;
    public int customerCamelMilkpgrade;


    public int CustomerExtraFood;




    /// <summary>
    /// Places and lock covers share indices: lock j is hidden when place j is shown.
    /// playLockAnimation loops over foodPlacesObject.Length to index foodPlacesObjectLock, so the
    /// lock array must be at least as long.
    /// </summary>
    public GameObject[] foodPlacesObject;
    public GameObject[] foodPlacesObjectLock;
    public GameObject[] CamelMilkCupsObject;
    public GameObject CamelMilkMachineObject;
    public GameObject CaramelIceCreamPotOnTable;
    public GameObject CherryIceCreamPotOnTable;
    public GameObject DatesIceCreamPotOnTable;
    public GameObject CactusCandyOnPlateObject;
    /// <summary>
    /// Enabling one of these starts that lock's unlock animation; playLockAnimation enables entries
    /// 1 to 5 for the places each level opens.
    /// </summary>
    public Animator[] foodPlacesObjectLockAnimation;


    /// <summary>
    /// The bowl renderers get the auto bowl sprite for the level, and the cup renderers get the
    /// cooked sprite for the same level.
    /// </summary>
    public SpriteRenderer autoCaramelBowlpriteRenderer;
    public SpriteRenderer autoCaramelCupSpriteRenderer;
    public SpriteRenderer autoCherryBowlpriteRenderer;
    public SpriteRenderer autoCherryCupSpriteRenderer;
    public SpriteRenderer autoDatesBowlpriteRenderer;
    public SpriteRenderer autoDatesCupSpriteRenderer;

    public Sprite[] autoCaramelBowlprite;
    public Sprite[] autoCherryBowlprite;
    public Sprite[] autoDatesBowlprite;
    public GameObject ChillerBurners, AutoMachine;

    public Sprite[] ExtraFoodBerrySprite, ExtraFoodBerryCustomerSprite;
    public SpriteRenderer[] ExtraFoodBerrySpriteRenderer;

    public GameObject[] tutorial;

    /// <summary>
    /// These five colliders are switched on together by enableTutcollider.
    /// </summary>
    public BoxCollider DustBin, Cream, IceBall, PlateBase, IceBase;

    void Awake ()
     {

        // Only the first manager keeps the shared instance; any later copy asks for its own game
        // object to be destroyed.
        if (instance == null) {
			instance = this;
		} else {
			Destroy (gameObject);
		}

        // Called before checkUpgrades is started, so the level start comes before any upgrade
        // state is applied.
        DBAccessBridge.instanceDB.StartCurrentLevel();

        // The coroutine yields once before reading anything, so the upgrade work runs on a later
        // frame, after this Awake and the pot setup below.
        StartCoroutine(checkUpgrades());
        
        // ArenaNum must hold an integer string, since Convert.ToInt32 throws a FormatException on
        // non-numeric text. With the automatic machine on, the burners are hidden and the pots are
        // left as they are here, then hidden at the end of checkUpgrades.
        if (GlobalDataHandler.instance.getCurrentAutoMaticMachineBool(Convert.ToInt32(DynamicUIScript.instance.ArenaNum)))
        {
            ChillerBurners.SetActive(false);
            AutoMachine.SetActive(true);
        }
        else {
            // Without the machine, only the caramel pot starts active; checkUpgrades later turns
            // on the cherry and dates pots once levels 6 and 16 report unlocked.
            CaramelIceCreamPotOnTable.SetActive(true);
            CherryIceCreamPotOnTable.SetActive(false);
            DatesIceCreamPotOnTable.SetActive(false);
            ChillerBurners.SetActive(true);
            AutoMachine.SetActive(false);
        }
        
    }

    void Start()
    {
        // The three task counters start at zero on every start of this manager.
        ServeTeatask = 0;
        ServeCaramelask = 0;
        ServeDateslask = 0;

        // A missing ServeIceCream key reads as 0 and leaves the tutorial colliders off; they are
        // enabled only for a non-zero value when the arena string contains 5.
        if (PlayerPrefs.GetInt("ServeIceCream") != 0 && (DynamicUIScript.instance.ArenaNum.Contains("5")))
        {
            enableTutcollider();
        }

        // Writes 3 on every start, replacing whatever value was stored before.
        PlayerPrefs.SetInt("currentPlayingLevel", 3);
    }

    void OnEnable()
    {
        
    }
    IEnumerator checkUpgrades()
    {
        // Even a zero-second wait suspends the coroutine until a later frame, so none of the reads
        // below happen during Awake.
        yield return new WaitForSeconds(0f);

        // Each lock check that returns false activates its item: level 6 the cherry pot, 9 the
        // cactus candy plate, 16 the dates pot and 23 the camel milk machine.
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("5-Levels-" + 6, false))
        {
            CherryIceCreamPotOnTable.SetActive(true);
        }
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("5-Levels-" + 9, false))
        {
            CactusCandyOnPlateObject.SetActive(true);
        }
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("5-Levels-" + 16, false))
        {
            DatesIceCreamPotOnTable.SetActive(true);
        }
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("5-Levels-" + 23, false))
        {
            CamelMilkMachineObject.SetActive(true);
        }


        // Each food block reads one saved level, stores it in the matching field and uses it as
        // the index into that food's sprite arrays; a saved level 2 here gives every table cup
        // IceTeaCupssprite[2]. The loop is bounded by IceTeaMachine.Length but writes
        // IceTeaCupsOnTable, so the cup array needs at least that many entries.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-0", 0, false);
        waterCupUpgradeValue = upgrdae;
        customerIceTeacupUpgrade = upgrdae;
        for (int i = 0; i < IceTeaMachine.Length; i++)
        {
            IceTeaCupsOnTable[i].sprite = IceTeaCupssprite[upgrdae];
        }

        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-8", 0, false);
        customerCamelMilkpgrade = upgrdae;
        for (int i = 0; i < camelMilkOnTable.Length; i++)
        {
            camelMilkOnTable[i].sprite = CamelMilkCupsSprite[upgrdae];
        }

        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-1", 0, false);
        customerCaramelIceCreamupgrade = upgrdae;
        for (int i = 0; i < CaramelIceCream.Length; i++)
        {
            CaramelIceCream[i].sprite = CaramelIcePlateCoocked[upgrdae];
        }
        // The table bowl and the automatic machine's bowl and cup take the same level as the
        // plates, so every caramel visual shows the same tier.
        CaramelIceCreamOnTable.sprite = CaramelIceCreamOnTableSprite[upgrdae];
        autoCaramelBowlpriteRenderer.sprite = autoCaramelBowlprite[upgrdae];
        autoCaramelCupSpriteRenderer.sprite = CaramelIceCoocked[upgrdae];

        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-5", 0, false);
        customerCherryIceCreamupgrade = upgrdae;
        for (int i = 0; i < CherryIceCream.Length; i++)
        {
            CherryIceCream[i].sprite = CherryIcePlateCoocked[upgrdae];
        }
        CherryIceCreamOnTable.sprite = CherryIceCreamOnTableSprite[upgrdae];
        autoCherryBowlpriteRenderer.sprite = autoCherryBowlprite[upgrdae];
        autoCherryCupSpriteRenderer.sprite = CherryIceCoocked[upgrdae];


        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-7", 0, false);
        customerDatesIceCreamupgrade = upgrdae;
        for (int i = 0; i < DatesIceCream.Length; i++)
        {
            DatesIceCream[i].sprite = DatesIcePlateCoocked[upgrdae];
        }
        DatesIceCreamOnTable.sprite = DatesIceCreamOnTableOnTableSprite[upgrdae];
        autoDatesBowlpriteRenderer.sprite = autoDatesBowlprite[upgrdae];
        autoDatesCupSpriteRenderer.sprite = DatesIceCoocked[upgrdae];

        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-4", 0, false);
        customerChocolateCandyupgrade = upgrdae;
        for (int i = 0; i < chocolateCandy.Length; i++)
        {
            chocolateCandy[i].sprite = chocolateCandyOnPlateSprite[upgrdae];
        }
        chocolateCandyOnTable.sprite = chocolateCandyOnTableSprite[upgrdae];
        chocolateCandyServingSpriterenderer.sprite = chocolateCandyServingSprite[upgrdae];



        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-3", 0, false);
        customerSyrubupgrade = upgrdae;
        for (int i = 0; i < Syrup.Length; i++)
        {
            Syrup[i].sprite = SyrubOnPlateSprite[upgrdae];
        }
        SyrupOnTable.sprite = SyrupOnTableSprite[upgrdae];
        SyrupServingSpriterenderer.sprite = SyrupServingSprite[upgrdae];
        SyrubSpoon.sprite = SyrubSpoonSprite[upgrdae];
        


        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-6", 0, false);
        customerCactusCandyupgrade = upgrdae;
        for (int i = 0; i < cactusCandy.Length; i++)
        {
            cactusCandy[i].sprite = CactusCanduOnPlateSprite[upgrdae];
        }
        cactusCandyOnTable.sprite = cactusCandyOnTableSprite[upgrdae];
        cactusCandyServingSpriterenderer.sprite = cactusCandyServingSprite[upgrdae];


        // The berry level sets the extra-food renderers and is kept in CustomerExtraFood.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-9", 0, false);
        CustomerExtraFood = upgrdae;
        for (int i = 0; i < ExtraFoodBerrySpriteRenderer.Length; i++)
        {
            ExtraFoodBerrySpriteRenderer[i].sprite = ExtraFoodBerrySprite[upgrdae];
        }

        
            upgrdae = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamFoodUpgrades-2", 0, false);
        customerPlateUpgrade = upgrdae;
        for (int i = 0; i < Plate.Length; i++)
        {
            Plate[i].sprite = plateSprite[upgrdae];
        }
        plateOnTable.sprite = PlateOnTableSprite[upgrdae];



        // Here the level selects one machine: only the entry whose index equals the level stays
        // active. Level 1 shows IceTeaMachine[1] and hides the rest, and a level at or past the
        // array length hides them all.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamKitchenUpgrades-0", 0, false);
        drinkMachineUpgradeValue = upgrdae;
        for (int i = 0; i < IceTeaMachine.Length; i++)
        {
            if (i == upgrdae)
            {
                IceTeaMachine[i].SetActive(true);
            }
            else {
                IceTeaMachine[i].SetActive(false);
            }
        }




        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamKitchenUpgrades-6", 0, false);
        CamelMilkMachineUpgradeValue = upgrdae;
        // The loop count comes from IceTeaMachine.Length while it indexes CamelMilkMachine, so the
        // camel milk array must be at least that long.
        for (int i = 0; i < IceTeaMachine.Length; i++)
        {
            if (i == upgrdae)
            {
                CamelMilkMachine[i].SetActive(true);
            }
            else
            {
                CamelMilkMachine[i].SetActive(false);
            }
        }

        // The break at the end of the body stops the loop after one pass, so the switch runs once,
        // and not at all if IceTeaMachine is empty. Levels 0 and 1 show glass 0, level 2 shows
        // glasses 0 and 1, and level 3 shows glasses 0 to 2. Glasses are only switched on here,
        // and any other level changes none of them.
        for (int i = 0; i < IceTeaMachine.Length; i++)
        {
            switch (upgrdae)
            {
                case 0:
                    camelMilkGlassesOnTable[0].SetActive(true);
                    break;
                case 1:
                    camelMilkGlassesOnTable[0].SetActive(true);
                    break;
                case 2:
                    camelMilkGlassesOnTable[0].SetActive(true);
                    camelMilkGlassesOnTable[1].SetActive(true);
                    break;
                case 3:
                    for(int j = 0; j < 3; j++)
                    {
                        camelMilkGlassesOnTable[j].SetActive(true);
                    }
                    break;
            }
            break;
        } 

        
            // Pan upgrades work as cut-offs: every pan whose index is at or below the level is
            // active. Level 1 with four pans shows pans 0 and 1 and hides 2 and 3, and level 0
            // still shows one pan.
            upgrdae = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamKitchenUpgrades-1", 0, false);

        for (int i = 0; i < CaramelIcePans.Length; i++)
        {
            if (i <= upgrdae)
            {
                CaramelIcePans[i].SetActive(true);
            }
            else
            {
                CaramelIcePans[i].SetActive(false);
            }
        }

        // Cherry and dates pans are set only once their level is unlocked; while it is locked,
        // those pans keep whatever active state the scene gave them.
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("5-Levels-" + 6, false)) {

            upgrdae = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamKitchenUpgrades-4", 0, false);

            for (int i = 0; i < CherryIcePans.Length; i++)
            {
                if (i <= upgrdae)
                {
                    CherryIcePans[i].SetActive(true);
                }
                else
                {
                    CherryIcePans[i].SetActive(false);
                }
            }
        }

        if (!GlobalDataHandler.instance.setMissionTypeLockStatus("5-Levels-" + 16, false)) {
            upgrdae = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamKitchenUpgrades-5", 0, false);

            for (int i = 0; i < DatesIcePans.Length; i++)
            {
                if (i <= upgrdae)
                {
                    DatesIcePans[i].SetActive(true);
                }
                else
                {
                    DatesIcePans[i].SetActive(false);
                }
            }
        }

        // Warmers follow the same cut-off rule as the pans, so level 2 shows warmers 0 to 2.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamKitchenUpgrades-3", 0, false);

        for (int i = 0; i < foodWarmers.Length; i++)
        {
            if (i <= upgrdae)
            {
                foodWarmers[i].SetActive(true);
            }
            else
            {
                foodWarmers[i].SetActive(false);
            }
        }



        // This switch also runs a single pass. Levels 0 to 3 all open place 0 and hide its lock,
        // and levels 1 to 3 pass the rest to playLockAnimation, which opens places 0 to 1, 0 to 3
        // or all of them. Any other level changes nothing.
        upgrdae = GlobalDataHandler.instance.setUpgradeStatus("5-IceCreamKitchenUpgrades-2", 0, false);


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



        // This runs after the unlock checks at the top, so with the automatic machine on it hides
        // any pot those checks switched on.
        if (GlobalDataHandler.instance.getCurrentAutoMaticMachineBool(Convert.ToInt32(DynamicUIScript.instance.ArenaNum)))
        {
            CaramelIceCreamPotOnTable.SetActive(false);
            CherryIceCreamPotOnTable.SetActive(false);
            DatesIceCreamPotOnTable.SetActive(false);
        }
    }


    /// <summary>
    /// Opens the food places for level num in three steps: at once, after 3 seconds and after a
    /// further 1.5 seconds. The PlayerPrefs keys Lock5Upgrade2, 3 and 4 hold 1 once levels 1, 2 and
    /// 3 have been opened, and the lock animation plays only while the level's key is still 0.
    /// </summary>
    IEnumerator playLockAnimation(int num)
    {
        // If this level was opened before, its locks are hidden at once; the places themselves are
        // not shown until the second step.
        switch (num)
        {
            case 1:
                if(PlayerPrefs.GetInt("Lock5Upgrade2") == 1)
                {
                   
                    foodPlacesObjectLock[0].SetActive(false);
                    foodPlacesObjectLock[1].SetActive(false);
                    
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("Lock5Upgrade3") == 1)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        foodPlacesObjectLock[j].SetActive(false);
                    }
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("Lock5Upgrade4") == 1)
                {
                    for (int j = 0; j < foodPlacesObject.Length; j++)
                    {
                        foodPlacesObjectLock[j].SetActive(false);
                    }
                }
                break;
            
        }

        yield return new WaitForSeconds(3f);

        // On a first opening, the locks of earlier levels are animated or hidden according to
        // their own keys, and the animators for the places new to this level are enabled. For
        // level 2 with Lock5Upgrade2 at 1 and Lock5Upgrade3 at 0, locks 0 and 1 are hidden and
        // animators 2 and 3 start.
        switch (num)
        {
            case 1:
                if (PlayerPrefs.GetInt("Lock5Upgrade2") == 0)
                {
                    foodPlacesObjectLock[0].SetActive(false);
                    foodPlacesObjectLockAnimation[1].enabled = true;
                }
                else
                {
                    foodPlacesObjectLock[0].SetActive(false);
                    foodPlacesObjectLock[1].SetActive(false);

                    foodPlacesObject[0].SetActive(true);
                    foodPlacesObject[1].SetActive(true);
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("Lock5Upgrade3") == 0)
                {
                    if (PlayerPrefs.GetInt("Lock5Upgrade2") == 0)
                    {
                        foodPlacesObjectLock[0].SetActive(false);
                        foodPlacesObjectLockAnimation[1].enabled = true;
                    }
                    else
                    {
                        foodPlacesObjectLock[0].SetActive(false);
                        foodPlacesObjectLock[1].SetActive(false);
                    }
                   

                    foodPlacesObjectLockAnimation[2].enabled = true;
                    foodPlacesObjectLockAnimation[3].enabled = true;
                }
                else
                {
                    foodPlacesObjectLock[0].SetActive(false);
                    foodPlacesObjectLock[1].SetActive(false);
                    foodPlacesObjectLock[2].SetActive(false);
                    foodPlacesObjectLock[3].SetActive(false);

                    foodPlacesObject[0].SetActive(true);
                    foodPlacesObject[1].SetActive(true);
                    foodPlacesObject[2].SetActive(true);
                    foodPlacesObject[3].SetActive(true);
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("Lock5Upgrade4") == 0)
                {
                    if (PlayerPrefs.GetInt("Lock5Upgrade2") == 0)
                    {
                        foodPlacesObjectLock[0].SetActive(false);
                        foodPlacesObjectLockAnimation[1].enabled = true;
                    }
                    else
                    {
                        foodPlacesObjectLock[0].SetActive(false);
                        foodPlacesObjectLock[1].SetActive(false);
                    }
                    if (PlayerPrefs.GetInt("Lock5Upgrade3") == 0)
                    {
                        foodPlacesObjectLockAnimation[2].enabled = true;
                        foodPlacesObjectLockAnimation[3].enabled = true;
                    }
                    else
                    {
                        foodPlacesObjectLock[2].SetActive(false);
                        foodPlacesObjectLock[3].SetActive(false);
                    }

                    foodPlacesObjectLockAnimation[4].enabled = true;
                    foodPlacesObjectLockAnimation[5].enabled = true;
                    
                }
                else
                {
                    for (int j = 0; j < foodPlacesObject.Length; j++)
                    {
                        foodPlacesObjectLock[j].SetActive(false);
                    }
                    foodPlacesObject[0].SetActive(true);
                    foodPlacesObject[1].SetActive(true);
                    foodPlacesObject[2].SetActive(true);
                    foodPlacesObject[3].SetActive(true);
                    foodPlacesObject[4].SetActive(true);
                    foodPlacesObject[5].SetActive(true);
                }
                break;
        }

        yield return new WaitForSeconds(1.5f);

        // After the animation, the key is set to 1, the locks are hidden and the places are shown,
        // so later runs take the quick path. Level 2 also sets the level 1 key, and level 3 sets
        // both earlier keys, because their places are opened too.
        switch (num)
        {
            case 1:
                if (PlayerPrefs.GetInt("Lock5Upgrade2") == 0)
                {
                    PlayerPrefs.SetInt("Lock5Upgrade2", 1);
                    foodPlacesObjectLock[0].SetActive(false);
                    foodPlacesObjectLock[1].SetActive(false);
                    for (int j = 0; j < 2; j++)
                    {
                        foodPlacesObjectLock[j].SetActive(false);
                    }
                    foodPlacesObject[0].SetActive(true);
                    foodPlacesObject[1].SetActive(true);
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("Lock5Upgrade3") == 0)
                {
                    PlayerPrefs.SetInt("Lock5Upgrade3", 1);
                    PlayerPrefs.SetInt("Lock5Upgrade2", 1);
                    for (int j = 0; j < 4; j++)
                    {
                        foodPlacesObjectLock[j].SetActive(false);
                    }
                    foodPlacesObject[0].SetActive(true);
                    foodPlacesObject[1].SetActive(true);
                    foodPlacesObject[2].SetActive(true);
                    foodPlacesObject[3].SetActive(true);
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("Lock5Upgrade4") == 0)
                {
                    PlayerPrefs.SetInt("Lock5Upgrade2", 1);
                    PlayerPrefs.SetInt("Lock5Upgrade3", 1);
                    PlayerPrefs.SetInt("Lock5Upgrade4", 1);
                    for (int j = 0; j < foodPlacesObject.Length; j++)
                    {
                        foodPlacesObjectLock[j].SetActive(false);
                    }

                    foodPlacesObject[0].SetActive(true);
                    foodPlacesObject[1].SetActive(true);
                    foodPlacesObject[2].SetActive(true);
                    foodPlacesObject[3].SetActive(true);
                    foodPlacesObject[4].SetActive(true);
                    foodPlacesObject[5].SetActive(true);
                    
                }
                break;

        }
    }

    /// <summary>
    /// Switches on all five tutorial colliders; Start calls it when the ServeIceCream condition
    /// holds.
    /// </summary>
    public  void enableTutcollider()
    {
        DustBin.enabled = true;
        Cream.enabled = true;
        IceBall.enabled = true;
        PlateBase.enabled = true;
        IceBase.enabled = true;
    }
}
