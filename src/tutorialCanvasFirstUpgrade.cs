/*
 * On click, unlocks input, asks the SceneLoader on the resource canvas object to load the upgrades
 * scene, and hides this canvas; Start must have found both first.
 */
using UnityEngine;

public class tutorialCanvasFirstUpgrade : MonoBehaviour {
	private GameManager gm;
	private ClickManager_Resources cmr;
	private Vector3 potTransform;
	private SceneLoader sl;

	// Use this for initialization
	void Start () {
		gm=GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		cmr=GameObject.FindGameObjectWithTag("ResourceCanvas").GetComponent<ClickManager_Resources>();
		sl=cmr.GetComponent<SceneLoader>();
	}
	
	public void onClick() {
		gm.isInputLocked=false;
		sl.ClickAndLoadScene("upgrades","Upgrades");
		this.gameObject.SetActive(false);
	}

}
