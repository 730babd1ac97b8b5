using System;
using System.Collections;

/// <summary>
/// One weapon of the plist's allWeapons list: gunKey, its base stats, and per upgrade type (under
/// Utilities.getUniqueIdForUpgradeType, e.g. "au") an array of upgrade levels whose entry 0 is the
/// base level, so level n is entry n.
/// </summary>
public class WeaponModel
{
	public string gunKey;
	public WeaponStats modelWeaponStats;
	Hashtable upgrades = new Hashtable();

	public WeaponModel()
	{
	}

	public void initWithDic(Hashtable dic)
	{
		gunKey = Convert.ToString(dic["gunKey"]);
		modelWeaponStats = new WeaponStats(dic);
		foreach (Utilities.UpgradeType type in Enum.GetValues(typeof(Utilities.UpgradeType)))
		{
			ArrayList levels = new ArrayList();
			ArrayList levelList = dic[Utilities.getUniqueIdForUpgradeType(type)] as ArrayList;
			if (levelList != null)
			{
				foreach (Hashtable level in levelList)
					levels.Add(new WeaponUpgradeModel(level));
			}
			upgrades[type] = levels;
		}
	}

	/// <summary>
	/// Counts the base level too, so the upgrades are levels 1 to the count minus one.
	/// </summary>
	public int howManyUpgradesOfThisType(Utilities.UpgradeType type)
	{
		return ((ArrayList)upgrades[type]).Count;
	}

	public bool isUpgradeValid(Utilities.UpgradeType type, int level)
	{
		return level >= 0 && level < howManyUpgradesOfThisType(type);
	}

	public WeaponUpgradeModel getUpgradeModelForKey(Utilities.UpgradeType type, int level)
	{
		return (WeaponUpgradeModel)((ArrayList)upgrades[type])[level];
	}
}

/// <summary>
/// One upgrade level of a weapon: the stats it adds.
/// </summary>
public class WeaponUpgradeModel
{
	public WeaponStats upgradModelStats;

	public WeaponUpgradeModel(Hashtable dic)
	{
		upgradModelStats = new WeaponStats(dic);
	}
}
