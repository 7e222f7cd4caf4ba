using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Hotkeys for the wardrobe scene; Back and the scene's own hotkey both return to resources.
/// </summary>
public class ClickManager_Wardrobe : MonoBehaviour {
	private GameManager gm;
	private SceneLoader sl;
	private Player player;

	// Use this for initialization
	void Start() {
		gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		sl = GetComponent<SceneLoader>();
		player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
	}

	// Update is called once per frame
	void Update() {
		if (!gm.isInputLocked) {
			hotkeys();
		}
	}

	// Function to control all key presses
	private void hotkeys() {
		// Back
		if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyBack)) {
			sl.ClickAndLoadScene("resources", "Resources");
		}

		// Wardrobe
		if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyWardrobe)) {
			sl.ClickAndLoadScene("resources", "Resources");
		}
	}
}
