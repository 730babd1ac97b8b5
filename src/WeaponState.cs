using UnityEngine;
using System;

/// <summary>
/// Runtime state of one weapon: its model, the upgrade level per type, and its stats with all owned
/// levels added.
/// </summary>
public class WeaponState
{
	/// <summary>
	/// This holds zero stats until parseWeaponState replaces them.
	/// </summary>
	public WeaponStats currentWeaponStats = new WeaponStats(0);

	[HideInInspector]
	public string weaponKey;
	public WeaponModel myWeaponModel;
	public WeaponUpgradeStatus myUpgradeStatus;
	public bool stateParsed;

	public WeaponState()
	{
	}

	/// <summary>
	/// A missing model is only logged. stateParsed then stays false, so GunValues never marks the
	/// weapon ready.
	/// </summary>
	public void initWeaponStateWithKey(string key)
	{
		this.myWeaponModel = GlobalDataHandler.instance.getWeaponModelForKey(key);
		if (this.myWeaponModel == null)
		{
			Exception exception = new Exception("The Weapon Model Could not be Found");
			Debug.LogException(exception);
		}
		else
		{
			this.parseWeaponState();
		}
	}

	/// <summary>
	/// This raises the level in memory only. Stats are not recalculated, and nothing is stored
	/// until saveUpgradeState.
	/// </summary>
	public void setUpgradeState(Utilities.UpgradeType type)
	{
		switch (type)
		{
		case Utilities.UpgradeType.Muzzle:
			// Muzzle is kept in barrelUpgrade, Body in stockUpgrade and Grip in pistolUpgrade.
			// This mapping must stay the same in getCurrentUpgradeState and parseWeaponState.
			this.myUpgradeStatus.barrelUpgrade = this.myUpgradeStatus.barrelUpgrade + 1;
			break;
		case Utilities.UpgradeType.Ammo:
			this.myUpgradeStatus.ammoUpgrade = this.myUpgradeStatus.ammoUpgrade + 1;
			break;
		case Utilities.UpgradeType.Body:
			this.myUpgradeStatus.stockUpgrade = this.myUpgradeStatus.stockUpgrade + 1;
			break;
		case Utilities.UpgradeType.Grip:
			this.myUpgradeStatus.pistolUpgrade = this.myUpgradeStatus.pistolUpgrade + 1;
			break;
		case Utilities.UpgradeType.Scope:
			this.myUpgradeStatus.scopeUpgrade = this.myUpgradeStatus.scopeUpgrade + 1;
			break;
		case Utilities.UpgradeType.Clip:
			this.myUpgradeStatus.clipUpgrade = this.myUpgradeStatus.clipUpgrade + 1;
			break;
		}
	}

	public int getCurrentUpgradeState(Utilities.UpgradeType up)
	{
		int num;
		switch (up)
		{
		case Utilities.UpgradeType.Muzzle:
		{
			num = this.myUpgradeStatus.barrelUpgrade;
			break;
		}
		case Utilities.UpgradeType.Ammo:
		{
			num = this.myUpgradeStatus.ammoUpgrade;
			break;
		}
		case Utilities.UpgradeType.Grip:
		{
			num = this.myUpgradeStatus.pistolUpgrade;
			break;
		}
		case Utilities.UpgradeType.Body:
		{
			num = this.myUpgradeStatus.stockUpgrade;
			break;
		}
		case Utilities.UpgradeType.Scope:
		{
			num = this.myUpgradeStatus.scopeUpgrade;
			break;
		}
		case Utilities.UpgradeType.Clip:
		{
			num = this.myUpgradeStatus.clipUpgrade;
			break;
		}
		default:
		{
			return 0;
		}
		}
		return num;
	}

	/// <summary>
	/// Starts from the base model stats and, for each type, adds levels 1 up to one below
	/// howManyUpgradesOfThisType. For example, a count of 4 adds levels 1, 2 and 3.
	/// </summary>
	public WeaponStats getMaxUpgradedStats()
	{
		WeaponModel weaponModel;
		WeaponStats weaponStat = new WeaponStats(0);
		weaponStat = this.myWeaponModel.modelWeaponStats;
		// i from 0 to 5 walks the six UpgradeType values in enum order.
		for (int i = 0; i < 6; i++)
		{
			for (int j = 1; j < this.myWeaponModel.howManyUpgradesOfThisType((Utilities.UpgradeType)i); j++)
			{
				weaponModel = this.myWeaponModel;
				weaponStat = weaponStat + weaponModel.getUpgradeModelForKey((Utilities.UpgradeType)i, j).upgradModelStats;
			}
		}
		return weaponStat;
	}

	/// <summary>
	/// Previews the stats after the next level of one type without changing any state. When the
	/// next level is not valid, the current stats come back unchanged.
	/// </summary>
	public WeaponStats getDummyUpgradedStats(Utilities.UpgradeType up)
	{
		switch (up)
		{
		case Utilities.UpgradeType.Muzzle:
		{
			if (!this.myWeaponModel.isUpgradeValid(up, this.myUpgradeStatus.barrelUpgrade + 1))
			{
				return this.currentWeaponStats;
			}
			return this.currentWeaponStats + this.myWeaponModel.getUpgradeModelForKey(up, this.myUpgradeStatus.barrelUpgrade + 1).upgradModelStats;
		}
		case Utilities.UpgradeType.Ammo:
		{
			if (!this.myWeaponModel.isUpgradeValid(Utilities.UpgradeType.Ammo, this.myUpgradeStatus.ammoUpgrade + 1))
			{
				return this.currentWeaponStats;
			}
			return this.currentWeaponStats + this.myWeaponModel.getUpgradeModelForKey(Utilities.UpgradeType.Ammo, this.myUpgradeStatus.ammoUpgrade + 1).upgradModelStats;
		}
		case Utilities.UpgradeType.Grip:
		{
			if (!this.myWeaponModel.isUpgradeValid(Utilities.UpgradeType.Grip, this.myUpgradeStatus.pistolUpgrade + 1))
			{
				return this.currentWeaponStats;
			}
			return this.currentWeaponStats + this.myWeaponModel.getUpgradeModelForKey(Utilities.UpgradeType.Grip, this.myUpgradeStatus.pistolUpgrade + 1).upgradModelStats;
		}
		case Utilities.UpgradeType.Body:
		{
			if (!this.myWeaponModel.isUpgradeValid(Utilities.UpgradeType.Body, this.myUpgradeStatus.stockUpgrade + 1))
			{
				return this.currentWeaponStats;
			}
			return this.currentWeaponStats + this.myWeaponModel.getUpgradeModelForKey(Utilities.UpgradeType.Body, this.myUpgradeStatus.stockUpgrade + 1).upgradModelStats;
		}
		case Utilities.UpgradeType.Scope:
		{
			if (!this.myWeaponModel.isUpgradeValid(Utilities.UpgradeType.Scope, this.myUpgradeStatus.scopeUpgrade + 1))
			{
				return this.currentWeaponStats;
			}
			return this.currentWeaponStats + this.myWeaponModel.getUpgradeModelForKey(Utilities.UpgradeType.Scope, this.myUpgradeStatus.scopeUpgrade + 1).upgradModelStats;
		}
		case Utilities.UpgradeType.Clip:
		{
			if (!this.myWeaponModel.isUpgradeValid(Utilities.UpgradeType.Clip, this.myUpgradeStatus.clipUpgrade + 1))
			{
				return this.currentWeaponStats;
			}
			return this.currentWeaponStats + this.myWeaponModel.getUpgradeModelForKey(Utilities.UpgradeType.Clip, this.myUpgradeStatus.clipUpgrade + 1).upgradModelStats;
		}
		}
		return this.currentWeaponStats;
	}
	
	/// <summary>
	/// Stats are reset to base first, then each stored level adds upgrades 1 through that level.
	/// For example, ammo level 2 adds ammo upgrades 1 and 2. Because of the reset, calling this
	/// again never adds a level twice.
	/// </summary>
	public void parseWeaponState()
	{
		int num = 0;
		this.currentWeaponStats = this.myWeaponModel.modelWeaponStats;
		if (GlobalDataHandler.instance.getUpgradeState(this.myWeaponModel.gunKey, "au", ref num))
		{
			this.myUpgradeStatus.ammoUpgrade = num;
			for (int i = 1; i <= num; i++)
			{
				this.currentWeaponStats = this.currentWeaponStats + this.myWeaponModel.getUpgradeModelForKey(Utilities.UpgradeType.Ammo, i).upgradModelStats;
			}
		}
		else
		{
			this.myUpgradeStatus.ammoUpgrade = num;
		}
		if (GlobalDataHandler.instance.getUpgradeState(this.myWeaponModel.gunKey, "cu", ref num))
		{
			this.myUpgradeStatus.clipUpgrade = num;
			for (int j = 1; j <= num; j++)
			{
				this.currentWeaponStats = this.currentWeaponStats + this.myWeaponModel.getUpgradeModelForKey(Utilities.UpgradeType.Clip, j).upgradModelStats;
			}
		}
		else
		{
			this.myUpgradeStatus.clipUpgrade = num;
		}
		if (GlobalDataHandler.instance.getUpgradeState(this.myWeaponModel.gunKey, "su", ref num))
		{
			this.myUpgradeStatus.stockUpgrade = num;
			for (int k = 1; k <= num; k++)
			{
				this.currentWeaponStats = this.currentWeaponStats + this.myWeaponModel.getUpgradeModelForKey(Utilities.UpgradeType.Body, k).upgradModelStats;
			}
		}
		else
		{
			this.myUpgradeStatus.stockUpgrade = num;
		}
		if (GlobalDataHandler.instance.getUpgradeState(this.myWeaponModel.gunKey, "bu", ref num))
		{
			this.myUpgradeStatus.barrelUpgrade = num;
			for (int l = 1; l <= num; l++)
			{
				this.currentWeaponStats = this.currentWeaponStats + this.myWeaponModel.getUpgradeModelForKey(Utilities.UpgradeType.Muzzle, l).upgradModelStats;
			}
		}
		else
		{
			this.myUpgradeStatus.barrelUpgrade = num;
		}
		if (GlobalDataHandler.instance.getUpgradeState(this.myWeaponModel.gunKey, "sc", ref num))
		{
			this.myUpgradeStatus.scopeUpgrade = num;
			for (int m = 1; m <= num; m++)
			{
				this.currentWeaponStats = this.currentWeaponStats + this.myWeaponModel.getUpgradeModelForKey(Utilities.UpgradeType.Scope, m).upgradModelStats;
			}
		}
		else
		{
			this.myUpgradeStatus.scopeUpgrade = num;
		}
		if (GlobalDataHandler.instance.getUpgradeState(this.myWeaponModel.gunKey, "pu", ref num))
		{
			this.myUpgradeStatus.pistolUpgrade = num;
			for (int n = 1; n <= num; n++)
			{
				this.currentWeaponStats = this.currentWeaponStats + this.myWeaponModel.getUpgradeModelForKey(Utilities.UpgradeType.Grip, n).upgradModelStats;
			}
		}
		else
		{
			this.myUpgradeStatus.pistolUpgrade = num;
		}
		// This is set last, so GunValues only sees true once all six levels and the stats are in
		// place.
		this.stateParsed = true;
	}

	public void saveUpgradeState()
	{
		GlobalDataHandler.instance.saveWeaponUpgradeState(this.myWeaponModel.gunKey, "cu", this.myUpgradeStatus.clipUpgrade.ToString());
		GlobalDataHandler.instance.saveWeaponUpgradeState(this.myWeaponModel.gunKey, "nv", this.myUpgradeStatus.nightVision.ToString());
		GlobalDataHandler.instance.saveWeaponUpgradeState(this.myWeaponModel.gunKey, "sp", this.myUpgradeStatus.silencerUpgrade.ToString());
		GlobalDataHandler.instance.saveWeaponUpgradeState(this.myWeaponModel.gunKey, "su", this.myUpgradeStatus.stockUpgrade.ToString());
		GlobalDataHandler.instance.saveWeaponUpgradeState(this.myWeaponModel.gunKey, "bu", this.myUpgradeStatus.barrelUpgrade.ToString());
		GlobalDataHandler.instance.saveWeaponUpgradeState(this.myWeaponModel.gunKey, "sc", this.myUpgradeStatus.scopeUpgrade.ToString());
		GlobalDataHandler.instance.saveWeaponUpgradeState(this.myWeaponModel.gunKey, "au", this.myUpgradeStatus.ammoUpgrade.ToString());
		GlobalDataHandler.instance.saveWeaponUpgradeState(this.myWeaponModel.gunKey, "pu", this.myUpgradeStatus.pistolUpgrade.ToString());
		// The game state is saved once, after every upgrade key has been written.
		GlobalDataHandler.instance.saveGameState();
	}
}
