// Scene builder: MenuScenes.
using UnityEngine;
using static Host.Kit;

namespace Host
{
	public static partial class Scenes
	{
		static void BuildMenu(int arena)
		{
			Camera();
		}
	}
}
