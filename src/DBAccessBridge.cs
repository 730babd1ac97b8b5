/*
 * Keeps one persistent bridge that builds string keys and fetches level and upgrade models from
 * GlobalDataHandler.instance, storing the result in public fields for other scripts to read.
 */
using UnityEngine;
using MiniJSON;

public class DBAccessBridge : MonoBehaviour {
	public static DBAccessBridge instanceDB = null;
	private string currentSelectedLevelKey;

	[Header ("For level select & DB access")]
	public LevelModel currentModel;
	LevelSelectScript levelSelect;

	private string currentSelectedUpgradeKey;
	[Header ("For Kitchen_Exterior Upgrades & DB access")]
	public UpgradeModel currentUpgradeModel;

	void Awake () {
		if (instanceDB == null) {
				instanceDB = this;
				DontDestroyOnLoad (this);
			} else {
				Destroy (this.gameObject);
			}
		levelSelect = new LevelSelectScript ();
	}
			
//get curret level, get from Globaldata contains all levels

	public bool StartCurrentLevel () {
		// The level key is ArenaName followed by LevelNumber; with no level number it returns
		// false and keeps the previous model.
		if (levelSelect.LevelNumber != null) {
			currentSelectedLevelKey = DynamicUIScript.instance.ArenaName + levelSelect.LevelNumber;
			currentModel = GlobalDataHandler.instance.getLevelForKey (currentSelectedLevelKey);
			return true;
		}
			return false;
	}
// UpgradesData

	public bool getCurrentLevelValuesForUpgrades (string val, string upgradeVal, string upgradesName) {
		// The key joins upgradeVal, upgradesName and val with no separator; the method returns
		// true whatever the lookup finds.
		currentSelectedUpgradeKey = upgradeVal + upgradesName + val;
		currentUpgradeModel = GlobalDataHandler.instance.getupgradesForKey (currentSelectedUpgradeKey);
		return true;
	}
}
