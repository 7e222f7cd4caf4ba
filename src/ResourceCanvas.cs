/*
 * Runs the inventory and equipment HUD: it shows the player's souls, stacks the right-side menu
 * buttons by unlock level, moves equipped items back into the inventory, opens and closes the
 * inventory and equipment panels, and remembers which inventory element the pointer is over. Start
 * has to run before anything else, because it looks up every scene object it uses by tag and
 * copies the player's equipped slot IDs into the public flags. unequip and the hover methods share
 * the *Temp fields. A hover call stores the hovered button, and any exit-hover call clears it and
 * hides all four hint texts. After each unequip, the stat texts are rebuilt through
 * player.calculateStats followed by setEquipmentMenuStats.
 */
using UnityEngine;
using UnityEngine.UI;


using Rewired;
using AssetBundles;
using System.Collections.Generic;

public class ResourceCanvas : MonoBehaviour
{
    /// <summary>
    /// Only its alpha is changed, by hideInventoryEquip and showInventoryEquip; raycast blocking is
    /// left as it is.
    /// </summary>
    public CanvasGroup cg;

    public GameObject blackMarketButton;

    public GameObject settingsButton;
    public GameObject bossRaidButton;
    
    public bool isSettings = false;
    /// <summary>
    /// Integer copy of player.souls, written again every frame in Update.
    /// </summary>
    private int shownSouls = 0;
    private EventManager em;
    private InventoryMenu im;
    private Text soulsText;
    public GameObject inventoryMenu;
    public Vector3 inventoryMenuPosition;
    public GameObject equipmentMenu;
    public Vector3 equipmentMenuPosition;
    public GameObject weaponIcon, armorIcon, necklaceIcon, potionIcon;
    /// <summary>
    /// The IDs and flags are copied from the player's slots in Start and the flags are cleared by
    /// unequip; a slot that is empty at Start keeps ID 0 and flag false.
    /// </summary>
    public int weaponID, armorID, necklaceID, potionID;
    public bool weaponEquipped, armorEquipped, necklaceEquipped, potionEquipped;
    private Text attackText, defenseText, criticalText, hpText;
    private Inventory inv;
    /// <summary>
    /// The ResourceCanvas found by tag; unequip reads the equipped flags through this reference.
    /// </summary>
    private ResourceCanvas rc;
    private Player player;
    private AudioManager am;
    private GameManager gm;

    public GameObject SettingCanvas;
    public GameObject SettingsPrefab;
    public bool SettingsOpen;

    /// <summary>
    /// Each *Temp field holds the element currently under the pointer and is null when nothing is
    /// hovered; the hint text objects beside them may be left unset, because every use checks them
    /// for null first.
    /// </summary>
    public ItemButton ItemButtonTemp;
    public GameObject InventoryEqupSellText;

    public EquipmentIconButton EquipmentIconButtonTemp;
    public GameObject InventoryIconUnequpText;

    public SlotPurchaseButton SlotPurchaseButtonTemp;
    public GameObject InventroySlotPurchaseText;

    public LootItemButton LootButtonTemp;
    public GameObject InventoryLootText;
    // Use this for initialization
    void Start()
    {

        // Every lookup chains GetComponent onto the result of a find, so a scene without one of
        // these tags or objects makes Start throw at that line.
        gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        em = GameObject.FindGameObjectWithTag("GameManager").GetComponent<EventManager>();
        soulsText = GameObject.FindGameObjectWithTag("SoulsTextResources").GetComponent<Text>();
        // The panel positions are read while both menus are still in their scene state, before
        // toggleInventoryMenu below can deactivate them.
        inventoryMenuPosition = inventoryMenu.transform.position;
        equipmentMenuPosition = equipmentMenu.transform.position;
        attackText = GameObject.FindGameObjectWithTag("AttackText").GetComponent<Text>();
        defenseText = GameObject.FindGameObjectWithTag("DefenseText").GetComponent<Text>();
        criticalText = GameObject.FindGameObjectWithTag("CriticalText").GetComponent<Text>();
        hpText = GameObject.FindGameObjectWithTag("HPText").GetComponent<Text>();
        rc = GameObject.FindGameObjectWithTag("ResourceCanvas").GetComponent<ResourceCanvas>();
        inv = GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();
        weaponIcon = GameObject.FindGameObjectWithTag("WeaponIcon");
        armorIcon = GameObject.FindGameObjectWithTag("ArmorIcon");
        necklaceIcon = GameObject.FindGameObjectWithTag("NecklaceIcon");
        potionIcon = GameObject.FindGameObjectWithTag("PotionIcon");
        player = GameObject.Find("Player").GetComponent<Player>();
        im = GameObject.FindGameObjectWithTag("InventoryBody").GetComponent<InventoryMenu>();

        // Stats are recalculated before the texts are filled, so the equipment menu shows current
        // values and not stale ones.
        player.calculateStats();
        setEquipmentMenuStats();
        if (player.hasWeapon)
        {
            weaponID = player.weaponSlot.ID;
            weaponEquipped = true;
        }
        if (player.hasArmor)
        {
            armorID = player.armorSlot.ID;
            armorEquipped = true;
        }
        if (player.hasNecklace)
        {
            necklaceID = player.necklaceSlot.ID;
            necklaceEquipped = true;
        }
        if (player.hasPotion)
        {
            potionID = player.potionSlot.ID;
            potionEquipped = true;
        }
        inv.checkSlotsAnyTime();
        // Passing false closes the menu without writing a save; if the menu starts inactive, the
        // same call opens it instead.
        toggleInventoryMenu(false);
        placeRightSideButtons();
        setInventoryAllText(false);
    }

    // Update is called once per frame
    void Update()
    {
        // The cast truncates, so 12.9 souls display as 12.
        shownSouls = (int)player.souls;
        soulsText.text = Extensions.numFormat(shownSouls);
    }

    /// <summary>
    /// Each enable helper does nothing when its hint object is unassigned, so a scene may leave out
    /// any of the four hints.
    /// </summary>
    private void enableInventoryText(bool enable)
    {
        if (InventoryEqupSellText != null)
        {
            InventoryEqupSellText.SetActive(enable);
        }
    }

    private void enableUnequpInventroyText(bool enable)
    {
        if (InventoryIconUnequpText != null)
        {
            InventoryIconUnequpText.SetActive(enable);
        }
    }

    private void enableInventroySlotPurchaseText(bool enable)
    {
        if (InventroySlotPurchaseText != null)
        {
            InventroySlotPurchaseText.SetActive(enable);
        }
    }

    private void enableInventroyLootText(bool enable)
    {
        if (InventoryLootText != null)
        {
            InventoryLootText.SetActive(enable);
        }
    }
    /// <summary>
    /// All exit-hover handlers use this helper, so leaving any element hides all four hints, not
    /// only its own.
    /// </summary>
    private void setInventoryAllText(bool enable)
    {
        enableInventoryText(enable);
        enableUnequpInventroyText(enable);
        enableInventroySlotPurchaseText(enable);
        enableInventroyLootText(enable);
    }

    /// <summary>
    /// Settings is always placed first at y = -200, and each button that is unlocked is placed 135
    /// units lower than the one before it. For example, if the player's level reaches the boss raid
    /// unlock but not the black market unlock, settings sits at -200 and boss raid at -335. A
    /// button that is still locked is not moved at all.
    /// </summary>
    public void placeRightSideButtons()
    {
        List<string> buttonsList = new List<string>();
        buttonsList.Add("settings");
        if (player.xpLevel >= gm.blackMarketUnlockLevel)
        {
            buttonsList.Add("blackmarket");
        }
        if (player.xpLevel >= gm.bossRaidUnlockLevel)
        {
            buttonsList.Add("bossraid");
        }
        float position = -200f;
        for (int i = 0; i < buttonsList.Count; i++)
        {
            switch (buttonsList[i])
            {
                case "settings":
                     settingsButton.GetComponent<RectTransform>().anchoredPosition = new Vector3(-62f, position, 0f);
                    break;
                case "blackmarket":
                      blackMarketButton.GetComponent<RectTransform>().anchoredPosition = new Vector3(-62f, position, 0f);
                    break;
                case "bossraid":
                     bossRaidButton.GetComponent<RectTransform>().anchoredPosition = new Vector3(-62f, position, 0f);
                    break;
                // The list only ever holds the three strings handled above, so this branch is
                // never reached.
                default:
                    break;
            }
            position = position - 135f;
        }
    }
    /// <summary>
    /// Entry point for UI buttons; it never counts as a swap, so the free-slot check in unequip
    /// always applies.
    /// </summary>
    public void unequipButton(string itemType)
    {
        unequip(itemType, false);
    }
    /// <summary>
    /// When the inventory reports no free slots (checkSlots() &lt;= 0) and isSwap is false,
    /// itemType is replaced with "No Equip", which falls to default, so nothing is moved. Stats are
    /// recalculated on every path. A swap skips the slot check.
    /// </summary>
    public void unequip(string itemType, bool isSwap)
    {
        am.playSound("Click");
        if ((inv.checkSlots() <= 0) & !isSwap)
        {
            itemType = "No Equip";
        }

        // Called before the switch, so it runs even when nothing ends up being unequipped.
        inv.clearSlotButton();
        switch (itemType)
        {
            case "Weapon":
                if (rc.weaponEquipped)
                {
                    // The slot's ID is added back to the inventory before the slot is set to null,
                    // because the ID cannot be read once the slot is cleared. The other three
                    // cases follow the same order.
                    weaponIcon.GetComponent<Image>().sprite = Resources.Load<Sprite>("Prefabs/Inventory/Empty");
                    inv.addItem(player.weaponSlot.ID);
                    player.weaponSlot = null;
                    player.hasWeapon = false;
                    weaponEquipped = false;
                    // The hovered icon gets its pointer-exit first, then EquipItemExitHover clears
                    // the stored icon and hides the hints.
                    if (EquipmentIconButtonTemp != null)
                    {
                        EquipmentIconButtonTemp.pointerExit();
                    }
                    EquipItemExitHover();
                    

                }
                break;
            case "Armor":
                if (rc.armorEquipped)
                {
                    armorIcon.GetComponent<Image>().sprite = Resources.Load<Sprite>("Prefabs/Inventory/Empty");
                    inv.addItem(player.armorSlot.ID);
                    player.armorSlot = null;
                    player.hasArmor = false;
                    armorEquipped = false;
                    if (EquipmentIconButtonTemp != null)
                    {
                        EquipmentIconButtonTemp.pointerExit();
                    }
                    EquipItemExitHover();
                }
                break;
            case "Necklace":
                if (rc.necklaceEquipped)
                {
                    necklaceIcon.GetComponent<Image>().sprite = Resources.Load<Sprite>("Prefabs/Inventory/Empty");
                    inv.addItem(player.necklaceSlot.ID);
                    player.necklaceSlot = null;
                    player.hasNecklace = false;
                    necklaceEquipped = false;
                    if (EquipmentIconButtonTemp != null)
                    {
                        EquipmentIconButtonTemp.pointerExit();
                    }
                    EquipItemExitHover();
                }
                break;
            case "Potion":
                if (rc.potionEquipped)
                {
                    potionIcon.GetComponent<Image>().sprite = Resources.Load<Sprite>("Prefabs/Inventory/Empty");
                    inv.addItem(player.potionSlot.ID);
                    player.potionSlot = null;
                    player.hasPotion = false;
                    potionEquipped = false;
                    if (EquipmentIconButtonTemp != null)
                    {
                        EquipmentIconButtonTemp.pointerExit();
                    }
                    EquipItemExitHover();
                }
                break;
            default:
                break;
        }
        // Runs even when the switch changed nothing, so the stat texts always match the player
        // after a click.
        player.calculateStats();
        setEquipmentMenuStats();

    }
    public void hideInventoryEquip()
    {
        cg.alpha = 0f;
    }
    public void showInventoryEquip()
    {
        cg.alpha = 1f;
    }

    /// <summary>
    /// Button handler; the parameterless toggle defaults to save = true, so closing the menu from
    /// here writes a save.
    /// </summary>
    public void toggleInventoryMenuWithSound()
    {
        am.playSound("Click");
        toggleInventoryMenu(true);
    }

    /// <summary>
    /// Each value is truncated to an int and prefixed with its localized label, e.g. currentAttack
    /// 12.7 becomes the ATK label followed by " 12". The font is replaced only when localization
    /// supplies one.
    /// </summary>
    public void setEquipmentMenuStats()
    {
        int attack = (int)player.currentAttack;
        int defense = (int)player.currentDefense;
        int critical = (int)player.currentCritical;
        int hp = (int)player.currentHPMax;
        attackText.text = LocalizationManager.Instance.GetTranslate_Items("ATK") + " " + attack;
        defenseText.text = LocalizationManager.Instance.GetTranslate_Items("DEF") + " " + defense;
        criticalText.text = LocalizationManager.Instance.GetTranslate_Items("CRIT") + " " + critical;
        hpText.text = LocalizationManager.Instance.GetTranslate_Items("HP") + " " + hp;
        Font font = LocalizationManager.Instance.GetFont();
        if (font != null)
        {
            attackText.font = font;
            defenseText.font = font;
            criticalText.font = font;
            hpText.font = font;
        }
    }
    /// <summary>
    /// Closing notifies the EventManager, hides the inventory, hides the equipment panel only in
    /// the Resources scene, and saves if asked. Opening shows the inventory, shows and reloads
    /// equipment only in the Resources scene, then calls slotPurchasedReset.
    /// </summary>
    public void toggleInventoryMenu(bool save = true)
    {
        if (inventoryMenu.activeSelf)
        {
            em.invMenuClosed();
            inventoryMenu.SetActive(false);
            if (Application.loadedLevelName == "Resources")
            {
                equipmentMenu.SetActive(false);
            }
            if (save)
            {
                _GameSaveLoad.Instance.save();
            }
        }
        else
        {
            inventoryMenu.SetActive(true);
            if (Application.loadedLevelName == "Resources")
            {
                equipmentMenu.SetActive(true);
                inv.loadPlayerEquipment();
            }
            inv.slotPurchasedReset();
        }

    }

    /// <summary>
    /// Works as a toggle that finds the open canvas by its tag. The instantiated prefab must
    /// therefore carry the "SettingsCanvas" tag, or a second call will open another copy instead of
    /// closing the first. Opening saves only if the inventory was visible, then hides both menus.
    /// </summary>
    public void settingsMenu()
    {
        GameObject settingsCanvas = GameObject.FindGameObjectWithTag("SettingsCanvas");
        if (!settingsCanvas)
        {
            am.playSound("Click");
            if (inventoryMenu.activeSelf)
            {
                _GameSaveLoad.Instance.save();
            }
            inventoryMenu.SetActive(false);
            equipmentMenu.SetActive(false);

            SettingCanvas = Instantiate(SettingsPrefab);
            SettingsOpen = true;
        }
        else
        {
            Destroy(settingsCanvas);
        }
    }

    /// <summary>
    /// Every hover method stores its element unconditionally but shows its hint only when
    /// GameInputManager.isConsole is true.
    /// </summary>
    public void ItemHover(ItemButton itemButton)
    {
        ItemButtonTemp = itemButton;
        enableInventoryText(GameInputManager.isConsole);

    }
    public void ItemExitHover()
    {
        ItemButtonTemp = null;
        setInventoryAllText(false);
    }

    /// <summary>
    /// Its stored icon is the one unequip calls pointerExit on.
    /// </summary>
    public void EqupItemHover(EquipmentIconButton equipItem)
    {
        EquipmentIconButtonTemp = equipItem;
        enableUnequpInventroyText(GameInputManager.isConsole);

    }
    public void EquipItemExitHover()
    {
        EquipmentIconButtonTemp = null;
        setInventoryAllText(false);
    }

    /// <summary>
    /// Stores the slot-purchase button under the pointer; PurchaseExitHover clears it.
    /// </summary>
    public void PurchaseHover(SlotPurchaseButton buySlotButton)
    {
        SlotPurchaseButtonTemp = buySlotButton;
        enableInventroySlotPurchaseText(GameInputManager.isConsole);

    }
    public void PurchaseExitHover()
    {
        SlotPurchaseButtonTemp = null;
        setInventoryAllText(false);
    }

    /// <summary>
    /// Stores the loot button under the pointer; LootExitHover clears it.
    /// </summary>
    public void LootHover(LootItemButton lootSlotButton)
    {
        LootButtonTemp = lootSlotButton;
        enableInventroyLootText(GameInputManager.isConsole);

    }
    public void LootExitHover()
    {
        LootButtonTemp = null;
        setInventoryAllText(false);
    }





}
