/*
 * Drives one equipment-slot icon. On Start it finds the tooltip, resource canvas, item database
 * and player, then reads the ID of the item equipped in the slot kind chosen by et. On pointer
 * enter it reads that ID again, tells the resource canvas and starts a coroutine. After 0.4
 * seconds the coroutine fills and shows the tooltip from the database, but only if the pointer is
 * still over the icon. Pointer exit clears the hover flag and sets ID to -1, so an exit during the
 * delay stops the pending tooltip.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class EquipmentIconButton : MonoBehaviour {

	/// <summary>
	/// -1 marks an empty slot; any other value is used directly as an index into database.items.
	/// </summary>
	public int ID = -1;
	public enum equipmentType{
		weapon,
		necklace,
		potion,
		armor
	}

	public equipmentType et; 
	public string ItemStringType;
	public ToolTip_Canvas ttc;
	GameObject toolTipEquip;
	bool isHovered;
	public GameObject equipButton; 
	public Image itemIcon;
	public Text itemQTY;
	public Sprite spr;
	public string itemType;
	float cost;
	Text attackText, defenseText, criticalText;
	Inventory inv;
	ItemDatabase database;
	GameObject weaponIcon, armorIcon, necklaceIcon, potionIcon;
	ResourceCanvas rc;
	Player player;
	AudioManager am;

	void Start () {
		ttc = GameObject.FindGameObjectWithTag ("ToolTipCanvas").GetComponent<ToolTip_Canvas>();
		// A missing tag or object throws here and the exception is swallowed, so any of these
		// three texts not yet assigned stays null while the rest of Start still runs.
		try{
			attackText = GameObject.FindGameObjectWithTag("AttackText").GetComponent<Text>();
			defenseText = GameObject.FindGameObjectWithTag("DefenseText").GetComponent<Text>();
			criticalText = GameObject.FindGameObjectWithTag("CriticalText").GetComponent<Text>();
		}catch{ }
		database = GameObject.FindGameObjectWithTag ("Item Database").GetComponent<ItemDatabase>();
		am = GameObject.FindGameObjectWithTag ("AudioManager").GetComponent<AudioManager>();
		itemIcon = GetComponent<Image> ();
		rc = GameObject.FindGameObjectWithTag ("ResourceCanvas").GetComponent<ResourceCanvas> ();
		inv = GameObject.FindGameObjectWithTag ("Inventory").GetComponent<Inventory> ();
		weaponIcon = GameObject.FindGameObjectWithTag ("WeaponIcon");
		armorIcon = GameObject.FindGameObjectWithTag ("ArmorIcon");
		necklaceIcon = GameObject.FindGameObjectWithTag ("NecklaceIcon");
		potionIcon = GameObject.FindGameObjectWithTag ("PotionIcon");
		// Found by object name rather than tag.
		player = GameObject.Find ("Player").GetComponent<Player> ();
		setupSlot ();
	}

	/// <summary>
	/// An empty slot leaves ID and ItemStringType at their previous values; default only runs for
	/// et values outside the four named members.
	/// </summary>
	void setupSlot(){
		switch(et){
		case equipmentType.weapon:
			if (player.hasWeapon) {
				ID = player.weaponSlot.ID;
				ItemStringType = "Weapon";
			}
			break;
		case equipmentType.armor:
			if (player.hasArmor) {
				ID = player.armorSlot.ID;
				ItemStringType = "Armor";
			}
			break;
		case equipmentType.necklace:
			if (player.hasNecklace) {
				ID = player.necklaceSlot.ID;
				ItemStringType = "Necklace";
			}
			break;
		case equipmentType.potion:
			if (player.hasPotion) {
				ID = player.potionSlot.ID;
				ItemStringType = "Potion";
			}
			break;
		default:
			ID = -1;
			ItemStringType = "No Equip";
			break;
		}
	}

	/// <summary>
	/// The ID is read from the player on every hover, so equipment changed since Start is shown.
	/// </summary>
	public void pointerEnter(){
		switch (et) {
		case equipmentType.weapon:
			if (player.hasWeapon) {
				ID = player.weaponSlot.ID;
				isHovered = true;
				ItemStringType = "Weapon";
				StartCoroutine (delayedToolTip (0.4f));
			}
			break;
		case equipmentType.armor:
			if (player.hasArmor) {
				ID = player.armorSlot.ID;
				isHovered = true;
				ItemStringType = "Armor";
				StartCoroutine (delayedToolTip (0.4f));
			}
			break;
		case equipmentType.necklace:
			if (player.hasNecklace) {
				ID = player.necklaceSlot.ID;
				isHovered = true;
				ItemStringType = "Necklace";
				StartCoroutine (delayedToolTip (0.4f));
			}
			break;
		case equipmentType.potion:
			if (player.hasPotion) {
				ID = player.potionSlot.ID;
				isHovered = true;
				ItemStringType = "Potion";
				StartCoroutine (delayedToolTip (0.4f));
			}
			break;
		default:
			break;
		}

		// Only IDs of equipped items (0 and up) notify the resource canvas; -1 means nothing is
		// equipped here.
		if (ID >= 0) {
			rc.EqupItemHover (this);
		}
	}

	/// <summary>
	/// Setting isHovered false before the coroutine wakes is what keeps its tooltip from appearing.
	/// </summary>
	public void pointerExit(){
		rc.EquipItemExitHover ();
		isHovered = false;
		ID = -1;
		// The tooltip is hidden only when ttc.tte is true.
		if (ttc.tte) {
			ttc.toggleToolTipEquip (false);
		}
	}

	IEnumerator delayedToolTip(float delay){
		yield return new WaitForSeconds (delay);

		if (isHovered) {
			// Name and description are localized; cost, buffs, type, grade and level are passed on
			// from the same database entry.
			string toolTipName = LocalizationManager.Instance.GetTranslate_Items (database.items [ID].name);
			string toolTipDescription = LocalizationManager.Instance.GetTranslate_Items (database.items [ID].description);
			ttc.initializeToolTips (toolTipName,
				toolTipDescription,
				itemIcon.sprite,
				database.items [ID].cost,
				database.items [ID].buffAttack,
				database.items [ID].buffDefense,
				database.items [ID].buffCritical,
				database.items [ID].buffHPMax,
				database.items [ID].itemType,
				database.items [ID].itemGrade,
				database.items [ID].requiredLevel
			);
			ttc.toggleToolTipEquip (true);
		}
	}
}
