using System;
using System.Collections;

/// <summary>
/// A weapon's property values, read under the Constants property keys. Upgrades add their stats to
/// the base stats with +.
/// </summary>
public struct WeaponStats
{
	public float damage;
	public float range;
	public float stability;
	public float zoom;
	public float clip;
	public float reload;

	/// <summary>
	/// Every property starts at value.
	/// </summary>
	public WeaponStats(int value)
	{
		damage = range = stability = zoom = clip = reload = value;
	}

	/// <summary>
	/// A missing key reads as 0.
	/// </summary>
	public WeaponStats(Hashtable dic)
	{
		damage = Convert.ToSingle(dic[Constants.damageString]);
		range = Convert.ToSingle(dic[Constants.rangeString]);
		stability = Convert.ToSingle(dic[Constants.stabilityString]);
		zoom = Convert.ToSingle(dic[Constants.zoomString]);
		clip = Convert.ToSingle(dic[Constants.clipString]);
		reload = Convert.ToSingle(dic[Constants.reloadString]);
	}

	public static WeaponStats operator +(WeaponStats a, WeaponStats b)
	{
		WeaponStats sum = new WeaponStats(0);
		sum.damage = a.damage + b.damage;
		sum.range = a.range + b.range;
		sum.stability = a.stability + b.stability;
		sum.zoom = a.zoom + b.zoom;
		sum.clip = a.clip + b.clip;
		sum.reload = a.reload + b.reload;
		return sum;
	}
}
