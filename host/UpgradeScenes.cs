// Scene builder: UpgradeScenes.
using UnityEngine;
using static Host.Kit;

namespace Host
{
	public static partial class Scenes
	{
		static void BuildUpgrades(int arena)
		{
			Camera();
		}
	}
}
