/*
 * Tracks which of three hot-dog toppings and three bread toppings are already on a plate, and
 * answers whether one more may be added. The string-only overloads set a flag for a known
 * ingredient; given any other string, they turn the flags into a combination code. The
 * two-argument overloads ask for that code with an empty string and refuse an ingredient whose
 * flag the code shows as set.
 */
using UnityEngine;

public class OnPlateItemScript : MonoBehaviour
{
	bool sausigeBool,creamBool,sauceBool,omeletteBool,tomatoBool,lettuceBool;

	/// <summary>
	/// All flags are cleared every time the plate is enabled, so a reused plate starts empty.
	/// </summary>
	private void OnEnable()
	{
		sausigeBool 	= false;
		creamBool 		= false;
		sauceBool 	 	= false;
		omeletteBool 	= false;
		tomatoBool 	 	= false;
		lettuceBool 	= false;
	}

	/// <summary>
	/// Returns false for an ingredient already present and for unknown names. Example: with sausige
	/// and cream placed the code is 4, so "sausige" or "cream" returns false and "sauce" returns
	/// true.
	/// </summary>
	public bool checkHotDogVariations(string ingredients, bool testBool)
	{
		int testValue = checkHotDogVariations(string.Empty);
		Debug.Log(ingredients + "-< item ....Number is   " + testValue);

		if (ingredients == "sausige")
		{
			if (testValue != 7 && testValue != 4 && testValue != 5 && testValue != 1)
				return true;
			else
				return false;
		}
		else if (ingredients == "cream")
		{
			if (testValue != 7 && testValue != 4 && testValue != 6 && testValue != 2)
				return true;
			else
				return false;
		}
		else if (ingredients == "sauce")
		{
			if (testValue != 7 && testValue != 5 && testValue != 6 && testValue != 3)
				return true;
			else
				return false;
		}

		return false;
	}
	/// <summary>
	/// A known name sets its flag and returns 0, 1 or 2, which are not combination codes. Any other
	/// string returns 7 for all three toppings, 4, 5 or 6 for a pair, 1, 2 or 3 for a single
	/// topping, and 10 for none.
	/// </summary>
	public int checkHotDogVariations(string ingredients)
	{
		if (ingredients == "sausige")
		{
			sausigeBool = true;
			return 0;
		}
		else if (ingredients == "cream")
		{
			creamBool = true;
			return 1;
		}
		else if (ingredients == "sauce")
		{
			sauceBool = true;
			return 2;
		}
		else if (creamBool && sauceBool && sausigeBool)
		{
			return 7;
		}
		else if (sausigeBool && creamBool )
		{
			return 4;
		}
		else if (sausigeBool && sauceBool)
		{
			return 5;
		}
		else if (creamBool && sauceBool)
		{
			return 6;
		}
		else if (sausigeBool)
		{
			return 1;
		}
		else if (creamBool)
		{
			return 2;
		}
		else if (sauceBool)
		{
			return 3;
		}

		return 10;
	}

	public bool checkBreadVariations(string ingredients,bool testBool)
	{
		int testValue = checkBreadVariations(string.Empty);

		if (ingredients == "omelette")
		{
			if (testValue != 7 && testValue != 4 && testValue != 5 && testValue != 1)
				return true;
			else
				return false;
		}
		else if (ingredients == "lettuce")
		{
			if (testValue != 7 && testValue != 4 && testValue != 6 && testValue != 2)
				return true;
			else
				return false;
		}
		else if (ingredients == "tomato")
		{
			if (testValue != 7 && testValue != 5 && testValue != 6 && testValue != 3)
				return true;
			else
				return false;
		}
		return false;
	}



	/// <summary>
	/// Uses the same combination codes as the hot-dog version, with omelette, lettuce and tomato in
	/// the places of sausige, cream and sauce.
	/// </summary>
	public int checkBreadVariations(string ingredients)
	{
		if (ingredients == "omelette")
		{
			omeletteBool = true;
			return 0;
		}
		else if (ingredients == "tomato")
		{
			tomatoBool = true;
			return 1;
		}
		else if (ingredients == "lettuce")
		{
			lettuceBool = true;
			return 2;
		}
		else if (omeletteBool && tomatoBool && lettuceBool)
		{
			return 7;
		}
		else if (omeletteBool && lettuceBool)
		{
			return 4;
		}
		else if (omeletteBool && tomatoBool)
		{
			return 5;
		}
		else if (lettuceBool && tomatoBool)
		{
			return 6;
		}
		else if (omeletteBool)
		{
			return 1;
		}
		else if (lettuceBool)
		{
			return 2;
		}
		else if (tomatoBool)
		{
			return 3;
		}

		return 10;
	}
}
