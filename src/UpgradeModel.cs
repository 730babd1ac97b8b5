using System;
using System.Collections;

/// <summary>
/// One upgrade item of StaticData.plist. The values other than levelKey and foodName are
/// comma-separated, one entry per upgrade level (read with FoodManagerAssistance.gerStringValuesByParts);
/// a missing key reads as "".
/// </summary>
public class UpgradeModel
{
	public string levelKey;
	public string foodName;
	public string pricePerPortion;
	public string portionsAtOnce;
	public string preparationTime;
	public string needGold;
	public string needGem;
	public string needGemToUpgradeNow;
	public string needTimeToUpgrade;
	public string xp;

	public UpgradeModel()
	{
	}

	public void initWithDic(Hashtable dic)
	{
		levelKey = Convert.ToString(dic["levelKey"]);
		foodName = Convert.ToString(dic["foodName"]);
		pricePerPortion = Convert.ToString(dic["pricePerPortion"]);
		portionsAtOnce = Convert.ToString(dic["portionsAtOnce"]);
		preparationTime = Convert.ToString(dic["preparationTime"]);
		needGold = Convert.ToString(dic["needGold"]);
		needGem = Convert.ToString(dic["needGem"]);
		needGemToUpgradeNow = Convert.ToString(dic["needGemToUpgradeNow"]);
		needTimeToUpgrade = Convert.ToString(dic["needTimeToUpgrade"]);
		xp = Convert.ToString(dic["xp"]);
	}
}
