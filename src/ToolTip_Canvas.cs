/*
 * Fills two parallel tooltip panels, one for junk and one for equipment, from a single item's
 * data, and shows or hides each panel. initializeToolTips writes the same title, description,
 * icon, cost and localized grade into both panels and colours the grade by name. It picks up to
 * two positive buffs for the equipment panel's stat slots and applies the localization font when
 * one exists. The toggle methods snap a panel to the reticle through its UI_FollowMouse before
 * changing its visibility, and record that visibility in ttj or tte.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ToolTip_Canvas : MonoBehaviour {

	public Text junkName;
	public Text equipName;
	public Text equipDesc;
	public Text junkDesc;
	public Image junkIcon;
	public Image equipIcon;
	public Text junkCost;
	public Text equipCost;
	public Image equipStatIcon1;
	public Image equipStatIcon2;
	public Text equipStat1;
	public Text equipStat2;
	public Text equipItemGrade;
	public Text junkItemGrade;
	public Text equipEquipmentType;
	public Text equipRequiredLevel;
	public GameObject toolTipJunk;
	/// <summary>
	/// Mirrors whether toolTipJunk is active; only toggleToolTipJunk keeps it in step, as
	/// toggleToolTipEquip does for tte.
	/// </summary>
	public bool ttj=false;
	public GameObject toolTipEquip;
	public bool tte=false;
	private int numStats;
	private string ignoredStat="";
	
	/// <summary>
	/// Both panels start hidden, and each panel must carry a UI_FollowMouse component or the toggle
	/// throws.
	/// </summary>
	void Start() {
		toggleToolTipEquip(false);
		toggleToolTipJunk(false);
	}

	public void initializeToolTips(string title, string desc, Sprite icon, float cost, float buffAttack, float buffDefense, float buffCritical, float buffHPMax, string itemType, string itemGrade, int equipmentRequiredLevel) {
		
		junkName.text=title;
		equipName.text=title;

		junkDesc.text=desc;
		equipDesc.text=desc;

		junkIcon.sprite=icon;
		equipIcon.sprite=icon;

		junkCost.text=cost.ToString();
		equipCost.text=cost.ToString();

		equipItemGrade.text=LocalizationManager.Instance.GetTranslate_Items(itemGrade);
		junkItemGrade.text=LocalizationManager.Instance.GetTranslate_Items(itemGrade);

		equipEquipmentType.text=LocalizationManager.Instance.GetTranslate_Items(itemType);
		equipRequiredLevel.text=LocalizationManager.Instance.GetTranslate_Items("Level")+" "+equipmentRequiredLevel.ToString();
		
		// Only these five grade strings change the colour; any other grade keeps the colour left
		// by the previous call.
		if(itemGrade=="Elite") {
			equipItemGrade.color=new Color(0.91f, 0.09f, 0.25f, 1.0f);
			junkItemGrade.color=new Color(0.91f, 0.09f, 0.25f, 1.0f);	
		}
		
		if(itemGrade=="Unique") {
			equipItemGrade.color=new Color32(255, 216, 0, 255);
			junkItemGrade.color=new Color32(255, 216, 0, 255);	
		}
		
		if(itemGrade=="Very Rare") {
			equipItemGrade.color=new Color32(128, 0, 128, 255);
			junkItemGrade.color=new Color32(128, 0, 128, 255);	
		}
		
		if(itemGrade=="Rare") {
			equipItemGrade.color=new Color32(0, 181, 255, 255);
			junkItemGrade.color=new Color32(0, 181, 255, 255);	
		}

		if(itemGrade=="Common") {
			equipItemGrade.color=new Color(1f, 1f, 1f, 1f);
			junkItemGrade.color=new Color(1f, 1f, 1f, 1f);	
		}

		// Keys double as sprite names, so a positive ATK buff loads Prefabs/Inventory/ATK as its
		// icon.
		Dictionary<string,float> dict = new Dictionary<string,float>();

		numStats=2;

		dict.Add("ATK",buffAttack);
		dict.Add("DEF",buffDefense);
		dict.Add("CRIT",buffCritical);
		dict.Add("HP",buffHPMax);

		// Stat slot 1 takes the first entry the dictionary yields with a value above zero, and its
		// key is stored in ignoredStat so the second pass skips it. With ATK 0, DEF 3, CRIT 0 and
		// HP 10, DEF and HP fill the two slots; with only DEF 3 positive, slot 2 is cleared and
		// its icon disabled.
		foreach (KeyValuePair<string,float> entry in dict) {
			if(entry.Value>0) {
				equipStat1.text=entry.Key+" "+entry.Value;
				ignoredStat=entry.Key;
				equipStatIcon1.sprite=Resources.Load<Sprite>("Prefabs/Inventory/"+entry.Key);
				break;
			}
		}

		if(numStats==2) {
			bool twoStatsLoaded=false;
			foreach (KeyValuePair<string,float> entry in dict) {
				if(entry.Value>0 && entry.Key!=ignoredStat) {
					twoStatsLoaded=true;
					equipStat2.text=entry.Key+" "+entry.Value;
					equipStatIcon2.enabled=true;
					equipStatIcon2.sprite=Resources.Load<Sprite>("Prefabs/Inventory/"+entry.Key);
					break;
				}
			}
			if(twoStatsLoaded==false) {
				equipStat2.text=string.Empty;
				equipStatIcon2.enabled=false;
			}
		} else {
			equipStat2.text=string.Empty;
			equipStatIcon2.enabled=false;
		}


		// A null font leaves every Text on its current font; the cost and stat texts are not
		// refonted here in either case.
		Font thisFont = LocalizationManager.Instance.GetFont();
		if(thisFont != null){
			junkName.font = thisFont;
			equipName.font = thisFont;

			junkDesc.font = thisFont;
			equipDesc.font = thisFont;

			equipItemGrade.font = thisFont;
			junkItemGrade.font = thisFont;

			equipEquipmentType.font = thisFont;
			
			equipRequiredLevel.font = thisFont;
			
		}

		
	}

	public void toggleToolTipJunk(bool b) {
		// Positioning before activation puts the panel at the reticle straight away, because
		// UI_FollowMouse.Update only moves it while it is active.
		toolTipJunk.GetComponent<UI_FollowMouse>().setPos();
		toolTipJunk.SetActive(b);
		ttj=b;
	}

	public void toggleToolTipEquip(bool b) {
		toolTipEquip.GetComponent<UI_FollowMouse>().setPos();
		toolTipEquip.SetActive(b);
		tte=b;
	}
}
