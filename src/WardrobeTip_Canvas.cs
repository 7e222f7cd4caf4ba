/*
 * A component whose Start and Update hooks are empty, so it does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class WardrobeTip_Canvas : MonoBehaviour {

	void Start () {
		
	}

	void Update () {
	}
}
