using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Removes its object after destroyTimer seconds, or only deactivates it when justDeactivate is
/// set.
/// </summary>
public class Destroy : MonoBehaviour {
	public float destroyTimer;
	public bool justDeactivate;

	// Use this for initialization
	void Start() {
		StartCoroutine(delayedDestroy(destroyTimer));
	}

	// Waits a certain amount of time before destroying
	IEnumerator delayedDestroy(float delay) {
		yield return new WaitForSeconds(delay);
		if (!justDeactivate) {
			Destroy(gameObject);
		}
		// Also runs after Destroy, so the object is hidden at once, since destruction waits for
		// frame end.
		gameObject.SetActive(false);
	}
}
