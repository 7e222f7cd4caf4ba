/*
 * On click, turns the player to facing 0 and unlocks input. It triggers a chest click 1.5 units
 * above the object tagged Chest, spawns a HitEffect there and hides this canvas. Start must have
 * found the managers first.
 */
using UnityEngine;

public class tutorialCanvasFirstChest : MonoBehaviour {
	private GameManager gm;
	private ClickManager_Resources cmr;
	private Vector3 chestTransform;
	private Player p;

	// Use this for initialization
	void Start () {
		gm=GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		cmr=GameObject.FindGameObjectWithTag("ResourceCanvas").GetComponent<ClickManager_Resources>();
		p=GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
	}
	
	public void onClick() {
		p.setFacing(0);
		gm.isInputLocked=false;
		// The same raised point feeds chestClicked and the hit effect.
		chestTransform=GameObject.FindGameObjectWithTag("Chest").transform.position + new Vector3(0f,1.5f,0f);
		cmr.chestClicked(chestTransform);

		GameObject hitEffect=Instantiate(Resources.Load("Prefabs/HitEffect")) as GameObject;
		hitEffect.transform.position=chestTransform;
		this.gameObject.SetActive(false);
	}
}
