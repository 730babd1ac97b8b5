using System;
using System.Collections;

/// <summary>
/// One task of StaticData.plist. The claimed rewards are text, as TaskScript shows them in labels;
/// a missing key reads as "".
/// </summary>
public class TaskModel
{
	public string levelKey;
	public string taskTitle;
	public string taskDescription;
	public string claimedGold;
	public string claimedXP;

	public TaskModel()
	{
	}

	public void initWithDic(Hashtable dic)
	{
		levelKey = Convert.ToString(dic["levelKey"]);
		taskTitle = Convert.ToString(dic["taskTitle"]);
		taskDescription = Convert.ToString(dic["taskDescription"]);
		claimedGold = Convert.ToString(dic["claimedGold"]);
		claimedXP = Convert.ToString(dic["claimedXP"]);
	}
}
