/*
 * Shows a popup for a dropped item. `initialize` loads the item's icon from its type folder, sets
 * the translated name and the language font, and starts a coroutine. After `d` seconds that
 * coroutine fires the child Animator's "isShow" trigger.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ItemDropCanvas : MonoBehaviour {
	public Image itemIcon;
	ItemDatabase database;

	public Text itemTitle;

	public void initialize(float d, int i){
		database = GameObject.FindGameObjectWithTag ("Item Database").GetComponent<ItemDatabase> ();
		string path = "Prefabs/Inventory/";
		// Each matching type adds its own subfolder to the path before the icon name is appended.
		if (database.items [i].itemType == "Weapon") {
			path += "Weapons/";
		}
		if (database.items [i].itemType == "Potion") {
			path += "Potions/";
		}
		if (database.items [i].itemType == "Necklace") {
			path += "Necklaces/";
		}
		if (database.items [i].itemType == "Armor") {
			path += "Armor/";
		}
		if (database.items [i].itemType == "Junk") {
			path += "Junk/";
		}
		itemIcon.sprite = Resources.Load<Sprite>(path+database.items[i].icon);

		itemTitle.text = LocalizationManager.Instance.GetTranslate_Items(database.items[i].name);

		var font = LocalizationManager.Instance.GetFont();
		// `GetFont` returns null for English and any unlisted language, so in that case the title
		// keeps the font it already has.
		if(font != null)
		{
			itemTitle.font = font;
		}

		StartCoroutine (delayedItemDropAnimation (d, i));
	}

	IEnumerator delayedItemDropAnimation(float delay, int id){
		yield return new WaitForSeconds (delay);
		GetComponentInChildren<Animator>().SetTrigger ("isShow");
	}
}
