/*
 * Rebuilds the inventory screen from the persistent Inventory when it starts. It makes one
 * loadItem call per inventory entry, then, in the "Resources" scene only, loads the equipment
 * icons for the player's equipped items.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class InventoryMenu : MonoBehaviour {
	Inventory inv;
	GameObject invBody;
	Player p;
	ResourceCanvas rc;
    // Use this for initialization
		
	void Start () {
		rc = GameObject.FindGameObjectWithTag ("ResourceCanvas").GetComponent<ResourceCanvas>();
		p = GameObject.FindGameObjectWithTag ("Player").GetComponent<Player>();
		inv = GameObject.FindGameObjectWithTag ("Inventory").GetComponent<Inventory>();
		invBody = GameObject.FindGameObjectWithTag ("InventoryBody");
		loadItems();
		if (Application.loadedLevelName == "Resources") {
			loadEquipment();
		}
	}
	
	public void loadItems() {
		List<int> ic = new List<int> ();
		foreach (Item i in inv.inventory)
		{
			ic.Add(i.ID);
		}
		
		// Duplicates are passed one by one so Junk stacks reach their full count in loadItem.
		foreach (int ID in ic) {
			inv.loadItem (ID);
		}
	}
	
	public void loadEquipment() {
		// -1 marks an empty slot; Inventory.loadEquipment decides by rc's equipped flags, not by
		// this value.
		int weaponID = -1;
		int armorID = -1;
		int necklaceID = -1;
		int potionID = -1;
		
		if (p.weaponSlot != null) {
			weaponID = p.weaponSlot.ID;
		}
	
		if (p.armorSlot != null) {
			armorID = p.armorSlot.ID;				
		}
	
		if (p.necklaceSlot != null) {
			necklaceID = p.necklaceSlot.ID;				
		}
		
		if (p.potionSlot != null) {
			potionID = p.potionSlot.ID;
		}
	
		inv.loadEquipment(weaponID,armorID,necklaceID,potionID);
	}
	
}
