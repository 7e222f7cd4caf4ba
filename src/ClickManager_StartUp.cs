/*
 * Shows the main menu after a startup delay and, when waitForPlatformInit is set, only once
 * LoadGame has finished. LoadGame turns game input off and waits for asset bundle setup. It then
 * preloads a fixed list of bundles one after another and waits for the platform and background
 * audio to report ready. Finally it turns input back on and sets gameLoadFinished, the flag
 * delayedLoadScene polls each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using AssetBundles;

public class ClickManager_StartUp : MonoBehaviour {
	public float delay;
	public GameObject mainMenu;
	public GameObject startupCamera;

	public bool waitForPlatformInit;
	bool gameLoadFinished;

	// Use this for initialization
	void Start() {
		StartCoroutine(delayedLoadScene(delay));
		if (waitForPlatformInit) {
			StartCoroutine(LoadGame());
		}
	}

	IEnumerator delayedLoadScene(float delay) {
		yield return new WaitForSeconds(delay);
		// The load wait begins only after the delay, so the menu appears when the later of the two
		// finishes.
		if (waitForPlatformInit) {
			while (!gameLoadFinished)
				yield return 0;
		}
		mainMenu.SetActive(true);
		// The main menu is already active when this object and the startup camera are switched
		// off.
		gameObject.SetActive(false);
		startupCamera.SetActive(false);
	}

	IEnumerator LoadGame() {
		GameInputManager.isInputEnabled = false;

		while (!AssetBundleInitialization.initialized) {
			yield return 0;
		}

		// Kick off the Platform
		yield return StartCoroutine(PreloadAssetBundle("platform"));

		// Load the Assets we are going to need
		yield return StartCoroutine(PreloadAssetBundle("menus"));
		// Each yield waits for its bundle to finish loading before the next one starts.
		yield return StartCoroutine(PreloadAssetBundle("inventory"));
		yield return StartCoroutine(PreloadAssetBundle("backgroundaudio"));
		yield return StartCoroutine(PreloadAssetBundle("maps_attackoftomatoes"));
		yield return StartCoroutine(PreloadAssetBundle("maps_bus"));
		yield return StartCoroutine(PreloadAssetBundle("maps_casino"));
		yield return StartCoroutine(PreloadAssetBundle("maps_docks"));
		yield return StartCoroutine(PreloadAssetBundle("maps_elitefightclub"));
		yield return StartCoroutine(PreloadAssetBundle("maps_farm"));
		yield return StartCoroutine(PreloadAssetBundle("maps_jonahstory"));
		yield return StartCoroutine(PreloadAssetBundle("maps_pirateship"));
		yield return StartCoroutine(PreloadAssetBundle("maps_plane"));
		yield return StartCoroutine(PreloadAssetBundle("maps_prison"));
		yield return StartCoroutine(PreloadAssetBundle("maps_riot"));
		yield return StartCoroutine(PreloadAssetBundle("maps_siege"));
		yield return StartCoroutine(PreloadAssetBundle("maps_suicidedesert"));
		yield return StartCoroutine(PreloadAssetBundle("maps_underwater"));

		// Input stays disabled until both report initialized.
		while (!Ralleno.Framework20.Platform.initialized || !BackgroundAudio.Initialized) {
			yield return 0;
		}
		
		GameInputManager.isInputEnabled = true;

		gameLoadFinished = true;
	}

	IEnumerator PreloadAssetBundle(string assetBundleName) {
		string error;
		// Starts a load only if the bundle is not loaded yet, then polls once per frame until it
		// is; the error text is not read.
		if (AssetBundleManager.GetLoadedAssetBundle(assetBundleName, out error) == null) {
			AssetBundleManager.LoadAssetBundle(assetBundleName);
		}

		while (AssetBundleManager.GetLoadedAssetBundle(assetBundleName, out error) == null) {
			yield return 0;
		}
	}
}
