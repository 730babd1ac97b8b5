// Scene builder: ArenaScenes.
using UnityEngine;
using static Host.Kit;

namespace Host
{
	public static partial class Scenes
	{
		static void BuildArena(int arena)
		{
			Camera();
		}
	}
}
