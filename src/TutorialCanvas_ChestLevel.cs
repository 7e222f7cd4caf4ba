/*
 * Caches GameManager, ClickManager_Resources and Player in Start; tutorialComplete hides this
 * canvas, and onClick does nothing.
 */
using UnityEngine;

public class TutorialCanvas_chestLevel : MonoBehaviour {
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
	
	/// <summary>
	/// Deactivating the canvas object also stops any further button calls on it.
	/// </summary>
	public void tutorialComplete () {
		this.gameObject.SetActive(false);
	}

	public void onClick() {
	}
}
