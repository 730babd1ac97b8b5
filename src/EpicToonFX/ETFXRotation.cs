using UnityEngine;

namespace EpicToonFX
{
	public class ETFXRotation : MonoBehaviour
	{

		public enum spaceEnum
		{
			Local,
			World
		}
		public spaceEnum rotateSpace;
		[Header("Rotate axises by degrees per second")]
		public Vector3 rotateVector = Vector3.zero;

		void Start()
		{

		}

		void Update()
		{
			//Local space
			if (rotateSpace == ETFXRotation.spaceEnum.Local) {

				// Scaling by deltaTime keeps the speed in degrees per second at any frame rate.
				// Rotate defaults to local space.
				transform.Rotate(rotateVector * Time.deltaTime);

			}

			//World space
			if (rotateSpace == ETFXRotation.spaceEnum.World) {

				transform.Rotate(rotateVector * Time.deltaTime, Space.World);
			}
		}
	}
}
