/*
 * On click, unlocks input and sends a pot click to the point 1.5 units above the object tagged
 * Pot. It then spawns a HitEffect at that point and hides this canvas.
 */
using UnityEngine;

public class tutorialCanvasFirstPot : MonoBehaviour {
	private GameManager gm;
	private ClickManager_Resources cmr;
	private Vector3 potTransform;

	// Use this for initialization
	void Start () {
		gm=GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		cmr=GameObject.FindGameObjectWithTag("ResourceCanvas").GetComponent<ClickManager_Resources>();
	}
	
	public void onClick() {
		gm.isInputLocked=false;
		potTransform=GameObject.FindGameObjectWithTag("Pot").transform.position + new Vector3(0f,1.5f,0f);
		cmr.potClicked(potTransform);

		GameObject hitEffect=Instantiate(Resources.Load("Prefabs/HitEffect")) as GameObject;
		hitEffect.transform.position=potTransform;
		this.gameObject.SetActive(false);
	}
}
