using UnityEngine;

namespace EpicToonFX
{
	public class ETFXPitchRandomizer : MonoBehaviour
	{
		public float randomPercent = 10;

		void Start()
		{
			// Scales the existing pitch, so 10 gives a factor between 0.9 and 1.1. This throws if
			// no AudioSource is attached.
			transform.GetComponent<AudioSource>().pitch *= 1f + Random.Range(-randomPercent / 100, randomPercent / 100);
		}
	}
}
