/*
 * Toggles the current arena's automatic food machine on and off and pushes the new state to the
 * food-upgrade scripts on this object's children. Start caches those scripts by child index
 * according to the arena number, and the toggle method reads the same arena number to pick which
 * cached set to notify, so Start must have run for that arena before the toggle is used.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class AutoMaticFoodUpgrades : MonoBehaviour {

	public static AutoMaticFoodUpgrades instance;
	FoodUpgrades01 script_01;
	FoodUpgrades01 script_02;
	FoodUpgrades02 script_1;
	FoodUpgrades02 script_2;
	FoodUpgrades02 script_3;
    FoodUpgrades05 script1;
    FoodUpgrades05 script2;
    FoodUpgrades05 script3;
    public Button btn;

	/// <summary>
	/// Keeps one instance: a second copy destroys its whole GameObject, not just this component.
	/// </summary>
	void Awake ()
	{
		if (instance == null)
		{
			instance = this;
		}
		else {
			Destroy(this.gameObject);
		}
	}

	// Use this for initialization
	void Start () {
		// Each arena uses its own child layout: arena 1 reads children 1 and 2, arena 2 children 1
		// to 3, arena 5 children 1, 4 and 5; for any other number nothing is cached.
		if (Convert.ToInt32 (DynamicUIScript.instance.ArenaNum) == 1) {
			script_01 = transform.GetChild (1).GetComponent<FoodUpgrades01> ();
			script_02 = transform.GetChild (2).GetComponent<FoodUpgrades01> ();
		} else if (Convert.ToInt32 (DynamicUIScript.instance.ArenaNum) == 2) {
			script_1 = transform.GetChild (1).GetComponent<FoodUpgrades02> ();
			script_2 = transform.GetChild (2).GetComponent<FoodUpgrades02> ();
			script_3 = transform.GetChild (3).GetComponent<FoodUpgrades02> ();
        }
        else if (Convert.ToInt32(DynamicUIScript.instance.ArenaNum) == 5)
        {
            script1 = transform.GetChild(1).GetComponent<FoodUpgrades05>();
            script2 = transform.GetChild(4).GetComponent<FoodUpgrades05>();
            script3 = transform.GetChild(5).GetComponent<FoodUpgrades05>();
        }
	}

	public void enableautoFoodmachine(){

		// The flag is stored per arena in GlobalDataHandler; this flips it, so two clicks return
		// it to where it was.
		if (!GlobalDataHandler.instance.getCurrentAutoMaticMachineBool (Convert.ToInt32(DynamicUIScript.instance.ArenaNum))) {
			GlobalDataHandler.instance.SetCurrentAutoMaticMachineBool (Convert.ToInt32(DynamicUIScript.instance.ArenaNum),true);
		} else {
            GlobalDataHandler.instance.SetCurrentAutoMaticMachineBool (Convert.ToInt32(DynamicUIScript.instance.ArenaNum), false);
		}

		// Each script receives the value read back after the flip; for arena numbers other than 1,
		// 2 and 5 only the stored flag changes.
		switch (Convert.ToInt32(DynamicUIScript.instance.ArenaNum)) {
		case 1:
			script_01.toggleButtonClicked (GlobalDataHandler.instance.getCurrentAutoMaticMachineBool (Convert.ToInt32(DynamicUIScript.instance.ArenaNum)));
			script_02.toggleButtonClicked (GlobalDataHandler.instance.getCurrentAutoMaticMachineBool (Convert.ToInt32(DynamicUIScript.instance.ArenaNum)));
			break;
		case 2:
			script_1.toggleButtonClicked (GlobalDataHandler.instance.getCurrentAutoMaticMachineBool (Convert.ToInt32(DynamicUIScript.instance.ArenaNum)));
			script_2.toggleButtonClicked (GlobalDataHandler.instance.getCurrentAutoMaticMachineBool (Convert.ToInt32(DynamicUIScript.instance.ArenaNum)));
			script_3.toggleButtonClicked (GlobalDataHandler.instance.getCurrentAutoMaticMachineBool (Convert.ToInt32(DynamicUIScript.instance.ArenaNum)));
            break;
            case 5:
                script1.toggleButtonClicked(GlobalDataHandler.instance.getCurrentAutoMaticMachineBool(Convert.ToInt32(DynamicUIScript.instance.ArenaNum)));
                script2.toggleButtonClicked(GlobalDataHandler.instance.getCurrentAutoMaticMachineBool(Convert.ToInt32(DynamicUIScript.instance.ArenaNum)));
                script3.toggleButtonClicked(GlobalDataHandler.instance.getCurrentAutoMaticMachineBool(Convert.ToInt32(DynamicUIScript.instance.ArenaNum)));
                break;
        }
    }

}
