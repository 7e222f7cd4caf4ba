using UnityEngine;

public class InvFullButton : MonoBehaviour {
	Player p;
	public GameObject target;
	// Use this for initialization
	void Start () {
		p = GameObject.FindGameObjectWithTag ("Player").GetComponent<Player>();
		target.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// Shows the target only while no slot is open, toggling only on change rather than every
		// frame.
		if (!p.slotOpen & !target.activeSelf) {
			target.SetActive(true);
		}
		if (p.slotOpen & target.activeSelf) {
			target.SetActive(false);
		}
	}
}
