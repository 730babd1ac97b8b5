using System;
using UnityEngine;

/// <summary>
/// JsonUtility cannot write a bare array, so the array goes out wrapped as {"Items":[...]};
/// APIClass.convertJSON_To_JSONArray cuts the array back out.
/// </summary>
public static class JsonHelper
{
	public static string ToJson<T>(T[] array, bool prettyPrint)
	{
		Wrapper<T> wrapper = new Wrapper<T>();
		wrapper.Items = array;
		return JsonUtility.ToJson(wrapper, prettyPrint);
	}

	[Serializable]
	private class Wrapper<T>
	{
		public T[] Items;
	}
}

// The records APIClass sends to the server as JSON arrays.

[Serializable]
public class JsonLevelData
{
	public int itemNumber;
	public bool isLocked;
	public int stars;
}

[Serializable]
public class JsonGetSet
{
	public int itemNumber;
	public string foodName;
	public int upgradeValue;
}

[Serializable]
public class JsonExteriorData
{
	public int itemNumber;
	public string name;
	public int upgradeValue;
	public int upgrade_duration;
}

[Serializable]
public class JsonTaskData
{
	public int taskNo;
	public bool isClaimed;
}

[Serializable]
public class JsonGetSetAchievement
{
	public string code;
}
