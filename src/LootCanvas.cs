/*
 * End-of-battle loot screen. `Start` shows the session's earned experience and souls and the
 * highest wave, all taken from the GameManager. `takeAll` claims every loot button, and
 * `OnReplayBattle` reloads the battle scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LootCanvas : MonoBehaviour {
	public bool isFull;
	public GameObject[] lootItemButtonsCheck;
	public Text expEarnedText;
	public Text soulsEarnedText;
	public Text waveNumberText;
	GameManager gm;

	// Use this for initialization
	void Start () {
		gm = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<GameManager>();
		// The int cast drops any fraction, so 12.9 experience shows as 12.
		int exp = (int)gm.xpEarnedInSession;
		expEarnedText.text = LocalizationManager.Instance.GetTranslate_Items("Exp earned") + ": " + exp.ToString ();

		int souls = (int)gm.soulsEarnedInSession;
		soulsEarnedText.text = LocalizationManager.Instance.GetTranslate_Items("Souls earned") + ": " + souls.ToString();

		waveNumberText.text = gm.highestWave.ToString () ;

		var font = LocalizationManager.Instance.GetFont();
		if(font != null)
		{
			expEarnedText.font = font;
			soulsEarnedText.font = font;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void takeAll(){
		// The buttons are found by tag, so any object tagged "LootItemButton" must carry a
		// `LootItemButton` component.
		GameObject[] lootItemButtons = GameObject.FindGameObjectsWithTag ("LootItemButton");
		foreach (GameObject g in lootItemButtons){
			LootItemButton lib = g.GetComponent<LootItemButton> ();
			int qty;
			// The count comes from the text shown on the button. A button showing "3" gets `take`
			// three times, each call removing one unit. Text that fails to parse gives 0, so
			// `take` is called once.
			int.TryParse(lib.itemQTY.text.ToString(), out qty);
			if(qty >= 1){
				for(int i = 1; i <= qty; i++){
				lib.take ();
				}
			} else {
				lib.take ();
			}
		}
    }

    public void OnReplayBattle()
    {
        GetComponent<SceneLoader>().ClickAndLoadScene("battle", "Battle");
    }
}
