/*
 * Subscribes to EventManager.InvClosed only while enabled, and switches tt off each time that
 * event fires.
 */
using UnityEngine;

public class TTJunk : MonoBehaviour {
	public GameObject tt;
	void OnEnable () {
		EventManager.InvClosed += disable;
	}
	void OnDisable () {
		EventManager.InvClosed -= disable;
	}
	
	private void disable()
	{
		tt.SetActive(false);
	}

}
