/*
 * Builds the loot list from the items earned this session. `Start` feeds each earned ID to
 * `addItem`. That creates a new button for every non-Junk item and for the first copy of each Junk
 * ID, while later Junk copies raise that button's shown count. The `loot` list records every added
 * item, and `removeItem` counts it to undo one.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class LootMenu : MonoBehaviour {
	public ToolTip_Canvas ttc;

	GameManager gm;
	GameObject lootBody;
	ItemDatabase database;

	GameObject[] itemButtons;
	LootItemButton lib;

	List<Item> loot = new List<Item>();

	// Use this for initialization
	void Start () {
		gm = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<GameManager>();
		lootBody = GameObject.FindGameObjectWithTag ("LootBody");
		database = GameObject.FindGameObjectWithTag ("Item Database").GetComponent<ItemDatabase>();
		loadItems ();
	}

	public void loadItems(){
		List <int> invLoadList = new List<int> ();
		foreach (int i in gm.invEarnedInSession){
			invLoadList.Add (i);
		}
		foreach (int ID in invLoadList){
				loadItem (ID);
		}
	}
	
	void loadItem(int i){
			addItem (i);
	}

	public void addItem(int dbItemIndex){
		// Counts copies of this ID already in `loot` before this one is added. For example, a
		// third Junk copy of ID 5 finds 2 and sets the button text to "3".
		int itemQty = loot.Where (l => l.ID == dbItemIndex).Count ();
		if (itemQty == 0 || database.items[dbItemIndex].itemType != "Junk") {
			GameObject invItem = (GameObject)Instantiate (Resources.Load ("Prefabs/Inventory/LootItem"));
			invItem.transform.SetParent (lootBody.transform);
			invItem.transform.localScale = new Vector3 (1, 1, 1);
			// This 0 is replaced when `initializeButton` sets the real ID on the next lines.
			invItem.GetComponent<LootItemButton> ().ID = 0;
			var lootItemButton = invItem.GetComponent<LootItemButton> ();
			lootItemButton.initializeButton (dbItemIndex, 1, database.items [dbItemIndex].itemType, database.items[dbItemIndex].cost);
						
		} else {
			itemButtons = GameObject.FindGameObjectsWithTag ("LootItemButton");
			foreach (GameObject i in itemButtons){
				lib = i.GetComponent <LootItemButton>();
				if (dbItemIndex == lib.ID){
					lib.itemQTY.text = (itemQty + 1).ToString();
				}
			}
		}
		// Every call adds one entry, whether it created a button or raised a count, so later
		// counts include this copy.
		loot.Add(database.items[dbItemIndex]);
	}

	public void removeItem(int dbItemIndex){
		// `itemQty` counts this ID in `loot` before removal and decides whether the button is
		// destroyed or its count lowered.
		int itemQty = loot.Where (l => l.ID == dbItemIndex).Count ();
		itemButtons = GameObject.FindGameObjectsWithTag ("LootItemButton");
		print ("QTY:" + itemQty);
		int j = 0;
		foreach (GameObject i in itemButtons){
			lib = i.GetComponent <LootItemButton>();
			if (dbItemIndex == lib.ID){
				// When one copy is left, the button is destroyed and any open tooltip is closed.
				if (itemQty == 1){
					DestroyObject(i);
					ttc = GameObject.FindGameObjectWithTag("ToolTipCanvas").GetComponent<ToolTip_Canvas>();
					if(ttc.ttj){
						ttc.toggleToolTipJunk(false);
					}
					if(ttc.tte){
						ttc.toggleToolTipEquip(false);
					}
			}
				// A non-Junk button is destroyed, and the loop stops at the first match, so only
				// one such button goes per call.
				if (database.items[dbItemIndex].itemType != "Junk") {
					DestroyObject(i);
					break;
				}
				// Junk with more than one copy shows one less, for example 3 becomes 2.
				lib.itemQTY.text = (itemQty - 1).ToString();
			}
			j++;
		}
		// Takes out only the first `loot` entry with this ID, which matches the single unit
		// removed from the display.
		Item l = loot.Find (x => x.ID.Equals (dbItemIndex));
		loot.Remove(l);
	}
}
