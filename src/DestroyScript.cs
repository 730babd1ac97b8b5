/*
 * Shrinks an object and destroys it: each frame every scale axis drops by 5 times the frame time
 * until x is at most 0.25, about 0.15 s starting from scale 1. Disabling destroys it at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DestroyScript : MonoBehaviour {
	
	public void distroyMe(){
		StartCoroutine (ShrinkAnimation ());
	}
	IEnumerator ShrinkAnimation(){
		while (this.transform.localScale.x > 0.25f) {
			this.transform.localScale = new Vector3 (this.transform.localScale.x - Time.deltaTime * 5, this.transform.localScale.y - Time.deltaTime * 5, this.transform.localScale.z - Time.deltaTime * 5);
			yield return 0;
		}
		Destroy (this.gameObject);
	}
	void OnDisable () {
		StopAllCoroutines ();
		Destroy (this.gameObject);
	}
}
