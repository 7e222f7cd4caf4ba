/*
 * Tracks the player's items and keeps the inventory UI in step with them. addItem, removeItem and
 * loadItem create or update tagged item buttons, stacking "Junk" copies into one button with a
 * quantity label while other items get one button per copy. Free-slot state lives on the Player as
 * slotOpen and is recomputed from either the live buttons or the inventory list. Each change
 * rebuilds the slot-purchase button through an end-of-frame coroutine. Most methods need the
 * references that Start finds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class Inventory : MonoBehaviour {

	private bool buttonExists;
	private Player player;
	public ToolTip_Canvas ttc; // because this is enabled/disabled it has to be public
	public List<Item> inventory = new List<Item> ();
	private List<int> itemSlots = new List<int> ();
	private ItemDatabase database; // do not initialize in script so the database reference in unity can be populated
	private GameObject invBody;
	private GameObject[] itemButtons;
	private ItemButton ib;
	/// <summary>
	/// Assigned only in loadEquipment, so loadPlayerEquipment depends on loadEquipment having run
	/// first.
	/// </summary>
	private ResourceCanvas rc;
	
	private UpgradeDatabase ud;
	private GameManager gm;
  
    private Dictionary<int, Item> inventoryMapping;
    /// <summary>
    /// Lazily builds an ID-to-item lookup, falling back to the object tagged "Item Database" when
    /// Start has not run yet. With no database it returns null and retries on the next read. For
    /// duplicate IDs the first item wins.
    /// </summary>
    public Dictionary<int, Item> InventoryMapping
    {
        get
        {

            if (this.inventoryMapping == null)
            {
                ItemDatabase db = this.database;
                if (db == null)
                {
                    var newDb = GameObject.FindGameObjectWithTag("Item Database");
                    if (newDb != null)
                        db = newDb.GetComponent<ItemDatabase>();
                }

                if (db == null)
                    return null;

                this.inventoryMapping = new Dictionary<int, Item>();
                for (int i = 0; i < db.items.Count; i++)
                {
                    Item item = db.items[i];
                    if (!this.inventoryMapping.ContainsKey(item.ID))
                    {
                        this.inventoryMapping.Add(item.ID, item);
                    }
                }
            }
            return this.inventoryMapping;
        }
    }
	
	// Use this for initialization
	void Start () {
		// Keeps the inventory alive across scene loads so the list survives moving between scenes.
		DontDestroyOnLoad (this);
		
		ud = GameObject.FindGameObjectWithTag ("UpgradeDatabase").GetComponent<UpgradeDatabase>();
		gm = GameObject.Find("GameManager").GetComponent<GameManager>();
		
		database = GameObject.FindGameObjectWithTag ("Item Database").GetComponent<ItemDatabase>();		
		player = GameObject.Find ("Player").GetComponent<Player>();
	}
	
	/// <summary>
	/// Counts the item buttons in the scene rather than the inventory list. The result goes
	/// negative when buttons exceed slotsAvailable, and this method only ever clears slotOpen.
	/// </summary>
	public int checkSlots() {
		itemButtons = GameObject.FindGameObjectsWithTag("ItemButton");
		if (player.slotsAvailable - itemButtons.Count()<=0) {
			player.slotOpen = false;
		}
		return player.slotsAvailable - itemButtons.Count();
	}
	
	
	/// <summary>
	/// Counts occupied slots from the inventory list: each Junk ID takes one slot however many
	/// copies exist, and other items take one slot per copy. With 5 slots, two Junk ID 3 and two
	/// non-Junk ID 7 give 3 entries and return 2.
	/// </summary>
	public int checkSlotsAnyTime() {
		List<int> iC = new List<int> ();
		
		foreach (Item l in inventory) {
			if (iC.Contains(l.ID)) {
				// Indexes database.items by ID, which relies on each item's ID matching its
				// position in the list.
				if ( database.items[l.ID].itemType != "Junk")
					iC.Add(l.ID);				
			}
			else {
				iC.Add(l.ID);
			}
		}
		
		if (player.slotsAvailable - iC.Count <= 0) {
			player.slotOpen = false;
		}
		
		if (player.slotsAvailable - iC.Count	>=1) {
			player.slotOpen = true;
		}

		return player.slotsAvailable - iC.Count;
	}
	
	/// <summary>
	/// Adds one copy and updates its button. itemCount includes the copy being added, so a first
	/// copy or any non-Junk item gets a new button, while a third Junk copy only relabels the
	/// existing button to "3".
	/// </summary>
	public void addItem(int dbItemIndex)  {
		if (!invBody)
			invBody = GameObject.FindGameObjectWithTag("InventoryBody");
		// Called for its effect on player.slotOpen; the returned count is not used.
		checkSlots ();
		int itemCount = inventory.Where(l => l.ID == dbItemIndex).Count() + 1;
		
		if (itemCount == 1 || database.items[dbItemIndex].itemType != "Junk")  {
			GameObject itemButton = (GameObject)Instantiate(Resources.Load("Prefabs/Inventory/Item"));
			itemButton.transform.SetParent(invBody.transform);
			itemButton.transform.localScale = Vector3.one;
			
			itemButton.GetComponent<ItemButton>().ID = 0;
			ItemButton ib = itemButton.GetComponent<ItemButton>();
			ib.initializeButton(	dbItemIndex,
				1,
				database.items[dbItemIndex].itemType,
				database.items[dbItemIndex].cost);
		}
		
		else {
			itemButtons = GameObject.FindGameObjectsWithTag("ItemButton");
			foreach (GameObject ibttns in itemButtons) {
				ib = ibttns.GetComponent<ItemButton>();
				if (dbItemIndex == ib.ID) {
					ib.itemQTY.text = itemCount.ToString();
				}
			}
		}
		
		inventory.Add(database.items[dbItemIndex]);
		
		slotPurchasedReset();
		
		itemCount = inventory.Where(l => l.ID == dbItemIndex).Count();
		gm.checkItemCount(dbItemIndex, itemCount);
		// Runs after the add so slotOpen reflects the new contents.
		checkSlotsAnyTime();
	}
	
	/// <summary>
	/// itemCount is taken before removal. A last copy destroys its button and closes both tooltips.
	/// A non-Junk item destroys the first matching button and stops. A stacked Junk button's label
	/// drops by one, e.g. 4 to 3.
	/// </summary>
	public void removeItem(int dbItemIndex) {
		if (!invBody)
			invBody = GameObject.FindGameObjectWithTag("InventoryBody");
		
		int itemCount = inventory.Where(l => l.ID == dbItemIndex).Count();
		itemButtons = GameObject.FindGameObjectsWithTag("ItemButton");
		
		int counter = -1;
		foreach (GameObject ibttns in itemButtons) {
			counter ++;
			ib = ibttns.GetComponent<ItemButton>();
			if (dbItemIndex == ib.ID) {
				if (itemCount == 1) {
					player.slotOpen = true;
					DestroyObject(ibttns);
					
					ttc = GameObject.FindGameObjectWithTag("ToolTipCanvas").GetComponent<ToolTip_Canvas>();
					if (ttc.ttj) {
						ttc.toggleToolTipJunk(false);
					}
					if (ttc.tte) {
						ttc.toggleToolTipEquip(false);
					}
					
				}
				
				if (database.items[dbItemIndex].itemType != "Junk") {
					player.slotOpen = true;
					DestroyObject(ibttns);
					break;
				}
				
				ib.itemQTY.text = (itemCount - 1).ToString();
			}
		}
		
		// Entries added by addItem are the database's own Item object, so removing any entry with
		// this ID has the same effect.
		Item itemToRemove = inventory.Find (x => x.ID.Equals(dbItemIndex));
		inventory.Remove(itemToRemove);
		
		slotPurchasedReset();
	}
	
	public void slotPurchasedReset() {
		clearSlotButton();
		StartCoroutine(setPurchaseSlotButton());
	}
	
	public void clearSlotButton() {
		GameObject[]  slotButton = GameObject.FindGameObjectsWithTag("SlotPurchaseButton");
		foreach(GameObject slot in slotButton) {
			Destroy(slot);
		}
		
	}
	
	/// <summary>
	/// Waits until the end of the frame so the buttons destroyed in clearSlotButton are gone. It
	/// then acts only in the "Resources" scene with an "InventoryMenu" present.
	/// </summary>
	private IEnumerator setPurchaseSlotButton() {
		yield return new WaitForEndOfFrame();
		
		if (!invBody)
			invBody = GameObject.FindGameObjectWithTag("InventoryBody");
		
		if (Application.loadedLevelName == "Resources") {
			int slotsOpen = checkSlotsAnyTime ();
		
			GameObject imen = GameObject.Find("InventoryMenu");
			if (imen) {
			
				GameObject slotPurchasebttn = (GameObject)Instantiate(Resources.Load("Prefabs/Inventory/SlotPurchaseButton"));
				slotPurchasebttn.transform.SetParent(imen.transform);
				slotPurchasebttn.transform.localScale = Vector3.one;
				
				// With 6 slots the button goes to "ItemSlot (6)"; if no such slot exists it keeps
				// its default position under the menu.
				int slotNumber = player.slotsAvailable;
				GameObject itemSlot = GameObject.Find("ItemSlot (" + slotNumber + ")");
				if (itemSlot != null) {
					slotPurchasebttn.transform.position = itemSlot.transform.position;
					SlotPurchaseButton spbttn = slotPurchasebttn.GetComponent<SlotPurchaseButton>();
				}
			}
		}
	}
	
	/// <summary>
	/// Sets icons only for slots the player flags as filled, loading each from a per-category
	/// Resources folder.
	/// </summary>
	public void loadPlayerEquipment() {
		if (player.hasWeapon) {
			rc.weaponIcon.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Prefabs/Inventory/Weapons/" + database.items[player.weaponSlot.ID].icon);
		}
		
		if (player.hasArmor) {
			rc.armorIcon.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Prefabs/Inventory/Armor/" + database.items[player.armorSlot.ID].icon);
		}
		
		if (player.hasNecklace) {
			rc.necklaceIcon.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Prefabs/Inventory/Necklaces/" + database.items[player.necklaceSlot.ID].icon);
		}
		
		if (player.hasPotion) {
			rc.potionIcon.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Prefabs/Inventory/Potions/" + database.items[player.potionSlot.ID].icon);
		}		
	}
	
	/// <summary>
	/// Each slot is applied only when its rc flag says it is equipped. InventoryMenu passes -1 for
	/// an empty slot, so that flag must be false whenever its ID is -1.
	/// </summary>
	public void loadEquipment(int weaponID, int armorID, int necklaceID, int potionID) {
		if (!rc) {			
			rc = GameObject.FindGameObjectWithTag ("ResourceCanvas").GetComponent<ResourceCanvas>();
		}
		if (rc.weaponEquipped) {
			rc.weaponIcon.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Prefabs/Inventory/Weapons/" + database.items[weaponID].icon);
			player.weaponSlot = database.items[weaponID];
			rc.weaponID = weaponID;
		}
		
		if (rc.armorEquipped) {
			rc.armorIcon.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Prefabs/Inventory/Armor/" + database.items[armorID].icon);
			player.armorSlot = database.items[armorID];
			rc.armorID = armorID;
		}
		
		if (rc.necklaceEquipped) {
			rc.necklaceIcon.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Prefabs/Inventory/Necklaces/" + database.items[necklaceID].icon);
			player.necklaceSlot = database.items[necklaceID];
			rc.necklaceID = necklaceID;
		}
		
		if (rc.potionEquipped) {
			rc.potionIcon.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Prefabs/Inventory/Potions/" + database.items[potionID].icon);
			player.potionSlot = database.items[potionID];
			rc.potionID = potionID;
		}
	}
	
	
	/// <summary>
	/// Rebuilds the button for an item already in the inventory, once per entry, so itemCount
	/// excludes any new copy. A non-Junk item, or a Junk item with no button yet, gets a new
	/// button. Otherwise the existing label is set to the full count.
	/// </summary>
	public void loadItem(int dbItemIndex)  {
		if (!invBody)
			invBody = GameObject.FindGameObjectWithTag("InventoryBody");
		int itemCount = inventory.Where(l => l.ID == dbItemIndex).Count();
		buttonExists = false;

		if (database.items[dbItemIndex].itemType == "Junk") {
			itemButtons = GameObject.FindGameObjectsWithTag("ItemButton");
			foreach (GameObject ibttns in itemButtons) {
				if (ibttns.GetComponent<ItemButton>().ID == database.items[dbItemIndex].ID) {
					buttonExists = true;
				}
			}
		}
				
		if (itemCount == 0 || database.items[dbItemIndex].itemType != "Junk" || !buttonExists)  {
			GameObject itemButton = (GameObject)Instantiate(Resources.Load("Prefabs/Inventory/Item"));
			itemButton.transform.SetParent(invBody.transform);
			itemButton.transform.localScale = Vector3.one;
			
			itemButton.GetComponent<ItemButton>().ID = 0;
			ItemButton ib = itemButton.GetComponent<ItemButton>();
			ib.initializeButton(	dbItemIndex,
				1,
				database.items[dbItemIndex].itemType,
				database.items[dbItemIndex].cost);
		}
		
		else {
			itemButtons = GameObject.FindGameObjectsWithTag("ItemButton");
			foreach (GameObject ibttns in itemButtons) {
				ib = ibttns.GetComponent<ItemButton>();
				if (dbItemIndex == ib.ID) {
					ib.itemQTY.text = itemCount.ToString();
				}
			}
		}
	}
	
	/// <summary>
	/// Returns true as soon as any upgrade is affordable. The owned level is the game manager's
	/// first entry with that name, or 0. If that is below the database maximum, the entry at the
	/// next level is checked against souls and XP level. With levels 1 to 3 and level 1 owned,
	/// level 2 is checked, so that level must exist.
	/// </summary>
	public bool IsBattleUpgradeAvail() {
		List<string> uniqList = new List<string>();
		
		uniqList = ud.battleUpgrades.Select(x => x.name).Distinct().ToList();
		int _levelOwned = 0;
		foreach (string u in uniqList) {
			_levelOwned = 0;
			BattleUpgrade bUFirst = gm.battleUpgrades.Where(t => t.name == u).FirstOrDefault();
			BattleUpgrade bU = ud.battleUpgrades.Where(t => t.name == u).OrderByDescending(t => t.level).FirstOrDefault();
			if (bUFirst != null) {
				_levelOwned = bUFirst.level;
			}
			if (_levelOwned < bU.level){
				BattleUpgrade _nextUpgrade = ud.battleUpgrades.Where(t => t.name == u && t.level == _levelOwned + 1).FirstOrDefault();
				
				if (player.souls >= _nextUpgrade.cost && player.xpLevel >= _nextUpgrade.requiredLevel) {
					return true;
				}
			}
		}
			
		return false;		
	}

	
	/// <summary>
	/// Same check as IsBattleUpgradeAvail, over the resource upgrade lists.
	/// </summary>
	public bool IsResourceUpgradeAvail() {
		List<string> uniqList = new List<string>();
		
		uniqList = ud.resourceUpgrades.Select(x => x.name).Distinct().ToList();
		int _levelOwned = 0;
		foreach (string u in uniqList) {
			_levelOwned = 0;
			ResourceUpgrade bUFirst = gm.resourceUpgrades.Where(t => t.name == u).FirstOrDefault();
			ResourceUpgrade bU = ud.resourceUpgrades.Where(t => t.name == u).OrderByDescending(t => t.level).FirstOrDefault();
			if (bUFirst != null) {
				_levelOwned = bUFirst.level;
			}
			if (_levelOwned < bU.level){
				ResourceUpgrade _nextUpgrade = ud.resourceUpgrades.Where(t => t.name == u && t.level == _levelOwned + 1).FirstOrDefault();
				
				if (player.souls >= _nextUpgrade.cost && player.xpLevel >= _nextUpgrade.requiredLevel) {
						
					return true;
				}
			}
		}
			
		return false;			
	}
	
}
