/*
 * Handles hotkeys on the reward scene, but only while the GameManager has not locked input. Back
 * returns to resources, take-all empties the loot canvas, and sell acts on whichever button the
 * ResourceCanvas holds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ClickManager_Reward : MonoBehaviour {
	private GameManager gm;
	private SceneLoader sl;
	private Player player;
	private ResourceCanvas rc;
	public LootCanvas lootCanvas;

	// Use this for initialization
	void Start() {
		gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		sl = GetComponent<SceneLoader>();
		player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
		rc = GameObject.FindGameObjectWithTag("ResourceCanvas").GetComponent<ResourceCanvas>();
	}

	// Update is called once per frame
	void Update() {
		if (!gm.isInputLocked) {
			hotkeys();
		}
	}

	// Function to control all key presses
	private void hotkeys() {

		// Resources
		if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyBack)) {
			sl.ClickAndLoadScene("resources", "Resources");
		}

		// Battle
		if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyBattle) && gm.currentMission != "JonahStory" &&
			gm.currentMission != "AttackOfTheTomatoes" && gm.currentMission != "BachelorsDelight" && gm.currentMission != "EliteFightClub") {
			sl.ClickAndLoadScene("battle", "Battle");
		}

		// Take all loot button
		if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyTakeAll)) {
			lootCanvas.takeAll();
		}

		// Sell loot button
		if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeySell)) {
			// Loot
			if (rc.ItemButtonTemp) {
				rc.ItemButtonTemp.sell();
			}
			else if (rc.LootButtonTemp) {
				rc.LootButtonTemp.take();
			}
		}
	}
}
