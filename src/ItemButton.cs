using System.Collections;
using System.Collections.Generic;
using Rewired;
using UnityEngine;
using UnityEngine.UI;

public class ItemButton : MonoBehaviour {
    //Start ToolTip Code 
    public ToolTip_Canvas ttc;
    //End

    GameObject toolTipEquip;

    bool isHovered;

    public GameObject equipButton;
    public int ID;      //ItemButton ID
    public Image itemIcon;  //ItemButton icon
    public Image backgroundOfIcon;  //ItemIcon Background
    public Text itemQTY;    //ItemButton QTY
    int itemQTYNum;

    public Sprite spr;

    public string itemType;
    private float cost;

    private Text attackText;
    private Text defenseText;
    private Text criticalText;
    private Text hpText;

    private Inventory inv;
    private ItemDatabase database;
    private GameObject weaponIcon;
    private GameObject armorIcon;
    private GameObject necklaceIcon;
    private GameObject potionIcon;
    private ResourceCanvas rc;
    private Player player;
    private AudioManager am;

    //Used to push a coroutine
    bool canPlaySoulsFull = true;

    /// <summary>
    /// Each lookup expects an object with that tag in the scene; a missing tag throws at the
    /// GetComponent call. The four stat texts are the only ones allowed to be missing.
    /// </summary>
    void Start() {
        //ToolTip Call    
        ttc = GameObject.FindGameObjectWithTag("ToolTipCanvas").GetComponent<ToolTip_Canvas>();
        //End

        try {
            // These texts exist only in some menus. In others the lookup throws, the catch
            // swallows it, and the fields stay null, so setEquipmentMenuStats must only be reached
            // where they exist.
            attackText = GameObject.FindGameObjectWithTag("AttackText").GetComponent<Text>();
            defenseText = GameObject.FindGameObjectWithTag("DefenseText").GetComponent<Text>();
            criticalText = GameObject.FindGameObjectWithTag("CriticalText").GetComponent<Text>();
            hpText = GameObject.FindGameObjectWithTag("HPText").GetComponent<Text>();
        }
        catch (System.Exception e) {
            //Stops errors in the Equipment Menu
        }
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        rc = GameObject.FindGameObjectWithTag("ResourceCanvas").GetComponent<ResourceCanvas>();
        inv = GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();
        weaponIcon = GameObject.FindGameObjectWithTag("WeaponIcon");
        armorIcon = GameObject.FindGameObjectWithTag("ArmorIcon");
        necklaceIcon = GameObject.FindGameObjectWithTag("NecklaceIcon");
        potionIcon = GameObject.FindGameObjectWithTag("PotionIcon");
        player = GameObject.Find("Player").GetComponent<Player>();
    }

    /// <summary>
    /// The tooltip waits 0.2 seconds and then checks isHovered, so a quick pass over the button
    /// shows nothing.
    /// </summary>
    public void pointerEnter() {
        isHovered = true;
        StartCoroutine(delayedToolTip(0.2f));
        rc.ItemHover(this);
    }

    public void pointerExit() {
        isHovered = false;
        //Start toolTip Code
        if (ttc.ttj) {
            ttc.toggleToolTipJunk(false);
        }
        if (ttc.tte) {
            ttc.toggleToolTipEquip(false);
        }
        rc.ItemExitHover();
        //End
    }

    //Sets this ItemButton Object's data to match the Database.
    public void initializeButton(int i, int qty, string it, float c) {
        // The database is looked up on every initialisation; if it is missing, the button keeps
        // its previous icon, quantity and cost.
        database = GameObject.FindGameObjectWithTag("Item Database").GetComponent<ItemDatabase>();
        ID = i;
        if (database) {
            string prefabDirectory = "Prefabs/Inventory/";
            if (database.items[ID].itemType == "Weapon") {
                prefabDirectory += "Weapons/";
            }
            if (database.items[ID].itemType == "Potion") {
                prefabDirectory += "Potions/";
            }
            if (database.items[ID].itemType == "Necklace") {
                prefabDirectory += "Necklaces/";
            }
            if (database.items[ID].itemType == "Armor") {
                prefabDirectory += "Armor/";
            }
            if (database.items[ID].itemType == "Junk") {
                prefabDirectory += "Junk/";
            }

            //Sets the iconSprite by pulling the sprite from the associated Resource folder
            itemIcon.sprite = Resources.Load<Sprite>(prefabDirectory + database.items[ID].icon);

            // Tests the type being passed in now; itemType is only assigned from it further down.
            if (it != "Junk") {
                checkIfLevelHighEnough();
            }

            //Sets the quantity text
            itemQTY.text = qty.ToString();
            itemQTYNum = qty;
            // A single item shows no number; any other quantity, including zero, is shown as
            // written.
            if (qty == 1) {
                itemQTY.text = string.Empty;
            }

            //Sets the item type (ex: weapon)
            itemType = it;

            if (!player) {
                player = GameObject.Find("Player").GetComponent<Player>();
            }

            //Sets the item cost. Junk item costs are increased by the broker attribute.
            if (itemType == "Junk")
            {
                // Each broker point raises the Junk sale price by one percent.
                cost = c * (1 + (player.broker * 0.01f));
            }
            if (itemType != "Junk")
            {
                cost = c;
            }

            // Truncates toward zero before the cost is used anywhere. Example: a Junk item with c
            // = 10 and broker = 15 gives 10 * 1.15 = 11.5, stored as 11.
            cost = (int)cost;   //Typecasts the cost to an int, removing the decimal placements.
            //Sets the quantity to display on the item icon, or not to, if the item is not a Junk type.
            if (itemType == "Junk" || Application.loadedLevelName == "Reward") {
                toggleEquipButton(false);
            }
            else {
                toggleItemQTY(false);
            }
        }
    }
    //CHECKS IF THE PLAYER HAS A HIGH ENOUGH LEVEL TO USE THE EQUIPMENT
    public void checkIfLevelHighEnough() {
        //GET PLAYER
        player = GameObject.Find("Player").GetComponent<Player>();

        //CHECK IF LEVELS ARE VALID
        if (player.xpLevel < database.items[ID].requiredLevel) {
            itemIcon.color = new Color(0.91f, 0.09f, 0.25f, 1f);
            backgroundOfIcon.color = new Color(0.91f, 0.09f, 0.25f, 0.2f);
        }
    }

    //CALLED WHEN PLAYER PRESSES EQUIP BUTTON
    public bool isLevelMet() {
        //CHECK IF XP IS HIGH ENOUGH
        bool returnValue;
        // Level equal to requiredLevel passes. A failed check plays the warning sound and spawns a
        // warning canvas each time it fails.
        if (database.items[ID].requiredLevel > player.xpLevel) {
            returnValue = false;

            am.playSound("InventoryFull");

            //SPAWN WARNING BOX THAT SAYS YOU CAN'T DO THIS
            GameObject _toolTip = Instantiate(Resources.Load("Prefabs/LevelNotHighEnoughCanvas")) as GameObject;
        }
        else {
            returnValue = true;
        }
        
        return returnValue;
    }


    // Equip and Unequip are called from the EquipButton object on an individual ItemButton.
    public void equip() {
        am.playSound("Click");

        // A stack of more than one stays in place after equipping or selling, so its hover panel
        // is closed by hand.
        if (itemQTYNum > 1) {
            rc.ItemExitHover();
        }

        //IF LEVEL MET FOR CERTAIN GEAR EQUIP IT
        if (isLevelMet()) {
            equipping();
        }        
    }
    private void equipping() {
        //Equipping sets the new image for the icon, the corresponding hasX variable, the XSlot item slot, removes the item from inventory, and sets the resourceCanvas's xEquipped boolian to true.

        switch (itemType) {
            case "Weapon":
                AchievementsDatabase.Instance.achievementIncrement(2, 3, 1);

                // The old item in the slot is unequipped first, so the slot fields set below are
                // never overwritten while the previous item is still counted as equipped.
                if (rc.weaponEquipped) {
                    rc.unequip("Weapon", true);
                }

                am.playSound("Equip");
                weaponIcon.GetComponent<Image>().sprite = Resources.Load<Sprite>("Prefabs/Inventory/Weapons/" + database.items[ID].icon);
                player.weaponSlot = database.items[ID];
                player.hasWeapon = true;
                // The weapon, armor, necklace and potion cases remove by the database entry's own
                // ID, while rc stores the button's index ID; sell removes by the index ID
                // directly.
                inv.removeItem(database.items[ID].ID);
                rc.weaponID = ID;
                rc.weaponEquipped = true;
                break;
            case "Armor":
                if (rc.armorEquipped) {
                    rc.unequip("Armor", true);
                }
                am.playSound("Equip");
                armorIcon.GetComponent<Image>().sprite = Resources.Load<Sprite>("Prefabs/Inventory/Armor/" + database.items[ID].icon);
                player.armorSlot = database.items[ID];
                player.hasArmor = true;
                inv.removeItem(database.items[ID].ID);
                rc.armorID = ID;
                rc.armorEquipped = true;
                break;
            case "Necklace":
                if (rc.necklaceEquipped) {
                    rc.unequip("Necklace", true);
                }
                am.playSound("Equip");
                necklaceIcon.GetComponent<Image>().sprite = Resources.Load<Sprite>("Prefabs/Inventory/Necklaces/" + database.items[ID].icon);
                player.necklaceSlot = database.items[ID];
                player.hasNecklace = true;
                inv.removeItem(database.items[ID].ID);
                rc.necklaceID = ID;
                rc.necklaceEquipped = true;
                break;
            case "Potion":
                if (rc.potionEquipped) {
                    rc.unequip("Potion", true);
                }
                am.playSound("Equip");
                potionIcon.GetComponent<Image>().sprite = Resources.Load<Sprite>("Prefabs/Inventory/Potions/" + database.items[ID].icon);
                player.potionSlot = database.items[ID];
                player.hasPotion = true;
                inv.removeItem(database.items[ID].ID);
                rc.potionID = ID;
                rc.potionEquipped = true;
                break;
        }

        // Stats are recalculated after every slot field has changed, and the menu text is written
        // only from those fresh values.
        player.calculateStats();

        //Sets player's stats within menus
        setEquipmentMenuStats();
    }
    //Team Player Stats within EquipmentMenu
    void setEquipmentMenuStats() {
        // Stats are cast to int for display, which truncates any fraction; sell below writes the
        // float values without the cast and leaves HP unchanged.
        int attack = (int)player.currentAttack;
        int defense = (int)player.currentDefense;
        int critical = (int)player.currentCritical;
        int hpMax = (int)player.currentHPMax;

        attackText.text     = "ATK " + attack.ToString();
        defenseText.text    = "DEF " + defense.ToString();
        criticalText.text   = "CRIT " + critical.ToString();
        hpText.text         = "HP " + hpMax.ToString();
    }

    //Used to check if the player's soul pool is already maxed.
    bool areSoulsMaxed(int _cost) {
        bool areMaxed = false;

        // True when the sale would push souls past the cap; landing exactly on soulsMax still
        // counts as not maxed.
        if(player.souls + _cost > player.soulsMax) {
            areMaxed = true;
        }

        return areMaxed;
    }
    //Called when the user tries to sell an item while a party member's soul pool is maxed.
    void playSoulsMax() {
        GameObject _ssl = (GameObject)Instantiate(Resources.Load("Prefabs/SoulLimitCanvas"));

        am.playSound("InventoryFull");

        StartCoroutine(soulsFullCooldown(0.4f));
    }
    IEnumerator soulsFullCooldown(float delay) {
        // canPlaySoulsFull is cleared and set here but never read by the shown code, so
        // playSoulsMax is not throttled by it.
        canPlaySoulsFull = false;   //Can't play sound because the coroutine isn't over
        yield return new WaitForSeconds(delay);
        canPlaySoulsFull = true;    //Coroutine is over, sound can now play again.
    }
    public void sell() {
        if (itemQTYNum > 1) {
            rc.ItemExitHover();
        }

        // The limit check only spawns the warning and sound; the sale below still runs, and the
        // clamp afterwards caps souls at soulsMax, so souls beyond the limit are lost.
        if (areSoulsMaxed((int)cost)) {
            playSoulsMax();
        }

        //Plays sound
        am.playSound("SellItem");

        //Sets player Rewards
        player.incSouls((int)cost, true, false);

        //Clamps calculated souls 
        if (player.souls > player.soulsMax) {
            player.souls = player.soulsMax;
        }

        //Remove item from inventory
        inv.removeItem(ID);

        //Calculate stats
        player.calculateStats();
        
        // Guarded for the same reason as in Start: outside the equipment menu these texts are
        // null.
        try {
            attackText.text = "ATK " + player.currentAttack.ToString();
            defenseText.text = "DEF " + player.currentDefense.ToString();
            criticalText.text = "CRIT " + player.currentCritical.ToString();
        }
        catch (System.Exception e) {
            //Stops error from firing in other menus
        }
    }
    //Sets the "Equip" Button to display in the Inventory Menu
    void toggleEquipButton(bool b) {
        equipButton.SetActive(b);
    }
    //Sets the "Qty" Text to display in the Inventory Menu
    void toggleItemQTY(bool b) {
        // The argument is ignored, so every call hides the quantity text.
        itemQTY.enabled = false;
    }

    #region ToolTip Code
    private IEnumerator delayedToolTip(float delay) {
        //ToolTip Call
        yield return new WaitForSeconds(delay);

        // Each hover starts its own coroutine, so leaving and re-entering within the delay can
        // show the tooltip twice; each one still checks isHovered first.
        if (isHovered) {

            //TRANSLATOR CODE
            string name = LocalizationManager.Instance.GetTranslate_Items( database.items[ID].name);
            string description = LocalizationManager.Instance.GetTranslate_Items(database.items[ID].description);

            ttc.initializeToolTips(name, description, itemIcon.sprite, cost, database.items[ID].buffAttack, database.items[ID].buffDefense, database.items[ID].buffCritical, database.items[ID].buffHPMax, database.items[ID].itemType, database.items[ID].itemGrade, database.items[ID].requiredLevel);

            // Junk items get the junk tooltip; every other type gets the equip tooltip.
            if (itemType == "Junk") {
                ttc.toggleToolTipJunk(true);
            }
            if (itemType != "Junk") {
                ttc.toggleToolTipEquip(true);
            }
        }
        //End
    }
    #endregion
}
