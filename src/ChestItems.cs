/*
 * ChestDrop pairs an item ID with a percent drop chance. ChestItems holds one drop list per chest
 * level from 0 to 10, and Chest.rollForItem reads the list for the selected level.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class ChestDrop {
	public int itemID;
	public float dropChance;
}

public class ChestItems : MonoBehaviour {

	public List<ChestDrop> level0Items;
	public List<ChestDrop> level1Items;
	public List<ChestDrop> level2Items;
	public List<ChestDrop> level3Items;
	public List<ChestDrop> level4Items;
	public List<ChestDrop> level5Items;
	public List<ChestDrop> level6Items;
	public List<ChestDrop> level7Items;
	public List<ChestDrop> level8Items;
	public List<ChestDrop> level9Items;
	public List<ChestDrop> level10Items;

}
