/*
 * Holds the player's gold, money, energy and XP in memory, plus a level and level progress derived
 * from XP, and mirrors them to GlobalDataHandler. Awake subscribes to the handler's delegate, and
 * when data arrives dataLoadedFromFiles copies the saved values in, recomputes the level,
 * re-equips the saved weapon and resolves the selected level. Every gold, money, energy or XP
 * change writes the counters back and saves. Ownership checks and purchases go straight to the
 * handler.
 */
using UnityEngine;
using System.Xml.Serialization;

public class GlobalGameController : PersistentSingleton<GlobalGameController>{
	//Private variables
	int currentGold = 0;
	int currentMoney = 0;
	int currentLevel = 0;
	float currentLevelLeftOver = 0;
	int currentEnergy = 0;
	int currentXp = 0;
	[ShowOnly]
	public bool openToMainMenu;

	//public variables
	[HideInInspector] public WeaponState equippedWeaponState;
	[HideInInspector] public LevelModel selectedLevel;

	//public variables modifiable in inspector
    public int xpRequiredForFirstLevel = 100;
	public int xpPerLevelAdder = 50;
	[ShowOnly]public string equippedWeaponKey = "M24";
	[ShowOnly]public string equippedCarKey = "sedan";
	[ShowOnly]public string selectedLevelKey = "1-standard-1";


	void Awake(){
		// equippedWeaponState is created only in dataLoadedFromFiles, so equipThisWeapon called
		// before the first load would dereference null.
		GlobalDataHandler.instance.myDelegate += dataLoadedFromFiles;
	}

	void Start () {

	}

	private void initialiseFirstTimePlayerPrefs(){
		if (!PlayerPrefs.HasKey ("music")){
			PlayerPrefs.SetInt ("music", 1);
		}
		if (!PlayerPrefs.HasKey ("audio")){
			PlayerPrefs.SetInt ("audio", 1);
		}
		if (!PlayerPrefs.HasKey ("notifs")){
			PlayerPrefs.SetInt ("notifs", 1);
		}
		if (!PlayerPrefs.HasKey ("blood")){
			PlayerPrefs.SetInt ("blood", 1);
		}
		if (!PlayerPrefs.HasKey ("graphics")){
			PlayerPrefs.SetInt ("graphics", 1);
		}
	}
	void Update () {

	}

	private void saveGameState(){

		//write the persistent data to the file
		GlobalDataHandler.instance.setCurrentEnergy(currentEnergy);
		GlobalDataHandler.instance.setCurrentGold(currentGold);
		GlobalDataHandler.instance.setCurrentMoney(currentMoney);
		GlobalDataHandler.instance.setCurrentXP (currentXp);
		GlobalDataHandler.instance.saveGameState();
	}

	//Called once everytime the data is loaded from the file
	private void dataLoadedFromFiles(){

		//read and store all the persistent data to the transient variables
		currentGold = GlobalDataHandler.instance.getCurrentGold();
		currentMoney = GlobalDataHandler.instance.getCurrentMoney();
		currentEnergy = GlobalDataHandler.instance.getCurrentEnergy();
		currentXp = GlobalDataHandler.instance.getCurrentXP();

		//the states of the equipped items. Transient data that is not saved to the file
		equippedWeaponState = new WeaponState();

		// This runs after currentXp is read, because the level is derived from it.
		setLevels();

		//the saved weapon and car are loaded
		equippedWeaponKey =  GlobalDataHandler.instance.getEquippedWeapnKey();
		equippedCarKey = GlobalDataHandler.instance.getEquippedCarKey();

		equipThisWeapon(equippedWeaponKey);
		// selectedLevelKey is not read from the handler, so the field's current value is kept.
		setThisLevel(selectedLevelKey);
	}

	//automatically sets all the player level variables based on the saved level progress
	private void setLevels()
		{
			//set the level of the player based on the xp saved
			int levelCounter = 0;
			bool loop = true;
			int xpMachine = currentXp;
			while (loop)
			{
				// Level n costs xpRequiredForFirstLevel + n * xpPerLevelAdder. With 100 and 50,
				// 260 XP goes 260 to 160 (level 1), then 160 to 10 (level 2), and 10 is not over
				// 200, so the level is 2 with progress 10/200 = 0.05. Because the test is strict,
				// exactly 100 XP stays level 0 with progress 1.0.
				if (xpMachine > xpRequiredForFirstLevel + levelCounter * xpPerLevelAdder)
				{
					xpMachine -= xpRequiredForFirstLevel + levelCounter * xpPerLevelAdder;
					levelCounter++;
				}
				else
				{
					loop = false;
					break;
				}
			}
			currentLevelLeftOver = (float)xpMachine / ((float)xpRequiredForFirstLevel + (float)levelCounter * (float)xpPerLevelAdder);
			// Post-increment assigns levelCounter's value before incrementing it.
			currentLevel = levelCounter++;
		}
		
		//Public Methods
	public void setGold(int value){
		currentGold += value;
		saveGameState();
	}
	public int getGold(){
		return currentGold;
	}

	//returns true if enough gold available
	public bool isEnoughGold(int value){
		// True when the balance covers value exactly, e.g. 50 gold for a cost of 50.
		if((currentGold - value) >= 0){
			return true;
		}
		return false;
	}
	public void setMoney(int value){
		currentMoney += value;
		saveGameState();
	}
	public int getMoney(){
		return currentMoney;
	}
	public bool isEnoughMoneyFor(int value){
		if((currentMoney - value) >= 0){
			return true;
		}
		return false;
	}

	public int getCurrentEnergy(){
		return currentEnergy;
	}
	public void decrementEnergy(int energy){
		currentEnergy -= energy;
		saveGameState();
	}
	public void incrementEnergy(int energy){
		currentEnergy += energy;
		saveGameState();
	}
	//returns true if enough energy available
	public bool isEnoughEnergy(int energy){
		if((currentEnergy - energy) >= 0){
			return true;
		}
		return false;
	}

	public int getCurrentLevel(){
		return currentLevel;
	}
	public float getLevelProgress(){
		return currentLevelLeftOver;
	}

	public void addToXp (int value)
	{
		currentXp += value;
		// The level is recomputed from total XP each time, not stepped up.
		setLevels ();
		saveGameState ();
	}

	public bool isWeaponOwned(string weaponKey){
		return GlobalDataHandler.instance.isWeaponBought(weaponKey);
	}

	public bool isCarOwned(string key)
	{
		return GlobalDataHandler.instance.isCarBought(key);
	}
	public void buyCar(string key){
		// Buying records ownership only; gold and money are not changed here.
		GlobalDataHandler.instance.buyThisCar(key);
		GlobalDataHandler.instance.saveGameState ();
	}
	public string getEquipedCarKey(){
		return equippedCarKey;
	}
	public void buyWeapon(string weaponKey){
		GlobalDataHandler.instance.buyThisWeapon(weaponKey);
		GlobalDataHandler.instance.saveGameState ();
	}
	public string getEquipedWeaponKey(){
		return equippedWeaponKey;
	}

	public void equipThisWeapon(string key){
		equippedWeaponKey = key;
		// Requires equippedWeaponState to exist; see Awake.
		equippedWeaponState.initWeaponStateWithKey(equippedWeaponKey);
		GlobalDataHandler.instance.saveEquippedWeapon(key);
	}

	public bool isLevelStartable(){
		// Always returns false.
		return false;
	}
	public void setThisLevel(string levelKey){
		selectedLevelKey = levelKey;
		selectedLevel = GlobalDataHandler.instance.getLevelForKey(selectedLevelKey);
	}

	public void loadCurrentlySelectedLevel(){
		// Loads the scene whose name is selectedLevelKey.
		Application.LoadLevel(selectedLevelKey);
	}
}
