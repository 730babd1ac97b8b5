using System;
using System.Collections;

/// <summary>
/// One level of StaticData.plist. OrderNN is the NN-th customer's order as comma-separated dish
/// numbers; a missing key reads as "" (strings) or 0 (numbers).
/// </summary>
public class LevelModel
{
	public string levelKey;
	public int levelGoal;
	public int totalCustomer;
	public string Order01, Order02, Order03, Order04, Order05, Order06, Order07, Order08, Order09, Order10;
	public string Order11, Order12, Order13, Order14, Order15, Order16, Order17, Order18, Order19, Order20;
	public string Order21, Order22, Order23, Order24, Order25, Order26, Order27, Order28, Order29, Order30;
	public string Order31, Order32, Order33, Order34, Order35;

	public LevelModel()
	{
	}

	public void initWithDic(Hashtable dic)
	{
		levelKey = Convert.ToString(dic["levelKey"]);
		levelGoal = Convert.ToInt32(dic["levelGoal"]);
		totalCustomer = Convert.ToInt32(dic["totalCustomer"]);
		for (int i = 1; i <= 35; i++)
		{
			string name = "Order" + i.ToString("00");
			GetType().GetField(name).SetValue(this, Convert.ToString(dic[name]));
		}
	}
}
