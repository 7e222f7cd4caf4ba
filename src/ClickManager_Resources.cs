/*
 * Drives the resources scene each frame. It reads hotkeys and turns a raycast from the reticle
 * into pot hits, chest purchases and pickups of souls and item drops. It also throttles the saves
 * those actions ask for. Update runs hotkeys first, then click handling only while the GameManager
 * has not locked input, then the mission-selection hotkey, then the two save checks. Pickups set
 * requestSave and passive soul gain sets requestAutoSave. Update turns either request into one
 * _GameSaveLoad save once its delays have passed.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ClickManager_Resources : MonoBehaviour {
	private int rollForSoulClicker;
	private int sidePush;
	private int depthPush;
	public bool isFull;
	public GameObject inventoryMenu;
	public Vector3 mousePoint;
	public GameObject chest;
	private GameObject soul;
	private GameObject itemDrop;
	private GameObject uic;
	private ResourceCanvas rc;
	private AnimationController ac;
	private AudioManager am;
	public Transform potTransform;
	private PlayerAnimationController pac;
	private GameObject FloatingText;
	private Player player;
	private Vector3 textPos;
	private Rigidbody rb;
	private Inventory inv;
	public ItemDatabase database;
	public GameObject equipmentMenu;
	private Chest ch;
	private GameObject chestMesh;
	private List<int> chestItems;
	private PotAnimationController potAC;
	private GameObject clickParticle;
	private chestAnimationController chestAC;
	private GameManager gm;
	private SceneLoader sl;


	/// <summary>
	/// Cleared for 0.2 s by inventoryFullCoolDown, so a full inventory shows its sound and canvas
	/// at most once in that window.
	/// </summary>
	public bool canPlayInventoryFull = true;

	bool isItemHovered;

	/// <summary>
	/// Minimum gap between any two saves, in real seconds.
	/// </summary>
	const float TIME_BETWEEN_SAVES_S = 2.0f;
	/// <summary>
	/// A requested save waits this long after its latest request, so a burst of pickups that keeps
	/// resetting requestSaveTimeS ends in a single save.
	/// </summary>
	const float SAVE_DELAY_S = 1.0f;
	/// <summary>
	/// Passive gain waits longer, and its request time is set only when no auto-save is pending, so
	/// later gains do not push it back.
	/// </summary>
	const float AUTO_SAVE_DELAY_S = 5.0f;

	/// <summary>
	/// Either save clears both flags, so one save covers a normal request and an auto-save request
	/// together.
	/// </summary>
	bool requestSave = false;
	float requestSaveTimeS;
	bool requestAutoSave = false;
	float requestAutoSaveTimeS;
	float lastSaveTimeS;

	// Use this for initialization
	void Start() {
		sl = GetComponent<SceneLoader>();
		gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		potAC = GameObject.FindGameObjectWithTag("Pot").GetComponent<PotAnimationController>();
		database = GameObject.FindGameObjectWithTag("Item Database").GetComponent<ItemDatabase>();
		chestAC = GameObject.FindGameObjectWithTag("Chest").GetComponent<chestAnimationController>();
		inv = GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();
		rc = GameObject.FindGameObjectWithTag("ResourceCanvas").GetComponent<ResourceCanvas>();
		player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
		ch = GameObject.FindGameObjectWithTag("ChestCanvas").GetComponent<Chest>();
		chestMesh = GameObject.FindGameObjectWithTag("Chest");
		pac = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerAnimationController>();
		am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
	}

	// Update is called once per frame
	void Update() {
		// Hotkeys run before click handling; the escape, back and mission-selection keys still
		// work while input is locked.
		hotkeys();
		if (!gm.isInputLocked) {
			clickInput();
		}
		// Runs whether or not input is locked, so the battle hotkey can open mission selection at
		// any time.
		defualtHotkeys();

		// Handle requests for save
		if (requestSave && Time.realtimeSinceStartup > (lastSaveTimeS + TIME_BETWEEN_SAVES_S) && Time.realtimeSinceStartup > (requestSaveTimeS + SAVE_DELAY_S)) {
			requestSave = false;
			requestAutoSave = false;
			lastSaveTimeS = Time.realtimeSinceStartup;

			_GameSaveLoad.Instance.save();
		}

		// Handle requests for auto-save
		if (requestAutoSave && Time.realtimeSinceStartup > (lastSaveTimeS + TIME_BETWEEN_SAVES_S) && Time.realtimeSinceStartup > (requestAutoSaveTimeS + AUTO_SAVE_DELAY_S)) {
			requestSave = false;
			requestAutoSave = false;
			lastSaveTimeS = Time.realtimeSinceStartup;

			_GameSaveLoad.Instance.save();
		}
	}

	// Handles the input to click
	private void clickInput() {
		// The ray starts at the reticle's screen position; if it hits nothing, nothing below runs.
		Vector3 reticlePos = new Vector3(GameInputManager.ReticlePosition.x, GameInputManager.ReticlePosition.y, 0.0f);
		Ray ray = Camera.main.ScreenPointToRay(reticlePos);
		RaycastHit hit;

		// Check if screen was touched
		if (Physics.Raycast(ray, out hit)) {

			// If inventory is not open
			if (!inventoryMenu.activeSelf) {

				// Check if the click was on a soul
				mousePoint = hit.point;
				// Soul and item pickups need only the ray to hit a drop while the inventory is
				// closed; they do not check the main input.
				if (hit.collider.gameObject.tag == "SoulDrop") {
					SoulDrop sd = hit.collider.gameObject.GetComponent<SoulDrop>();
					// Only active drops are taken: each gives one soul and is destroyed, and each
					// pickup restarts the save delay.
					if (sd.isActive) {
						player.incSouls(1);
						am.playSound("SoulPickup");
						Object.DestroyObject(hit.collider.gameObject);

						// Request save
						requestSave = true;
						requestSaveTimeS = Time.realtimeSinceStartup;
					}
				}

				// Check if the click was on an item drop
				if (hit.collider.gameObject.tag == "ItemDrop") {
					ItemDrop id = hit.collider.gameObject.GetComponent<ItemDrop>();
					// takeItem can leave the drop in place when the inventory is full; the drop's
					// itemCooldown is started on this component either way.
					if (id.isActive && !id.isExpired && id.isCool) {
						takeItem(hit.collider.gameObject);
						StartCoroutine(id.itemCooldown(2f));
					}
				}
			}

			// Check if the click was on a Chest or Pot
			bool clickedOn = false;
			bool mainDown = false;
			// SetMainInput fills both flags by reference; only mainDown is read, so pot and chest
			// hits need it set.
			GameInputManager.SetMainInput(ref clickedOn, ref mainDown);
			if (mainDown) {
				// The pot is a fixed box around potTransform rather than its collider: x from -1.8
				// to +2.4 and y from -1 to +7 of its position. With the pot at (0,0), a hit at
				// (2,5) counts whatever collider it landed on, so a chest hit inside the box
				// counts as both.
				if (hit.point.x >= (potTransform.position.x - 1.8f) && hit.point.x <= (potTransform.position.x + 2.4f) &&
					hit.point.y >= (potTransform.position.y - 1.0f) && hit.point.y <= (potTransform.position.y + 7.0f)) {
					player.incClick();
					potClicked(hit.point);
					checkRobots();
				}
				if (hit.collider.gameObject.tag == "Chest") {
					chestClicked(hit.point);
				}
			}
		}
	}

	// Check robots for hit if the player has any
	private void checkRobots() {
		// Each robot advances only if the player owns at least one; this runs only after a pot
		// hit.
		if (player.soulCrusherQTY > 0) {
			SoulCrusher.Instance.nextHit();
		}
		if (player.threeMonkeysQTY > 0) {
			ThreeMonkeys.Instance.nextHit();
		}
	}

	// Action for when the chest is clicked
	public void chestClicked(Vector3 point) {
		if (!equipmentMenu.activeSelf) {
			// A cost of zero never opens the chest, even when the player has enough souls.
			if (player.souls >= ch.chestCost && ch.chestCost != 0) {
				// A click while facing left only turns the player right and spends nothing; the
				// next click attacks.
				if (player.facing == (int)Player.Facing.left) {
					player.setFacing((int)Player.Facing.right);
					return;
				}

				clickParticle = Instantiate(Resources.Load("Prefabs/HitEffect")) as GameObject;
				clickParticle.transform.position = point;
				pac.setAnimation("attack");
				am.playSound("IndividualPunch");
				player.souls -= ch.chestCost;
				chestAC.setAnimation(chestAnimationController.Animations.hit);
				// rollForItem returns item IDs; an empty list shows the no-luck canvas, and the
				// souls stay spent.
				chestItems = ch.rollForItem();
				if (chestItems.Count() <= 0) {
					am.playSound("InventoryFull");
					GameObject nltt = Instantiate(Resources.Load("Prefabs/NoLuckThisTimeCanvas")) as GameObject;
				}
				foreach (int element in chestItems) {

					GameObject id = Instantiate(Resources.Load("Prefabs/Inventory/ItemDrop")) as GameObject;
					id.GetComponent<ItemDrop>().initializeItemDrop(element);
					Rigidbody rb = id.GetComponent<Rigidbody>();
					rb.AddForce(Vector3.up * 200f);
					// Example: sidePush in -160..59 gives a sideways push from -59 to 160 along x, so
					// drops mostly fly to one side.
					sidePush = Random.RandomRange(-160, 60);
					// The forward push is negated, so each drop is pushed back along z with a
					// force of 25 to 29, since the int overload excludes the maximum.
					depthPush = Random.RandomRange(25, 30);
					rb.AddForce(Vector3.left * -sidePush);
					rb.AddForce(Vector3.forward * -depthPush);

				}
			}
			else {
				// Shown when the player has too few souls or the chest cost is zero.
				GameObject nrm = Instantiate(Resources.Load("Prefabs/RequirementsNotMetCanvas")) as GameObject;
			}
		}
	}

	// Action for when the pot is clicked
	public void potClicked(Vector3 point) {
		// As with the chest, a click in the wrong facing only turns the player.
		if (player.facing == (int)Player.Facing.right) {
			player.setFacing((int)Player.Facing.left);
			return;
		}

		clickParticle = Instantiate(Resources.Load("Prefabs/HitEffect")) as GameObject;
		clickParticle.transform.position = point;
		pac.setAnimation("attack");
		am.playSound("IndividualPunch");
		potAC.setAnimation(PotAnimationController.Animations.hit);
		// The int overload excludes the maximum, so the roll is 0 or 1. Half the time the player's
		// soulClicker count of souls spawns (none if it is 0); otherwise exactly one spawns.
		rollForSoulClicker = Random.Range(0, 2);
		if (rollForSoulClicker == 1) {
			for (int i = 0; i < player.soulClicker; i++) {
				soulShootFromPot();
			}
		}
		else {
			soulShootFromPot();
		}
	}

	public void soulShootFromPot() {
		soul = Instantiate(Resources.Load("Prefabs/Inventory/SoulDrop")) as GameObject;
		rb = soul.GetComponent<Rigidbody>();
		rb.AddForce(Vector3.up * 100f);
		// Vector3.left times sidePush pushes along x by -sidePush, which ranges from -64 to 65;
		// the depth push is 0 to 19, backward.
		sidePush = Random.RandomRange(-65, 65);
		depthPush = Random.RandomRange(0, 20);
		rb.AddForce(Vector3.left * sidePush);
		rb.AddForce(Vector3.forward * -depthPush);
	}

	public void passiveSoulShootFromPot() {
		// Compares the soul total before and after incSouls, so a gain that changes nothing
		// requests no save.
		float oldSouls = player.souls;
		player.incSouls(1, false, true);

		// Request save if souls changed
		if (oldSouls != player.souls && !requestAutoSave) {
			requestAutoSave = true;
			requestAutoSaveTimeS = Time.realtimeSinceStartup;
		}
	}

	// Function to control default key presses
	private void defaultHotKeys() {
	}

	// Function to control all key presses
	private void defualtHotkeys() {
		// Mission Selection
		if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyBattle)) {
			OnClickMissionSelection();
		}
	}

	// Load the scene for OnClickUpgrades
	public void OnClickUpgrades() {
		sl.ClickAndLoadScene("upgrades", "Upgrades");
	}

	// Load the scene for OnClickRoosterTales
	public void OnClickRoosterTales() {
		sl.ClickAndLoadScene("roostertales", "RoosterTales");
	}

	// Load the scene for OnClickWardrobe
	public void OnClickWardrobe() {
		sl.ClickAndLoadScene("wardrobe", "Wardrobe");
	}

	// Load the scene for OnClickMissionSelection
	public void OnClickMissionSelection() {
		sl.ClickAndLoadScene("missionselection", "MissionSelection");
	}

	// Load the scene for OnClickBlackMarket
	public void OnClickBlackMarket() {
		sl.ClickAndLoadScene("blackmarket", "BlackMarket");
	}

	// Load the scene for OnClickBossRaids
	public void OnClickBossRaids() {
		sl.ClickAndLoadScene("bossraids", "BossRaids");
	}

	// Function to control all key presses
	private void hotkeys() {
		// Escape and back sit outside the input-lock checks, so settings and the inventory can
		// still be toggled while input is locked.
		if (!gm.isInputLocked) {
			// Scene: RoosterTales
			if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyRoosterTales)) {
				OnClickRoosterTales();
			}
			// Scene: Wardrobe
			if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyWardrobe) && player.xpLevel >= gm.wardrobeUnlockLevel) {
				OnClickWardrobe();
			}
			// Scene: BlackMarket
			if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyBlackMarket) && player.xpLevel >= gm.blackMarketUnlockLevel) {
				OnClickBlackMarket();
			}
		}
		// Settings Menu
		if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyEscape)) {
			// Escape toggles: it closes the settings canvas and clears SettingsOpen itself, or
			// asks the ResourceCanvas to open settings.
			if (rc.SettingsOpen) {
				rc.SettingCanvas.GetComponent<settingsCanvas>().close();
				rc.SettingsOpen = false;
			}
			else {
				rc.settingsMenu();
			}
		}
		if (!gm.isInputLocked) {
			// Inventory
			if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyInventory)) {
				am.playSound("Click");
				rc.toggleInventoryMenu();
			}
		}
		// Back (to resouces or close menu)
		if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyBack)) {
			// Back closes the inventory first; settings close only when the inventory is not open.
			if (rc.inventoryMenu.active) {
				am.playSound("Click");
				rc.toggleInventoryMenu();
			}
			else if (rc.SettingsOpen) {
				rc.SettingCanvas.GetComponent<settingsCanvas>().close();
				rc.SettingsOpen = false;
			}
		}
		if (!gm.isInputLocked) {
			// Scene: BossRaids
			if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyBossRaids) && player.xpLevel >= gm.bossRaidUnlockLevel) {
				OnClickBossRaids();
			}
			// Scene: Upgrades
			if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyUpgrades)) {
				OnClickUpgrades();
			}
			// Settings Menu
			if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeySettings)) {
				am.playSound("Click");
			}

			// Equip button
			if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyEqup)) {
				// Inventory button
				if (rc.ItemButtonTemp) {
					rc.ItemButtonTemp.equip();
				}
				// Equipment button
				else if (rc.EquipmentIconButtonTemp) {
					rc.unequipButton(rc.EquipmentIconButtonTemp.ItemStringType);
				}
				// Loot button
				else if (rc.LootButtonTemp) {
					rc.LootButtonTemp.take();
				}
			}
			// Sell button
			if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeySell)) {
				// Inventory button
				if (rc.ItemButtonTemp) {
					// Selling a held inventory item takes priority over buying a slot.
					rc.ItemButtonTemp.sell();
				}
				// Inventory slot purchase button
				else if (rc.SlotPurchaseButtonTemp) {
					rc.SlotPurchaseButtonTemp.buyPressed();
				}
			}
		}
	}

	// Take item from the ItemDrop prefab
	private void takeItem(GameObject item) {
		// Quick fix for database being null
		if (!database) {
			// Finds the database again if the reference is missing when an item is taken.
			database = GameObject.FindGameObjectWithTag("Item Database").GetComponent<ItemDatabase>();
		}

		ItemDrop itemDrop = item.GetComponent<ItemDrop>();

		// The inventory and equip view is hidden and closed before the change and reset again at
		// the end, whichever branch runs.
		rc.hideInventoryEquip();
		rc.toggleInventoryMenu(false);
		// Counts inventory entries with the dropped ID; only the Junk branch uses it.
		int countOfItemInInventory = inv.inventory.Where(l => l.ID == itemDrop.id).Count();

		isFull = false;
		// Example: a Junk item with zero free slots is still accepted when one copy is already
		// held, while any other type with zero slots is refused; database.items is indexed by the
		// drop's id.
		if (database.items[itemDrop.id].itemType == "Junk") {
			if (inv.checkSlots() <= 0) {
				isFull = true;
			}
			if (countOfItemInInventory >= 1) {
				isFull = false;
			}
		}
		else
			if (inv.checkSlots() <= 0) {
			isFull = true;
		}

		if (isFull == true) {
			// A refused drop stays in the scene with isExpired cleared.
			itemDrop.isExpired = false;
			if (canPlayInventoryFull) {
				am.playSound("InventoryFull");
				GameObject nrm = Instantiate(Resources.Load("Prefabs/InventoryFullCanvas")) as GameObject;
				StartCoroutine(inventoryFullCoolDown(0.2f));
			}
		}
		else
			if (isFull == false) {
			inv.addItem(itemDrop.id);
			am.playSound("ClickNoCount");
			Destroy(item);
			// Destroy takes effect at the end of the frame, so the taken drop is still found here;
			// a count of 1 means it was the last one, and the unclaimed-items object is removed.
			if (GameObject.FindWithTag("UnclaimedItems")) {
				uic = GameObject.FindWithTag("UnclaimedItems");
				GameObject[] itemDrops = GameObject.FindGameObjectsWithTag("ItemDrop");
				if (itemDrops.Length <= 1) {
					Destroy(uic);
				}
			}
			// Request save
			requestSave = true;
			requestSaveTimeS = Time.realtimeSinceStartup;
		}

		// Force ensuring inventory/equip is reset to match
		rc.toggleInventoryMenu(false);
		rc.showInventoryEquip();
	}

	// Waits a certain amount of time before allowing to play inventory full sound again
	IEnumerator inventoryFullCoolDown(float delay) {
		// The flag is false for the given delay and then true again.
		canPlayInventoryFull = false;
		yield return new WaitForSeconds(delay);
		canPlayInventoryFull = true;
	}

	IEnumerator soulPot(GameObject obj) {
		yield return new WaitForSeconds(0);
	}
}
