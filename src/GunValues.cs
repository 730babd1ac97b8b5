using UnityEngine;

/// <summary>
/// The GameObject name is used as the weapon key for the model lookup.
/// </summary>
public class GunValues : MonoBehaviour {
	public WeaponState myModel;
	public bool isWeaponReady = false;
	
	void Start()
	{
		this.myModel = new WeaponState();
		this.myModel.initWeaponStateWithKey(this.gameObject.name);
	}
	
	private void updateWeaponValues()
	{
	}
	
	void Update() {
		// Polls each frame until parsing finishes, then runs updateWeaponValues once.
		if(this.myModel.stateParsed && !this.isWeaponReady)
		{
			this.isWeaponReady = true;
			updateWeaponValues();
		}
	}
}
