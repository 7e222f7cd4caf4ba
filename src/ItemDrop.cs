/*
 * Represents an item dropped in the world. `initializeItemDrop` looks up the item by index in the
 * database object tagged "Item Database" and loads its sprite from a folder chosen by item type. A
 * collision marks the drop active, and `itemCooldown` clears `isCool` for a set time.
 */
using UnityEngine;
using System.Collections;

public class ItemDrop : MonoBehaviour {
	public SpriteRenderer icon;
	public bool isActive = false;
	ItemDatabase database;
	public int id;
	public bool isExpired = false;
	public bool isCool = true;

	void Start(){
		// `Physics.IgnoreLayerCollision` is a global setting, so this stops objects on layer 0
		// from colliding with each other across the whole scene, not only this drop.
		Physics.IgnoreLayerCollision (0, 0);
	}	

	public void initializeItemDrop(int ID){
		database = GameObject.FindGameObjectWithTag ("Item Database").GetComponent<ItemDatabase> ();
		string path = "Prefabs/Inventory/";
		// For example, a "Potion" whose icon is "red" loads "Prefabs/Inventory/Potions/red"; an
		// unlisted type keeps only the base folder.
		if (database.items [ID].itemType == "Weapon") {
			path += "Weapons/";
		}
		if (database.items [ID].itemType == "Potion") {
			path += "Potions/";
		}
		if (database.items [ID].itemType == "Necklace") {
			path += "Necklaces/";
		}
		if (database.items [ID].itemType == "Armor") {
			path += "Armor/";
		}
		if (database.items [ID].itemType == "Junk") {
			path += "Junk/";
		}
		icon.sprite = Resources.Load<Sprite>(path+database.items[ID].icon);
		id = ID;
	}

	void OnCollisionEnter(Collision collisionInfo){
		isActive = true;
	}

	public IEnumerator itemCooldown(float delay){
		isCool = false;
		yield return new WaitForSeconds (delay);
		isCool = true;
	}
}
