/*
 * An inventory slot that locks itself in `Start` when `slotNumber` is at or above the player's
 * `slotsAvailable`, showing a lock sprite. Calling `setLockState` later unlocks it once
 * `slotsAvailable` has grown past `slotNumber`.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ItemSlot : MonoBehaviour {
	public bool isLocked;
	Image img;
	public int slotNumber;
	Player player;
	public float cost = 100;

	void Start(){
		img = GetComponent<Image>();
		player = GameObject.Find ("Player").GetComponent<Player> ();
		// For example, with `slotsAvailable` at 4, slots 0 to 3 stay open and slot 4 and above are
		// locked.
		if (player.slotsAvailable <= slotNumber) {
			locked();
		}

	}
	void locked(){
		isLocked = true;
		img.sprite = Resources.Load<Sprite>("Prefabs/Inventory/Lock");
		img.color = Color.white;
	}

	void unlock(){
		isLocked = false;
		img.sprite = null;
		img.color = new Color(1, 1, 1, 0.05f);

	}

	public void buy(){

	}

	public void hideLockImage(){
		img.sprite = null;
		img.color = new Color(1,1,1, 0.05f);
	}

	public void setLockState(){
		if (isLocked && player.slotsAvailable > slotNumber) {
			unlock ();
		}
	}
}
