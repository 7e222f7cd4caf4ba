/*
 * Each instance runs one wardrobe slot, chosen by wardrobeType, in a menu. On Start it gathers the
 * IDs of owned items of that type, counts that type in the item database, and selects the item
 * GameManager currently stores for the slot. The arrow buttons step through the owned list and
 * call setItem. setItem refreshes the labels and icon, writes the choice back to GameManager,
 * changes the two preview skeletons and the player's skeleton, then has the player recompute
 * stats. The "New" label follows GameManager's newWardrobeItems list, and entries leave that list
 * as they are viewed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System.Linq;

public class WardrobeModuleButton : MonoBehaviour {
	public CanvasGroup toolTipCanvas;
	public int maxItems = 0;
	public Text newText;
	public Text ATKStat;
	public Text DEFStat;
	public Text CRITstat;
	public Text HPStat;
	public Text header;
	public Text unlocked;
	public Image icon;
	public enum WardrobeType { body, head, accessory }
	public GameObject unlockTip;
	Text unlockTipText;

	public WardrobeType wardrobeType;
	public List<int> itemsOfType;
	public WardrobeItem selectedItem;

	PlayerAnimationController pac;
	SkeletonAnimation skel1;
	public GameObject chicken1;
	public SkeletonAnimation skel2;
	int selectedIndex;
	Player p;

	GameManager gm;

	/// <summary>
	/// The order matters: gm must be found before loadItems reads it, and loadItems must fill
	/// itemsOfType before initialize looks up the stored item's index.
	/// </summary>
	void Start () {
		toolTipCanvas.alpha = 0.0f;
		p = GameObject.FindGameObjectWithTag ("Player").GetComponent<Player> ();
		pac = GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerAnimationController> ();
		skel1 = chicken1.GetComponent<SkeletonAnimation> ();
		unlockTipText = unlockTip.GetComponentInChildren<Text> ();
		gm = GameObject.Find ("GameManager").GetComponent<GameManager> ();

		loadItems ();
		setMaxItems ();
		initialize ();
	}

	#region public functions
	/// <summary>
	/// Clamps at 0 instead of wrapping, so pressing left on the first item selects it again and
	/// reruns setItem.
	/// </summary>
	public void arrowLeft(){
		selectedIndex--;
		if(selectedIndex < 0 ){
			selectedIndex = 0;
		}
		setItem (itemsOfType [selectedIndex]);
	}

	/// <summary>
	/// Clamps to the last index; with 4 owned items, index 3 stays at 3 and is reselected.
	/// </summary>
	public void arrowRight(){
		selectedIndex++;
		if(selectedIndex > itemsOfType.Count-1 ){
			selectedIndex = itemsOfType.Count-1;
		}
		setItem (itemsOfType [selectedIndex]);
	}
	#endregion

	/// <summary>
	/// If the stored ID is not among the owned items, IndexOf gives -1, and the next right arrow
	/// then lands on index 0.
	/// </summary>
	void initialize(){
		switch(wardrobeType.ToString()){
		case "head":
			selectedIndex = itemsOfType.IndexOf (gm.wardrobeHead);
			setItem (gm.wardrobeHead);
			break;
		case "accessory":
			selectedIndex = itemsOfType.IndexOf (gm.wardrobeAccessory);
			setItem (gm.wardrobeAccessory);
			break;
		case "body":
			selectedIndex = itemsOfType.IndexOf (gm.wardrobeBody);
			setItem (gm.wardrobeBody);
			break;
		}
	}

	public void setItem(int itemID){
		// Viewing an item clears its "new" mark; checkForNew then rebuilds the label from whatever
		// marks remain for this slot's type.
		if (gm.newWardrobeItems.Contains (itemID)) {
			gm.newWardrobeItems.Remove (itemID);
			if (gm.newWardrobeItems.Count() <= 0) {
				newText.text = string.Empty;
			} 
			checkForNew ();
		}

		selectedItem = WardrobeManager.Instance.widb.FirstOrDefault(s => s.ID == itemID);
		header.text = LocalizationManager.Instance.GetTranslate_Items (selectedItem.name);
		Font langFont = LocalizationManager.Instance.GetFont ();
		if (langFont != null) {
			header.font = langFont;
		}
		icon.sprite = Resources.Load<Sprite>("Prefabs/Wardrobe/"+selectedItem.icon);
		ATKStat.text = "ATK " + selectedItem.buffAttack + "%";
		DEFStat.text = "DEF " + selectedItem.buffDefense + "%";
		CRITstat.text = "CRIT " + selectedItem.buffCritical + "%";
		HPStat.text = "HP " + selectedItem.buffHPMax + "%";
		// Shows the owned count minus one over maxItems; 5 owned with 8 database entries of this
		// type gives "4/7".
		unlocked.text = (itemsOfType.Count - 1).ToString () + "/" + maxItems;

		// Head and accessory swap one attachment slot, and the "Empty" item puts back a fixed
		// attachment. Body replaces the whole skin. Both previews and the player get the same
		// change so they stay matched.
		switch (wardrobeType.ToString ()) {
		case "head":
			gm.wardrobeHead = itemID;
			if (selectedItem.name == "Empty") {
				skel1.skeleton.SetAttachment ("Armor/HeadArmor/Chicken", "Armor/HeadArmor/Crest");
				skel2.skeleton.SetAttachment ("Armor/HeadArmor/Chicken", "Armor/HeadArmor/Crest");
				pac.skeletonAnimation.skeleton.SetAttachment ("Armor/HeadArmor/Chicken", "Armor/HeadArmor/Crest");
			} else {
				skel1.skeleton.SetAttachment ("Armor/HeadArmor/Chicken", "Armor/HeadArmor/" + selectedItem.name);
				skel2.skeleton.SetAttachment ("Armor/HeadArmor/Chicken", "Armor/HeadArmor/" + selectedItem.name);
				pac.skeletonAnimation.skeleton.SetAttachment ("Armor/HeadArmor/Chicken", "Armor/HeadArmor/" + selectedItem.name);
			}
			break;
		case "accessory":
			gm.wardrobeAccessory = itemID;
			if (selectedItem.name == "Empty") {
				skel1.skeleton.SetAttachment ("Armor/Masks/Glasses", "Weapon/Empty");
				skel2.skeleton.SetAttachment ("Armor/Masks/Glasses", "Weapon/Empty");
				pac.skeletonAnimation.skeleton.SetAttachment ("Armor/Masks/Glasses", "Weapon/Empty");
			} else {
				skel1.skeleton.SetAttachment ("Armor/Masks/Glasses", "Armor/HeadArmor/" + selectedItem.name);
				skel2.skeleton.SetAttachment ("Armor/Masks/Glasses", "Armor/HeadArmor/" + selectedItem.name);
				pac.skeletonAnimation.skeleton.SetAttachment ("Armor/Masks/Glasses", "Armor/HeadArmor/" + selectedItem.name);
			}
			break;
		case "body":
			gm.wardrobeBody = itemID;
			skel1.skeleton.SetSkin (selectedItem.name);
			skel2.skeleton.SetSkin (selectedItem.name);
			pac.skeletonAnimation.skeleton.SetSkin (selectedItem.name);
			break;
		}

		// Runs after GameManager holds the new ID so the recomputed stats include the new item's
		// buffs.
		p.calculateStats ();
	}

	/// <summary>
	/// Fills the tooltip from the selected item, so it reflects the last setItem call.
	/// </summary>
	public void pointerEnterPopOut(){
		toolTipCanvas.alpha = 1.0f;
		unlockTipText.text = LocalizationManager.Instance.GetTranslate_Items (selectedItem.unlockToolTip);
		Font langFont = LocalizationManager.Instance.GetFont ();
		if (langFont != null) {
			unlockTipText.font = langFont;
		}
	}

	public void pointerExitPopOut(){
		toolTipCanvas.alpha = 0.0f;
		unlockTipText.text = string.Empty;
	}

	/// <summary>
	/// Shows "New" if any owned item of this slot's type is still marked new, otherwise blank.
	/// </summary>
	void checkForNew(){
		newText.text = string.Empty;
		foreach (WardrobeItem wi in gm.wardrobeItems) {
			if (wi.wardrobeType.ToString () == wardrobeType.ToString() && gm.newWardrobeItems.Contains(wi.ID)) {
				newText.text = LocalizationManager.Instance.GetTranslate_Items ("New");
			}
		}
		Font langFont = LocalizationManager.Instance.GetFont ();
		if (langFont != null) {
			newText.font = langFont;
		}
	}

	/// <summary>
	/// Appends to itemsOfType without clearing it, and also sets the initial "New" label.
	/// </summary>
	void loadItems(){
		newText.text = string.Empty;
		foreach(WardrobeItem wi in gm.wardrobeItems){
			if (wi.wardrobeType.ToString () == wardrobeType.ToString()) {
				itemsOfType.Add (wi.ID);
				if (gm.newWardrobeItems.Contains (wi.ID)) {
					newText.text = LocalizationManager.Instance.GetTranslate_Items ("New");
				}
			}
		}
		Font langFont = LocalizationManager.Instance.GetFont ();
		if (langFont != null) {
			newText.font = langFont;
		}
	}

	/// <summary>
	/// Starts at -1, so the result is the database count for this type minus one; 8 entries give 7.
	/// </summary>
	void setMaxItems(){
		maxItems = -1;
		foreach (WardrobeItem wi in WardrobeManager.Instance.widb) {
			if (wi.wardrobeType.ToString () == wardrobeType.ToString ()) {
				maxItems++;
			}
		}
	}
}
