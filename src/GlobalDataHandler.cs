/*
 * Holds the game's save data and static level data in memory and writes the save data back to
 * disk. Awake starts initGlobalDataHandler, which makes sure a writable GameStateData.plist exists
 * in persistent storage, parses it into gameStateTable, then parses the bundled StaticData.plist
 * into model tables and sets isReady. After that, nearly every public setter writes one key of
 * gameStateTable and calls saveGameState, which rewrites the whole file; current XP and XP level
 * live in PlayerPrefs instead and are seeded from the plist. Progress entries are addressed by
 * "region-Group-index" strings that are split on '-' to walk the nested Hashtable/ArrayList tree.
 * Counter setters also report totals through the API classes and call
 * setValuesOnceSetAchivievement, which refreshes achievement rows and queues an unlock banner.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Collections.Generic;
using System;
using Facebook.MiniJSON;

/// <summary>
/// Runs as a single persistent MonoBehaviour. Other scripts reach it through the static instance
/// property, and several methods here also call back through instance rather than this.
/// </summary>
public class GlobalDataHandler : MonoBehaviour
{	
	/// <summary>
	/// Keyed by each WeaponModel's gunKey. Both getWeaponModelForKey overloads read it, and
	/// parseWeaponModels is the only method here that adds to it.
	/// </summary>
	Hashtable weaponTable;	// Table for all weapons data.
	/// <summary>
	/// Filled by parseLevelModel with keys "region-levelKey-mission", where region and mission both
	/// count from 1.
	/// </summary>
	Hashtable levelTable;	// Table for all levels data.
	Hashtable playerTable;	// Table for all players data.
	/// <summary>
	/// Filled by parseUpgradeModel with the same 1-based "region-levelKey-mission" keys. The
	/// progress lookups in gameStateTable use a 0-based index instead, so the same upgrade has
	/// different key numbers in the two tables.
	/// </summary>
	Hashtable upgradesTable;  // Table for all upgrades data.
	/// <summary>
	/// Filled by parseaTaskModel with the same 1-based key scheme.
	/// </summary>
	Hashtable tasksTable; // Table for all tasks data.
	
	/// <summary>
	/// The mutable save data parsed from the persistent plist. Every getter below unboxes from it,
	/// so the keys it reads have to exist in the bundled default file or be written by
	/// resetAchievement before they are read.
	/// </summary>
	public Hashtable gameStateTable;
	
	/// <summary>
	/// The same file name is used for the bundled default in streamingAssetsPath and for the
	/// writable copy in persistentDataPath.
	/// </summary>
	string gameStateFileName = "GameStateData.plist";	
	/// <summary>
	/// Only ever read, from streamingAssetsPath. Nothing in this class writes it back.
	/// </summary>
	string staticDataFileName = "StaticData.plist";
	
	/// <summary>
	/// Set to true only at the very end of initGlobalDataHandler. Until then the model getters
	/// return null.
	/// </summary>
	public bool isReady;
	/// <summary>
	/// Loading progress for a bar. It steps through 0.5, 0.75 and 1.0 as initGlobalDataHandler
	/// moves through its phases.
	/// </summary>
	public float loadingBarValue;
	
	public delegate void MyDelegate();
	public MyDelegate myDelegate;
	
	/// <summary>
	/// Backing field for instance. Awake sets it to the first object that wakes, and the getter
	/// falls back to searching the scene.
	/// </summary>
	static GlobalDataHandler _instance;
    /// <summary>
    /// Replaced by getEncryptionInt with the value stored in PlayerPrefs under "EncryptId".
    /// </summary>
    int EncryptionInt = 123;
    /// <summary>
    /// Highest XP level that setCurrentXP lets the player reach. It equals the last index of the
    /// 60-entry table in XpTragetValues.
    /// </summary>
    int MaxLevel = 59;
    int gold;

    /// <summary>
    /// Returns the stored singleton. If Awake has not run yet, it looks up a GlobalDataHandler
    /// already in the scene and marks it persistent, so the scene must contain one.
    /// </summary>
    public static GlobalDataHandler instance
	{
		get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<GlobalDataHandler>();
                DontDestroyOnLoad(_instance.gameObject);
            }

            return _instance;
        }
	}
	
	/// <summary>
	/// Enforces a single surviving instance and starts the asynchronous data load on the first one.
	/// </summary>
	void Awake()
	{
       
        // If there is not already an instance of GlobalDataHandler, set it to this.
        if (_instance == null)
        {
            // The first object to wake becomes the singleton. The load coroutine is started only
            // here, so the data is loaded once per app run.
            _instance = this;
            // Passing the component keeps its whole GameObject alive across scene loads, so
            // gameStateTable survives the switch to ArenaHub.
            DontDestroyOnLoad(this);
            // Runs as a coroutine because the plist reads may go through WWW and yield across
            // frames. isReady stays false until it finishes.
            StartCoroutine(initGlobalDataHandler());
        }
        //If an instance already exists, destroy whatever this object is to enforce the singleton.
        else if (this != _instance)
        {
            // A later duplicate is destroyed, so only the first object's tables stay in use.
            Destroy(gameObject);
        }

        // Set the name of the object.
        gameObject.name = "GlobalDataHandler";

        // Starts the asynchronous UTC-time request. currentUTCTime keeps its default value until
        // that request succeeds.
        getServerTime();

        // Every scene load calls OnMainSceneLoaded, and that method filters for ArenaHub itself.
        UnityEngine.SceneManagement.SceneManager.sceneLoaded += OnMainSceneLoaded;

    }
    /// <summary>
    /// Becomes true after the first ArenaHub load, so the one-time blocks in OnMainSceneLoaded run
    /// only once per app session.
    /// </summary>
    public bool AppStarted = false;
    /// <summary>
    /// Set by SetUserData for a previous user who has no InItGame key. OnMainSceneLoaded reads it
    /// to decide whether to show the server-values sync panel.
    /// </summary>
    public bool LoadDataFromServer = false ; 

    /// <summary>
    /// Checks the active scene's name rather than the scene argument. It only acts once ArenaHub is
    /// active.
    /// </summary>
    public void OnMainSceneLoaded(UnityEngine.SceneManagement.Scene scenename, UnityEngine.SceneManagement.LoadSceneMode mode)
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "ArenaHub")
        {
            LogToGUI.Log(AppStarted + " = AppStarted  <=======   1   $$$$$$$$$$$  $   $ $ $ $ Daily Current User =======> LoadDataFromServer =  " + LoadDataFromServer);
            LogToGUI.Log("<=======   2   $$$$$$$$$$$  $   $ $ $ $ Daily Current User =======> PlayerPrefs.GetString (appVersion ) " + PlayerPrefs.GetString("appVersion"));

            // For appVersion "1", on the first hub load when server data is not pending, this
            // raises upgrade index 9 of three food groups by one, capped at 3. For example, a
            // stored 1 becomes 2, while a stored 3 stays 3.
            if ((PlayerPrefs.GetString("appVersion") == "1") && (!LoadDataFromServer) && (!AppStarted))
            {
                LogToGUI.Log("<=======    3     $$$$$$$$$$$  $   $ $ $ $ Daily Current User =======>  " + LoadDataFromServer);

                // BurgerCount is passed while updateBool is false, so setUpgradeStatus only reads
                // the stored value and ignores the count.
                int BurgerCount = 2;
                // Returns the level currently stored at allUpgrades[0]["FoodUpgrades"][9].
                int BurgerUpgrade = instance.setUpgradeStatus("1-FoodUpgrades-" + 9.ToString(), BurgerCount, false);
                if (BurgerUpgrade < 3)
                {
                    // Writes back the read value plus one, and setUpgradeStatus saves the file.
                    instance.setUpgradeStatus("1-FoodUpgrades-" + 9.ToString(), (BurgerUpgrade + 1), true);
                }
                int PizzaCount = 2;
                // Same read-then-increment step, for upgrade 9 of the region-3 group.
                int PizzaUpgrade = instance.setUpgradeStatus("3-BakeryFoodUpgrades-" + 9.ToString(), PizzaCount, false);
                if (PizzaUpgrade < 3)
                {
                    instance.setUpgradeStatus("3-BakeryFoodUpgrades-" + 9.ToString(), (PizzaUpgrade + 1), true);
                }
                int DonatCount = 2;
                // Same step again, for upgrade 9 of the region-5 group.
                int DonatUpgrade = instance.setUpgradeStatus("5-IceCreamFoodUpgrades-" + 9.ToString(), DonatCount, false);
                if (DonatUpgrade < 3)
                {
                    instance.setUpgradeStatus("5-IceCreamFoodUpgrades-" + 9.ToString(), (DonatUpgrade + 1), true);
                }
            }

            // Only a returning user whose data is expected from the server reaches this, and only
            // on the first hub load of the session.
            if (!AppStarted && LoadDataFromServer)
            {
                ///OnlyForPreviousUser  Show  ServerValues  
                DynamicUIScript.instance.ForServerValuesDBSYNCPanel();
                // Refreshes the top menu, presumably so it reflects the values the sync panel
                // works with.
                DynamicUIScript.instance.updateUpperMenu();
                LogToGUI.Log("<======= On\tMainScene\tLoaded =======>");
            }
            // Set last, so both one-time checks above still see false on the first hub load.
            AppStarted = true;
        }
    }

	/// <summary>
	/// The load order matters. The save file is ensured first, then gameStateTable is parsed, then
	/// the static tables are created and filled, and only then is isReady set and sign-in started.
	/// </summary>
	public IEnumerator initGlobalDataHandler()
	{
        // Load the gameState file to have the latest game state
        string gameStateFilePath = Path.Combine(Application.persistentDataPath, gameStateFileName);
        
        // Allocated before parsing because readStateData fills it through a ref parameter.
        gameStateTable = new Hashtable();
        // Sets the InItGame marker now and removes it again below when there is no save file.
        // After this method a fresh install has no marker and an existing install has one, and
        // SetUserData tells new and returning users apart by that.
        PlayerPrefs.SetInt("InItGame", 1);
        // No persistent save file means this is a fresh install or cleared data.
        if (!File.Exists(gameStateFilePath))
		{
            PlayerPrefs.DeleteKey("InItGame");
            // The bundled default is copied first, so parseGameStateData always finds a file to
            // read.
            yield return StartCoroutine(copyGameStateFileToPersistentData());
			yield return null;
		}
        else
        {
            // Existing save file: when the stored appVersion contains "1", the API class is called
            // with 3 before parsing.
            if (PlayerPrefs.GetString("appVersion").Contains("1"))
                APIClass._Inst.swaparenaCancel(3);
        }
		
		// gameStateTable must be filled before anything reads state. The static models below do
		// not depend on it.
		yield return StartCoroutine(parseGameStateData());
        loadingBarValue = 0.5f;
        // The model tables are recreated here, after the state parse and before parseStaticData
        // adds to them. A second run would start from empty tables instead of failing on duplicate
        // keys.
        levelTable = new Hashtable();
        upgradesTable = new Hashtable();
        tasksTable = new Hashtable();
        weaponTable = new Hashtable();
		
        loadingBarValue = 0.75f;

        // Fills levelTable, upgradesTable and tasksTable from the bundled static plist.
        yield return StartCoroutine(parseStaticData());

        yield return null;
        loadingBarValue = 1.0f;
        // From here on the model getters stop returning null.
        isReady = true;

        // Sign-in is started only once all data is in memory.
        SignInSample.SigninSampleScript._instance.OnSignIn();
    }
	
	/// <summary>
	/// Waits one second, classifies the user, requests gem ads, waits another second, then starts
	/// loading ArenaHub. The classification sets LoadDataFromServer before OnMainSceneLoaded reads
	/// it.
	/// </summary>
	public IEnumerator loadMainMenu()
	{
        yield return new WaitForSeconds(1);
        SetUserData();
        APIClass._Inst.getGemAds();
        yield return new WaitForSeconds(1);
        // Loading ArenaHub fires the sceneLoaded event that OnMainSceneLoaded handles.
        Application.LoadLevelAsync("ArenaHub");
	}

    /// <summary>
    /// Splits users into three cases using the API's previous-user flag and the InItGame marker,
    /// which is absent only when no save file existed at startup.
    /// </summary>
    private void SetUserData()
    {
        Debug.Log("<Color=Green> -------------- IsPreviousUser -----------   " + APIClass._Inst.IsPreviousUser);

        // A previous user with no local save only gets LoadDataFromServer set here, so the server
        // values can be shown on the first hub load. No local defaults are seeded.
        if (APIClass._Inst.IsPreviousUser && !PlayerPrefs.HasKey("InItGame"))
        {
            LogToGUI.Log("<======= Welcome Back Old user =======>");
            LogToGUI.Log("<======= Old User Open Latest APK for First time =======>");
            LoadDataFromServer = true ; 
        }
        else if (!APIClass._Inst.IsPreviousUser && !PlayerPrefs.HasKey("InItGame"))
        {
            LogToGUI.Log("<======= Welcome New User =======>");
            LogToGUI.Log("<======= New User =======>");
            SetDataForNewUser();
        }
        else
        {
            // InItGame is present, meaning a local save already existed, so nothing changes.
            LogToGUI.Log("<======= Daily Current User =======>");
        }

    }

    /// <summary>
    /// Seeds a brand-new save. The InItGame check makes it a one-time step: it writes the marker
    /// first, so a second call does nothing.
    /// </summary>
    public void SetDataForNewUser()
    {
        LogToGUI.Log("   1 -----  New User is   =============>    " + !PlayerPrefs.HasKey("InItGame"));
        if (!PlayerPrefs.HasKey("InItGame"))
        {
            PlayerPrefs.SetInt("InItGame", 1);
            LogToGUI.Log("   2 -----  bNew USer Test is   =============>    " + PlayerPrefs.GetInt("InItGame"));

            // Writes gold 500 and gems 10 directly, without the animations and API sync of
            // setCurrentGold and setCurrentGems. Each call saves the file.
            setCurrentGoldFirstTime(500);
            setCurrentGemsFirstTime(10);
            // With true, setMissionTypeLockStatus sets lock to false, so this unlocks mission 1 of
            // group Levels in region 1.
            setMissionTypeLockStatus("1-Levels-" + 1.ToString(), true);
            // Writes 0 stars to the same mission.
            setLevelStatus("1-Levels-" + 1.ToString(), 0, true);
            // Locks missions 2 through 40 of that group, leaving only the first one open.
            setMissionStartTypeLockStatus("1-Levels-" + 1.ToString());
            // Food upgrades 0 to 9 of region 1 are reset to level 0. The index is 0-based here,
            // unlike the 1-based mission numbers.
            for (int i = 0; i < 10; i++)
            {
                instance.setUpgradeStatus("1-FoodUpgrades-" + i.ToString(), 0, true);
            }

            for (int i = 0; i < 7; i++)
            {
                // Kitchen upgrade 3 starts at level 1, and the other six of indexes 0 to 6 start
                // at 0.
                if (i == 3)
                {
                    instance.setUpgradeStatus("1-KitchenUpgrades-" + i.ToString(), 1, true);
                }
                else
                {
                    instance.setUpgradeStatus("1-KitchenUpgrades-" + i.ToString(), 0, true);
                }
            }

            // The loop runs to 14, but only indexes 0 to 10 of the interior group are reset.
            for (int i = 0; i < 15; i++)
            {
                if (i < 11)
                {
                    instance.setUpgradeStatus("1-InteriorUpgrades-" + i.ToString(), 0, true);
                }
            }
            // The XP state in PlayerPrefs starts at zero. Because getXpLevel and getCurrentXP
            // reseed from the plist whenever a stored value is 0, the plist defaults apply on
            // first read.
            PlayerPrefs.SetInt("TargetXpLevel", 0);
            PlayerPrefs.SetInt("CurrentXp", 0);
            PlayerPrefs.SetInt("XpRewardRecived", 0);
        }
    }
    

	/// <summary>
	/// Reads the static plist text, parses it into a local table, then parses the Levels, Upgrades
	/// and Tasks sections one after another.
	/// </summary>
	IEnumerator readStaticData(string filePath)
	{
		Hashtable myData = new Hashtable();

        string result = string.Empty;
        if (filePath.Contains("://"))
		{
			WWW myW = new WWW(filePath);
			
			// Yielding the WWW object suspends the coroutine until the download finishes.
			yield return myW;
			
			result = myW.text;
            PListManager.ParsePListFile(result, ref myData, false);
        }
		else
		{
			result = File.ReadAllText(filePath);
			PListManager.ParsePListFile(result, ref myData, false);
        }

		Hashtable temp;
		
		// Each section is a Hashtable looked up by its name. The parse for a section finishes
		// before the next one starts.
		temp = (Hashtable) HashTableDB.getValueForKey(myData, "Levels");	
		yield return StartCoroutine(parseLevelModel(temp));

        temp = (Hashtable)HashTableDB.getValueForKey(myData, "Upgrades");
        yield return StartCoroutine(parseUpgradeModel(temp));

        temp = (Hashtable)HashTableDB.getValueForKey(myData, "Tasks");
        yield return StartCoroutine(parseaTaskModel(temp));



    }
	
	/// <summary>
	/// Reads the save plist into gameStateTable by ref, so the table allocated in
	/// initGlobalDataHandler receives the entries.
	/// </summary>
	IEnumerator readStateData(string filePath)
	{
        string result = string.Empty;
        // The persistent data path is normally a plain file path, but URL-style paths are handled
        // the same way as in readStaticData.
        if (filePath.Contains("://"))
		{
			WWW myW = new WWW(filePath);
			
			yield return myW;
			
			result = myW.text;
			PListManager.ParsePListFile(result, ref gameStateTable, false);
		}
		else
		{
			result = File.ReadAllText(filePath);
			PListManager.ParsePListFile(result, ref gameStateTable, false);
            // Logs the raw plist text of the save file.
            LogToGUI.Log("parse lol  = " + result);
        }
    }

	/// <summary>
	/// The static plist always comes from the read-only streaming-assets folder.
	/// </summary>
	IEnumerator parseStaticData()
	{
		string  staticDataFilePath = Path.Combine(Application.streamingAssetsPath, staticDataFileName);
			
		yield return StartCoroutine(readStaticData(staticDataFilePath));
	}

    /// <summary>
    /// The save plist always comes from the writable persistent folder, which initGlobalDataHandler
    /// has made sure exists.
    /// </summary>
    IEnumerator parseGameStateData()
    {
		string gameStateDataPath = Path.Combine(Application.persistentDataPath, gameStateFileName);
        
		yield return StartCoroutine(readStateData(gameStateDataPath));
	}
	
	/// <summary>
	/// Copies the bundled default save file byte for byte into persistent storage, replacing any
	/// file already there.
	/// </summary>
	IEnumerator copyGameStateFileToPersistentData()
	{
		// First copy gamestate.pList file from assets to persistent location
		
		string gameStateFilePath = Path.Combine(Application.streamingAssetsPath, gameStateFileName);
		
		// Same URL-versus-file split as the readers. WWW returns the raw bytes, which are written
		// without parsing.
		if (gameStateFilePath.Contains("://"))
		{
			WWW myW = new WWW(gameStateFilePath);
			
			yield return myW;
            byte[] bytes = myW.bytes;
            File.WriteAllBytes(Path.Combine(Application.persistentDataPath, gameStateFileName), bytes);
		}
		else
		{
            byte[] bytes = File.ReadAllBytes(gameStateFilePath);
            File.WriteAllBytes(Path.Combine(Application.persistentDataPath, gameStateFileName), bytes);
        }

        yield return null;
	}
		
	/// <summary>
	/// Builds a WeaponModel from each entry of "allWeapons" and stores it under its gunKey. A
	/// repeated gunKey makes Hashtable.Add throw.
	/// </summary>
	IEnumerator parseWeaponModels(Hashtable table)
	{
        ArrayList weaponList = HashTableDB.getValueForKey(table, "allWeapons") as ArrayList;
		foreach(Hashtable item in weaponList)
		{
			WeaponModel newModel = new WeaponModel();
			newModel.initWithDic(item);
			weaponTable.Add(newModel.gunKey, newModel);
		}
		yield return null;
	}
		
	/// <summary>
	/// allLevels is a list of regions. Each region is a Hashtable that maps a group name to a list
	/// of level dictionaries, and each dictionary becomes one LevelModel.
	/// </summary>
	IEnumerator parseLevelModel(Hashtable table)
	{
        ArrayList levelList = HashTableDB.getValueForKey(table, "allLevels") as ArrayList;

        // regionNumber follows the list position plus one. missionNumber counts the entries inside
        // each group.
        int regionNumber = 1;
        int missionNumber = 1;

        for (int i = 0; i < levelList.Count; i++)
        {
            // Groups inside a region are visited in Hashtable order, which is not defined. The
            // keys do not depend on it because the numbering restarts for each group.
            foreach (DictionaryEntry item in (Hashtable)levelList[i])
            {
                ArrayList itemList = (ArrayList)((Hashtable)levelList[i])[item.Key];
                foreach (Hashtable item2 in itemList)
                {
                    LevelModel newModel = new LevelModel();
                    newModel.initWithDic(item2);
                    // For example, the third entry of a group whose levelKey is "X", in the second
                    // region, is stored as "2-X-3". Two groups with the same levelKey in one
                    // region would collide, and Add would throw.
                    levelTable.Add(regionNumber.ToString() + "-" + newModel.levelKey + "-" + missionNumber.ToString(), newModel);
                    missionNumber++;

                }

                // Restarting at 1 makes every group's missions begin at 1 again.
                missionNumber = 1;

            }
            regionNumber++;
        }

        yield return null;


    }
	
	/// <summary>
	/// Same layout and key scheme as parseLevelModel, under the section key "allUpgrades".
	/// </summary>
	IEnumerator parseUpgradeModel(Hashtable table)
	{
        ArrayList upgradeList = HashTableDB.getValueForKey(table, "allUpgrades") as ArrayList;

        int regionNumber = 1;
        int missionNumber = 1;

        for (int i = 0; i < upgradeList.Count; i++)
        {
            foreach (DictionaryEntry item in (Hashtable)upgradeList[i])
            {
                ArrayList itemList = (ArrayList)((Hashtable)upgradeList[i])[item.Key];
                foreach (Hashtable item2 in itemList)
                {
                    UpgradeModel newModel = new UpgradeModel();
                    newModel.initWithDic(item2);
                    // Static upgrade keys count missions from 1. setUpgradeStatus indexes
                    // gameStateTable from 0, so static "1-G-1" matches state index 0.
                    upgradesTable.Add(regionNumber.ToString() + "-" + newModel.levelKey + "-" + missionNumber.ToString(), newModel);
                    missionNumber++;

                }

                missionNumber = 1;

            }
            regionNumber++;
        }

        yield return null;


    }

	/// <summary>
	/// Same layout and key scheme as parseLevelModel, under the section key "allTask".
	/// </summary>
	IEnumerator parseaTaskModel(Hashtable table)
	{
        ArrayList taskList = HashTableDB.getValueForKey(table, "allTask") as ArrayList;

        int regionNumber = 1;
        int missionNumber = 1;

        for (int i = 0; i < taskList.Count; i++)
        {
            foreach (DictionaryEntry item in (Hashtable)taskList[i])
            {
                ArrayList itemList = (ArrayList)((Hashtable)taskList[i])[item.Key];
                foreach (Hashtable item2 in itemList)
                {
                    TaskModel newModel = new TaskModel();
                    newModel.initWithDic(item2);
                    tasksTable.Add(regionNumber.ToString() + "-" + newModel.levelKey + "-" + missionNumber.ToString(), newModel);
                    missionNumber++;

                }

                missionNumber = 1;

            }
            regionNumber++;
        }

        yield return null;


    }

    /// <summary>
    /// Returns null both before loading finishes and for an unknown key, so callers cannot tell
    /// those two cases apart.
    /// </summary>
    public WeaponModel getWeaponModelForKey(string key)
	{
		if(!isReady)
		{
			return null;
		}
		
		if (weaponTable.ContainsKey(key))
			return (WeaponModel) HashTableDB.getValueForKey(weaponTable, key);
		else
			return null;
	}
	
	/// <summary>
	/// Out-parameter form of the weapon lookup. The model is passed back through inputModel, which
	/// is null for an unknown key.
	/// </summary>
	public void getWeaponModelForKey(string key, ref WeaponModel inputModel)
	{
		if(!isReady)
		{
			inputModel = null;
		}
		
		if (weaponTable.ContainsKey(key))
			inputModel = (WeaponModel) HashTableDB.getValueForKey(weaponTable, key);
		else
			inputModel = null;
	}

	/// <summary>
	/// Keys follow the "region-levelKey-mission" pattern built in parseLevelModel.
	/// </summary>
	public LevelModel getLevelForKey(string key)
	{
		if(!isReady)
		{
			return null;
		}
		
		if (levelTable.ContainsKey(key))
			return (LevelModel) HashTableDB.getValueForKey(levelTable, key);
		else
			return null;
	}

    /// <summary>
    /// Uses the 1-based keys from parseUpgradeModel, not the 0-based index that setUpgradeStatus
    /// uses.
    /// </summary>
    public UpgradeModel getupgradesForKey(string key)
    {
        if (!isReady)
        {
            return null;
        }

        if (upgradesTable.ContainsKey(key))
            return (UpgradeModel)HashTableDB.getValueForKey(upgradesTable, key);
        else
            return null;
    }

    /// <summary>
    /// Same null rules as the other model getters.
    /// </summary>
    public TaskModel gettasksForKey(string key)
    {
        if (!isReady)
        {
            return null;
        }

        if (tasksTable.ContainsKey(key))
            return (TaskModel)HashTableDB.getValueForKey(tasksTable, key);
        else
            return null;
    }


    /// <summary>
    /// Serialises the entire gameStateTable to the persistent plist and returns whether the write
    /// succeeded. Because nearly every setter calls it, each single change rewrites the whole file.
    /// </summary>
    public bool saveGameState()
	{
		string gameStateFilePath = Path.Combine(Application.persistentDataPath, gameStateFileName);
		
        
		return PListManager.SavePlistToFile(gameStateFilePath, gameStateTable);
	}
	
	#region GameState Acquisitors
	
	public int getCurrentGold()
	{
		// Convert.ToInt32 accepts whatever numeric type or numeric string the plist parser
		// produced. The direct (int) casts used elsewhere need a boxed int.
		return Convert.ToInt32(HashTableDB.getValueForKey(gameStateTable, "gold"));
	}
    /// <summary>
    /// Only arenas 1, 2 and 5 have a stored flag. Any other arena number reads as false.
    /// </summary>
    public bool getCurrentAutoMaticMachineBool(int arenaNum)
    {
        if (arenaNum == 1)
            return (bool)HashTableDB.getValueForKey(gameStateTable, "AutomaticMachineArena01");
        else if (arenaNum == 2)
            return (bool)HashTableDB.getValueForKey(gameStateTable, "AutomaticMachineArena02");
        else if (arenaNum == 5)
            return (bool)HashTableDB.getValueForKey(gameStateTable, "AutomaticMachineArena05");
        else 
            return false;

    }
    public int getCurrentGem()
	{
		return  Convert.ToInt32(HashTableDB.getValueForKey(gameStateTable, "gems"));
	}
	
	public int getCurrentEnergy()
	{
		// Direct unboxing: the stored value must be a boxed int.
		return (int) HashTableDB.getValueForKey(gameStateTable, "energy");
	}
	
	public int getCurrentMoney()
	{
		return (int) HashTableDB.getValueForKey(gameStateTable, "money");
	}

    /// <summary>
    /// PlayerPrefs "CurrentXp" is the live value. When it reads 0, whether unset or a real zero,
    /// and the API's old-user test flag is off, it is reseeded from the plist "xp". For example,
    /// plist xp 120 with prefs 0 makes prefs 120.
    /// </summary>
    public int getCurrentXP()
    {
        if (!APIClass._Inst.testForOldUserBoolEditor && PlayerPrefs.GetInt("CurrentXp") == 0)
        {
            int valueFormXml = (int)HashTableDB.getValueForKey(gameStateTable, "xp");
            PlayerPrefs.SetInt("CurrentXp", valueFormXml);
        }

        return  PlayerPrefs.GetInt("CurrentXp");
    }

    /// <summary>
    /// value is an absolute XP total. If it reaches the current level's target, one level is gained
    /// and the excess is kept. For example, at level 2 the target is 180, so value 200 gives
    /// CurrentXp 20, level 3 and the reward flag. At most one level is gained per call, and
    /// MaxLevel is not checked.
    /// </summary>
    public void setCurrentXPForOnTablePlay(int value)
    {
        int TraegtValue = getXpTragetValues();
        if (TraegtValue <= value)
        {
            int tempVal = value - TraegtValue;
            // Only the XP left over past the target is kept.
            PlayerPrefs.SetInt("CurrentXp", tempVal);
            setXpLevel(getXpLevel() + 1);
            // Flags a pending level-up reward. SetXpRewardRecived clears it.
            PlayerPrefs.SetInt("XpRewardRecived", 1);
        }
        else
        {
            PlayerPrefs.SetInt("CurrentXp", value);
        }

    }
    
    /// <summary>
    /// value is an XP gain added to the stored total. Crossing the target gains one level and
    /// carries the remainder. For example, level 0 has target 50, so 30 stored plus a gain of 40
    /// gives 70, which becomes CurrentXp 20 at level 1.
    /// </summary>
    public void setCurrentXP(int value)
	{
        int tempVal = 0;
        LogToGUI.Log("setCurrentXP -------  ");
        // The target is taken from the level before any level-up in this call.
        int TraegtValue = getXpTragetValues();

        // Compares the stored total with the gain: the particle plays when the gain is larger than
        // the XP already stored.
        if (getCurrentXP() < value)
        {
            ///xp Particle
            DynamicUIScript.instance.XPPartAnimator.SetActive(true);
            // Hides the particle again after 1.5 seconds.
            StartCoroutine(stopPartXP());
        }

        LogToGUI.Log("CurrentXp   1 -------  " + PlayerPrefs.GetInt("CurrentXp"));

        // Reads PlayerPrefs directly. getCurrentXP has already run above, so a zero total has been
        // reseeded from the plist by this point.
        tempVal = (PlayerPrefs.GetInt("CurrentXp")) + value;
        LogToGUI.Log("CurrentXp 2  -------  " + tempVal);
        // Levelling is blocked once the level reaches MaxLevel (59). Below that, a single level is
        // gained even if the total passes several targets.
        if ((TraegtValue <= tempVal) && getXpLevel() < MaxLevel)
        {
            LogToGUI.Log("1 -------  ");

            tempVal = tempVal - TraegtValue;
            PlayerPrefs.SetInt("CurrentXp", tempVal);
            setXpLevel(getXpLevel() + 1);
            PlayerPrefs.SetInt("XpRewardRecived", 1);
        }
        else
        {
            LogToGUI.Log("2 -------  ");
            PlayerPrefs.SetInt("CurrentXp", tempVal);
        }

        // At the top level, the total is clamped to the last target. XpTragetValues(59) is 23000,
        // so 25000 at level 59 is stored as 23000.
        if (getXpLevel() == MaxLevel && tempVal >= getXpTragetValues())
        {
            LogToGUI.Log("3 -------  ");
            tempVal = XpTragetValues(MaxLevel);
            PlayerPrefs.SetInt("CurrentXp", tempVal);
        }
        LogToGUI.Log(" getXpLevel () = " + getXpLevel());
	}

    /// <summary>
    /// Hides the XP particle 1.5 seconds after setCurrentXP showed it.
    /// </summary>
    IEnumerator stopPartXP()
    {
        yield return new WaitForSeconds(1.5f);
        DynamicUIScript.instance.XPPartAnimator.SetActive(false);
    }
    /// <summary>
    /// Zeroes the plist copies of XP and level and saves. The PlayerPrefs values that getCurrentXP
    /// and getXpLevel return are left as they are.
    /// </summary>
    public void resetXP()
    {
        gameStateTable["xp"] = 0;
        gameStateTable["XpLevel"] = 0;
        saveGameState();
    }
    /// <summary>
    /// Arena numbers other than 1, 2 and 5 change nothing, but the file is still saved.
    /// </summary>
    public void SetCurrentAutoMaticMachineBool(int arenaNum, bool flag)
    {
        if (arenaNum == 1)
            gameStateTable["AutomaticMachineArena01"] = flag;
        else if (arenaNum == 2)
            gameStateTable["AutomaticMachineArena02"] = flag;
        else if (arenaNum == 5)
            gameStateTable["AutomaticMachineArena05"] = flag;

        saveGameState();
    }
    /// <summary>
    /// Direct write used to seed a new user: no animation, no achievement tracking and no API sync.
    /// </summary>
    public void setCurrentGemsFirstTime(int input)
    {
        gameStateTable["gems"] = input;
        saveGameState();
    }
    /// <summary>
    /// Same seeding shortcut as setCurrentGemsFirstTime, for gold.
    /// </summary>
    public void setCurrentGoldFirstTime(int input)
    {
        gameStateTable["gold"] = input;
        saveGameState();
    }

    /// <summary>
    /// Pushes both balances to the API after any change made through the animated setters.
    /// </summary>
    void basicGoldGemAPIData()
    {
        APIClass._Inst.SetGold(getCurrentGold());
        APIClass._Inst.SetGems(getCurrentGem());
    }

    /// <summary>
    /// input is the new absolute balance. A drop shows the spend effect, a rise enables the gain
    /// animation, an equal value shows nothing. Then the value is stored, saved and synced.
    /// </summary>
    public void setCurrentGold(int input)
    {  
        if (getCurrentGold() > input)
        {
            DynamicUIScript.instance.GlodPart.SetActive(true);
            // Both branches share one coroutine, which turns off all three gold effects after 1.5
            // seconds.
            StartCoroutine(stopPartGold());
        }
        else if (getCurrentGold() < input)
        {
            DynamicUIScript.instance.goldTopAnim.enabled = true;
            DynamicUIScript.instance.goldPartAnimator.SetActive(true);
            StartCoroutine(stopPartGold());
        }


        // The old balance has to be compared before this line overwrites it.
        gameStateTable["gold"] = input;
        saveGameState();
        basicGoldGemAPIData();
    }

    /// <summary>
    /// Turns off every gold effect, whichever one was enabled.
    /// </summary>
    IEnumerator stopPartGold()
    {
        yield return new WaitForSeconds(1.5f);
        DynamicUIScript.instance.GlodPart.SetActive(false);
        DynamicUIScript.instance.goldTopAnim.enabled = false;
        DynamicUIScript.instance.goldPartAnimator.SetActive(false);
    }

    /// <summary>
    /// input is the new absolute balance. A decrease is also counted toward the gem-spending
    /// achievement, then the same effects, save and sync as for gold follow.
    /// </summary>
    public void setCurrentGems(int input)
	{
        if (getCurrentGem() > input)
        {
            // Computed from the old balance before the write. For example, going from 30 to 25
            // adds 5 spent gems.
            instance.setSpend20Gems(getCurrentGem() - input);
        }
        if (getCurrentGem() > input)
        {
            DynamicUIScript.instance.GemPart.SetActive(true);
            StartCoroutine(stopPartGem());
        }
        else if (getCurrentGem() < input)
        {
            DynamicUIScript.instance.gemTopAnim.enabled = true;
            DynamicUIScript.instance.GemPartAnimator.SetActive(true);
            StartCoroutine(stopPartGem());
        }
        // Stored only after both comparisons, which need the old value.
        gameStateTable["gems"] = input;
		saveGameState();
        basicGoldGemAPIData();

    }
    /// <summary>
    /// Turns off every gem effect 1.5 seconds after they were shown.
    /// </summary>
    IEnumerator stopPartGem()
    {
        yield return new WaitForSeconds(1.5f);
        DynamicUIScript.instance.GemPart.SetActive(false);
        DynamicUIScript.instance.gemTopAnim.enabled = false;
        DynamicUIScript.instance.GemPartAnimator.SetActive(false);

    }

    /// <summary>
    /// Changes memory only. The value reaches the file the next time any method calls
    /// saveGameState.
    /// </summary>
    public void setCurrentMoney(int input)
	{
		gameStateTable["money"] = input;
	}
	
	/// <summary>
	/// Changes memory only. It is persisted by the next saveGameState call.
	/// </summary>
	public void setCurrentEnergy(int input)
	{
		gameStateTable["energy"] = input;
	}
	
	/// <summary>
	/// Stores an upgrade number, as a string, in a per-weapon sub-table and creates the sub-table
	/// on first use. It does not save.
	/// </summary>
	public void saveWeaponUpgradeState(string weaponKey, string uniqueUpgradeKey, string upgradeNumber)
	{
		if (gameStateTable.ContainsKey(weaponKey))
		{
			Hashtable upgradeTable = (Hashtable)gameStateTable[weaponKey];
			if (upgradeTable.ContainsKey(uniqueUpgradeKey))
				upgradeTable[uniqueUpgradeKey] = upgradeNumber;
			else
				upgradeTable.Add(uniqueUpgradeKey, upgradeNumber);
		}
		else
		{
			// A new sub-table is created for a weapon seen for the first time, then added to
			// gameStateTable under the weapon key.
			Hashtable tempTable = new Hashtable();
			if (tempTable.ContainsKey(uniqueUpgradeKey))
				tempTable[uniqueUpgradeKey] = upgradeNumber;
			else
				tempTable.Add(uniqueUpgradeKey, upgradeNumber);
			gameStateTable.Add(weaponKey, tempTable);
		}
	}
	
	/// <summary>
	/// Reads an upgrade number stored as a string. It returns true only for a nonzero value. For
	/// example "2" gives true with 2, while "0", a missing weapon or a missing upgrade gives false
	/// with 0.
	/// </summary>
	public bool getUpgradeState(string weaponKey, string upgradeKey, ref int upgradeNumber)
	{
		if (gameStateTable.ContainsKey(weaponKey))
		{
			Hashtable upgradeTable = (Hashtable)gameStateTable[weaponKey];
            if (upgradeTable.ContainsKey(upgradeKey))
			{
				// The value is unboxed as a string before parsing, matching what
				// saveWeaponUpgradeState stores.
				upgradeNumber = int.Parse((string) upgradeTable[upgradeKey]);
				if(upgradeNumber == 0)
				{
					return false;
				}
				
				return true;
			}
			else
			{
				upgradeNumber = 0;
				return false;
			}
			
		}
		
		upgradeNumber = 0;
		return false;
	}
	
	/// <summary>
	/// Adds or replaces the equipped weapon key and saves.
	/// </summary>
	public void saveEquippedWeapon(string weaponKey)
	{
		if (gameStateTable.ContainsKey("equipped"))
			gameStateTable["equipped"] = weaponKey;
		else
			gameStateTable.Add("equipped", weaponKey);
		saveGameState();
	}

	/// <summary>
	/// Same add-or-replace for the equipped car, under its own key.
	/// </summary>
	public void saveEquippedCar(string carKey)
	{
		if (gameStateTable.ContainsKey("equippedCar"))
			gameStateTable["equippedCar"] = carKey;
		else
			gameStateTable.Add("equippedCar", carKey);
		saveGameState();
	}
	
	public string getEquippedWeapnKey()
	{
		// The Hashtable indexer gives null when nothing has been equipped yet.
		return (string) gameStateTable["equipped"];
	}

	public string getEquippedCarKey()
	{
		return (string) gameStateTable["equippedCar"];
	}
	
	/// <summary>
	/// Checks whether weaponKey is one of the keys of the shared "isBought" table, comparing each
	/// key's string form.
	/// </summary>
	public bool isWeaponBought(string weaponKey)
	{
		Hashtable boughtTable = (Hashtable) gameStateTable["isBought"];

		foreach (DictionaryEntry i in boughtTable)
		{
			if (string.Equals(i.Key.ToString(), weaponKey))
				return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Hashtable.Add throws on a key that is already present, so callers must check isWeaponBought
	/// first.
	/// </summary>
	public void buyThisWeapon(string weaponKey)
	{
		Hashtable boughtTable = (Hashtable) gameStateTable["isBought"];
		
		boughtTable.Add(weaponKey, weaponKey);
		
		saveGameState();
	}

	/// <summary>
	/// Cars and weapons share the single "isBought" table, so a car key and a weapon key with the
	/// same text count as the same purchase.
	/// </summary>
	public bool isCarBought(string carKey)
	{
		Hashtable boughtTable = (Hashtable) gameStateTable["isBought"];

		foreach (DictionaryEntry i in boughtTable)
		{
			if (string.Equals(i.Key.ToString(), carKey))
				return true;
		}

		return false;
	}
	
	/// <summary>
	/// Same Add rule as buyThisWeapon: buying an already-owned car throws.
	/// </summary>
	public void buyThisCar(string carKey)
	{
		Hashtable boughtTable = (Hashtable) gameStateTable["isBought"];
		
		boughtTable.Add(carKey, carKey);
		
		saveGameState();
	}
	
	/// <summary>
	/// Reads the lock flag using region as a direct list index into "levelStatus" and type as a
	/// key. This is a different access path from the string-key methods below.
	/// </summary>
	public bool getMissionTypeLockStatus(int region, string type)
    {
		ArrayList alllevelStatus = (ArrayList)gameStateTable["levelStatus"];

        Hashtable tempLevelStatus = (Hashtable)alllevelStatus[region];

        Hashtable storyLevelStatus = (Hashtable)tempLevelStatus[type];
        if (!tempLevelStatus.Contains(type))
        {
        }
        return (bool)storyLevelStatus["lock"];
    }

    /// <summary>
    /// Same direct-index lookup as getMissionTypeLockStatus, returning the "number" field parsed
    /// from a string.
    /// </summary>
    public int getMissionTypeNumber(int region, string type)
    {
        ArrayList alllevelStatus = (ArrayList)gameStateTable["levelStatus"];
        Hashtable tempLevelStatus = (Hashtable)alllevelStatus[region];
        Hashtable storyLevelStatus = (Hashtable)tempLevelStatus[type];
        if (!tempLevelStatus.Contains(type))
        {
        }
        return int.Parse((string)storyLevelStatus["number"]);
    }

    /// <summary>
    /// levelKey is "region-Group-mission" with region and mission counted from 1. For example,
    /// "1-Levels-5" reaches alllevelStatus[0]["Levels"][4]. Passing true locks that mission and
    /// saves. Either way the current lock value is returned.
    /// </summary>
    public bool setMissionTypeRESETLockStatus(string levelKey, bool Set_Get_Bool)
    {
        // Group names must not contain '-', or the split would shift the parts.
        String[] words = levelKey.Split('-');
        bool lockStatusValue = false;
        Hashtable temp = (Hashtable)gameStateTable["levelStatus"];
        
        ArrayList itemList = (ArrayList)temp["alllevelStatus"];
        temp = (Hashtable)itemList[(int.Parse(words[0]) - 1)];
        itemList = (ArrayList)temp[(words[1]).ToString()];
        temp = (Hashtable)itemList[int.Parse(words[2]) - 1];
        if (Set_Get_Bool == true)
        {
            temp["lock"] = true;
            saveGameState();
        }


        lockStatusValue = (bool)temp["lock"];
        return lockStatusValue;

    }


    /// <summary>
    /// Same path as setMissionTypeRESETLockStatus, but passing true unlocks the mission (lock =
    /// false). Passing false only reads the flag.
    /// </summary>
    public bool setMissionTypeLockStatus(string levelKey, bool Set_Get_Bool)
	{
        String[] words = levelKey.Split('-');
        bool lockStatusValue = false;
        Hashtable temp = (Hashtable)gameStateTable["levelStatus"];

        ArrayList itemList = (ArrayList)temp["alllevelStatus"];
        temp = (Hashtable)itemList[(int.Parse(words[0]) - 1)];
        itemList = (ArrayList)temp[(words[1]).ToString()];
        temp = (Hashtable)itemList[int.Parse(words[2]) - 1];
        int mission = int.Parse(words[0]) + int.Parse(words[2]);
        if (Set_Get_Bool == true)
        {
            temp["lock"] = false;
            saveGameState();
        }
        LogToGUI.Log("temp [\"lock\"]  " + temp["lock"]);

        lockStatusValue = (bool)temp["lock"];
        return lockStatusValue;
    }
    /// <summary>
    /// Walks missions 30 to 40 (list indexes 29 to 39) of one group and writes the int region+i
    /// into each lock field, for example 31 to 41 for region 1. It saves once at the end.
    /// </summary>
    public void setTestMissionStartTypeLockStatus(string levelKey)
    {
        String[] words = levelKey.Split('-');
        bool lockStatusValue = false;
        Hashtable temp = (Hashtable)gameStateTable["levelStatus"];

        ArrayList itemList = (ArrayList)temp["alllevelStatus"];
        temp = (Hashtable)itemList[(int.Parse(words[0]) - 1)];
        itemList = (ArrayList)temp[(words[1]).ToString()];
        int mission = 0;
        for (int i = 30; i < 41; i++)
        {
            temp = (Hashtable)itemList[i - 1];
            mission = int.Parse(words[0]) + i;
            temp["lock"] = mission;
        }
        saveGameState();
    }

    /// <summary>
    /// Locks missions 2 to 40 (indexes 1 to 39) of the group given in levelKey. Mission 1 is
    /// untouched. Only the region and group parts of the key are used, and the file is saved once.
    /// </summary>
    public void setMissionStartTypeLockStatus(string levelKey)
    {
        String[] words = levelKey.Split('-');
        bool lockStatusValue = false;
        Hashtable temp = (Hashtable)gameStateTable["levelStatus"];

        ArrayList itemList = (ArrayList)temp["alllevelStatus"];
        temp = (Hashtable)itemList[(int.Parse(words[0]) - 1)];
        itemList = (ArrayList)temp[(words[1]).ToString()];

        for (int i = 2; i < 41; i++)
        {
            temp = (Hashtable)itemList[i - 1];
            temp["lock"] = true;
        }
        saveGameState();
    }

    /// <summary>
    /// levelKey is "region-Group-index". The region counts from 1 and the index from 0, so
    /// "1-FoodUpgrades-9" reaches allUpgrades[0]["FoodUpgrades"][9]. With updateBool true the level
    /// is written and saved. Every call returns the stored level.
    /// </summary>
    public int setUpgradeStatus(string levelKey, int updateValue = 0, bool updateBool = false)
    {
        Debug.Log(updateValue + "    ==========  " + levelKey + "      ====   " + updateBool);
        String[] words = levelKey.Split('-');
        int upgradeValue = 0;
        Hashtable temp = (Hashtable)gameStateTable["Upgrades"];

        ArrayList itemList = (ArrayList)temp["allUpgrades"];
        temp = (Hashtable)itemList[(int.Parse(words[0])-1)];
        itemList = (ArrayList)temp[(words[1]).ToString()];
        // Unlike the level and mission methods, there is no -1 on the index here.
        temp = (Hashtable)itemList[int.Parse (words[2])]; 
        
        if (updateBool == true)
        {
            temp["upgradeValue"] = updateValue;
            saveGameState();
            Debug.Log(updateValue + "    ==========  " + levelKey + "      ====   " + updateBool);
        }


        // ToString followed by a parse accepts the level whether the plist stored it as an int or
        // as a string.
        upgradeValue = int.Parse(temp["upgradeValue"].ToString());
        LogToGUI.Log("Value is    ==========  " + upgradeValue);
        return upgradeValue;
    }

    /// <summary>
    /// With true, stores the upgrade's completion time and raises its timer flag. With false, only
    /// the flag is cleared and the old time is kept. The file is saved in both cases.
    /// </summary>
    public void setInteriorUpgradeStatus(string levelKey, DateTime updateValue, bool updateBool)
    {
        String[] words = levelKey.Split('-');
        int upgradeValue = 0;
        Hashtable temp = (Hashtable)gameStateTable["Upgrades"];

        ArrayList itemList = (ArrayList)temp["allUpgrades"];
        temp = (Hashtable)itemList[(int.Parse(words[0]) - 1)];
        itemList = (ArrayList)temp[(words[1]).ToString()];
        temp = (Hashtable)itemList[int.Parse(words[2])];

        if (updateBool == true)
        {
            temp["TimeToUpgrade"] = updateValue;
            temp["TimeToUpgradeBool"] = updateBool;
        }
        else
        {
            temp["TimeToUpgradeBool"] = updateBool;
        }


         saveGameState();

    }
    /// <summary>
    /// Returns the stored upgrade time. The key uses the same 0-based index as setUpgradeStatus.
    /// </summary>
    public DateTime getInteriorUpgradeStatus(string levelKey)
    {
        String[] words = levelKey.Split('-');
        Hashtable temp = (Hashtable)gameStateTable["Upgrades"];

        ArrayList itemList = (ArrayList)temp["allUpgrades"];
        temp = (Hashtable)itemList[(int.Parse(words[0]) - 1)];
        itemList = (ArrayList)temp[(words[1]).ToString()];
        temp = (Hashtable)itemList[int.Parse(words[2])];



        return (DateTime)temp["TimeToUpgrade"];
    }

    /// <summary>
    /// Reads the timer flag that setInteriorUpgradeStatus maintains.
    /// </summary>
    public bool getInteriorUpgradeBoolStatus(string levelKey)
    {
        String[] words = levelKey.Split('-');
        Hashtable temp = (Hashtable)gameStateTable["Upgrades"];

        ArrayList itemList = (ArrayList)temp["allUpgrades"];
        temp = (Hashtable)itemList[(int.Parse(words[0]) - 1)];
        itemList = (ArrayList)temp[(words[1]).ToString()];
        temp = (Hashtable)itemList[int.Parse(words[2])];



        return (bool)temp["TimeToUpgradeBool"];
    }

    /// <summary>
    /// Stars for one mission of "region-Group-mission", with the mission counted from 1 (index
    /// words[2]-1), unlike upgrades and tasks. With true the stars are written and saved. The
    /// stored star count is always returned.
    /// </summary>
    public int setLevelStatus(string levelKey, int updateStarValue, bool updateBool)
    {
        String[] words = levelKey.Split('-');
        int upgradeValue = 0;
        Hashtable temp = (Hashtable)gameStateTable["levelStatus"];
        
        ArrayList itemList = (ArrayList)temp["alllevelStatus"];
        temp = (Hashtable)itemList[(int.Parse(words[0]) - 1)];
        itemList = (ArrayList)temp[(words[1]).ToString()];
        temp = (Hashtable)itemList[int.Parse(words[2]) - 1];
        if (updateBool==true)
        {
            temp["Stars"] = updateStarValue;
            saveGameState();
        }
      
        upgradeValue = int.Parse(temp["Stars"].ToString());
        LogToGUI.Log("Star value is  " + upgradeValue);
        return upgradeValue;


    }

    /// <summary>
    /// Task flags use a 0-based task index: "1-G-0" is the first task. With true the flag is
    /// written and saved, and the stored flag is returned.
    /// </summary>
    public bool setTaskDoneStatus(string levelKey, bool updateValue, bool updateBool)
    {
        String[] words = levelKey.Split('-');
        bool taskDone = false;
        Hashtable temp = (Hashtable)gameStateTable["Tasks"];

        ArrayList itemList = (ArrayList)temp["allTask"];
        temp = (Hashtable)itemList[(int.Parse(words[0]) - 1)];
        itemList = (ArrayList)temp[(words[1]).ToString()];
        temp = (Hashtable)itemList[int.Parse(words[2])];
        if (updateBool == true)
        {
            temp["taskDone"] = updateValue;
            saveGameState();
        }


        taskDone = (bool)temp["taskDone"];
        return taskDone;
    }
    /// <summary>
    /// Writes updateBool straight into taskDone and saves, with no read-only mode.
    /// </summary>
    public bool resetTaskDoneStatus(string levelKey, bool updateBool)
    {
        String[] words = levelKey.Split('-');
        bool taskDone = false;
        Hashtable temp = (Hashtable)gameStateTable["Tasks"];

        ArrayList itemList = (ArrayList)temp["allTask"];
        temp = (Hashtable)itemList[(int.Parse(words[0]) - 1)];
        itemList = (ArrayList)temp[(words[1]).ToString()];
        temp = (Hashtable)itemList[int.Parse(words[2])];
        temp["taskDone"] = updateBool;
        saveGameState();
        return taskDone;
    }

    /// <summary>
    /// With true, sums the interior upgrade levels for the current arena and derives the level's
    /// play time and eight customer wait times from them. With false, returns the nine current
    /// values in a fixed order: play time, then F_Character01 to 04, then M_Character01 to 04.
    /// </summary>
    public int[] setLevelDynamicDataStatus(string levelKey, bool CustomerWaitTime)
    {
        int InteriorWaitTimePowerUp = 0;
        int[] NewAllValues = new int[9];
        String[] words = levelKey.Split('-');

        bool taskDone = false;
        Hashtable temp = (Hashtable)gameStateTable["LevelDynamicData"];

        ArrayList itemList = (ArrayList)temp["allData"];
        // The CWT base values come from the LevelDynamicData row named by levelKey, using a
        // 0-based index.
        temp = (Hashtable)itemList[(int.Parse(words[0]) - 1)];
        itemList = (ArrayList)temp[(words[1]).ToString()];
        temp = (Hashtable)itemList[int.Parse(words[2])];
        if (CustomerWaitTime == true)
        {
            // Every setUpgradeStatus call in these cases only reads, because updateBool is false,
            // so the second argument is ignored. An arena outside 1 to 5 leaves the sum at 0 and
            // LevelPlayTime unchanged.
            switch (DynamicUIScript.instance.ArenaNum)
            {
                case "1":
                    /// Arena 01 Upgrade InteriorUpgrades
                    InteriorWaitTimePowerUp += instance.setUpgradeStatus("1-InteriorUpgrades-" +0.ToString(),1, false);
                    InteriorWaitTimePowerUp += instance.setUpgradeStatus("1-InteriorUpgrades-" +1.ToString(), 1, false);
                    InteriorWaitTimePowerUp += instance.setUpgradeStatus("1-InteriorUpgrades-" +2.ToString(), 1, false);

                    InteriorWaitTimePowerUp += instance.setUpgradeStatus("1-InteriorUpgrades-" +9.ToString(), 1, false);
                    InteriorWaitTimePowerUp += instance.setUpgradeStatus("1-InteriorUpgrades-" +8.ToString(), 1, false);
                    // Play time is a per-arena base plus the summed levels: 140 here, 160 for
                    // arena 3, 180 for 5, 210 for 4 and 240 for 2. For example, levels summing to
                    // 5 in arena 1 give 145.
                    DynamicUIScript.instance.LevelPlayTime = 140 + InteriorWaitTimePowerUp;
                    break;
            case "3":
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" + 0.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" + 1.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" +2.ToString(), 1, false);

                InteriorWaitTimePowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" +3.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" +4.ToString(), 1, false);

                InteriorWaitTimePowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" +8.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" +12.ToString(), 1, false);
                DynamicUIScript.instance.LevelPlayTime = 160 + InteriorWaitTimePowerUp;
                break;
            case "5":
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + 1.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + 2.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + 3.ToString(), 1, false);
                /// IceCream
                
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" +5.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" +6.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" +7.ToString(), 1, false);

                InteriorWaitTimePowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + 8.ToString(), 1, false);
                DynamicUIScript.instance.LevelPlayTime = 180 + InteriorWaitTimePowerUp;
                break;
            case "4":
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-" + 0.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-" + 1.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-" + 2.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-" + 3.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-" + 4.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-" + 5.ToString(), 1, false);

                InteriorWaitTimePowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-" + 6.ToString(), 1, false);
            DynamicUIScript.instance.LevelPlayTime = 210 + InteriorWaitTimePowerUp;
                break;
            case "2":
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" + 0.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" + 1.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" + 2.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" + 3.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" + 4.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" + 5.ToString(), 1, false);
                InteriorWaitTimePowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" + 6.ToString(), 1, false);
                DynamicUIScript.instance.LevelPlayTime = 240 + InteriorWaitTimePowerUp;
                break;
            }


            // Each wait time is its stored base plus half the sum, using integer division. A sum
            // of 5 adds 2 to every character.
            DynamicUIScript.instance.F_Character01 = (int)temp["CWT01"] + (InteriorWaitTimePowerUp / 2);
            DynamicUIScript.instance.F_Character02 = (int)temp["CWT02"] + (InteriorWaitTimePowerUp / 2);
            DynamicUIScript.instance.F_Character03 = (int)temp["CWT03"] + (InteriorWaitTimePowerUp / 2);
            DynamicUIScript.instance.F_Character04 = (int)temp["CWT04"] + (InteriorWaitTimePowerUp / 2);
            DynamicUIScript.instance.M_Character01 = (int)temp["CWT05"] + (InteriorWaitTimePowerUp / 2);
            DynamicUIScript.instance.M_Character02 = (int)temp["CWT06"] + (InteriorWaitTimePowerUp / 2);

            DynamicUIScript.instance.M_Character03 = (int)temp["CWT07"] + (InteriorWaitTimePowerUp / 2);
            DynamicUIScript.instance.M_Character04 = (int)temp["CWT08"] + (InteriorWaitTimePowerUp / 2);
        }
        else
        {
            // Read mode copies the current values out. The true path leaves this array at zeros,
            // and its results live on DynamicUIScript.
            NewAllValues[0] = DynamicUIScript.instance.LevelPlayTime;
            NewAllValues[1] = DynamicUIScript.instance.F_Character01;
            NewAllValues[2] = DynamicUIScript.instance.F_Character02;
            NewAllValues[3] = DynamicUIScript.instance.F_Character03;
            NewAllValues[4] = DynamicUIScript.instance.F_Character04;

            NewAllValues[5] = DynamicUIScript.instance.M_Character01;
            NewAllValues[6] = DynamicUIScript.instance.M_Character02;
            NewAllValues[7] = DynamicUIScript.instance.M_Character03;
            NewAllValues[8] = DynamicUIScript.instance.M_Character04;

            return NewAllValues;

        }

          return NewAllValues;
    }

    /// <summary>
    /// With true, sums the arena's tip-time interior upgrade levels and stores half of the sum.
    /// Either way it returns the stored LevelTipTime.
    /// </summary>
    public int setLevelDynamicTipTimeDataStatus(string levelKey, bool TipTime)
    {
         
        int TipTimePowerUp = 0;

        if (TipTime == true)
        {
            // Each arena sums its own set of upgrade indexes. An unknown arena sums nothing and
            // stores 0.
            switch (DynamicUIScript.instance.ArenaNum)
            {
                case "1":
                    /// Arena 01 Upgrade InteriorUpgrades
                    TipTimePowerUp += instance.setUpgradeStatus("1-InteriorUpgrades-" +0.ToString(),1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("1-InteriorUpgrades-" +1.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("1-InteriorUpgrades-" +2.ToString(), 1, false);

                    TipTimePowerUp += instance.setUpgradeStatus("1-InteriorUpgrades-" +8.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("1-InteriorUpgrades-" +5.ToString(), 1, false);
                    break;
            case "3":
                   TipTimePowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" +0.ToString(),1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" +1.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" +2.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" +3.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" + 4.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" + 5.ToString(), 1, false);

                    TipTimePowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" + 6.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" + 8.ToString(), 1, false);
                    break;
            case "5":

                    TipTimePowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + 1.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + 2.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + 3.ToString(), 1, false);

                    TipTimePowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + 4.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + 5.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + 6.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + 8.ToString(), 1, false);
                    break;
            case "4":
                    TipTimePowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-" +0.ToString(),1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-"+1.ToString(),1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-"+2.ToString(),1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-"+3.ToString(),1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-" +4.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-" +6.ToString(), 1, false);

                    
                    TipTimePowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-" +7.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-" + 8.ToString(), 1, false);
                 break;
            case "2":
                    TipTimePowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" +0.ToString(),1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" +1.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" +2.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" +3.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" +4.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" +5.ToString(), 1, false);

                    TipTimePowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" +9.ToString(), 1, false);
                    TipTimePowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" +10.ToString(), 1, false);
                    break;
            }
            // Integer halving: for example, a sum of 7 stores 3.
            DynamicUIScript.instance.LevelTipTime = TipTimePowerUp  / 2;
        }
        else
        {
            
            return DynamicUIScript.instance.LevelTipTime;

        }

        return DynamicUIScript.instance.LevelTipTime;
    }
    /// <summary>
    /// Same read-or-recompute pattern as the tip-time method, but it sums a different set of
    /// upgrades and stores the full sum without halving.
    /// </summary>
    public int setLevelDynamicTipAmountDataStatus(string levelKey, bool TipAmount)
    {
         
        int TipAmountPowerUp = 0;

        if (TipAmount == true)
        {
            // Arena "1" sums two upgrades, and the other arenas sum three to six. An unknown arena
            // stores 0.
            switch (DynamicUIScript.instance.ArenaNum)
            {
                case "1":
                    /// Arena 01 Upgrade InteriorUpgrades
                    TipAmountPowerUp += instance.setUpgradeStatus("1-InteriorUpgrades-" +4.ToString(),1, false);
                     TipAmountPowerUp += instance.setUpgradeStatus("1-InteriorUpgrades-" +6.ToString(), 1, false);

                    break;
            case "3":
                   TipAmountPowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" +7.ToString(),1, false);
                    TipAmountPowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" +10.ToString(), 1, false);
                    TipAmountPowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" +11.ToString(), 1, false);
                    TipAmountPowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" +13.ToString(), 1, false);
                    break;
            case "5":

                    TipAmountPowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + 1.ToString(), 1, false);

                    TipAmountPowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + 9.ToString(), 1, false);
                    TipAmountPowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + 10.ToString(), 1, false);
                    TipAmountPowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + 12.ToString(), 1, false);
                    TipAmountPowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + 13.ToString(), 1, false);
                    TipAmountPowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + 14.ToString(), 1, false);
                    break;
            case "4":
                    
                    TipAmountPowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-" +9.ToString(),1, false);
                    TipAmountPowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-"+10.ToString(),1, false);
                    TipAmountPowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-"+12.ToString(),1, false);

                
                    break;
            case "2":
                    TipAmountPowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" +7.ToString(),1, false);
                    TipAmountPowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" +11.ToString(), 1, false);
                    TipAmountPowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" +12.ToString(), 1, false);
                    TipAmountPowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" +13.ToString(), 1, false);
                    break;
            }
            // Unlike tip time, the sum is not halved. For example, levels 2 and 1 give 3.
            DynamicUIScript.instance.LevelTipAmount = TipAmountPowerUp ;
        }
        else
        {
            return DynamicUIScript.instance.LevelTipAmount;

        }

        return DynamicUIScript.instance.LevelTipAmount;
    }

    /// <summary>
    /// Same pattern with a single upgrade per arena: its level becomes LevelExtraCustomer.
    /// </summary>
    public int setLevelDynamicExtraCustomerDataStatus(string levelKey, bool extraCustomer)
    {

        int extraCustomerPowerUp = 0;

        if (extraCustomer == true)
        {
            switch (DynamicUIScript.instance.ArenaNum)
            {
                case "1":
                    extraCustomerPowerUp += instance.setUpgradeStatus("1-InteriorUpgrades-" + 7.ToString(), 1, false);
                    break;
                case "3":
                    extraCustomerPowerUp += instance.setUpgradeStatus("3-BakeryInteriorUpgrades-" + 9.ToString(), 1, false);
                    break;
                case "5":
                    extraCustomerPowerUp += instance.setUpgradeStatus("5-IceCreamInteriorUpgrades-" + 11.ToString(), 1, false);
                    break;
                case "4":
                    extraCustomerPowerUp += instance.setUpgradeStatus("4-PizzaInteriorUpgrades-" + 11.ToString(), 1, false);
                    break;
                case "2":
                    extraCustomerPowerUp += instance.setUpgradeStatus("2-MalibuSeaInteriorUpgrades-" + 8.ToString(), 1, false);
                    break;
            }
            // An arena outside the five cases stores 0.
            DynamicUIScript.instance.LevelExtraCustomer = extraCustomerPowerUp;
        }
        else
        {
            return DynamicUIScript.instance.LevelExtraCustomer;

        }

        return DynamicUIScript.instance.LevelExtraCustomer;
    }

    /// <summary>
    /// The claimed flag for a task, with the same 0-based key and read-or-write rule as
    /// setTaskDoneStatus.
    /// </summary>
    public bool setClaimedStatus(string levelKey, bool updateValue, bool updateBool)
    {
        String[] words = levelKey.Split('-');
        bool claimedStatus = false;
        Hashtable temp = (Hashtable)gameStateTable["Tasks"];

        ArrayList itemList = (ArrayList)temp["allTask"];
        temp = (Hashtable)itemList[(int.Parse(words[0]) - 1)];
        itemList = (ArrayList)temp[(words[1]).ToString()];
        temp = (Hashtable)itemList[int.Parse(words[2])];
        if (updateBool == true)
        {
            temp["taskClaimed"] = updateValue;
            saveGameState();
        }

        claimedStatus = (bool)temp["taskClaimed"];
        return claimedStatus;
    }
    /// <summary>
    /// Writes updateBool into taskClaimed and saves unconditionally.
    /// </summary>
    public bool resetClaimedStatus(string levelKey, bool updateBool)
    {
        String[] words = levelKey.Split('-');
        bool claimedStatus = false;
        Hashtable temp = (Hashtable)gameStateTable["Tasks"];

        ArrayList itemList = (ArrayList)temp["allTask"];
        temp = (Hashtable)itemList[(int.Parse(words[0]) - 1)];
        itemList = (ArrayList)temp[(words[1]).ToString()];
        temp = (Hashtable)itemList[int.Parse(words[2])];
        temp["taskClaimed"] = updateBool;
        saveGameState();
        return claimedStatus;
    }
    /// <summary>
    /// The timer is stored as decimal text and parsed back into a long. long.Parse throws when the
    /// key holds no text.
    /// </summary>
    public long getEnergyTimer()
	{
		return long.Parse((string)gameStateTable["energyTimer"]);
	}
	
	/// <summary>
	/// Stored as a string to match how getEnergyTimer reads it.
	/// </summary>
	public void setEnergyTimer(long timer)
	{	
		gameStateTable["energyTimer"] = timer.ToString();
		saveGameState();
    }

    
    /// <summary>
    /// The XP needed to finish the current level, from XpTragetValues. The level must be between 0
    /// and 59, or the table lookup throws.
    /// </summary>
    public int getXpTragetValues()
    {
        return XpTragetValues(getXpLevel());
    }
    /// <summary>
    /// Gold reward for the level just reached: at level 1, index 0 gives 50.
    /// </summary>
    public int getXpTragetGoldValues()
    {
        return XpUpdatesWithCoinRewards(getXpLevel() -1);
    }
    /// <summary>
    /// Gem reward indexed the same way: at level 1, index 0 gives 2.
    /// </summary>
    public int getXpTragetGemValues()
    {
        return XpUpdatesWithGemRewards(getXpLevel() - 1);
    }
    /// <summary>
    /// PlayerPrefs "TargetXpLevel" holds the live level. Reading it can also unlock the
    /// ReachExperiencelevel5 achievement, and a stored 0 is reseeded from the plist "XpLevel".
    /// </summary>
    public int getXpLevel()
    {
        // Once the stored level is 4 or more and the achievement flag is still false, the flag is
        // set, saved and evaluated. This happens on any read, not only when a level is gained.
        if (PlayerPrefs.GetInt("TargetXpLevel") >= 4 && !getReachExperiencelevel5())
        {
            instance.setReachExperiencelevel5();
        }
        // Same zero-means-unset rule as getCurrentXP. A player really at level 0 reloads the plist
        // value on every call.
        if (!APIClass._Inst.testForOldUserBoolEditor && PlayerPrefs.GetInt("TargetXpLevel") == 0)
        {
            int valueFormXml = (int)HashTableDB.getValueForKey(gameStateTable, "XpLevel");
            PlayerPrefs.SetInt("TargetXpLevel", valueFormXml);
        }

            return PlayerPrefs.GetInt("TargetXpLevel");
    }

    /// <summary>
    /// Writes PlayerPrefs only. The plist "XpLevel" is not updated.
    /// </summary>
    public void setXpLevel(int value)
    {
        PlayerPrefs.SetInt("TargetXpLevel", value);

    }

    /// <summary>
    /// True only when the flag is exactly 1, which the level-up paths set.
    /// </summary>
    public bool getXpRewardRecived()
    {
        bool flag = false;
        if (PlayerPrefs.GetInt("XpRewardRecived") == 1)
        {
            flag = true;
        }
        else
        {
            flag = false;
        }

        return flag;
    }

    /// <summary>
    /// Resets the pending reward flag to 0, for example after the reward has been granted.
    /// </summary>
    public void SetXpRewardRecived(bool flag)
    {
       
        PlayerPrefs.SetInt("XpRewardRecived", 0);

    }

    /// <summary>
    /// Counts one more qualifying level toward achievement 1, then re-evaluates it (threshold 21).
    /// </summary>
    public void setLevel21WithoutLosingASingle()
    {
        gameStateTable["Level21WithoutLosingASingle"] = getLevel21WithoutLosingASingle() + 1;
        saveGameState();
        setValuesOnceSetAchivievement(1);
    }

    /// <summary>
    /// Adds one fully upgraded item for the current arena. Arena "1" uses FullyUpgratedNum01, "3"
    /// uses FullyUpgratedNum02 and "5" uses FullyUpgratedNum03. Arenas "2" and "4" add nothing, but
    /// the file is still saved and achievement 3 is still evaluated.
    /// </summary>
    public void setFullyUpgratedResNum()
    {
        switch (DynamicUIScript.instance.ArenaNum)
        {
            case "1":
                gameStateTable["FullyUpgratedNum01"] = getFullyUpgratedNum01() + 1;
                break;
            case "2":
                break;
            case "3":
                gameStateTable["FullyUpgratedNum02"] = getFullyUpgratedNum03() + 1;
                break;
            case "4":
                break;
            case "5":
                gameStateTable["FullyUpgratedNum03"] = getFullyUpgratedNum05() + 1;
                break;
        }
        
        saveGameState();
        setValuesOnceSetAchivievement(3);
    }

    /// <summary>
    /// Sets every achievement counter to 0 and every flag to false, also clears the
    /// automatic-machine and extra-food flags, and saves once. The PlayerPrefs claim markers used
    /// by setValuesOnceSetAchivievement are not touched.
    /// </summary>
    public void resetAchievement()
    {
        gameStateTable["UseRepairMachine10Times"] = 0;
        gameStateTable["GuysWithMoustached"] = 0;
        gameStateTable["Server12BunOmelette"] = 0;
        gameStateTable["40CupsofCoconutWater"] = 0;
        gameStateTable["Server30Chicken"] = 0;
        gameStateTable["BurnOneDish(Arena01)"] = false;
        gameStateTable["WholeTabletopwithmeals"] = false;
        gameStateTable["Serve2CoconutWater7seconds"] = false;
        gameStateTable["Serve3CoconutWater7seconds"] = false;
        gameStateTable["Served4BunOmelette6seconds"] = false;
        gameStateTable["FullTableWithMeal"] = false;
        /// Arena 02
        gameStateTable["LobsterServed"] = 0;
        gameStateTable["TipEarned"] = 0;
        gameStateTable["DontLoseSingleClientArena02"] = false;
        gameStateTable["Serve2Lobsters6Sconds"] = false;
        gameStateTable["Serve2IceCream7Sconds"] = false;
        gameStateTable["Serve2Juice6Sconds"] = false;
        gameStateTable["FishOnWarmer5Seconds"] = false;
        gameStateTable["FillWholeTabletop"] = false;
        gameStateTable["Serve4Fish6Seconds"] = false;
        gameStateTable["100IcecreamsCups"] = 0;
        gameStateTable["1000Ingredients"] = 0;
        gameStateTable["Collect5CustomersMoney5Seconds"] = false;
        gameStateTable["Serve2Clients1Seconds"] = false;
        /// Arena 03
        gameStateTable["UnHappyCustomer"] = 0;
        gameStateTable["CakeBurned"] = 0;
        gameStateTable["DontLoseSingleClient"] = false;
        gameStateTable["Bake10Cakes"] = 0;
        gameStateTable["Serve2Cakes10Seconds"] = false;
        gameStateTable["1KGOfCoffeGrounds"] = 0;
        gameStateTable["FillWholeTabletop03"] = false;
        gameStateTable["Serve5Doughnut8Seconds"] = false;
        gameStateTable["Serve400Doughnuts"] = 0;
        gameStateTable["Serve4Cakes5Seconds"] = false;

        /// Arena 04
        gameStateTable["TotalExtraFoodServed"] = 0;
        gameStateTable["TotalPizzaBaked"] = 0;
        gameStateTable["FoodOnDustBin"] = 0;
        gameStateTable["Serve2Pizzas5Seconds"] = false;
        gameStateTable["Serve2Juices5Seconds"] = false;
        gameStateTable["Money4Customers"] = false;
        gameStateTable["Serve4Pizzas8Seconds"] = false;
        gameStateTable["RepeatLevel"] = false;
        // This key is also cleared under Arena 03 above. Setting it twice has no extra effect.
        gameStateTable["Serve5Doughnut8Seconds"] = false;
        gameStateTable["Serve100BowlPotatoFries"] = 0;
        gameStateTable["Make200Pizzas"] = 0;
        gameStateTable["Serve150PizzasOnions"] = 0;

        // Arena 05

        gameStateTable["TotalIceTeaServed"] = 0;
        gameStateTable["CaramelCreamUsed"] = 0;
        gameStateTable["IceInKg"] = 0;
        gameStateTable["NoCustomerAngry"] = false;
        gameStateTable["Serve2Caramel4Seconds"] = false;
        gameStateTable["Serve4Caramel10Seconds"] = false;
        gameStateTable["Serve4Dates10Seconds"] = false;
        gameStateTable["Serve2Tea7Seconds"] = false;
        gameStateTable["Serve500Clients"] = 0;
        gameStateTable["Serve10PyramidCakes"] = 0;
        gameStateTable["Serve100CamelMilk"] = 0;
        gameStateTable["10000GoldInCasino"] = 0;
        gameStateTable["1000GoldCasinoOneSpin"] = false;
        gameStateTable["ReachExperiencelevel5"] = false;
        gameStateTable["Arena03AllLevelswith3Stars"] = 0;
        gameStateTable["Arena02AllLevelswith3Stars"] = 0;
        gameStateTable["Arena01AllLevelswith3Stars"] = 0;

        gameStateTable["SellDrinks"] = 0;
        gameStateTable["Serve4CustomerIn3Seconds"] = false;
        gameStateTable["Burn100dishes"] = 0;
        gameStateTable["Spend10000GoldOnUpgrades"] = 0;
        gameStateTable["Spend20Gems"] = 0;
        gameStateTable["Earn200GoldMoreThanTargetScore"] = false;
        gameStateTable["Earn1000GoldInTips"] = 0;
        gameStateTable["Serve1Customer"] = false;
        gameStateTable["FullyUpgradeARestaurant"] = false;
        gameStateTable["Complete50levelsIn24Hours"] = 0;
        gameStateTable["DontLoseAnyCustomer7levelRow"] = 0;
        gameStateTable["PlayGame10daysInARow"] = 0;

        gameStateTable["FullyUpgratedNum01"] = 0;
        gameStateTable["FullyUpgratedNum02"] = 0;
        gameStateTable["FullyUpgratedNum03"] = 0;
        gameStateTable["Level21WithoutLosingASingle"] = 0;
        // This key is also cleared earlier in the method.
        gameStateTable["Earn1000GoldInTips"] = 0;

        gameStateTable["AutomaticMachineArena01"] = false;
        gameStateTable["AutomaticMachineArena02"] =false;
        gameStateTable["AutomaticMachineArena05"] = false;

        gameStateTable["ExtraFoodLevel1"] = false;
        gameStateTable["ExtraFoodLevel2"] = false;
        gameStateTable["ExtraFoodLevel3"] = false;
        gameStateTable["ExtraFoodLevel4"] = false;
        gameStateTable["ExtraFoodLevel5"] = false;
        saveGameState();
    }

    
    /// <summary>
    /// Extends the no-lost-customer streak by one and evaluates achievement 2, which needs 7.
    /// </summary>
    public void setDontLoseAnyCustomer7levelRow()
    {
        gameStateTable["DontLoseAnyCustomer7levelRow"] = getDontLoseAnyCustomer7levelRow() + 1;
        saveGameState();
        setValuesOnceSetAchivievement(2);
    }
    /// <summary>
    /// Resets the streak to 0 and re-evaluates achievement 2, so its progress display drops back.
    /// </summary>
    public void setDontLoseAnyCustomer7levelRowReset()
    {

        gameStateTable["DontLoseAnyCustomer7levelRow"] = 0;
        saveGameState();
        setValuesOnceSetAchivievement(2);
    }

    /// <summary>
    /// Adds DaysInNum to the day counter. No achievement is evaluated here.
    /// </summary>
    public void setPlayGame10daysInARow(int DaysInNum)
    {
        gameStateTable["PlayGame10daysInARow"] = getPlayGame10daysInARow() + DaysInNum;
        saveGameState();
    }

    /// <summary>
    /// One-way flag. It is saved and then achievement 3 is evaluated, which itself reads the three
    /// per-arena counts.
    /// </summary>
    public void setFullyUpgradeARestaurant()
    {
        gameStateTable["FullyUpgradeARestaurant"] = true;
        saveGameState();
        setValuesOnceSetAchivievement(3);
    }

    /// <summary>
    /// One-way flag behind achievement 4.
    /// </summary>
    public void setServe1Customer()
    {
        gameStateTable["Serve1Customer"] = true;
        saveGameState();
        setValuesOnceSetAchivievement(4);
    }

    /// <summary>
    /// tipsInGold is added to the running total, and achievement 5 completes at 1000.
    /// </summary>
    public void setEarn1000GoldInTips(int tipsInGold)
    {
        gameStateTable["Earn1000GoldInTips"] = getEarn1000GoldInTips() + tipsInGold;
        saveGameState();
        setValuesOnceSetAchivievement(5);
    }

    /// <summary>
    /// One-way flag behind achievement 6.
    /// </summary>
    public void setEarn200GoldMoreThanTargetScore()
    {
        gameStateTable["Earn200GoldMoreThanTargetScore"] = true;
        saveGameState();
        setValuesOnceSetAchivievement(6);
    }

    /// <summary>
    /// Also called from setCurrentGems with the amount spent. Achievement 7 completes at 20.
    /// </summary>
    public void setSpend20Gems(int spentGems)
    {
        gameStateTable["Spend20Gems"] = getSpend20Gems() + spentGems;
        saveGameState();
        setValuesOnceSetAchivievement(7);
    }

    /// <summary>
    /// spentCoin is added, and achievement 8 completes at 10000.
    /// </summary>
    public void setSpend10000GoldOnUpgrades(int spentCoin)
    {
        gameStateTable["Spend10000GoldOnUpgrades"] = getSpend10000GoldOnUpgrades() + spentCoin;
        saveGameState();
        setValuesOnceSetAchivievement(8);
    }

    /// <summary>
    /// Adds one burnt dish. Achievement 9 completes at 100.
    /// </summary>
    public void setBurn100dishes()
    {
        gameStateTable["Burn100dishes"] = getBurn100dishes() + 1;
        saveGameState();
        setValuesOnceSetAchivievement(9);
    }
    /// <summary>
    /// Overwrites the count with a value from the server instead of incrementing it.
    /// </summary>
    public void setBurn100dishesFromAPI(int value)
    {
        gameStateTable["Burn100dishes"] = value;
        saveGameState();
        setValuesOnceSetAchivievement(9);
    }

    /// <summary>
    /// Adds one repair-machine use. Achievement 10 completes at 10.
    /// </summary>
    public void setUseRepairMachine10Times()
    {
        gameStateTable["UseRepairMachine10Times"] = getUseRepairMachine10Times() + 1;
        saveGameState();
        setValuesOnceSetAchivievement(10);
    }

    /// <summary>
    /// Server overwrite of the repair count.
    /// </summary>
    public void setUseRepairMachine10TimesAPI(int value)
    {
        gameStateTable["UseRepairMachine10Times"] = value;
        saveGameState();
        setValuesOnceSetAchivievement(10);
    }

    /// <summary>
    /// One counter feeds two achievements: 11 completes at 200 drinks and 12 at 3000.
    /// </summary>
    public void setSellDrinks()
    {
        gameStateTable["SellDrinks"] = getSellDrinks() + 1;
        saveGameState();
        setValuesOnceSetAchivievement(11);
        setValuesOnceSetAchivievement(12);
    }
    /// <summary>
    /// Server overwrite of the drink count, followed by evaluating both drink achievements.
    /// </summary>
    public void setSellDrinksAPI(int value)
    {
        gameStateTable["SellDrinks"] = value;
        saveGameState();
        setValuesOnceSetAchivievement(11);
        setValuesOnceSetAchivievement(12);
    }
    /// <summary>
    /// spentGold is added, and achievement 18 completes at 10000.
    /// </summary>
    public void set10000GoldInCasino(int spentGold)
    {
        gameStateTable["10000GoldInCasino"] = get10000GoldInCasino() + spentGold;
        saveGameState();
        setValuesOnceSetAchivievement(18);
    }

    /// <summary>
    /// One-way flag behind achievement 17.
    /// </summary>
    public void set1000GoldCasinoOneSpin()
    {
        gameStateTable["1000GoldCasinoOneSpin"] = true;
        saveGameState();
        setValuesOnceSetAchivievement(17);
    }

    /// <summary>
    /// Set from getXpLevel when the level reaches 4. It drives achievement 16.
    /// </summary>
    public void setReachExperiencelevel5()
    {
        gameStateTable["ReachExperiencelevel5"] = true;
        saveGameState();
        setValuesOnceSetAchivievement(16);
    }
    

    public int getLevel21WithoutLosingASingle()
    {
        // Convert.ToInt32 copes with however the plist parser boxed the number.
        int valueFormXml = Convert.ToInt32(HashTableDB.getValueForKey(gameStateTable, "Level21WithoutLosingASingle"));
        return valueFormXml;
    }

    public int getFullyUpgratedNum01()
    {
        int valueFormXml = Convert.ToInt32(HashTableDB.getValueForKey(gameStateTable, "FullyUpgratedNum01"));
        return valueFormXml;
    }
    public int getFullyUpgratedNum03()
    {
        // Reads the counter that setFullyUpgratedResNum increments for arena "3".
        int valueFormXml = Convert.ToInt32(HashTableDB.getValueForKey(gameStateTable, "FullyUpgratedNum02"));
        return valueFormXml;
    }
    public int getFullyUpgratedNum05()
    {
        // Reads the counter that setFullyUpgratedResNum increments for arena "5".
        int valueFormXml = Convert.ToInt32(HashTableDB.getValueForKey(gameStateTable, "FullyUpgratedNum03"));
        return valueFormXml;
    }

    public int getDontLoseAnyCustomer7levelRow()
    {
        int valueFormXml = Convert.ToInt32(HashTableDB.getValueForKey(gameStateTable, "DontLoseAnyCustomer7levelRow"));
        return valueFormXml;
    }

    public int getPlayGame10daysInARow()
    {
        int valueFormXml = Convert.ToInt32(HashTableDB.getValueForKey(gameStateTable, "PlayGame10daysInARow"));
        return valueFormXml;
    }

    public bool getFullyUpgradeARestaurant()
    {
        // These boolean getters unbox directly, so the key must hold a boxed bool.
        bool valueFormXml = (bool)gameStateTable["FullyUpgradeARestaurant"]; ;
        return valueFormXml;
    }

    public bool getServe1Customer()
    {
        bool valueFormXml = (bool)gameStateTable["Serve1Customer"];
        return valueFormXml;
    }


    public int getEarn1000GoldInTips()
    {
        int valueFormXml = Convert.ToInt32(HashTableDB.getValueForKey(gameStateTable, "Earn1000GoldInTips"));
        return valueFormXml;
    }

    public bool getEarn200GoldMoreThanTargetScore()
    {
        bool valueFormXml = (bool)gameStateTable["Earn200GoldMoreThanTargetScore"];
        return valueFormXml;
    }
    public int getSpend20Gems()
    {
        int valueFormXml = Convert.ToInt32(HashTableDB.getValueForKey(gameStateTable, "Spend20Gems"));
        return valueFormXml;
    }

    public int getSpend10000GoldOnUpgrades()
    {
        int valueFormXml = Convert.ToInt32(HashTableDB.getValueForKey(gameStateTable, "Spend10000GoldOnUpgrades"));
        return valueFormXml;
    }
    public int getUseRepairMachine10Times()
    {
        int valueFormXml = Convert.ToInt32(HashTableDB.getValueForKey(gameStateTable, "UseRepairMachine10Times"));
        return valueFormXml;
    }
    public int getBurn100dishes()
    {
        int valueFormXml = Convert.ToInt32(HashTableDB.getValueForKey(gameStateTable, "Burn100dishes"));
        return valueFormXml;
    }

    public int getSellDrinks()
    {
        int valueFormXml = Convert.ToInt32(HashTableDB.getValueForKey(gameStateTable, "SellDrinks"));
        return valueFormXml;
    }
    

    public int get10000GoldInCasino()
    {
        int valueFormXml = Convert.ToInt32(HashTableDB.getValueForKey(gameStateTable, "10000GoldInCasino"));
        return valueFormXml;
    }

    public bool get1000GoldCasinoOneSpin()
    {
        bool valueFormXml = (bool)gameStateTable["1000GoldCasinoOneSpin"];
        return valueFormXml;
    }

    public bool getReachExperiencelevel5()
    {
        bool valueFormXml = (bool)gameStateTable["ReachExperiencelevel5"];
        return valueFormXml;
    }

    public int getArena03AllLevelswith3Stars()
    {
        int valueFormXml = Convert.ToInt32(HashTableDB.getValueForKey(gameStateTable, "Arena03AllLevelswith3Stars"));
        return valueFormXml;
    }
    public int getArena02AllLevelswith3Stars()
    {
        int valueFormXml = Convert.ToInt32(HashTableDB.getValueForKey(gameStateTable, "Arena02AllLevelswith3Stars"));
        return valueFormXml;
    }
    public int getArena01AllLevelswith3Stars()
    {
        int valueFormXml = Convert.ToInt32(HashTableDB.getValueForKey(gameStateTable, "Arena01AllLevelswith3Stars"));
        return valueFormXml;
    }


    /// <summary>
    /// Takes the total from the server and stores it without reporting it back to the API.
    /// </summary>
    public void setServed12BreadOmletteFromServer(int num)
    {
        gameStateTable["Server12BunOmelette"] = num;
        saveGameState();

    }
    /// <summary>
    /// Adds one locally, saves, then reports the new total to the API for arena "1".
    /// </summary>
    public void setServed12BreadOmlette()
    {
        gameStateTable["Server12BunOmelette"] = getServed12BreadOmlette() + 1;
        saveGameState();
        APIClass._Inst.Arena01ServerBunOmelette("1", getServed12BreadOmlette());
    }

    public int getServed12BreadOmlette()
    {
        // Direct int unboxing, unlike the Convert-based counters above.
        int valueFormXml = (int)gameStateTable["Server12BunOmelette"];
        return valueFormXml;
    }


    /// <summary>
    /// Same increment-and-report pattern for the coconut-water counter.
    /// </summary>
    public void setServed40CupsCoconutWater()
    {
        gameStateTable["40CupsofCoconutWater"] = getServed40CupsCoconutWater() + 1;
        saveGameState();
        APIClass._Inst.Arena01CupsofCoconutWater("1", getServed40CupsCoconutWater());
    }

    public int getServed40CupsCoconutWater()
    {
        int valueFormXml = (int)gameStateTable["40CupsofCoconutWater"];
        return valueFormXml;
    }

    /// <summary>
    /// Server overwrite of the chicken counter, with no report.
    /// </summary>
    public void setServed30ChickenFromServer(int num)
    {
        gameStateTable["Server30Chicken"] = num;
        saveGameState();
    }
    /// <summary>
    /// Adds one and reports the new chicken total for arena "1".
    /// </summary>
    public void setServed30Chicken()
    {
        gameStateTable["Server30Chicken"] = getServed30Chicken() + 1;
        saveGameState();
        APIClass._Inst.Arena01ServerChicken("1", getServed30Chicken());
    }
    public int getServed30Chicken()
    {
        int valueFormXml = (int)gameStateTable["Server30Chicken"];
        return valueFormXml;
    }

    /// <summary>
    /// Sets the one-way flag, saves, and reports a single burnt dish for arena "1".
    /// </summary>
    public void setBurnOneDish()
    {
        gameStateTable["BurnOneDish(Arena01)"] = true;
        saveGameState();
        APIClass._Inst.Arena01BurnDish("1", 1);
    }

    public bool getBurnOneDish()
    {
        bool valueFormXml = (bool)gameStateTable["BurnOneDish(Arena01)"];
        return valueFormXml;
    }

    /// <summary>
    /// One-way flag. It is saved but not reported.
    /// </summary>
    public void setWholeTabletop()
    {
        gameStateTable["WholeTabletopwithmeals"] = true;
        saveGameState();
    }

    public bool getWholeTabletop()
    {
        bool valueFormXml = (bool)gameStateTable["WholeTabletopwithmeals"];
        return valueFormXml;
    }

    /// <summary>
    /// num is the running serve count in the round, starting at 1. While the two-serve flag is
    /// false, the last two serve times are compared against a 7-second limit. Once it is true, the
    /// last three are compared against 7 seconds. The serve times are kept in the save file.
    /// </summary>
    public void setCoconutWaterTime(int num)
    {

        switch(num)
        {
            // The first three serves fill fixed slots. Later serves are stored by the shifts
            // below.
            case 1: gameStateTable["CoconutWater01"] = System.DateTime.Now;
                break;
            case 2: gameStateTable["CoconutWater02"] = System.DateTime.Now;
                break;
            case 3: gameStateTable["CoconutWater03"] = System.DateTime.Now;
                break;
        }

        // Stage one: a sliding window over the two most recent serves.
        if (getcup2Time() == false)
        {
            // From the third serve on, the window moves: slot 2 becomes slot 1 and the current
            // time goes into slot 2.
            if (num > 2)
            {
                gameStateTable["CoconutWater01"] = (System.DateTime)gameStateTable["CoconutWater02"];
                gameStateTable["CoconutWater02"] = System.DateTime.Now;
            }
            if (num >= 2)
            {
                System.DateTime olderTime = (System.DateTime)gameStateTable["CoconutWater01"];
                System.DateTime latestTime = (System.DateTime)gameStateTable["CoconutWater02"];

                span = latestTime.Subtract(olderTime);
                // For example, serves 5 seconds apart set the flag, and serves 9 seconds apart do
                // not.
                if (span.TotalSeconds <= 7)
                    gameStateTable["Serve2CoconutWater7seconds"] = true;
            }
        }

        // The flag is read again here, so the three-serve check can run in the same call that just
        // set the two-serve flag.
        if (getcup2Time() == true && getcup3Time() == false)
        {
            // From the fourth serve on, the three-slot window moves one step and takes the current
            // time.
            if (num > 3)
            {
                gameStateTable["CoconutWater01"] = (System.DateTime)gameStateTable["CoconutWater02"];
                gameStateTable["CoconutWater02"] = (System.DateTime)gameStateTable["CoconutWater03"];
                gameStateTable["CoconutWater03"] = System.DateTime.Now;
            }
            if (num >= 3)
            {
                System.DateTime olderTime = (System.DateTime)gameStateTable["CoconutWater01"];
                System.DateTime latestTime = (System.DateTime)gameStateTable["CoconutWater03"];

                // Compares the oldest and newest of the three slots, so all three serves must fall
                // within 7 seconds.
                span = latestTime.Subtract(olderTime);
                if (span.TotalSeconds <= 7)
                    gameStateTable["Serve3CoconutWater7seconds"] = true;
            }
        }
        // Saved once after both stages, so the timestamps and flags are written together.
        saveGameState();

    }

    public bool getcup2Time()
    {
        bool valueFormXml = (bool)gameStateTable["Serve2CoconutWater7seconds"];
        return valueFormXml;
    }
    public bool getcup3Time()
    {
        bool valueFormXml = (bool)gameStateTable["Serve3CoconutWater7seconds"];
        return valueFormXml;
    }
    /// <summary>
    /// Same sliding-window scheme over four serve times with a 6-second limit. For example, serves
    /// at 0, 2, 4 and 5 seconds give a span of 5 and set the flag.
    /// </summary>
    public void setSurvedBunOmeletteTime(int num)
    {
        switch (num)
        {
            case 1:
                gameStateTable["BunOmeletteTime01"] = System.DateTime.Now;
                break;
            case 2:
                gameStateTable["BunOmeletteTime02"] = System.DateTime.Now;
                break;
            case 3:
                gameStateTable["BunOmeletteTime03"] = System.DateTime.Now;
                break;
            case 4:
                gameStateTable["BunOmeletteTime04"] = System.DateTime.Now;
                break;

        }

        // From the fifth serve on, each slot takes the next slot's time and the newest time goes
        // into slot 4.
        if (num > 4)
        {
            gameStateTable["BunOmeletteTime01"] = (System.DateTime)gameStateTable["BunOmeletteTime02"];
            gameStateTable["BunOmeletteTime02"] = (System.DateTime)gameStateTable["BunOmeletteTime03"];
            gameStateTable["BunOmeletteTime03"] = (System.DateTime)gameStateTable["BunOmeletteTime04"];
            gameStateTable["BunOmeletteTime04"] = System.DateTime.Now;
        }
        // Checked on every serve from the fourth on, even after the flag is already true.
        if (num >= 4)
        {
            System.DateTime olderTime = (System.DateTime)gameStateTable["BunOmeletteTime01"];
            System.DateTime latestTime = (System.DateTime)gameStateTable["BunOmeletteTime04"];

            span = latestTime.Subtract(olderTime);
            if (span.TotalSeconds <= 6)
                gameStateTable["Served4BunOmelette6seconds"] = true;
        }
        saveGameState();
    }

    public bool getBunOmeletteTime()
    {
        bool valueFormXml = (bool)gameStateTable["Served4BunOmelette6seconds"];
        return valueFormXml;
    }
        
    /// <summary>
    /// One-way flag for a full table of meals.
    /// </summary>
    public void setFullTableMeal()
    {
        gameStateTable["FullTableWithMeal"] = true;
        saveGameState();
    }

    public bool getFullTableMeal()
    {
        bool valueFormXml = (bool)gameStateTable["FullTableWithMeal"];
        return valueFormXml;
    }     

    /// <summary>
    /// One-way flag for keeping every customer in arena 2.
    /// </summary>
    public void setDontLoseSingleClientArena02()
    {
        gameStateTable["DontLoseSingleClientArena02"] = true;
        saveGameState();
    }
    public bool getDontLoseSingleClientArena02()
    {
        bool valueFormXml = (bool)gameStateTable["DontLoseSingleClientArena02"];
        return valueFormXml;
    }
    public bool getSurvedLobsterTime()
    {
        bool valueFormXml = (bool)gameStateTable["Serve2Lobsters6Sconds"];
        return valueFormXml;
    }

    public bool getSurvedIceCreamTime()
    {
        bool valueFormXml = (bool)gameStateTable["Serve2IceCream7Sconds"];
        return valueFormXml;
    }

    public bool getSurvedJuiceTime()
    {
        bool valueFormXml = (bool)gameStateTable["Serve2Juice6Sconds"];
        return valueFormXml;
    }

    /// <summary>
    /// One-way flag. It is saved immediately.
    /// </summary>
    public void setFishOnWarmer5SecondsArena02()
    {
        gameStateTable["FishOnWarmer5Seconds"] = true;
        saveGameState();
    }
    public bool getFishOnWarmer5SecondsArena02()
    {
        bool valueFormXml = (bool)gameStateTable["FishOnWarmer5Seconds"];
        return valueFormXml;
    }

    public void setFillWholeTabletopArena02()
    {
        gameStateTable["FillWholeTabletop"] = true;
        saveGameState();
    }

    public bool getSurvedFishTime()
    {
        bool valueFormXml = (bool)gameStateTable["Serve4Fish6Seconds"];
        return valueFormXml;
    }

    /// <summary>
    /// Adds one ice-cream cup. There is no API report or achievement evaluation.
    /// </summary>
    public void setServed100IcecreamsCups()
    {
        gameStateTable["100IcecreamsCups"] = getServed100IcecreamsCups() + 1;
        saveGameState();
    }
    public int getServed100IcecreamsCups()
    {
        int valueFormXml = (int)gameStateTable["100IcecreamsCups"];
        return valueFormXml;
    }

    /// <summary>
    /// Adds one ingredient to the count.
    /// </summary>
    public void setServed1000Ingredients()
    {
        gameStateTable["1000Ingredients"] = getServed1000Ingredients() + 1;
        saveGameState();
    }
    public int getServed1000Ingredients()
    {
        int valueFormXml = (int)gameStateTable["1000Ingredients"];
        return valueFormXml;
    }
    public bool getFillWholeTabletopArena02()
    {
        bool valueFormXml = (bool)gameStateTable["FillWholeTabletop"];
        return valueFormXml;
    }

    public bool getSurvedCustomerMoneyTime()
    {
        bool valueFormXml = (bool)gameStateTable["Collect5CustomersMoney5Seconds"];
        return valueFormXml;
    }

    public bool getSurvedClientTime()
    {
        bool valueFormXml = (bool)gameStateTable["Serve2Clients1Seconds"];
        return valueFormXml;
    }

    /// <summary>
    /// Two-slot window over lobster serves: the two most recent must be at most 6 seconds apart.
    /// From the third serve on, the window slides.
    /// </summary>
    public void setSurvedLobsterTime(int num)
    {
        switch (num)
        {
            case 1:
                gameStateTable["LobsterTime01"] = System.DateTime.Now;
                break;
            case 2:
                gameStateTable["LobsterTime02"] = System.DateTime.Now;
                break;
        }

        if (num > 2)
        {
            gameStateTable["LobsterTime01"] = (System.DateTime)gameStateTable["LobsterTime02"];
            gameStateTable["LobsterTime02"] = System.DateTime.Now;
        }
        if (num >= 2)
        {
            System.DateTime olderTime = (System.DateTime)gameStateTable["LobsterTime01"];
            System.DateTime latestTime = (System.DateTime)gameStateTable["LobsterTime02"];

            // span is the shared class field, overwritten by each timing method.
            span = latestTime.Subtract(olderTime);
            if (span.TotalSeconds <= 6)
                gameStateTable["Serve2Lobsters6Sconds"] = true;
        }
        saveGameState();

    }

    /// <summary>
    /// Same two-slot window for ice cream, with a 7-second limit.
    /// </summary>
    public void setSurvedIceCreamTime(int num)
    {
        switch (num)
        {
            case 1:
                gameStateTable["IceCreamTime01"] = System.DateTime.Now;
                break;
            case 2:
                gameStateTable["IceCreamTime02"] = System.DateTime.Now;
                break;
        }

        if (num > 2)
        {
            gameStateTable["IceCreamTime01"] = (System.DateTime)gameStateTable["IceCreamTime02"];
            gameStateTable["IceCreamTime02"] = System.DateTime.Now;
        }
        if (num >= 2)
        {
            System.DateTime olderTime = (System.DateTime)gameStateTable["IceCreamTime01"];
            System.DateTime latestTime = (System.DateTime)gameStateTable["IceCreamTime02"];

            span = latestTime.Subtract(olderTime);
            if (span.TotalSeconds <= 7)
                gameStateTable["Serve2IceCream7Sconds"] = true;
        }
        saveGameState();
    }

    /// <summary>
    /// Two-slot juice window, 6 seconds, using the JuiceTime keys. setJuiceServeTime uses the
    /// separate Juice_Time keys.
    /// </summary>
    public void setSurvedJuiceTime(int num)
    {
        switch (num)
        {
            case 1:
                gameStateTable["JuiceTime01"] = System.DateTime.Now;
                break;
            case 2:
                gameStateTable["JuiceTime02"] = System.DateTime.Now;
                break;
        }

        if (num > 2)
        {
            gameStateTable["JuiceTime01"] = (System.DateTime)gameStateTable["JuiceTime02"];
            gameStateTable["JuiceTime02"] = System.DateTime.Now;
        }
        if (num >= 2)
        {
            System.DateTime olderTime = (System.DateTime)gameStateTable["JuiceTime01"];
            System.DateTime latestTime = (System.DateTime)gameStateTable["JuiceTime02"];

            span = latestTime.Subtract(olderTime);
            if (span.TotalSeconds <= 6)
                gameStateTable["Serve2Juice6Sconds"] = true;
        }
        saveGameState();
    }

    /// <summary>
    /// Four-slot window: four fish serves within 6 seconds.
    /// </summary>
    public void setSurvedFishTime(int num)
    {
        switch (num)
        {
            case 1:
                gameStateTable["FishTime01"] = System.DateTime.Now;
                break;
            case 2:
                gameStateTable["FishTime02"] = System.DateTime.Now;
                break;
            case 3:
                gameStateTable["FishTime03"] = System.DateTime.Now;
                break;
            case 4:
                gameStateTable["FishTime04"] = System.DateTime.Now;
                break;
        }

        if (num > 4)
        {
            gameStateTable["FishTime01"] = (System.DateTime)gameStateTable["FishTime02"];
            gameStateTable["FishTime02"] = (System.DateTime)gameStateTable["FishTime03"];
            gameStateTable["FishTime03"] = (System.DateTime)gameStateTable["FishTime04"];
            gameStateTable["FishTime04"] = System.DateTime.Now;
        }
        if (num >= 4)
        {
            System.DateTime olderTime = (System.DateTime)gameStateTable["FishTime01"];
            System.DateTime latestTime = (System.DateTime)gameStateTable["FishTime04"];

            span = latestTime.Subtract(olderTime);
            if (span.TotalSeconds <= 6)
                gameStateTable["Serve4Fish6Seconds"] = true;
        }
        saveGameState();
    }

    /// <summary>
    /// Five-slot window: five money collections within 5 seconds. For example, collections at 0, 1,
    /// 2, 3 and 4.5 seconds qualify.
    /// </summary>
    public void setSurvedCustomerMoneyTime(int num)
    {
        switch (num)
        {
            case 1:
                gameStateTable["CustomersMoney01"] = System.DateTime.Now;
                break;
            case 2:
                gameStateTable["CustomersMoney02"] = System.DateTime.Now;
                break;
            case 3:
                gameStateTable["CustomersMoney03"] = System.DateTime.Now;
                break;
            case 4:
                gameStateTable["CustomersMoney04"] = System.DateTime.Now;
                break;
            case 5:
                gameStateTable["CustomersMoney05"] = System.DateTime.Now;
                break;
        }

        // From the sixth collection on, all five slots shift left by one.
        if (num > 5)
        {
            gameStateTable["CustomersMoney01"] = (System.DateTime)gameStateTable["CustomersMoney02"];
            gameStateTable["CustomersMoney02"] = (System.DateTime)gameStateTable["CustomersMoney03"];
            gameStateTable["CustomersMoney03"] = (System.DateTime)gameStateTable["CustomersMoney04"];
            gameStateTable["CustomersMoney04"] = (System.DateTime)gameStateTable["CustomersMoney05"];
            gameStateTable["CustomersMoney05"] = System.DateTime.Now;
        }
        if (num >= 5)
        {
            System.DateTime olderTime = (System.DateTime)gameStateTable["CustomersMoney01"];
            System.DateTime latestTime = (System.DateTime)gameStateTable["CustomersMoney05"];

            span = latestTime.Subtract(olderTime);
            if (span.TotalSeconds <= 5)
                gameStateTable["Collect5CustomersMoney5Seconds"] = true;
        }
        saveGameState();
    }

    /// <summary>
    /// The two most recent serves must be at most 1 second apart.
    /// </summary>
    public void setSurvedClientTime(int num)
    {
        // Same two-slot scheme as the lobster window, with a 1-second limit.
        switch (num)
        {
            case 1:
                gameStateTable["ClientServingTime01"] = System.DateTime.Now;
                break;
            case 2:
                gameStateTable["ClientServingTime02"] = System.DateTime.Now;
                break;
        }

        if (num > 2)
        {
            gameStateTable["ClientServingTime01"] = (System.DateTime)gameStateTable["ClientServingTime02"];
            gameStateTable["ClientServingTime02"] = System.DateTime.Now;
        }
        if (num >= 2)
        {
            System.DateTime olderTime = (System.DateTime)gameStateTable["ClientServingTime01"];
            System.DateTime latestTime = (System.DateTime)gameStateTable["ClientServingTime02"];

            span = latestTime.Subtract(olderTime);
            if (span.TotalSeconds <= 1)
                gameStateTable["Serve2Clients1Seconds"] = true;
        }
        saveGameState();
    }


    /// <summary>
    /// One-way flag under the key "DontLoseSingleClient".
    /// </summary>
    public void setDontLoseSingleClientArena03()
    {
        gameStateTable["DontLoseSingleClient"] = true;
        saveGameState();
    }
    public bool getDontLoseSingleClientArena03()
    {
        return (bool)gameStateTable["DontLoseSingleClient"];
    }

    /// <summary>
    /// Adds one cake. It is saved but not reported.
    /// </summary>
    public void setBake10CakesArena03()
    {
        gameStateTable["Bake10Cakes"] = getBake10CakesArena03() + 1;
        saveGameState();
    }
    public int getBake10CakesArena03()
    {
        return (int)gameStateTable["Bake10Cakes"];
    }
    public bool getServe2Cakes10Seconds()
    {
        return (bool)gameStateTable["Serve2Cakes10Seconds"];
    }
    public bool getServe4Cakes5Seconds()
    {
        return (bool)gameStateTable["Serve4Cakes5Seconds"];
    }

    public bool getServe2Expressos7Seconds()
    {
        return (bool)gameStateTable["Serve2Expressos7Seconds"];
    }
    /// <summary>
    /// Adds one unit to the coffee-grounds count.
    /// </summary>
    public void set1KGOfCoffeGroundsArena03()
    {
        gameStateTable["1KGOfCoffeGrounds"] = get1KGOfCoffeGroundsArena03() + 1;
        saveGameState();
    }
    public int get1KGOfCoffeGroundsArena03()
    {
        return (int)gameStateTable["1KGOfCoffeGrounds"];
    }

    public void setFillWholeTabletopArena03()
    {
        gameStateTable["FillWholeTabletop03"] = true;
        saveGameState();
    }
    public bool getFillWholeTabletopArena03()
    {
        return (bool)gameStateTable["FillWholeTabletop03"];
    }

    public bool getServe5Doughnut8Seconds()
    {
        return (bool)gameStateTable["Serve5Doughnut8Seconds"];
    }

    public int getServe400Doughnuts()
    {
        return (int)gameStateTable["Serve400Doughnuts"];
    }
    /// <summary>
    /// Adds one doughnut to the count.
    /// </summary>
    public void setServe400Doughnuts()
    {
        gameStateTable["Serve400Doughnuts"] = getServe400Doughnuts() + 1;
        saveGameState();
    }

    /// <summary>
    /// Two stages, like the coconut-water method. While the two-cake flag is false, the last two
    /// cake times must be within 10 seconds. After it is set, the last four must be within 5
    /// seconds.
    /// </summary>
    public void setServeCakesTime(int num)
    {
        switch (num)
        {
            case 1:
                gameStateTable["CakeTime01"] = System.DateTime.Now;
                break;
            case 2:
                gameStateTable["CakeTime02"] = System.DateTime.Now;
                break;
            case 3:
                gameStateTable["CakeTime03"] = System.DateTime.Now;
                break;
            case 4:
                gameStateTable["CakeTime04"] = System.DateTime.Now;
                break;
        }

        // Stage one slides only slots 1 and 2 from the third serve on.
        if (getServe2Cakes10Seconds() == false)
        {
            if (num > 2)
            {
                gameStateTable["CakeTime01"] = (System.DateTime)gameStateTable["CakeTime02"];
                gameStateTable["CakeTime02"] = System.DateTime.Now;
            }
            if (num >= 2)
            {
                System.DateTime olderTime = (System.DateTime)gameStateTable["CakeTime01"];
                System.DateTime latestTime = (System.DateTime)gameStateTable["CakeTime02"];

                span = latestTime.Subtract(olderTime);
                if (span.TotalSeconds <= 10)
                    gameStateTable["Serve2Cakes10Seconds"] = true;
            }
        }


        // Stage two slides all four slots from the fifth serve on. The flag is read again here, so
        // it can start in the same call that set stage one.
        if (getServe2Cakes10Seconds() == true && getServe4Cakes5Seconds() == false)
        {
            if (num > 4)
            {
                gameStateTable["CakeTime01"] = (System.DateTime)gameStateTable["CakeTime02"];
                gameStateTable["CakeTime02"] = (System.DateTime)gameStateTable["CakeTime03"];
                gameStateTable["CakeTime03"] = (System.DateTime)gameStateTable["CakeTime04"];
                gameStateTable["CakeTime04"] = System.DateTime.Now;
            }
            if (num >= 4)
            {
                System.DateTime olderTime = (System.DateTime)gameStateTable["CakeTime01"];
                System.DateTime latestTime = (System.DateTime)gameStateTable["CakeTime04"];

                span = latestTime.Subtract(olderTime);
                if (span.TotalSeconds <= 5)
                    gameStateTable["Serve4Cakes5Seconds"] = true;
            }
        }

        saveGameState();

    }

    /// <summary>
    /// Once its flag is set, the whole method does nothing, including saving. Until then it keeps a
    /// two-slot window and sets the flag when two serves are at most 1 second apart.
    /// </summary>
    public void setServeExpressosTime(int num)
    {

        if (getServe2Expressos7Seconds() == false)
        {
            switch (num)
            {
                case 1:
                    gameStateTable["ExpressosTime01"] = System.DateTime.Now;
                    break;
                case 2:
                    gameStateTable["ExpressosTime02"] = System.DateTime.Now;
                    break;
            }

            if (num > 2)
            {
                gameStateTable["ExpressosTime01"] = (System.DateTime)gameStateTable["ExpressosTime02"];
                gameStateTable["ExpressosTime02"] = System.DateTime.Now;
            }
            if (num >= 2)
            {
                System.DateTime olderTime = (System.DateTime)gameStateTable["ExpressosTime01"];
                System.DateTime latestTime = (System.DateTime)gameStateTable["ExpressosTime02"];

                span = latestTime.Subtract(olderTime);
                if (span.TotalSeconds <= 1)
                    gameStateTable["Serve2Expressos7Seconds"] = true;
            }

            saveGameState();
        }
    }

    /// <summary>
    /// Five-slot window: five doughnut serves within 8 seconds.
    /// </summary>
    public void setDoughnutsTime(int num)
    {
        switch (num)
        {
            case 1:
                gameStateTable["DoughnutTime01"] = System.DateTime.Now;
                break;
            case 2:
                gameStateTable["DoughnutTime02"] = System.DateTime.Now;
                break;
            case 3:
                gameStateTable["DoughnutTime03"] = System.DateTime.Now;
                break;
            case 4:
                gameStateTable["DoughnutTime04"] = System.DateTime.Now;
                break;
            case 5:
                gameStateTable["DoughnutTime05"] = System.DateTime.Now;
                break;
        }

        if (num > 5)
        {
            gameStateTable["DoughnutTime01"] = (System.DateTime)gameStateTable["DoughnutTime02"];
            gameStateTable["DoughnutTime02"] = (System.DateTime)gameStateTable["DoughnutTime03"];
            gameStateTable["DoughnutTime03"] = (System.DateTime)gameStateTable["DoughnutTime04"];
            gameStateTable["DoughnutTime04"] = (System.DateTime)gameStateTable["DoughnutTime05"];
            gameStateTable["DoughnutTime05"] = System.DateTime.Now;

        }
        if (num >= 5)
        {
            System.DateTime olderTime = (System.DateTime)gameStateTable["DoughnutTime01"];
            System.DateTime latestTime = (System.DateTime)gameStateTable["DoughnutTime05"];

            span = latestTime.Subtract(olderTime);
            if (span.TotalSeconds <= 8)
                gameStateTable["Serve5Doughnut8Seconds"] = true;
        }
        saveGameState();
    }

    public bool getServe2Pizzas5Seconds()
    {
        return (bool)gameStateTable["Serve2Pizzas5Seconds"];
    }

    public bool getServe4Pizzas8Seconds()
    {
        return (bool)gameStateTable["Serve4Pizzas8Seconds"];
    }

    public bool getServe2Juices5Seconds()
    {
        return (bool)gameStateTable["Serve2Juices5Seconds"];
    }

    /// <summary>
    /// One-way flag. It is saved immediately.
    /// </summary>
    public void setRepeatLevel()
    {
        gameStateTable["RepeatLevel"] = true;
        saveGameState();
    }
    public bool getRepeatLevel()
    {
        return (bool)gameStateTable["RepeatLevel"];
    }

    public int getServe100BowlPotatoFries()
    {
        return (int)gameStateTable["Serve100BowlPotatoFries"];
    }
    /// <summary>
    /// Adds one bowl of fries.
    /// </summary>
    public void setServe100BowlPotatoFries()
    {
        gameStateTable["Serve100BowlPotatoFries"] = getServe100BowlPotatoFries() + 1;
        saveGameState();
    }
    public int getMake200Pizzas()
    {
        return (int)gameStateTable["Make200Pizzas"];
    }
    /// <summary>
    /// Adds one pizza to the count.
    /// </summary>
    public void setMake200Pizzas()
    {
        gameStateTable["Make200Pizzas"] = getMake200Pizzas() + 1;
        saveGameState();
    }
    public int getServe150PizzasOnions()
    {
        return (int)gameStateTable["Serve150PizzasOnions"];
    }
    /// <summary>
    /// Adds one onion pizza.
    /// </summary>
    public void setServe150PizzasOnions()
    {
        gameStateTable["Serve150PizzasOnions"] = getServe150PizzasOnions() + 1;
        saveGameState();
    }

    /// <summary>
    /// Two stages, like the cake method: two pizzas within 5 seconds, then four pizzas within 8
    /// seconds after the first flag is set.
    /// </summary>
    public void setPizzaServeTime(int num)
    {
        switch (num)
        {
            case 1:
                gameStateTable["PizzaTime01"] = System.DateTime.Now;
                break;
            case 2:
                gameStateTable["PizzaTime02"] = System.DateTime.Now;
                break;
            case 3:
                gameStateTable["PizzaTime03"] = System.DateTime.Now;
                break;
            case 4:
                gameStateTable["PizzaTime04"] = System.DateTime.Now;
                break;
        }

        if (getServe2Pizzas5Seconds() == false)
        {
            if (num > 2)
            {
                gameStateTable["PizzaTime01"] = (System.DateTime)gameStateTable["PizzaTime02"];
                gameStateTable["PizzaTime02"] = System.DateTime.Now;
            }
            if (num >= 2)
            {
                System.DateTime olderTime = (System.DateTime)gameStateTable["PizzaTime01"];
                System.DateTime latestTime = (System.DateTime)gameStateTable["PizzaTime02"];

                span = latestTime.Subtract(olderTime);
                if (span.TotalSeconds <= 5)
                    gameStateTable["Serve2Pizzas5Seconds"] = true;
            }
        }

        if (getServe2Pizzas5Seconds() == true && getServe4Pizzas8Seconds() == false)
        {
            if (num > 4)
            {
                gameStateTable["PizzaTime01"] = (System.DateTime)gameStateTable["PizzaTime02"];
                gameStateTable["PizzaTime02"] = (System.DateTime)gameStateTable["PizzaTime03"];
                gameStateTable["PizzaTime03"] = (System.DateTime)gameStateTable["PizzaTime04"];
                gameStateTable["PizzaTime04"] = System.DateTime.Now;
            }
            if (num >= 4)
            {
                System.DateTime olderTime = (System.DateTime)gameStateTable["PizzaTime01"];
                System.DateTime latestTime = (System.DateTime)gameStateTable["PizzaTime04"];

                span = latestTime.Subtract(olderTime);
                if (span.TotalSeconds <= 8)
                    gameStateTable["Serve4Pizzas8Seconds"] = true;
            }
        }

        saveGameState();
    }

    /// <summary>
    /// Only one stage: two juices within 5 seconds, using the Juice_Time keys. Once the flag is
    /// set, later calls still store times and save.
    /// </summary>
    public void setJuiceServeTime(int num)
    {
        switch (num)
        {
            case 1:
                gameStateTable["Juice_Time01"] = System.DateTime.Now;
                break;
            case 2:
                gameStateTable["Juice_Time02"] = System.DateTime.Now;
                break;
        }

        if (getServe2Juices5Seconds() == false)
        {
            if (num > 2)
            {
                gameStateTable["Juice_Time01"] = (System.DateTime)gameStateTable["Juice_Time02"];
                gameStateTable["Juice_Time02"] = System.DateTime.Now;
            }
            if (num >= 2)
            {
                System.DateTime olderTime = (System.DateTime)gameStateTable["Juice_Time01"];
                System.DateTime latestTime = (System.DateTime)gameStateTable["Juice_Time02"];

                span = latestTime.Subtract(olderTime);
                if (span.TotalSeconds <= 5)
                    gameStateTable["Serve2Juices5Seconds"] = true;
            }
        }

        saveGameState();
    }

    /// <summary>
    /// One-way flag under "NoCustomerAngry".
    /// </summary>
    public void setAngryCustomer()
    {
        gameStateTable["NoCustomerAngry"] = true;
        saveGameState();
    }
    public bool getAngryCustomer()
    {
        return (bool)gameStateTable["NoCustomerAngry"];
    }

    public bool getServe2Caramel4Seconds()
    {
        return (bool)gameStateTable["Serve2Caramel4Seconds"];
    }

    public bool getServe4Caramel10Seconds()
    {
        return (bool)gameStateTable["Serve4Caramel10Seconds"];
    }

    public bool getServe2Tea7Seconds()
    {
        return (bool)gameStateTable["Serve2Tea7Seconds"];
    }

    public bool getServe4Dates10Seconds()
    {
        return (bool)gameStateTable["Serve4Dates10Seconds"];
    }

    
    public int getServe500Clients()
    {
        return (int)gameStateTable["Serve500Clients"];
    }
    /// <summary>
    /// Adds one served client.
    /// </summary>
    public void setServe500Clients()
    {
        gameStateTable["Serve500Clients"] = getServe500Clients() + 1;
        saveGameState();
    }
    public int getServe10PyramidCakes()
    {
        return (int)gameStateTable["Serve10PyramidCakes"];
    }
    public void setServe10PyramidCakes()
    {
        gameStateTable["Serve10PyramidCakes"] = getServe10PyramidCakes() + 1;
        saveGameState();
    }
    public int getServe100CamelMilk()
    {
        return (int)gameStateTable["Serve100CamelMilk"];
    }
    public void setServe100CamelMilk()
    {
        gameStateTable["Serve100CamelMilk"] = getServe100CamelMilk() + 1;
        saveGameState();
    }

    /// <summary>
    /// Two stages: two caramel ice creams within 4 seconds, then four within 10 seconds once the
    /// first flag is set.
    /// </summary>
    public void setCaramelIceCreamServeTime(int num)
    {
        switch (num)
        {
            case 1:
                gameStateTable["IceCreamCaramel_Time01"] = System.DateTime.Now;
                break;
            case 2:
                gameStateTable["IceCreamCaramel_Time02"] = System.DateTime.Now;
                break;
            case 3:
                gameStateTable["IceCreamCaramel_Time03"] = System.DateTime.Now;
                break;
            case 4:
                gameStateTable["IceCreamCaramel_Time04"] = System.DateTime.Now;
                break;
        }

        if (getServe2Caramel4Seconds() == false)
        {
            if (num > 2)
            {
                gameStateTable["IceCreamCaramel_Time01"] = (System.DateTime)gameStateTable["IceCreamCaramel_Time02"];
                gameStateTable["IceCreamCaramel_Time02"] = System.DateTime.Now;
            }
            if (num >= 2)
            {
                System.DateTime olderTime = (System.DateTime)gameStateTable["IceCreamCaramel_Time01"];
                System.DateTime latestTime = (System.DateTime)gameStateTable["IceCreamCaramel_Time02"];

                span = latestTime.Subtract(olderTime);
                if (span.TotalSeconds <= 4)
                    gameStateTable["Serve2Caramel4Seconds"] = true;
            }
        }


        if (getServe2Caramel4Seconds() == true && getServe4Caramel10Seconds() == false)
        {
            if (num > 4)
            {
                gameStateTable["IceCreamCaramel_Time01"] = (System.DateTime)gameStateTable["IceCreamCaramel_Time02"];
                gameStateTable["IceCreamCaramel_Time02"] = (System.DateTime)gameStateTable["IceCreamCaramel_Time03"];
                gameStateTable["IceCreamCaramel_Time03"] = (System.DateTime)gameStateTable["IceCreamCaramel_Time04"];
                gameStateTable["IceCreamCaramel_Time04"] = System.DateTime.Now;
            }
            if (num >= 4)
            {
                System.DateTime olderTime = (System.DateTime)gameStateTable["IceCreamCaramel_Time01"];
                System.DateTime latestTime = (System.DateTime)gameStateTable["IceCreamCaramel_Time04"];

                span = latestTime.Subtract(olderTime);
                if (span.TotalSeconds <= 10)
                    gameStateTable["Serve4Caramel10Seconds"] = true;
            }
        }

        saveGameState();
    }

    /// <summary>
    /// A single four-slot stage: four date ice creams within 10 seconds. Serve times are still
    /// stored after the flag is set.
    /// </summary>
    public void setDatesIceCreamServeTime(int num)
    {
        switch (num)
        {
            case 1:
                gameStateTable["IceCreamDates_Time01"] = System.DateTime.Now;
                break;
            case 2:
                gameStateTable["IceCreamDates_Time02"] = System.DateTime.Now;
                break;
            case 3:
                gameStateTable["IceCreamDates_Time03"] = System.DateTime.Now;
                break;
            case 4:
                gameStateTable["IceCreamDates_Time04"] = System.DateTime.Now;
                break;
        }

        if (getServe4Dates10Seconds() == false)
        {
            if (num > 4)
            {
                gameStateTable["IceCreamDates_Time01"] = (System.DateTime)gameStateTable["IceCreamDates_Time02"];
                gameStateTable["IceCreamDates_Time02"] = (System.DateTime)gameStateTable["IceCreamDates_Time03"];
                gameStateTable["IceCreamDates_Time03"] = (System.DateTime)gameStateTable["IceCreamDates_Time04"];
                gameStateTable["IceCreamDates_Time04"] = System.DateTime.Now;
            }
            if (num >= 4)
            {
                System.DateTime olderTime = (System.DateTime)gameStateTable["IceCreamDates_Time01"];
                System.DateTime latestTime = (System.DateTime)gameStateTable["IceCreamDates_Time04"];

                span = latestTime.Subtract(olderTime);
                if (span.TotalSeconds <= 10)
                    gameStateTable["Serve4Dates10Seconds"] = true;
            }
        }

        saveGameState();
    }

    /// <summary>
    /// A single two-slot stage: two teas within 7 seconds.
    /// </summary>
    public void setTesServeTime(int num)
    {
        switch (num)
        {
            case 1:
                gameStateTable["Tea_Time01"] = System.DateTime.Now;
                break;
            case 2:
                gameStateTable["Tea_Time02"] = System.DateTime.Now;
                break;
        }

        if (getServe2Tea7Seconds() == false)
        {
            if (num > 2)
            {
                gameStateTable["Tea_Time01"] = (System.DateTime)gameStateTable["Tea_Time02"];
                gameStateTable["Tea_Time02"] = System.DateTime.Now;
            }
            if (num >= 2)
            {
                System.DateTime olderTime = (System.DateTime)gameStateTable["Tea_Time01"];
                System.DateTime latestTime = (System.DateTime)gameStateTable["Tea_Time02"];

                span = latestTime.Subtract(olderTime);
                if (span.TotalSeconds <= 7)
                    gameStateTable["Serve2Tea7Seconds"] = true;
            }
        }

        saveGameState();
    }

    /// <summary>
    /// Server overwrite of the moustached-guest count, with no report.
    /// </summary>
    public void setServedMousTachedGuyFromServer(int num)
    {
        gameStateTable["GuysWithMoustached"] = num;
        saveGameState();

    }

    /// <summary>
    /// Adds one and reports the new total for arena "1".
    /// </summary>
    public void setServedMousTachedGuy()
    {
        gameStateTable["GuysWithMoustached"] = getServedMousTachedGuy() + 1;
        saveGameState();
        APIClass._Inst.Arena01GuysWithMoustaches("1", getServedMousTachedGuy());
    }

    public int getServedMousTachedGuy()
    {
        int valueFormXml = (int)gameStateTable["GuysWithMoustached"];
        return valueFormXml;
    }

    /// Arena 02

    public void setServedLobsterFromServer(int num)
    {
        // Server overwrite of the lobster count.
        gameStateTable["LobsterServed"] = num;
        saveGameState();

    }

    /// <summary>
    /// Adds one lobster and reports the total for arena "2".
    /// </summary>
    public void setServedLobster()
    {
        gameStateTable["LobsterServed"] = getServedLobster() + 1;
        saveGameState();
        APIClass._Inst.Arena02LobsterServed("2", getServedLobster());
    }

    public int getServedLobster()
    {
        int valueFormXml = (int)gameStateTable["LobsterServed"];
        return valueFormXml;
    }

    public void setTipEarnedFromServer(int num)
    {
        gameStateTable["TipEarned"] = num;
        saveGameState();
    }
    /// <summary>
    /// num is added to the tip total, and the new total is reported for arena "2".
    /// </summary>
    public void setTipEarned(int num)
    {
        gameStateTable["TipEarned"] = getTipEarned() + num;
        saveGameState();
        APIClass._Inst.Arena02TipEarnd("2", getTipEarned());
    }

    public int getTipEarned()
    {
        int valueFormXml = (int)gameStateTable["TipEarned"];
        return valueFormXml;
    }

    /// Arena 03

    public void setUnHappyCustomerFromServer(int num)
    {
        // Server overwrite of the unhappy-customer count.
        gameStateTable["UnHappyCustomer"] = num;
        saveGameState();

    }

    /// <summary>
    /// Adds one and reports the total for arena "3".
    /// </summary>
    public void setUnHappyCustomer()
    {
        gameStateTable["UnHappyCustomer"] = getUnHappyCustomer() + 1;
        saveGameState();
        APIClass._Inst.Arena03UnhappyCustomer("3", getUnHappyCustomer());
    }

    public int getUnHappyCustomer()
    {
        int valueFormXml = (int)gameStateTable["UnHappyCustomer"];
        return valueFormXml;
    }

    /// <summary>
    /// Server overwrite of the burnt-cake count.
    /// </summary>
    public void setBurnedCakeFromServer(int num)
    {
        gameStateTable["CakeBurned"] = num;
        saveGameState();
    }
    /// <summary>
    /// Adds one burnt cake and reports the total for arena "3".
    /// </summary>
    public void setBurnedCake()
    {
        gameStateTable["CakeBurned"] = getBurnedCake() + 1;
        saveGameState();
        APIClass._Inst.Arena03BurnCakes("3", getBurnedCake());
    }
    public int getBurnedCake()
    {
        int valueFormXml = (int)gameStateTable["CakeBurned"];
        return valueFormXml;
    }

    /// Arena 04

    public void setExtraFoodServedFromServer(int num)
    {
        // Server overwrite of the extra-food count.
        gameStateTable["TotalExtraFoodServed"] = num;
        saveGameState();

    }

    /// <summary>
    /// Adds one and reports the total for arena "4".
    /// </summary>
    public void setExtraFoodServed()
    {
        gameStateTable["TotalExtraFoodServed"] = getExtraFoodServed() + 1;
        saveGameState();
        APIClass._Inst.Arena04ExtraFoodServed("4", getExtraFoodServed());
    }

    public int getExtraFoodServed()
    {
        int valueFormXml = (int)gameStateTable["TotalExtraFoodServed"];
        return valueFormXml;
    }

    public void setCakeServedFromServer(int num)
    {

        // The cake total is kept in PlayerPrefs, not in gameStateTable, so resetAchievement and
        // the save file never touch it.
        PlayerPrefs.SetInt("TotalCakeBaked", num);

    }

    
    /// <summary>
    /// Increments the PlayerPrefs total and reports it for arena "3". saveGameState is not needed
    /// here.
    /// </summary>
    public void setCakeServed()
    {
        int num = PlayerPrefs.GetInt("TotalCakeBaked") + 1;
        PlayerPrefs.SetInt("TotalCakeBaked", num);

        APIClass._Inst.Arena03CakeSurve("3" , getCakeServed());
    }

    public int getCakeServed()
    {
        int valueFormXml = PlayerPrefs.GetInt("TotalCakeBaked");
        return valueFormXml;
    }

    public void setPizzaServedFromServer(int num)
    {
        // Server overwrite of the pizza total.
        gameStateTable["TotalPizzaBaked"] = num;
        saveGameState();
    }
    /// <summary>
    /// Adds one pizza and reports the total for arena "4".
    /// </summary>
    public void setPizzaServed()
    {
        gameStateTable["TotalPizzaBaked"] = getPizzaServed() + 1;
        saveGameState();
        APIClass._Inst.Arena04PizzaServed("4", getPizzaServed());
    }
    public int getPizzaServed()
    {
        int valueFormXml = (int)gameStateTable["TotalPizzaBaked"];
        return valueFormXml;
    }

    /// <summary>
    /// Server overwrite of the discarded-food count.
    /// </summary>
    public void setOnDustBinFoodFromServer(int num)
    {
        gameStateTable["FoodOnDustBin"] = num;
        saveGameState();
    }

    /// <summary>
    /// Adds one and reports the total for arena "4".
    /// </summary>
    public void setOnDustBinFood()
    {
        gameStateTable["FoodOnDustBin"] = getOnDustBinFood() + 1;
        saveGameState();
        APIClass._Inst.Arena04FoodOnDustBin("4", getOnDustBinFood());
    }
    public int getOnDustBinFood()
    {
        int valueFormXml = (int)gameStateTable["FoodOnDustBin"];
        return valueFormXml;
    }

    /// Arena 05

    public void setIceTeaServedFromServer(int num)
    {
        // Server overwrite of the iced-tea count.
        gameStateTable["TotalIceTeaServed"] = num;
        saveGameState();
    }

    /// <summary>
    /// Adds one and reports the total for arena "5".
    /// </summary>
    public void setIceTeaServed()
    {
        gameStateTable["TotalIceTeaServed"] = getIceTeaServed() + 1;
        saveGameState();
        APIClass._Inst.Arena05IceTea("5", getIceTeaServed());
    }

    public int getIceTeaServed()
    {
        int valueFormXml = (int)gameStateTable["TotalIceTeaServed"];
        return valueFormXml;
    }


    /// <summary>
    /// Server overwrite of the caramel count.
    /// </summary>
    public void setCaramelCreamUsedFromServer(int num)
    {
        gameStateTable["CaramelCreamUsed"] = num;
        saveGameState();

    }

    /// <summary>
    /// Adds one and reports the total for arena "5".
    /// </summary>
    public void setCaramelCreamUsed()
    {
        gameStateTable["CaramelCreamUsed"] = getCaramelCreamUsed() + 1;
        saveGameState();
        APIClass._Inst.Arena05CaramelUsed("5", getCaramelCreamUsed());
    }

    public int getCaramelCreamUsed()
    {
        int valueFormXml = (int)gameStateTable["CaramelCreamUsed"];
        return valueFormXml;
    }

    /// <summary>
    /// Server overwrite of the ice count.
    /// </summary>
    public void setTotalIceUsedFromServer(int num)
    {
        gameStateTable["IceInKg"] = num;
        saveGameState();

    }

    /// <summary>
    /// Adds one unit and reports the total for arena "5".
    /// </summary>
    public void setTotalIceUsed()
    {
        gameStateTable["IceInKg"] = getTotalIceUsed() + 1;
        saveGameState();
        APIClass._Inst.Arena05IceUsed("5", getTotalIceUsed());
    }

    public int getTotalIceUsed()
    {
        int valueFormXml = (int)gameStateTable["IceInKg"];
        return valueFormXml;
    }
       #endregion
	
	string gerStringValuesByParts(string val, int upgradeNum)
	{
		// Splits a comma-separated list into the shared parts field and returns the field at the
		// 0-based position upgradeNum. For example, "5,10,20" with 1 returns "10". The loop before
		// the return does not change which field is returned.
		parts = val.Split(new char[] { ',' });

		for (int i = 0; i < upgradeNum; i++)
		{
			if (parts[i] == "0")
			{
				break;
			}
		}
		
		return parts[upgradeNum];
	}
	
	/// <summary>
	/// gold and gem are changes, not new totals. Each goes through its animated setter, so it gets
	/// the effects, a save, API sync and, for a negative gem change, spend tracking. For example,
	/// gem -3 records 3 spent gems.
	/// </summary>
	public void UpdateCoinGenDB(int gold, int gem)
	{
        int tempValue = getCurrentGold();
        tempValue += gold;
        setCurrentGold(tempValue);

        int tempGemValue = getCurrentGem();
        tempGemValue += gem;
        setCurrentGems(tempGemValue);
	}
    #region ARENA_LOAD
    /// <summary>
    /// Arenas 1 to 5 read their own keys, and any other number returns 0.
    /// </summary>
    public int getArenaLevelPlayTime(int arenaNum)
    {
        int ArenaLevelPlayTime = 0;
        switch(arenaNum)
        {
            case 1:
                ArenaLevelPlayTime = (int)gameStateTable["Arena01LevelUpTime"];
                break;
            case 2:
                ArenaLevelPlayTime = (int)gameStateTable["Arena02LevelUpTime"];
                break;
            case 3:
                ArenaLevelPlayTime = (int)gameStateTable["Arena03LevelUpTime"];
                break;
            case 4:
                ArenaLevelPlayTime = (int)gameStateTable["Arena04LevelUpTime"];
                break;
            case 5:
                ArenaLevelPlayTime = (int)gameStateTable["Arena05LevelUpTime"];
                break;
        }
        return ArenaLevelPlayTime;
    }

    /// <summary>
    /// Same per-arena lookup for customer wait time, and 0 for unknown arenas.
    /// </summary>
    public int getCustomerWaitTime(int arenaNum)
    {
        int ArenaItem3Start = 0;
        switch (arenaNum)
        {
            case 1:
                ArenaItem3Start = (int)gameStateTable["Arena01CustomerWaitTime"];
                break;
            case 2:
                ArenaItem3Start = (int)gameStateTable["Arena02CustomerWaitTime"];
                break;
            case 3:
                ArenaItem3Start = (int)gameStateTable["Arena03CustomerWaitTime"];
                break;
            case 4:
                ArenaItem3Start = (int)gameStateTable["Arena04CustomerWaitTime"];
                break;
            case 5:
                ArenaItem3Start = (int)gameStateTable["Arena05CustomerWaitTime"];
                break;
        }
        return ArenaItem3Start;
    }

    /// <summary>
    /// Same per-arena lookup for the "timerSince" values.
    /// </summary>
    public int getCustomerSinceTime(int arenaNum)
    {
        int ArenaItem3Start = 0;
        switch (arenaNum)
        {
            case 1:
                ArenaItem3Start = (int)gameStateTable["Arena01timerSince"];
                break;
            case 2:
                ArenaItem3Start = (int)gameStateTable["Arena02timerSince"];
                break;
            case 3:
                ArenaItem3Start = (int)gameStateTable["Arena03timerSince"];
                break;
            case 4:
                ArenaItem3Start = (int)gameStateTable["Arena04timerSince"];
                break;
            case 5:
                ArenaItem3Start = (int)gameStateTable["Arena05timerSince"];
                break;
        }
        return ArenaItem3Start;
    }

    /// <summary>
    /// Adds increseTimeValue to the arena's stored wait time without saving. An unknown arena is
    /// ignored.
    /// </summary>
    public void setCustomerWaitTime(int arenaNum, int increseTimeValue)
    {
        switch (arenaNum)
        {
            case 1:
                gameStateTable["Arena01CustomerWaitTime"] = getCustomerWaitTime(arenaNum) + increseTimeValue;
                break;
            case 2:
                gameStateTable["Arena02CustomerWaitTime"] = getCustomerWaitTime(arenaNum) + increseTimeValue;
                break;
            case 3:
                gameStateTable["Arena03CustomerWaitTime"] = getCustomerWaitTime(arenaNum) + increseTimeValue;
                break;
            case 4:
                gameStateTable["Arena04CustomerWaitTime"] = getCustomerWaitTime(arenaNum) + increseTimeValue;
                break;
            case 5:
                gameStateTable["Arena05CustomerWaitTime"] = getCustomerWaitTime(arenaNum) + increseTimeValue;
                break;
        }
    }

    /// <summary>
    /// Adds to the arena's "timerSince" value without saving.
    /// </summary>
    public void setCustomerSinceTime(int arenaNum, int increseTimeValue)
    {
        switch (arenaNum)
        {
            case 1:
                gameStateTable["Arena01timerSince"] = getCustomerSinceTime(arenaNum) + increseTimeValue;
                break;
            case 2:
                gameStateTable["Arena02timerSince"] = getCustomerSinceTime(arenaNum) + increseTimeValue;
                break;
            case 3:
                gameStateTable["Arena03timerSince"] = getCustomerSinceTime(arenaNum) + increseTimeValue;
                break;
            case 4:
                gameStateTable["Arena04timerSince"] = getCustomerSinceTime(arenaNum) + increseTimeValue;
                break;
            case 5:
                gameStateTable["Arena05timerSince"] = getCustomerSinceTime(arenaNum) + increseTimeValue;
                break;
        }
    }

    /// <summary>
    /// Passing true sets the arena's extra-food flag and saves. Passing false reads the flag. Arena
    /// 2 returns the stored flag in both modes. For the other arenas the write path ends at the
    /// final return false, and unknown arenas also return false.
    /// </summary>
    public bool setCustomerExtraFoodAvalibality(int arenaNum, bool avl)
    {
        switch (arenaNum)
        {
            case 1:
                if (avl)
                {
                    gameStateTable["ExtraFoodLevel1"] = avl;
                    saveGameState();
                }
                else
                {
                    return (bool)gameStateTable["ExtraFoodLevel1"];
                }
                break;
            case 2:
                if (avl)
                {
                    gameStateTable["ExtraFoodLevel2"] = avl;
                    saveGameState();
                }
                return (bool)gameStateTable["ExtraFoodLevel2"];
            case 3:
                if (avl)
                {
                    gameStateTable["ExtraFoodLevel3"] = avl;
                    saveGameState();
                }
                else
                {
                    return (bool)gameStateTable["ExtraFoodLevel3"];

                }
                break;
            case 4:
                if (avl)
                {
                    gameStateTable["ExtraFoodLevel4"] = avl;
                    saveGameState();
                }
                else
                {
                    return (bool)gameStateTable["ExtraFoodLevel4"];

                }
                break;
            case 5:
                if (avl)
                {
                    gameStateTable["ExtraFoodLevel5"] = avl;
                    saveGameState();
                }
                else
                {
                    return (bool)gameStateTable["ExtraFoodLevel5"];
                }
                break;
        }
        return false;
    }

    /// <summary>
    /// Passing true stores the arena's extra-food count and saves. Both modes return the stored
    /// count, and unknown arenas return 0.
    /// </summary>
    public int setCustomerExtraFoodAvalibality(int arenaNum, int currentAvableExtraFood, bool avl)
    {
        switch (arenaNum)
        {
            case 1:
                if (avl)
                {
                    gameStateTable["ExtraFood1Number"] = currentAvableExtraFood;
                    saveGameState();
                    return (int)gameStateTable["ExtraFood1Number"];
                }
                else
                {
                    return (int)gameStateTable["ExtraFood1Number"];
                }
            case 2:
                if (avl)
                {
                    gameStateTable["ExtraFood2Number"] = currentAvableExtraFood;
                    saveGameState();
                    return (int)gameStateTable["ExtraFood2Number"];
                }
                else
                {
                    return (int)gameStateTable["ExtraFood2Number"];

                }
            case 3:
                if (avl)
                {
                    gameStateTable["ExtraFood3Number"] = currentAvableExtraFood;
                    saveGameState();
                    return (int)gameStateTable["ExtraFood3Number"];
                }
                else
                {
                    return (int)gameStateTable["ExtraFood3Number"];

                }
            case 4:
                if (avl)
                {
                    gameStateTable["ExtraFood4Number"] = currentAvableExtraFood;
                    saveGameState();
                    return (int)gameStateTable["ExtraFood4Number"];
                }
                else
                {
                    return (int)gameStateTable["ExtraFood4Number"];

                }
            case 5:
                if (avl)
                {
                    gameStateTable["ExtraFood5Number"] = currentAvableExtraFood;
                    saveGameState();
                    return (int)gameStateTable["ExtraFood5Number"];
                }
                else
                {
                    return (int)gameStateTable["ExtraFood5Number"];

                }
            default:
                return 0;
        }
    }
    #endregion
    /// <summary>
    /// The DateTime is stored as is, and the plist writer has to serialise it.
    /// </summary>
    public void setLevel01EarningTime(System.DateTime input)
    {
        gameStateTable["EarningLevel01"] = input;
        saveGameState();
    }

    public System.DateTime getLevel01EarningTime()
    {
        return (System.DateTime)HashTableDB.getValueForKey(gameStateTable, "EarningLevel01");
    }

    public void setAdsGemTime(System.DateTime input)
    {
        gameStateTable["GemAdsTime"] = input;
        saveGameState();
    }

    /// <summary>
    /// Read by the gem-ad logic, paired with setAdsGemTime.
    /// </summary>
    public System.DateTime getAdsGemTime()
    {
        return (System.DateTime)HashTableDB.getValueForKey(gameStateTable, "GemAdsTime");
    }

    public void setLevel02EarningTime(System.DateTime input)
    {
        gameStateTable["EarningLevel02"] = input;
        saveGameState();
    }

    public System.DateTime getLevel02EarningTime()
    {
        return (System.DateTime)HashTableDB.getValueForKey(gameStateTable, "EarningLevel02");
    }

    public void setLevel03EarningTime(System.DateTime input)
    {
        gameStateTable["EarningLevel03"] = input;
        saveGameState();
    }

    public System.DateTime getLevel03EarningTime()
    {
        return (System.DateTime)HashTableDB.getValueForKey(gameStateTable, "EarningLevel03");
    }

    /// <summary>
    /// Filled by GetUTCTime. It keeps default(DateTime) until the first request succeeds.
    /// </summary>
    public System.DateTime currentUTCTime;
    /// <summary>
    /// While true, setValuesOnceSetAchivievement skips all achievement updates, though a banner
    /// that is already queued can still show.
    /// </summary>
    public bool reset_ServerValues = false;

    /// <summary>
    /// Shared scratch value for every serve-timing method. Each one overwrites it before reading
    /// it.
    /// </summary>
    System.TimeSpan span;
    /// <summary>
    /// Shared split buffer for gerStringValuesByParts.
    /// </summary>
    string[] parts;

    public void getServerTime()
    {
        StartCoroutine(GetUTCTime());


    }

    /// <summary>
    /// Sends the PlayerPrefs "Token" as the Authorization header. On success it reads
    /// data.currentutc from the JSON reply. On a network error, or a reply without "data",
    /// currentUTCTime is left unchanged.
    /// </summary>
    IEnumerator GetUTCTime()
    {

        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers.Add("Authorization", PlayerPrefs.GetString("Token"));

        WWW wwRequest = new WWW("https://api.example:4001/api/v2/user/currentUtc", null, headers);
        yield return wwRequest;
        if (wwRequest.error == null)
        {
            var dict = Json.Deserialize(wwRequest.text) as Dictionary<string, object>;

            if (dict.ContainsKey("data"))
            {
                var dataDict = dict["data"] as Dictionary<string, object>;
                // DateTime.Parse throws if the server text is not a recognisable date.
                currentUTCTime = DateTime.Parse(dataDict["currentutc"].ToString());
            }
        }
    }
    /// <summary>
    /// The arena-1 machine time is stored in the plist.
    /// </summary>
    public void setLevel01AutoTime(System.DateTime input)
    {
        gameStateTable["AutoMachineArena01"] = input;
        saveGameState();
    }

    public System.DateTime getLevel01AutoTime()
    {
        return (System.DateTime)HashTableDB.getValueForKey(gameStateTable, "AutoMachineArena01");

    }

    public void setLevel02AutoTime(System.DateTime input)
    {
        // This time is kept in PlayerPrefs as the 64-bit ToBinary form written as text. The
        // saveGameState call that follows does not include it.
        PlayerPrefs.SetString("AutoMachineArena05", input.ToBinary().ToString());
        saveGameState();
    }

    public void setLevel03AutoTime(System.DateTime input)
    {
        gameStateTable["AutoMachineArena03"] = input;
        saveGameState();
    }

    public System.DateTime getLevel02AutoTime()
    {
        // Reverses setLevel02AutoTime: the text is parsed to a long and then passed to
        // DateTime.FromBinary.
        long dateData = Convert.ToInt64(PlayerPrefs.GetString("AutoMachineArena05"));

        return System.DateTime.FromBinary(dateData);

    }

    public System.DateTime getLevel03AutoTime()
    {
        return (System.DateTime)HashTableDB.getValueForKey(gameStateTable, "AutoMachineArena03");

    }

    /// <summary>
    /// Counts consecutive 3-star levels from level 1 of the arena, stopping at the first level
    /// below 3. For example, stars 3, 3, 2, 3 give 2. The most is 40, and the result drives
    /// achievement 13.
    /// </summary>
    public void setWinAllLevelWith3StarsArena01(string ArenaNum)
    {
        int Starvalue = 0;
        int LevelTotalWith3Stars = 0;
        for (int i = 1; i < 41; i++)
        {
            Starvalue = 0;
            // With false, setLevelStatus only reads the stars. The 0 passed is ignored.
            Starvalue = instance.setLevelStatus(ArenaNum + "-Levels-" + i.ToString(), 0, false);
            if (Starvalue < 3)
            {
                break;
            }
            else
            {
                LevelTotalWith3Stars += 1;
            }
        }
        gameStateTable["Arena01AllLevelswith3Stars"] = LevelTotalWith3Stars;
        saveGameState();
        setValuesOnceSetAchivievement(13);
    }

    /// <summary>
    /// Same consecutive count, stored under the Arena02 key and evaluated as achievement 14.
    /// </summary>
    public void setWinAllLevelWith3StarsArena02(string ArenaNum)
    {
        int Starvalue = 0;
        int LevelTotalWith3Stars = 0;
        for (int i = 1; i < 41; i++)
        {
            Starvalue = 0;
            Starvalue = instance.setLevelStatus(ArenaNum + "-Levels-" + i.ToString(), 0, false);
            if (Starvalue < 3)
            {
                break;
            }
            else
            {
                LevelTotalWith3Stars += 1;
            }
        }
        gameStateTable["Arena02AllLevelswith3Stars"] = LevelTotalWith3Stars;
        saveGameState();
        setValuesOnceSetAchivievement(14);
    }

    /// <summary>
    /// Same consecutive count, stored under the Arena03 key and evaluated as achievement 15.
    /// </summary>
    public void setWinAllLevelWith3StarsArena03(string ArenaNum)
    {
        int Starvalue = 0;
        int LevelTotalWith3Stars = 0;
        for (int i = 1; i < 41; i++)
        {
            Starvalue = 0;
            Starvalue = instance.setLevelStatus(ArenaNum + "-Levels-" + i.ToString(), 0, false);
            if (Starvalue < 3)
            {
                break;
            }
            else
            {
                LevelTotalWith3Stars += 1;
            }
        }
        gameStateTable["Arena03AllLevelswith3Stars"] = LevelTotalWith3Stars;
        saveGameState();
        setValuesOnceSetAchivievement(15);
    }
    
    
    /// <summary>
    /// Routes arena "1" to the Arena01 counter, "3" to Arena02 and "5" to Arena03. Other arenas are
    /// not tracked.
    /// </summary>
    public void setWinAllLevelWith3Stars(string ArenaNum)
    {
        
        switch(ArenaNum)
        {
            case "1":
                setWinAllLevelWith3StarsArena01(ArenaNum);
                break;
            case "3":
                setWinAllLevelWith3StarsArena02(ArenaNum);
                break;
            case "5":
                setWinAllLevelWith3StarsArena03(ArenaNum);
                break;
        }
    }

    /// <summary>
    /// Refreshes one achievement's row. PlayerPrefs "A&lt;n&gt;" holds 1 once the achievement is
    /// claimed, which shows state 2 and reports the claim again. It holds 2 once the unlock banner
    /// text has been queued. Any other value means in progress: state 0 below the threshold and
    /// state 1 at or above it.
    /// </summary>
    public void setValuesOnceSetAchivievement(int num)
    {
        if (!reset_ServerValues)
        {
            switch (num)
            {
                case 1:
                    if (PlayerPrefs.GetInt("A1") != 1)
                    {
                        // Progress is still reported to the API below the threshold. The
                        // completion branch does not report.
                        if (getLevel21WithoutLosingASingle() < 21)
                        {
                            AchievementsManager.instance.achievementItemsList["A1"].SetValues(0, getLevel21WithoutLosingASingle());
                            AchivementAPIClass._Inst.CallLevelComplete(getLevel21WithoutLosingASingle());
                        }
                        else
                        {
                            AchievementsManager.instance.achievementItemsList["A1"].SetValues(1, getLevel21WithoutLosingASingle());
                            // Marking 2 queues the " Champion " banner only once, while further
                            // calls keep showing state 1.
                            if (PlayerPrefs.GetInt("A1") != 2)
                            {
                                AddTextOnAchivement(" Champion ");
                                PlayerPrefs.SetInt("A1", 2);
                            }
                        }
                    }
                    else
                    {
                        AchievementsManager.instance.achievementItemsList["A1"].SetValues(2, getLevel21WithoutLosingASingle());
                        claimedachievement("A1");
                    }
                    break;
                case 2:
                    if (PlayerPrefs.GetInt("A2") != 1)
                    {
                        if (getDontLoseAnyCustomer7levelRow() < 7)
                        {
                            AchievementsManager.instance.achievementItemsList["A2"].SetValues(0, getDontLoseAnyCustomer7levelRow());
                        }
                        else
                        {
                            AchievementsManager.instance.achievementItemsList["A2"].SetValues(1, getDontLoseAnyCustomer7levelRow());
                            if (PlayerPrefs.GetInt("A2") != 2)
                            {
                                AddTextOnAchivement(" Delighted Customer ");
                                PlayerPrefs.SetInt("A2", 2);
                            }
                        }
                    }
                    else
                    {
                        AchievementsManager.instance.achievementItemsList["A2"].SetValues(2, getDontLoseAnyCustomer7levelRow());
                        claimedachievement("A2");
                    }
                    break;
                case 3:
                    if (PlayerPrefs.GetInt("A3") != 1)
                    {
                        // Any one arena's count is enough. Arena 1 needs 33, arena 3's counter
                        // needs 42, and arena 5's counter needs 45, checked in that order.
                        if (getFullyUpgratedNum01() >= 33)
                        {
                            AchievementsManager.instance.achievementItemsList["A3"].SetValues(1, getFullyUpgratedNum01());
                            if (PlayerPrefs.GetInt("A3") != 2)
                            {
                                AddTextOnAchivement(" SuperDiner ");
                                PlayerPrefs.SetInt("A3", 2);
                            }
                        }
                        else if (getFullyUpgratedNum03() >= 42)
                        {
                            AchievementsManager.instance.achievementItemsList["A3"].SetValues(1, getFullyUpgratedNum03());
                            if (PlayerPrefs.GetInt("A3") != 2)
                            {
                                AddTextOnAchivement(" SuperDiner ");
                                PlayerPrefs.SetInt("A3", 2);
                            }
                        }
                        else if (getFullyUpgratedNum05() >= 45)
                        {
                            AchievementsManager.instance.achievementItemsList["A3"].SetValues(1, getFullyUpgratedNum05());
                            if (PlayerPrefs.GetInt("A3") != 2)
                            {
                                AddTextOnAchivement(" SuperDiner ");
                                PlayerPrefs.SetInt("A3", 2);
                            }
                        }
                    }
                    else
                    {
                        AchievementsManager.instance.achievementItemsList["A3"].SetValues(2, getFullyUpgratedNum03());
                        claimedachievement("A3");
                    }
                    break;
                case 4:
                    if (PlayerPrefs.GetInt("A4") != 1)
                    {
                        // A flag-only achievement: it has no progress state and jumps straight to
                        // 1 when the flag is true.
                        if (getServe1Customer())
                        {
                            AchievementsManager.instance.achievementItemsList["A4"].SetValues(1, 1);
                            AchivementAPIClass._Inst.CustomerServed();
                            if (PlayerPrefs.GetInt("A4") != 2)
                            {
                                AddTextOnAchivement(" Novice ");
                                PlayerPrefs.SetInt("A4", 2);
                            }
                        }
                    }
                    else
                    {
                        AchievementsManager.instance.achievementItemsList["A4"].SetValues(2, 1);
                        claimedachievement("A4");
                    }
                    break;
                case 5:
                    if (PlayerPrefs.GetInt("A5") != 1)
                    {
                        if (getEarn1000GoldInTips() < 1000)
                        {
                            AchivementAPIClass._Inst.TipsEarned(getEarn1000GoldInTips());
                            AchievementsManager.instance.achievementItemsList["A5"].SetValues(0, getEarn1000GoldInTips());
                        }
                        else
                        {
                            AchievementsManager.instance.achievementItemsList["A5"].SetValues(1, getEarn1000GoldInTips());
                            if (PlayerPrefs.GetInt("A5") != 2)
                            {
                                AddTextOnAchivement(" Extra Profit ");
                                PlayerPrefs.SetInt("A5", 2);
                            }
                        }
                    }
                    else
                    {
                        AchievementsManager.instance.achievementItemsList["A5"].SetValues(2, getEarn1000GoldInTips());
                        claimedachievement("A5");

                    }
                    break;
                case 6:
                    if (PlayerPrefs.GetInt("A6") != 1)
                    {
                        if (getEarn200GoldMoreThanTargetScore())
                        {
                            AchivementAPIClass._Inst.EarnedMoreThanTarget();
                            AchievementsManager.instance.achievementItemsList["A6"].SetValues(1, 1);
                            if (PlayerPrefs.GetInt("A6") != 2)
                            {
                                AddTextOnAchivement(" Overachiever ");
                                PlayerPrefs.SetInt("A6", 2);
                            }
                        }
                    }
                    else
                    {
                        AchievementsManager.instance.achievementItemsList["A6"].SetValues(2, 1);
                        claimedachievement("A6");
                    }
                    break;
                case 7:
                    if (PlayerPrefs.GetInt("A7") != 1)
                    {
                        if (getSpend20Gems() < 20)
                        {
                            AchievementsManager.instance.achievementItemsList["A7"].SetValues(0, getSpend20Gems());
                            AchivementAPIClass._Inst.GemsSpent(getSpend20Gems());
                        }
                        else
                        {
                            AchievementsManager.instance.achievementItemsList["A7"].SetValues(1, getSpend20Gems());
                            if (PlayerPrefs.GetInt("A7") != 2)
                            {
                                AddTextOnAchivement(" Big Spender ");
                                PlayerPrefs.SetInt("A7", 2);
                            }
                        }
                    }
                    else
                    {
                        AchievementsManager.instance.achievementItemsList["A7"].SetValues(2, getSpend20Gems());
                        claimedachievement("A7");
                    }
                    break;
                case 8:
                    if (PlayerPrefs.GetInt("A8") != 1)
                    {
                        if (getSpend10000GoldOnUpgrades() < 10000)
                        {
                            AchievementsManager.instance.achievementItemsList["A8"].SetValues(0, getSpend10000GoldOnUpgrades());
                            AchivementAPIClass._Inst.SpentOnUpgrades(getSpend10000GoldOnUpgrades());
                        }
                        else
                        {
                            AchievementsManager.instance.achievementItemsList["A8"].SetValues(1, getSpend10000GoldOnUpgrades());
                            if (PlayerPrefs.GetInt("A8") != 2)
                            {
                                AddTextOnAchivement(" Capitalist ");
                                PlayerPrefs.SetInt("A8", 2);
                            }
                        }
                    }
                    else
                    {
                        AchievementsManager.instance.achievementItemsList["A8"].SetValues(2, getSpend10000GoldOnUpgrades());
                        claimedachievement("A8");
                    }
                    break;
                case 9:
                    if (PlayerPrefs.GetInt("A9") != 1)
                    {
                        if (getBurn100dishes() < 100)
                        {
                            AchievementsManager.instance.achievementItemsList["A9"].SetValues(0, getBurn100dishes());
                            AchivementAPIClass._Inst.DishWasBurnt(getBurn100dishes());
                        }
                        else
                        {
                            AchievementsManager.instance.achievementItemsList["A9"].SetValues(1, getBurn100dishes());
                            if (PlayerPrefs.GetInt("A9") != 2)
                            {
                                AddTextOnAchivement(" Bad Hand ");
                                PlayerPrefs.SetInt("A9", 2);
                            }
                        }
                    }
                    else
                    {
                        AchievementsManager.instance.achievementItemsList["A9"].SetValues(2, getBurn100dishes());
                        claimedachievement("A9");
                    }
                    break;
                case 10:
                    if (PlayerPrefs.GetInt("A10") != 1)
                    {
                        if (getUseRepairMachine10Times() < 10)
                        {
                            AchievementsManager.instance.achievementItemsList["A10"].SetValues(0, getUseRepairMachine10Times());
                            AchivementAPIClass._Inst.RepairGuyCalled(getUseRepairMachine10Times());
                        }
                        else
                        {
                            AchievementsManager.instance.achievementItemsList["A10"].SetValues(1, getUseRepairMachine10Times());
                            if (PlayerPrefs.GetInt("A10") != 2)
                            {
                                AddTextOnAchivement(" Heavy Maintenance ");
                                PlayerPrefs.SetInt("A10", 2);
                            }
                        }
                    }
                    else
                    {
                        AchievementsManager.instance.achievementItemsList["A10"].SetValues(2, getUseRepairMachine10Times());
                        claimedachievement("A10");
                    }
                    break;
                case 11:
                    if (PlayerPrefs.GetInt("A11") != 1)
                    {
                        // A11 and A12 share the drink counter with different thresholds, so 250
                        // drinks completes A11 while A12 still shows progress.
                        if (getSellDrinks() < 200)
                        {
                            AchievementsManager.instance.achievementItemsList["A11"].SetValues(0, getSellDrinks());
                            AchivementAPIClass._Inst.DrinkSold(getSellDrinks());
                        }
                        else
                        {
                            AchievementsManager.instance.achievementItemsList["A11"].SetValues(1, getSellDrinks());
                            if (PlayerPrefs.GetInt("A11") != 2)
                            {
                                AddTextOnAchivement(" Seller ");
                                PlayerPrefs.SetInt("A11", 2);
                            }
                        }
                    }
                    else
                    {
                        AchievementsManager.instance.achievementItemsList["A11"].SetValues(2, getSellDrinks());
                        claimedachievement("A11");
                    }
                    break;
                case 12:
                    if (PlayerPrefs.GetInt("A12") != 1)
                    {
                        if (getSellDrinks() < 3000)
                        {
                            AchievementsManager.instance.achievementItemsList["A12"].SetValues(0, getSellDrinks());
                            AchivementAPIClass._Inst.DrinkSold(getSellDrinks());
                        }
                        else
                        {
                            AchievementsManager.instance.achievementItemsList["A12"].SetValues(1, getSellDrinks());
                            if (PlayerPrefs.GetInt("A12") != 2)
                            {
                                AddTextOnAchivement(" Over Seller ");
                                PlayerPrefs.SetInt("A12", 2);
                            }
                        }
                    }
                    else
                    {
                        AchievementsManager.instance.achievementItemsList["A12"].SetValues(2, getSellDrinks());
                        claimedachievement("A12");
                    }
                    break;
                case 13:
                    if (PlayerPrefs.GetInt("A13") != 1)
                    {
                        // 40 is every level that setWinAllLevelWith3StarsArena01 can count.
                        if (getArena01AllLevelswith3Stars() < 40)
                        {
                            AchievementsManager.instance.achievementItemsList["A13"].SetValues(0, getArena01AllLevelswith3Stars());
                        }
                        else
                        {
                            AchievementsManager.instance.achievementItemsList["A13"].SetValues(1, getArena01AllLevelswith3Stars());
                            if (PlayerPrefs.GetInt("A13") != 2)
                            {
                                AddTextOnAchivement(" Rock Solid ");
                                PlayerPrefs.SetInt("A13", 2);
                            }
                        }
                    }
                    else
                    {
                        AchievementsManager.instance.achievementItemsList["A13"].SetValues(2, getArena01AllLevelswith3Stars());
                        claimedachievement("A13");
                    }
                    break;
                case 14:
                    if (PlayerPrefs.GetInt("A14") != 1)
                    {
                        if (getArena02AllLevelswith3Stars() < 40)
                        {
                            AchievementsManager.instance.achievementItemsList["A14"].SetValues(0, getArena02AllLevelswith3Stars());
                        }
                        else
                        {
                            AchievementsManager.instance.achievementItemsList["A14"].SetValues(1, getArena02AllLevelswith3Stars());
                            if (PlayerPrefs.GetInt("A14") != 2)
                            {
                                AddTextOnAchivement(" Dough Puncher ");
                                PlayerPrefs.SetInt("A14", 2);
                            }
                        }
                    }
                    else
                    {
                        AchievementsManager.instance.achievementItemsList["A14"].SetValues(2, getArena02AllLevelswith3Stars());
                        claimedachievement("A14");
                    }
                    break;
                case 15:
                    if (PlayerPrefs.GetInt("A15") != 1)
                    {
                        if (getArena03AllLevelswith3Stars() < 40)
                        {
                            AchievementsManager.instance.achievementItemsList["A15"].SetValues(0, getArena03AllLevelswith3Stars());
                        }
                        else
                        {
                            AchievementsManager.instance.achievementItemsList["A15"].SetValues(1, getArena03AllLevelswith3Stars());
                            if (PlayerPrefs.GetInt("A15") != 2)
                            {
                                AddTextOnAchivement(" Best Sorbet ");
                                PlayerPrefs.SetInt("A15", 2);
                            }
                        }
                    }
                    else
                    {
                        AchievementsManager.instance.achievementItemsList["A15"].SetValues(2, getArena03AllLevelswith3Stars());
                        claimedachievement("A15");
                    }
                    break;
                case 16:
                    if (PlayerPrefs.GetInt("A16") != 1)
                    {
                        if (getReachExperiencelevel5())
                        {
                            AchievementsManager.instance.achievementItemsList["A16"].SetValues(1, 1);
                            if (PlayerPrefs.GetInt("A16") != 2)
                            {
                                AddTextOnAchivement(" Intermediate ");
                                PlayerPrefs.SetInt("A16", 2);
                            }
                        }
                    }
                    else
                    {
                        AchievementsManager.instance.achievementItemsList["A16"].SetValues(2, 1);
                        claimedachievement("A16");
                    }
                    break;
                case 17:
                    if (PlayerPrefs.GetInt("A17") != 1)
                    {
                        if (get1000GoldCasinoOneSpin())
                        {
                            AchievementsManager.instance.achievementItemsList["A17"].SetValues(1, 1);
                            AchivementAPIClass._Inst.Won1000Gold();
                            if (PlayerPrefs.GetInt("A17") != 2)
                            {
                                AddTextOnAchivement(" Player ");
                                PlayerPrefs.SetInt("A17", 2);
                            }
                        }
                    }
                    else
                    {
                        AchievementsManager.instance.achievementItemsList["A17"].SetValues(2, 1);
                        claimedachievement("A17");
                    }
                    break;
                case 18:
                    if (PlayerPrefs.GetInt("A18") != 1)
                    {
                        if (get10000GoldInCasino() < 10000)
                        {
                            AchievementsManager.instance.achievementItemsList["A18"].SetValues(0, get10000GoldInCasino());
                            AchivementAPIClass._Inst.CasinoCoinsSpent(get10000GoldInCasino());
                        }
                        else
                        {
                            AchievementsManager.instance.achievementItemsList["A18"].SetValues(1, get10000GoldInCasino());
                            if (PlayerPrefs.GetInt("A18") != 2)
                            {
                                AddTextOnAchivement(" Lucky One ");
                                PlayerPrefs.SetInt("A18", 2);
                            }
                        }
                    }
                    else
                    {
                        AchievementsManager.instance.achievementItemsList["A18"].SetValues(2, get10000GoldInCasino());
                        claimedachievement("A18");
                    }
                    break;
            }
        }
        // Starts the banner coroutine whenever text is queued, including text left over from an
        // earlier call.
        if (textToadd.Length != 0)
        {
            StartCoroutine(ShowAchivementUnlocked());
        }
    }
    /// <summary>
    /// Queued unlock names. AddTextOnAchivement joins them with " ,", and ShowAchivementUnlocked
    /// clears the queue when it finishes.
    /// </summary>
    string textToadd = string.Empty;
    /// <summary>
    /// The first name is stored as is, and later ones are appended. For example, " Champion " then
    /// " Seller " gives " Champion  , Seller ".
    /// </summary>
    void AddTextOnAchivement(string AchivementText)
    {
        if(textToadd.Length == 0)
        {
            textToadd = AchivementText;
        }
        else
        {
            textToadd = textToadd + " ," + AchivementText;
        }
    }

    /// <summary>
    /// Shows the banner with the queued names, plays the claim sound after 1 second, hides the
    /// banner 3 seconds later, then clears the queue.
    /// </summary>
    IEnumerator ShowAchivementUnlocked()
    {
        LogToGUI.Log("AchievementsManager.instance.AchivementTopBanner   Text " + textToadd);
        if(textToadd.Length !=0)
        { 
            AchievementsManager.instance.AchivementTopBanner.SetActive(true);
            AchievementsManager.instance.AchivementTopBanner.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = textToadd;
            yield return new WaitForSeconds(1);
            SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.AchivementClaimed);
            yield return new WaitForSeconds(3);
            AchievementsManager.instance.AchivementTopBanner.SetActive(false);
        }
        yield return null;
        // Cleared after the banner, so names queued while it was showing are lost or shown early
        // by this same banner.
        textToadd = string.Empty;
    }



    /// <summary>
    /// Sends the claim to the achievement API. It runs on every evaluation of a claimed
    /// achievement, not once.
    /// </summary>
    void claimedachievement(string AchivementID)
    {  
       AchivementAPIClass._Inst.ClaimedAchivement(AchivementID);
    }

    public int XpTragetValues(int i)// 0 based Array
    {
        // Sixty targets for levels 0 to 59. Level 0 needs 50, level 9 needs 1000 and level 59
        // needs 23000. Any other index throws IndexOutOfRangeException.
        int[] TargetXp = new int[]{ 50, 100, 180 ,250, 300, 350,500 ,650, 860, 1000 ,1150 ,1300 , 1500, 1700 ,1900 ,2100 , 2300 ,2500 ,2700 ,2900 , 3100 ,3300 , 3500 ,4000 , 4500 ,5000 , 5500 ,6500 , 7000 , 7500 , 8000 , 8500 , 9000 , 9500 , 10000, 11000 , 11500 ,12000 , 12500 , 13000 , 13500 , 14000 , 14500, 15000 , 15500 , 16000 , 16500 , 17000 , 17500 , 18000 , 18500 , 19000 , 19500 , 20000 , 20500 , 21000 , 21500 , 22000, 22500, 23000 };
        return TargetXp[i];

    }
    /// <summary>
    /// The gold reward for reaching level i+1. The list is shorter than the XP table, so levels past
    /// its 35 entries get its last reward.
    /// </summary>
    public int XpUpdatesWithCoinRewards(int i)// 0 based Array
    {
        // For example, i = 13 returns 1300, and i = 40 is clamped to index 34 and returns 2700.
        int[] TargetXp = new int[]{ 50, 50, 100, 200, 300, 400, 500, 500, 500, 500, 500, 500, 600, 1300, 1300, 1300 ,1400 , 1400 , 1500 ,
            1500 ,1500 , 1700 , 1800 , 1900 ,2100 , 2150, 2250 ,2300 , 2450 , 2500 ,2600 ,2700 , 2700 , 2700,2700 };
        return TargetXp[Math.Min(i, TargetXp.Length - 1)];

    }
    /// <summary>
    /// The gem reward for reaching level i+1. Levels past this list's 51 entries get its last reward.
    /// </summary>
    public int XpUpdatesWithGemRewards(int i)// 0 based Array
    {
        // For example, i = 29 returns 15, and i = 60 is clamped to index 50 and returns 30.
        int[] TargetXp = new int[]{ 2, 2, 4, 4, 4, 4, 5, 5, 5, 5, 5, 5, 6, 6, 6, 6 ,7 , 7 , 7 ,
            7 , 7 , 8 , 8 , 8 , 8, 9, 9 , 10, 11 , 15, 16 ,16 , 18, 18 , 18, 19, 19 , 21, 21, 21 , 21 , 21, 25, 25, 25 , 25 , 27, 30, 30, 30, 30 };
        return TargetXp[Math.Min(i, TargetXp.Length - 1)];

    }


    /// ENCRYPTION
    ///

    public string covertToString(int value)
    {
       // int.ToString never yields an empty string, so the number's text is always returned. For
       // example, -5 gives "-5".
       string tempString = value.ToString();
        if(!string.IsNullOrEmpty(tempString))
        {
            return tempString;
        }
        else
        {
            return "0";
        }
    }
    public int getEncryptionInt()
    {
        // Reads the stored text under "EncryptId", converts it to an int and caches it in
        // EncryptionInt.
        EncryptionInt = System.Convert.ToInt32(PlayerPrefs.GetString("EncryptId"));
        return EncryptionInt;
    }


}
