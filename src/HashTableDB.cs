using System.Collections;

/// <summary>
/// Key lookup in the plist tables. A missing key gives null.
/// </summary>
public class HashTableDB
{
	public static object getValueForKey(Hashtable table, string key)
	{
		return table[key];
	}
}
