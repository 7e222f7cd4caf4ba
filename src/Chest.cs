/*
 * Selects a chest level and rolls its loot. selectedLevel starts from the player's saved
 * selection. arrowPressed moves it within 0 and the player's chestLevel, writes it back to the
 * player and refreshes the arrows and cost. The cost comes from the "treasure chest" resource
 * upgrade for that level, with defaultChestCost used at level 0. rollForItem rolls every drop
 * entry of the selected level on its own, so one call can yield none, several or all of the listed
 * items.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class Chest : MonoBehaviour {

	Player p;
	GameManager gm;
	UpgradeDatabase ud;
	public float defaultChestCost;
	public int selectedLevel;
	public Text chestLevelText;
	public float chestCost;
	public Text chestCostText;
	ChestItems ci;
	AudioManager am;
	public Image arrowRight;
	public Image arrowLeft;

	void Start () {
		ci = GameObject.FindGameObjectWithTag ("ChestItems").GetComponent<ChestItems> ();
		am = GameObject.FindGameObjectWithTag ("AudioManager").GetComponent<AudioManager> ();
		ud = GameObject.FindGameObjectWithTag ("UpgradeDatabase").GetComponent<UpgradeDatabase> ();
		p = GameObject.FindGameObjectWithTag ("Player").GetComponent<Player> ();
		gm = GameObject.Find ("GameManager").GetComponent<GameManager>();
		selectedLevel = p.selectedLevel;
		setUI ();
	}

	void setUI(){
		// The right arrow hides at the highest unlocked level, and the left arrow hides at 0.
		if (selectedLevel == p.chestLevel) {
			Debug.Log ("Selected level == p.chestlevel");
			arrowRight.enabled = false;
		} else {
			arrowRight.enabled = true;
		}

		if (selectedLevel == 0) {
			arrowLeft.enabled = false;
		} else {
			arrowLeft.enabled = true;
		}






		// A matching entry whose buffGeneral2 is 0 is replaced by defaultChestCost in the same
		// pass. If the list is empty, chestCost keeps its previous value.
		foreach(ResourceUpgrade entry in ud.resourceUpgrades) {
			if (entry.name == "treasure chest" & entry.level == selectedLevel) {
				chestCost = entry.buffGeneral2;
			}
			if (chestCost == 0) {
				chestCost = defaultChestCost;
			}
			if(selectedLevel == 0){
				chestCost = defaultChestCost;
			}
		}
		chestCostText.text = chestCost.ToString ();
		chestLevelText.text = selectedLevel.ToString ();
	}

	public void arrowPressed(int i){
		am.playSound ("Click");
		selectedLevel += i;
		// For example, pressing -1 at level 0 gives -1, which is reset to 0. A level above
		// chestLevel is pulled back to it.
		if (selectedLevel <= -1) {
			selectedLevel = 0;
		}
		if (selectedLevel > p.chestLevel) {
			selectedLevel = p.chestLevel;
		}
		p.selectedLevel = selectedLevel;
		setUI ();

		disableTutorial ();
	}

	//TUTORIAL
	void disableTutorial(){
		// Found by tag. Only when the tutorial object exists is it completed and the input lock
		// released.
		GameObject _go = GameObject.FindGameObjectWithTag("TutorialChestLevel");
		if(_go){
			_go.GetComponent <TutorialCanvas_chestLevel> ().tutorialComplete ();
			gm.isInputLocked = false;
		}
	}



	/// <summary>
	/// Returns the IDs of the items that dropped. A level outside 0 to 10 matches no case and
	/// yields an empty list.
	/// </summary>
	public List<int> rollForItem(){
		List<int> drops = new List<int> ();
		switch (selectedLevel) {
		case 0:
			foreach (ChestDrop _cd in ci.level0Items) {
				// The int overload gives 0..99, so a dropChance of 0 never hits and 100 always
				// hits.
				float roll = Random.Range (0, 100);
				// With an integer roll, a dropChance of 25 hits on rolls 0 to 24, which is 25 in
				// 100. A dropChance of 25.5 also hits on 25, which is 26 in 100.
				if(roll <_cd.dropChance){
					drops.Add(_cd.itemID);						
				} else {
				}
			}
			break;
		case 1:
			foreach (ChestDrop _cd in ci.level1Items) {
				float roll = Random.Range (0, 100);
				if(roll <_cd.dropChance){
					drops.Add(_cd.itemID);						
				} else {
				}
			}
			break;
		case 2:
			foreach (ChestDrop _cd in ci.level2Items) {
				float roll = Random.Range (0, 100);
				if(roll <_cd.dropChance){
					drops.Add(_cd.itemID);
				} else {
				}
			}
			break;
		case 3:
			foreach (ChestDrop _cd in ci.level3Items) {
				float roll = Random.Range (0, 100);
				if(roll <_cd.dropChance){
					drops.Add(_cd.itemID);						
				} else {
				}
			}
			break;
		case 4:
			foreach (ChestDrop _cd in ci.level4Items) {
				float roll = Random.Range (0, 100);
				if(roll <_cd.dropChance){
					drops.Add(_cd.itemID);						
				} else {
				}
			}
			break;
		case 5:
			foreach (ChestDrop _cd in ci.level5Items) {
				float roll = Random.Range (0, 100);
				if(roll <_cd.dropChance){
					drops.Add(_cd.itemID);						
				}
			}
			break;
		case 6:
			foreach (ChestDrop _cd in ci.level6Items) {
				float roll = Random.Range (0, 100);
				if(roll <_cd.dropChance){
					drops.Add(_cd.itemID);						
				}
			}
			break;
		case 7:
			foreach (ChestDrop _cd in ci.level7Items) {
				float roll = Random.Range (0, 100);
				if(roll <_cd.dropChance){
					drops.Add(_cd.itemID);						
				}
			}
			break;
		case 8:
			foreach (ChestDrop _cd in ci.level8Items) {
				float roll = Random.Range (0, 100);
				if(roll <_cd.dropChance){
					drops.Add(_cd.itemID);						
				}
			}
			break;
		case 9:
			foreach (ChestDrop _cd in ci.level9Items) {
				float roll = Random.Range (0, 100);
				if(roll <_cd.dropChance){
					drops.Add(_cd.itemID);						
				}
			}
			break;
		case 10:
			foreach (ChestDrop _cd in ci.level10Items) {
				float roll = Random.Range (0, 100);
				if(roll <_cd.dropChance){
					drops.Add(_cd.itemID);						
				}
			}
			break;
		}
		return drops;
	}
}
