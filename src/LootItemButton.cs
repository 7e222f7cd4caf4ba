/*
 * One button in the loot list. `initializeButton` sets the icon, quantity and type, and for Junk a
 * price raised by the player's broker stat. `take` moves one unit into the inventory and either
 * lowers the shown count or destroys the button. Hovering shows a delayed tooltip and tells the
 * resource canvas. A full inventory plays a sound and opens a popup, limited by a cooldown.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Linq;

public class LootItemButton : MonoBehaviour {
	public int qty0;
	public int quantity;
	public ToolTip_Canvas ttc;
	GameObject toolTipEquip;

	bool isHovered;

	public int ID;
	public Image itemIcon;
	public Text itemQTY;
	public Sprite spr;
	public string itemType;
	float cost;

	Text attackText;
	Text defenseText;
	Text criticalText;

	Inventory inv;
	ItemDatabase database;

	GameObject weaponIcon;
	GameObject armorIcon;
	GameObject necklaceIcon;
	GameObject potionIcon;

	ResourceCanvas rc;
	Player player;
	LootMenu lm;
	AudioManager am;
	LootCanvas lc;

	/// <summary>
	/// Gates `fullItems`, so repeated failed takes within the 2-second cooldown don't stack sounds
	/// or popups.
	/// </summary>
	public bool canPlayInventoryFull = true;

	// Use this for initialization
	void Start () {
		am = GameObject.FindGameObjectWithTag ("AudioManager").GetComponent<AudioManager>();
		lc = GameObject.Find ("LootCanvas").GetComponent<LootCanvas> ();
		ttc = GameObject.FindGameObjectWithTag ("ToolTipCanvas").GetComponent<ToolTip_Canvas> ();
		lm = GameObject.FindGameObjectWithTag("LootBody").GetComponent<LootMenu>();
		// These stat text objects may be absent in some scenes. Lookup errors are swallowed here,
		// which leaves the fields null.
		try {
			attackText = GameObject.FindGameObjectWithTag ("AttackText").GetComponent<Text>();
			defenseText = GameObject.FindGameObjectWithTag ("DefenseText").GetComponent<Text>();
			criticalText = GameObject.FindGameObjectWithTag ("CriticalText").GetComponent<Text>();
		} catch {
		}
		rc = GameObject.FindGameObjectWithTag ("ResourceCanvas").GetComponent<ResourceCanvas> ();
		inv = GameObject.FindGameObjectWithTag ("Inventory").GetComponent<Inventory>();
		weaponIcon = GameObject.FindGameObjectWithTag ("WeaponIcon");
		armorIcon = GameObject.FindGameObjectWithTag ("ArmorIcon");
		necklaceIcon = GameObject.FindGameObjectWithTag ("NecklaceIcon");
		potionIcon = GameObject.FindGameObjectWithTag ("PotionIcon");
		player = GameObject.Find("Player").GetComponent<Player>();
	}

	public void pointerEnter(){
		isHovered = true;
		// The tooltip appears only if the pointer is still over the button after 0.4 seconds, so a
		// quick pass over it shows nothing.
		StartCoroutine (delayedToolTip (0.4f));
		rc.LootHover (this);
	}

	public void pointerExit(){
		isHovered = false;
		if (ttc.ttj) {
			ttc.toggleToolTipJunk (false);
		}
		if (ttc.tte) {
			ttc.toggleToolTipEquip (false);
		}
		rc.LootExitHover ();
	}

	public void take(){
		//take item
		if (inv.checkSlots () <= 0 & itemType != "Junk") {
			fullItems();
		} else {
			// Control reaches here for Junk, or when a slot is free. With no free slot, Junk is
			// still accepted when the inventory already holds an entry with this ID.
			int qtyA = inv.inventory.Where(l => l.ID == this.ID).Count();
			if(inv.checkSlots() <= 0 && qtyA <= 0){
				fullItems();
			} else {
				inv.addItem (ID);
				// The remaining count is read from the shown text, which `LootMenu` raises
				// directly for stacked Junk. For example, "3" becomes "2", while "1" closes both
				// tooltips and destroys the button.
				int.TryParse(itemQTY.text.ToString (), out qty0);
				if (qty0 == 1) {
					ttc.toggleToolTipJunk (false);
					ttc.toggleToolTipEquip (false);
					Destroy (gameObject);
				} else {
					itemQTY.text = ((qty0 - 1).ToString ());
				}
			}
		}
	}

	void fullItems(){
		if (canPlayInventoryFull) {
			am.playSound ("InventoryFull");
			// Loads and shows the full-inventory popup, marks the loot canvas as full, and starts
			// the 2-second cooldown before another warning can play.
			GameObject inventoryFull = Instantiate (Resources.Load ("Prefabs/InventoryFullCanvas")) as GameObject;
			lc.isFull = true;
			StartCoroutine (inventoryFullCoolDown (2f));
		}
	}

	public void initializeButton(int i, int qty, string it, float c){
		database = GameObject.FindGameObjectWithTag ("Item Database").GetComponent<ItemDatabase> ();
		ID = i;
		// `ID` is stored before this check, so it is set even when no database is found.
		if (database) {
			string path = "Prefabs/Inventory/";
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
			itemIcon.sprite = Resources.Load<Sprite> (path + database.items [ID].icon);
			itemQTY.text = qty.ToString ();
			quantity = qty;
			itemType = it;
			if (!player) {
				player = GameObject.Find ("Player").GetComponent<Player> ();
			}
			if (itemType == "Junk") {
				// For example, cost 50 with broker 20 gives 50 × 1.2 = 60.
				cost = c * (1 + player.broker * 0.01f);
			}
			// The count stays visible only for Junk, or in the "Reward" scene; otherwise it is
			// hidden.
			if (itemType == "Junk" || Application.loadedLevelName == "Reward") {
				//show qty
			} else {
				toggleItemQTY (false);
			}
		}
	}

	void toggleItemQTY(bool b){
		itemQTY.enabled = false;
	}

	//inventory full cooldown

	IEnumerator inventoryFullCoolDown(float delay){
		// `take` relies on this flag to skip the sound and popup while the cooldown runs.
		canPlayInventoryFull = false;
		yield return new WaitForSeconds (delay);
		canPlayInventoryFull = true;
	}
	
	// Tool Tip function
	
	IEnumerator delayedToolTip(float delay){
		yield return new WaitForSeconds (delay);
		//Check if mouse is still over button after delay
		if (isHovered) {
			string itemName = LocalizationManager.Instance.GetTranslate_Items(database.items[ID].name);
			string itemDescription = LocalizationManager.Instance.GetTranslate_Items(database.items[ID].description);

			// The tooltip data is read from the database entry for `ID`, not from this button's
			// own fields.
			ttc.initializeToolTips(itemName, itemDescription, itemIcon.sprite, database.items[ID].cost, database.items[ID].buffAttack, database.items[ID].buffDefense, database.items[ID].buffCritical, database.items[ID].buffHPMax, 
			                       				      database.items[ID].itemType, database.items[ID].itemGrade, database.items[ID].requiredLevel);
			// Junk uses the junk tooltip and every other type uses the equipment tooltip.
			if (itemType == "Junk") {
				ttc.toggleToolTipJunk (true);
			}
			if (itemType != "Junk") {
				ttc.toggleToolTipEquip (true);
			}
		}
	}
}
