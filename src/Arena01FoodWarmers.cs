/*
 * When enabled, hides every child except the last and resets the warmer's food to none; Awake
 * caches the box collider.
 */
using UnityEngine;

public class Arena01FoodWarmers : MonoBehaviour {

	[Header ("main food Items on warmer")]
	public mainFoodOnWarmer myMainFood;
	GameObject otherObject;
	public enum mainFoodOnWarmer
	{
		none,Omelette,Chicken
	}
	private BoxCollider bxz;
	void Awake()
	{
		bxz = GetComponent<BoxCollider> ();
	}
	void OnEnable()
	{
		for (int i = 0; i < gameObject.transform.childCount - 1; i++) 
		{
			gameObject.transform.GetChild (i).gameObject.SetActive (false);
		}
		myMainFood = mainFoodOnWarmer.none;
	}
}
