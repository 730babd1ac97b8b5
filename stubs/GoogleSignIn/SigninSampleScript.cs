// Stand-in for the Google Sign-In plug-in's sample script: there is no Google account here, so a
// sign-in answers signed out and the start goes on to the main menu.
using UnityEngine;

namespace SignInSample
{
	public class SigninSampleScript : MonoBehaviour
	{
		public static SigninSampleScript _instance;

		void Awake()
		{
			_instance = this;
		}

		public void OnSignIn()
		{
			Debug.Log("Google sign-in: signed out");
			GlobalDataHandler.instance.StartCoroutine(GlobalDataHandler.instance.loadMainMenu());
		}
	}
}
