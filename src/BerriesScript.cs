/*
 * Shows up to a given number of berry objects among the tray's children and records them in a
 * list.
 */
using UnityEngine;
using System.Collections.Generic;

public class BerriesScript : MonoBehaviour {

	public List<GameObject> CurrentBerriesOnTray;

	int CurrentBerries;
	public GameObject btn;
	public int totalBerries;
	private GameObject myTempGameObject; 


	// Use this for initialization
	void Start () {
		CurrentBerriesOnTray = new List<GameObject> ();
		fillBerries (totalBerries);
	}

	public void fillBerries(int birriesNum)
	{
		// The berries present are the tray's children.
		CurrentBerries = transform.childCount;
		for (int i = 0; i < CurrentBerries; i++) {
			if(i < birriesNum){
				this.transform.GetChild(i).gameObject.SetActive(true);
				CurrentBerriesOnTray.Add(this.transform.GetChild(i).gameObject);
			}else{
				break;
			}
		}



		// If totalBerries exceeds the child count, the shortfall is inserted at the front: with 5
		// children and 7 berries, 2 myTempGameObject entries go at indexes 0 and 1.
		if (totalBerries - CurrentBerries > 0) {
			for (int i = 0; i < totalBerries - CurrentBerries; i++) {
				CurrentBerriesOnTray.Insert (i, myTempGameObject);
			}
		}

	}

}
