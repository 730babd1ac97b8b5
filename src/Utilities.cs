using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
 
/// <summary>
/// Static helpers for the connection check, smooth turning, upgrade key mapping and time text.
/// </summary>
public static class Utilities
{
    /// <summary>
    /// This must be run with StartCoroutine. The callback gets false when the request reports an
    /// error and true otherwise.
    /// </summary>
    public static IEnumerator checkInternetConnection(Action<bool> action)
	{
		WWW www = new WWW("http://google.com");
		yield return www;
		if (www.error != null)
		{
			action(false);
		}
		else
		{
			action(true);
		}
	}
    // look at a target smoothly
	public static void smoothLookAt( Transform self, Transform target, float deltaTime, float damping )
    {
    	// A target at the same position as self gives a zero look vector.
    	Quaternion lookAt = Quaternion.LookRotation(target.position-self.position);
    	// deltaTime * damping is the Slerp fraction, which Slerp clamps to 0..1. For example, 0.02
    	// s * 5 turns 10% of the remaining angle per call.
    	self.rotation = Quaternion.Slerp(self.rotation, lookAt, deltaTime * damping);
    }
	
	// very fast replacement of Array.contains
	public static bool arrayContainsObject(UnityEngine.Object[] array, UnityEngine.Object target )
    {
    	// This uses UnityEngine.Object equality, so a destroyed object compares equal to null.
    	for(int i=0; i < array.Length ; i++ )
    	{
    		if (array[i] == target) return true;
    	}
    	return false;
    }

    public static int getLevelNumberFromLevelType(string levelName)
    {
        return 0;
    }
    /// <summary>
    /// The order matters because getMaxUpgradedStats casts 0..5 to this enum. Reordering or adding
    /// values changes which types it covers.
    /// </summary>
    public enum UpgradeType
    {
        Muzzle,
        Ammo,
        Body,
        Grip,
        Scope,
        Clip,
    }

    /// <summary>
    /// Matching is exact and case-sensitive. Any unknown key, null included, falls back to Muzzle.
    /// The keys must match getUniqueIdForUpgradeType.
    /// </summary>
    public static UpgradeType getTypeOfUpgradeEnum(string upgradeKey)
    {
        if (string.Compare(upgradeKey, "bu") == 0)
        {
            return UpgradeType.Muzzle;
        }
        if (string.Compare(upgradeKey, "au") == 0)
        {
            return UpgradeType.Ammo;
        }
        if (string.Compare(upgradeKey, "su") == 0)
        {
            return UpgradeType.Body;
        }
        if (string.Compare(upgradeKey, "pu") == 0)
        {
            return UpgradeType.Grip;
        }
        if (string.Compare(upgradeKey, "sc") == 0)
        {
            return UpgradeType.Scope;
        }
        if (string.Compare(upgradeKey, "cu") == 0)
        {
            return UpgradeType.Clip;
        }
        return UpgradeType.Muzzle;
    }

    /// <summary>
    /// This is the reverse of getTypeOfUpgradeEnum. A value outside the enum returns null.
    /// </summary>
    public static string getUniqueIdForUpgradeType(UpgradeType upgrade)
    {
        switch (upgrade)
        {
            case UpgradeType.Muzzle:
            {
                return "bu";
            }
            case UpgradeType.Ammo:
            {
                return "au";
            }
            case UpgradeType.Body:
            {
                return "su";
            }
            case UpgradeType.Grip:
            {
                return "pu";
            }
            case UpgradeType.Scope:
            {
                return "sc";
            }
            case UpgradeType.Clip:
            {
                return "cu";
            }
        }
        return null;
    }

    private static Dictionary<string, int> pu;

    /// <summary>
    /// The format string only selects a case, and unknown formats return "error". The "00.x" forms
    /// show seconds wrapped at 60 plus a fraction, with no minutes. For example, 75.25 with "00.00"
    /// gives "15:25", and with "0:00.00" gives "1:15.25".
    /// </summary>
    public static string FloatToTime(float toConvert, string format)
    {
        switch (format)
        {
            case "00.0":
                return String.Format("{0:00}:{1:0}",
                    Mathf.Floor(toConvert) % 60,
                    Mathf.Floor((toConvert * 10) % 10));
            case "#0.0":
                return String.Format("{0:#0}:{1:0}",
                    Mathf.Floor(toConvert) % 60,
                    Mathf.Floor((toConvert * 10) % 10));
            case "00.00":
                return String.Format("{0:00}:{1:00}",
                    Mathf.Floor(toConvert) % 60,
                    Mathf.Floor((toConvert * 100) % 100));
            case "00.000":
                return String.Format("{0:00}:{1:000}",
                    Mathf.Floor(toConvert) % 60,
                    Mathf.Floor((toConvert * 1000) % 1000));
            case "#00.000":
                return String.Format("{0:#00}:{1:000}",
                    Mathf.Floor(toConvert) % 60,
                    Mathf.Floor((toConvert * 1000) % 1000));
            // This form shows minutes and whole seconds, e.g. 75.25 gives "1:15".
            case "#0:00":
                return String.Format("{0:#0}:{1:00}",
                    Mathf.Floor(toConvert / 60),
                    Mathf.Floor(toConvert) % 60);
            case "#00:00":
                return String.Format("{0:#00}:{1:00}",
                    Mathf.Floor(toConvert / 60),
                    Mathf.Floor(toConvert) % 60);
            case "0:00.0":
                return String.Format("{0:0}:{1:00}.{2:0}",
                    Mathf.Floor(toConvert / 60),
                    Mathf.Floor(toConvert) % 60,
                    Mathf.Floor((toConvert * 10) % 10));
            case "#0:00.0":
                return String.Format("{0:#0}:{1:00}.{2:0}",
                    Mathf.Floor(toConvert / 60),
                    Mathf.Floor(toConvert) % 60,
                    Mathf.Floor((toConvert * 10) % 10));
            case "0:00.00":
                return String.Format("{0:0}:{1:00}.{2:00}",
                    Mathf.Floor(toConvert / 60),
                    Mathf.Floor(toConvert) % 60,
                    Mathf.Floor((toConvert * 100) % 100));
            case "#0:00.00":
                return String.Format("{0:#0}:{1:00}.{2:00}",
                    Mathf.Floor(toConvert / 60),
                    Mathf.Floor(toConvert) % 60,
                    Mathf.Floor((toConvert * 100) % 100));
            case "0:00.000":
                return String.Format("{0:0}:{1:00}.{2:000}",
                    Mathf.Floor(toConvert / 60),
                    Mathf.Floor(toConvert) % 60,
                    Mathf.Floor((toConvert * 1000) % 1000));
            case "#0:00.000":
                return String.Format("{0:#0}:{1:00}.{2:000}",
                    Mathf.Floor(toConvert / 60),
                    Mathf.Floor(toConvert) % 60,
                    Mathf.Floor((toConvert * 1000) % 1000));
        }

        return "error";
    }
}
