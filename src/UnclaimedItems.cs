/*
 * Answers a yes/no prompt. yes saves the game and loads nextScene, going through the asset bundle
 * manager when nextAssetBundleName is set and loading it directly otherwise; no destroys the
 * prompt. Both play a click through the AudioManager found in Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UnclaimedItems : MonoBehaviour {
	
	
	public string nextScene;
	public string nextAssetBundleName;
	private AudioManager am;
	
	// Use this for initialization
	void Start () {
		am=GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
	}
	
	public void yes() {
		am.playSound("Click");
		if(!string.IsNullOrEmpty(nextAssetBundleName))
		{
			StartCoroutine(LoadSceneAsyncCoroutine(nextAssetBundleName, nextScene));
		}
		else 
		{
			_GameSaveLoad.Instance.save();
			Application.LoadLevel(nextScene);
		}
	}
	
	public void no() {
		am.playSound("Click");
		Destroy(this.gameObject);
	}
	
	/// <summary>
	/// Input is switched off and the save written before the bundle level load is awaited.
	/// </summary>
	private IEnumerator LoadSceneAsyncCoroutine(string assetBundleName, string levelName)
	{
		GameInputManager.isInputEnabled = false;
		_GameSaveLoad.Instance.save();
		yield return AssetBundles.AssetBundleManager.LoadLevelAsync(assetBundleName, levelName, false, true);
	}
	
}
