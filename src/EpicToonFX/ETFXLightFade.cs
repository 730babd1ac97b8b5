using UnityEngine;

namespace EpicToonFX
{
	public class ETFXLightFade : MonoBehaviour
	{
		[Header("Seconds to dim the light")]
		public float life = 0.2f;
		public bool killAfterLife = true;

		private Light li;
		private float initIntensity;
		void Start()
		{
			if (gameObject.GetComponent<Light>()) {
				li = gameObject.GetComponent<Light>();
				initIntensity = li.intensity;
			} else {
				print("No light object found on " + gameObject.name);
			}
		}
		// Update is called once per frame
		void Update()
		{
			// Each frame removes initIntensity * deltaTime / life, so the light reaches zero after
			// life seconds. With life 0.2 that is a fifth of a second.
			if (gameObject.GetComponent<Light>()) {
				//remove from the main intensity amount every second
				li.intensity -=  initIntensity * (Time.deltaTime / life);
				//when the lights intensity reaches 0, destroy the light component
				if (killAfterLife && li.intensity <= 0) {
					// Only the Light component is removed; the GameObject stays.
					Object.Destroy(gameObject.GetComponent<Light>());
				}
			}
		}
	}
}
