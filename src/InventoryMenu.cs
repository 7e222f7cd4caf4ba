using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Rebuilds the inventory buttons from the persistent Inventory each time this menu starts.
/// </summary>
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
		// IDs are copied first, so the loop passes each item to loadItem once per copy.
		List<int> ic = new List<int> ();
		foreach (Item i in inv.inventory)
		{
			ic.Add(i.ID);
		}
		
		foreach (int ID in ic) {
			inv.loadItem (ID);
		}
	}
	
	public void loadEquipment() {
		// -1 marks an empty slot; loadEquipment only reads slots the canvas marks as equipped.
		int w = -1;
		int a = -1;
		int n = -1;
		int p1 = -1;
		
		if (p.weaponSlot != null) {
			w = p.weaponSlot.ID;
		}
	
		if (p.armorSlot != null) {
			a = p.armorSlot.ID;				
		}
	
		if (p.necklaceSlot != null) {
			n = p.necklaceSlot.ID;				
		}
		
		if (p.potionSlot != null) {
			p1 = p.potionSlot.ID;
		}
	
		inv.loadEquipment(w,a,n,p1);
	}
	
}
