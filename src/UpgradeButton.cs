/*
 * Drives one upgrade shop button for either a resource or a battle upgrade named upgradeName.
 * initializeButton counts the database levels for that name and reads the player's owned level
 * from GameManager. It then shows either the next level's cost and required level or a completed
 * state, and makes the button interactable only when both souls and player level suffice; with
 * nothing owned and too low a level, the button is locked entirely. buy swaps the GameManager
 * record for the next-level database entry, deducts souls, recalculates stats and refreshes this
 * button and the UpgradesMenu.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq; 			//for sum linq
using UnityEngine.UI;		//for UI.Button

public class UpgradeButton : MonoBehaviour {

	/// <summary>
	/// Set once the button becomes the locked placeholder; nothing in this class sets it back to
	/// false.
	/// </summary>
	private  bool isLocked=false;
	public Image totalUnlockedCircle;
	public Image levelSquare;
 	public UpgradesMenu um;
	public Text costText;
	public Text descText;
	public Text lockedLevelText;
	public Text amountOwnedText;
	public Text requiredLevelText;
	public Text levelLabelText;
	public Image icon;
	public Image soulsIcon;
	public Image checkMarkIcon;
	public string upgradeName;
	public bool isBattleUpgrade;
	public bool isResourceUpgrade;
	public bool isExists=false;
	public int requiredLevel;
	
	private Button button;
	private Player p;
	private GameManager gm;
	private UpgradeDatabase ud;
	/// <summary>
	/// Number of database entries named upgradeName, one per level; it is zero until
	/// initializeButton first runs.
	/// </summary>
	private int maxQTY;
	private int levelOwned=0;
	/// <summary>
	/// Cost of the next level; left unchanged once the upgrade is complete.
	/// </summary>
	private float cost;
	
	/// <summary>
	/// ru and bu hold the player's current record from GameManager; ruDB and buDB hold the database
	/// entry for the next level, or for the owned level once complete; r and b are scratch for buy.
	/// </summary>
	private ResourceUpgrade ru;
	private ResourceUpgrade r;
	private ResourceUpgrade ruDB;
	private BattleUpgrade bu;
	private BattleUpgrade buDB;
	private BattleUpgrade b;
	
	private AudioManager am;
	private Inventory inv;
	
	// Use this for initialization
	void Start () {
		button=this.GetComponent<Button>();
		inv=GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();
		am=GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
		um=GameObject.FindGameObjectWithTag("UpgradesMenu").GetComponent<UpgradesMenu>();
		p=GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
		gm=GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		ud=GameObject.FindGameObjectWithTag("UpgradeDatabase").GetComponent<UpgradeDatabase>();
		// Filling happens 0.05 s after Start, so a click before then meets maxQTY 0 and buy does
		// nothing.
		Invoke("initializeButton",0.05f);
	}

	public void initializeButton() {
		levelOwned=0;
		Font thisFont = LocalizationManager.Instance.GetFont();

		if(isResourceUpgrade) {
			// Three database entries named upgradeName give maxQTY 3; an owned level-1 record then
			// shows 1/3, and the level-2 entry supplies cost and required level.
			maxQTY=ud.resourceUpgrades.Where(l=>l.name==upgradeName).Count();
 			amountOwnedText.text="0/"+maxQTY.ToString();
			// If GameManager holds several records with this name, the last one decides
			// levelOwned.
			foreach(ResourceUpgrade ru2 in gm.resourceUpgrades) {
				if(ru2.name==upgradeName) {
					ru=ru2;
					levelOwned=ru.level;
					amountOwnedText.text=ru.level+"/"+maxQTY.ToString();
				}
			} //end foreach

			if(levelOwned<maxQTY) {
				foreach(ResourceUpgrade ru2 in ud.resourceUpgrades) {
					if(ru2.name==upgradeName && ru2.level==levelOwned+1) {
						ruDB=ru2;
						costText.text=ruDB.cost.ToString();
						cost=ruDB.cost;
						requiredLevel=ruDB.requiredLevel;
						requiredLevelText.text=requiredLevel.ToString();
						lockedLevelText.text=LocalizationManager.Instance.GetTranslate_Items("Level")+" \n"+requiredLevel.ToString();
						// The check mark stays transparent while levels remain and turns opaque
						// once complete.
						checkMarkIcon.GetComponent<Image>().color=new Color(0,0,0,0);
						if(thisFont != null){
							lockedLevelText.font = thisFont;
						}
					}
				} //end foreach
			} else {
				// Complete state: shows the localized Complete text and hides the level row, while
				// cost keeps its earlier value.
				foreach(ResourceUpgrade ru2 in ud.resourceUpgrades) {
					if(ru2.name==upgradeName && ru2.level==levelOwned) {
						ruDB=ru2;
						costText.text=LocalizationManager.Instance.GetTranslate_Items("Complete");
						levelLabelText.text="";
						requiredLevelText.text="";
						levelSquare.enabled=false;
						checkMarkIcon.GetComponent<Image>().color=new Color(1,1,1,1);
						if(thisFont != null){
							costText.font = thisFont;
						}
					}
				} //end foreach
			} //end else
		} //end isResourceUpgrade

		if(isBattleUpgrade) {
			if(ud==null)
				ud=GameObject.FindGameObjectWithTag("UpgradeDatabase").GetComponent<UpgradeDatabase>();
			if(gm==null)
				gm=GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
			maxQTY=ud.battleUpgrades.Where(l=>l.name==upgradeName).Count();
			amountOwnedText.text="0/"+maxQTY.ToString();
			foreach(BattleUpgrade bu2 in gm.battleUpgrades) {
				if(bu2.name==upgradeName) {
					bu=bu2;
					levelOwned=bu.level;
					amountOwnedText.text=bu.level+"/"+maxQTY.ToString();
				}
			} //end foreach

			if(levelOwned<maxQTY) {
				foreach(BattleUpgrade bu2 in ud.battleUpgrades) {
					if(bu2.name==upgradeName && bu2.level==levelOwned+1) {
						buDB=bu2;
						costText.text=buDB.cost.ToString();
						cost=buDB.cost;
						requiredLevel=buDB.requiredLevel;
						requiredLevelText.text=requiredLevel.ToString();
						lockedLevelText.text=LocalizationManager.Instance.GetTranslate_Items("Level")+" \n"+requiredLevel.ToString();
						checkMarkIcon.GetComponent<Image>().color=new Color(0,0,0,0);
						if(thisFont != null){
							lockedLevelText.font = thisFont;
						}
					}
				} //end foreach
			} else {
				foreach(BattleUpgrade bu2 in ud.battleUpgrades) {
					if(bu2.name==upgradeName && bu2.level==levelOwned) {
						buDB=bu2;
						costText.text=LocalizationManager.Instance.GetTranslate_Items("Complete");
						levelLabelText.text="";
						requiredLevelText.text="";
						levelSquare.enabled=false;
						checkMarkIcon.GetComponent<Image>().color=new Color(1,1,1,1);
						if(thisFont != null){
							costText.font = thisFont;
						}
					}
				} //end foreach
			}

		} //end isBattleUpgrade

		// Single & evaluates both checks, so each applies its colours even when the cost check
		// fails, and the level check can still lock the button.
		if(verifyCostRequirement() & verifyLevelRequirement()) {
			interactableButton(true);
			// Runs after verifyLevelRequirement and overrides the circle colour that method set.
			toggleTotalUnlockedCircle(true);
		} else {
			interactableButton(false);
			toggleTotalUnlockedCircle(false);
		}

	}

	private bool verifyLevelRequirement() {
		// p is filled by verifyCostRequirement, which initializeButton calls first.
		if(p.xpLevel>=requiredLevel) {
			toggleLevelRequirementUI(true);
			return true;
		} else {
			toggleLevelRequirementUI(false);
			return false;
		}
	}

	private bool verifyCostRequirement() {
		if(p==null) {
			p=GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
		}
		// Souls equal to the cost are enough: white text when affordable, red otherwise.
		if(p.souls>=cost) {
			costText.color=new Color(1,1,1,1);
			return true;
		} else {
			costText.color=new Color(1,0,0,1);
			return false;
		}

	}

	private void toggleTotalUnlockedCircle (bool b) {
		if(b) {
			totalUnlockedCircle.color=new Color(1,1,1,1);
		} else {				
			totalUnlockedCircle.color=new Color(0.91f, 0.09f, 0.25f, 1.0f);
		}
		// A locked button hides the circle; otherwise lockedLevelText is cleared, so it stays
		// visible only on locked buttons.
		if(isLocked) {
			totalUnlockedCircle.color=new Color(1,0,0,0);
		} else {
			lockedLevelText.text="";
		}
	}
	
	private void toggleLevelRequirementUI(bool b) {
		if(b) {
			levelSquare.color=new Color(1,1,1,1);
			levelLabelText.color=new Color(0,0,0,1);
			requiredLevelText.color=new Color(0,0,0,1);
			totalUnlockedCircle.color=new Color(1,1,1,1);

		} else {
			levelSquare.color=new Color(0,0,0,1);
			levelLabelText.color=new Color(0.91f,0.09f,0.25f,1);
			requiredLevelText.color=new Color(0.91f,0.09f,0.25f,1);
			totalUnlockedCircle.color=new Color(0.91f, 0.09f, 0.25f, 1.0f);
			// With nothing owned and too low a level, the button swaps to the Prefabs/Locked
			// sprite, hides its texts and icons, disables its Button component and sets isLocked.
			if(levelOwned==0) {
				this.gameObject.GetComponent<Image>().sprite=Resources.Load<Sprite>("Prefabs/Locked");
				levelLabelText.text="";
				levelSquare.color=new Color(0,0,0,0);
				levelLabelText.color=new Color(0.91f,0.09f,0.25f,0);
				requiredLevelText.color=new Color(0.91f,0.09f,0.25f,0);
				totalUnlockedCircle.color=new Color(0.91f, 0.09f, 0.25f, 0);
				soulsIcon.color=new Color(0,0,0,0);
				costText.text="";
				descText.text="";
				amountOwnedText.text="";
				if(button!=null) {
					button.enabled=false;
				}

				isLocked=true;
			}
		}
	}

	private void interactableButton(bool b) {
		if(button==null) {
			button=this.GetComponent<Button>();
		}
		button.interactable=b;
	}
	
	public void buy() {
		am.playSound("Click");
		// The owned-level and souls checks run again here instead of relying on the button's
		// interactable state.
		if(levelOwned<maxQTY && p.souls>=cost) {
			if(isResourceUpgrade) {
				isExists=false;
				// The player's existing record is removed so the next-level database entry can
				// replace it; on a first purchase there is none and nothing is removed.
				foreach(ResourceUpgrade ru in gm.resourceUpgrades) {
					if(ru.name==upgradeName) {
						r=ru;
						isExists=true;
						break;
					}
				}
				if(isExists) {
					removeResourceUpgrade(r);
				}
			}
			if(isBattleUpgrade) {
				isExists=false;
				foreach(BattleUpgrade bu in gm.battleUpgrades) {
					if(bu.name==upgradeName) {
						b=bu;
						isExists=true;
						break;
					}
				}
				if(isExists) {
					removeBattleUpgrade(b);
				}
			}
			p.souls-=cost;
			am.playSound("UpgradePurchased");
			// With levelOwned 2 of maxQTY 3, this purchase reaches the maximum and spawns a
			// MaxedUpgradeCanvas where a ray through the reticle hits a collider; with no hit it
			// keeps its prefab position.
			if(levelOwned+1==maxQTY) {
				GameObject maxedUpgrade=Instantiate(Resources.Load("Prefabs/MaxedUpgradeCanvas")) as GameObject;
				Vector3 mpos=new Vector3(GameInputManager.ReticlePosition.x,GameInputManager.ReticlePosition.y,0f);
				Ray ray=Camera.main.ScreenPointToRay(mpos);
                RaycastHit hit;
                if(Physics.Raycast(ray, out hit)){
                    maxedUpgrade.transform.position=hit.point;
                }				
			}
			// The drone pet purchase starts its scene event only while the player's drone attack
			// is still zero.
			if(upgradeName=="drone pet" && p.droneAttack==0f) {
				startPetDroneEvent();
			}
			if(isResourceUpgrade) {
				addResourceUpgrade();
			}
			if(isBattleUpgrade ) {
				// buDB is the next-level entry found by the last initializeButton; adding it and
				// redrawing makes the button show the new level.
				addBattleUpgrade(buDB);
			}
			// Stats are recalculated here after the new record is in place.
			p.calculateStats();
			ud.checkUpgradesComplete();
		}
	}

	private void startPetDroneEvent() {
			gm.isPetDroneEvent=true;
			// Flags the event on GameManager and loads the resources scene through its
			// SceneLoader.
			gm.GetComponent<SceneLoader>().LoadScene("resources","Resources");
	}

	private void addResourceUpgrade() {
		// Stats are computed before ruDB is added, and buy recalculates them after this returns.
		p.calculateStats();
		gm.resourceUpgrades.Add(ruDB);
		initializeButton();
		// initializeButton redraws this button, and UpgradesMenu is then asked to refresh its
		// buttons against the souls just spent.
		um.initializeUpgradeButtons();
	}

	private void removeResourceUpgrade(ResourceUpgrade r) {
		gm.resourceUpgrades.Remove(r);
	}

	private void addBattleUpgrade(BattleUpgrade b) {
		gm.battleUpgrades.Add(b);
		p.calculateStats();
		initializeButton();
		um.initializeUpgradeButtons();
	}

	private void removeBattleUpgrade(BattleUpgrade b) {
		gm.battleUpgrades.Remove(b);
	}
}
