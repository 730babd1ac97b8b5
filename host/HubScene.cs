// Scene builder: HubScene.
using UnityEngine;
using static Host.Kit;

namespace Host
{
	public static partial class Scenes
	{
		static void BuildHub()
		{
			Camera();
		}
	}
}
