/*
 * Each frame moves this object to the tagged main camera's x and y at z 0, logging both positions.
 */
using UnityEngine;


public class CenterGameObj : MonoBehaviour {

	GameObject mc;

	void Update () {
		
	
		mc = GameObject.FindGameObjectWithTag ("MainCamera");
		print ("Camera Transform Position:" + mc.transform.position);
		print ("Transform.position:" + transform.position);
		transform.position = new Vector3 (mc.transform.position.x, mc.transform.position.y, 0);

	}
}
