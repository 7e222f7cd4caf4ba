/*
 * Saves the player's progress as an XML file under Unity's persistent data path and restores it
 * into the live Player, GameManager, AudioManager and Inventory components. OnEnable finds those
 * components, snapshots their starting values into an OriginalStats object and subscribes to scene
 * loads. Loading a main-menu scene calls load() once a firstPlay preference exists. save() copies
 * live fields into a UserData struct, serializes it to a string and writes the file. load() reads
 * and deserializes it, then swaps saved items, upgrades, wardrobe entries and achievements for the
 * matching instances in lookup dictionaries, falling back to the snapshot when no file exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// A scene component reached through Instance. It holds references to the other managers, the save
/// path set in OnEnable, and the most recent XML text in _data.
/// </summary>
public class _GameSaveLoad : MonoBehaviour
{
    #region Members
    public bool showGUI;

    /// <summary>
    /// Set in OnEnable; CreateXML and LoadXML both build the same path from these two values.
    /// </summary>
    private string _FileLocation,
                   _FileName;
    /// <summary>
    /// Set to true when load() finishes, or on the first main-menu visit without loading; nothing
    /// in this class sets it back to false.
    /// </summary>
    public bool isInit;

    /// <summary>
    /// save() overwrites the struct fields of this object in place, while load() replaces the whole
    /// object with the deserialized one.
    /// </summary>
    private UserData myData;
    private string _PlayerName;
    /// <summary>
    /// Holds the XML text. save() fills it before CreateXML writes it, and load() sets it to null
    /// first so that a missing file leaves it null.
    /// </summary>
    private string _data;

    private GameManager gm;
    private AudioManager am;
    Player p;
    public Inventory inventory;
    public FsSaveData fsSaveData;
    public bool SonyFileFound;
    public GameObject sonyPS4Save, sonyPS4Tropy;
    /// <summary>
    /// Cached by Instance on first access.
    /// </summary>
    private static _GameSaveLoad _instance;

    /// <summary>
    /// A snapshot of starting values, taken in OnEnable and restored by loadOriginalStats when
    /// there is no save file.
    /// </summary>
    public OriginalStats os = new OriginalStats();

    /// <summary>
    /// These three fields are reassigned in save() and saveOriginalStats() to the list objects held
    /// by Inventory and GameManager, so they share those lists rather than holding copies.
    /// </summary>
    public List<Item> items = new List<Item>();
    public List<BattleUpgrade> bu = new List<BattleUpgrade>();
    public List<ResourceUpgrade> ru = new List<ResourceUpgrade>();

    /// <summary>
    /// Used until a save file that contains a sensitivity element is loaded, and written out with
    /// the audio levels on every save.
    /// </summary>
    public float sensitivity = 0.16667f;
    #endregion

    /// <summary>
    /// Finds the first _GameSaveLoad in the scene and caches it. If there is none it returns null
    /// and searches again on the next access.
    /// </summary>
    public static _GameSaveLoad Instance
    {
        get
        {
            if (_instance == null)
                _instance = FindObjectOfType<_GameSaveLoad>();

            return _instance;
        }
    }

    /// <summary>
    /// The tag lookups and the lookup of the object named GameManager must all succeed before
    /// saveOriginalStats runs, because it reads and clears state on all four components.
    /// </summary>
    void OnEnable()
    {
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        gm = GameObject.Find("GameManager").GetComponent<GameManager>();
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
        inventory = GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();
        // The save file sits directly under Application.persistentDataPath under a fixed name.
        _FileLocation = Application.persistentDataPath;
        _FileName = "CASaveData.xml";
        _PlayerName = "UserData";
        // Called here, before any load, so the snapshot holds the starting values. This call also
        // empties the inventory, both upgrade lists, the achievements and the message lists.
        saveOriginalStats();
        // A fresh UserData gives save() somewhere to write even when nothing has been loaded.
        myData = new UserData();

        Debug.Log("OnEnable called");

        // From here on, every scene load goes to OnSceneLoaded, including the main menu that
        // starts loading.
        SceneManager.sceneLoaded += OnSceneLoaded;
    }

    /// <summary>
    /// Only the two main-menu scenes do anything here. If PlayerPrefs has no firstPlay key, the key
    /// is created and nothing is loaded, so the game starts from the live values. Every later visit
    /// calls load().
    /// </summary>
    void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        Debug.Log("OnSceneLoaded: " + scene.name);
        Debug.Log(mode);

        if (scene.name == "MainMenu" || scene.name == "MainMenuNewGame")
        {
            if (PlayerPrefs.HasKey("firstPlay"))
            {
                load();

                // Setting the key again is harmless, because only its presence is tested above.
                PlayerPrefs.SetInt("firstPlay", 1);
            }
            else
            {
                PlayerPrefs.SetInt("firstPlay", 1);
                isInit = true;
            }
        }
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// The two achievement passes run before save(), so any state they change is included in this
    /// last save.
    /// </summary>
    void OnApplicationQuit()
    {
        AchievementsDatabase.Instance.processSoul();
        AchievementsDatabase.Instance.processClicks();
        save();
    }

    /// <summary>
    /// Deletes every PlayerPrefs key, including firstPlay, so the next main-menu load counts as a
    /// first play and skips loading.
    /// </summary>
    public void clearPrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// Copies live values into myData._iUser one field at a time, then serializes the whole object
    /// and overwrites the file. Any value that must persist needs a line here and a matching line
    /// in load().
    /// </summary>
    public void save()
    {
        Debug.Log("SAVING");
        myData._iUser.droneAttackSpeed = p.droneAttackSpeed;
        myData._iUser.droneName = p.droneName;
        myData._iUser.soundLevel = am.soundLevel;
        myData._iUser.musicLevel = am.musicLevel;
        myData._iUser.sensitivity = sensitivity;
        myData._iUser.slotsAvailable = p.slotsAvailable;

        // These assignments point items, bu and ru at the live lists; the lines below store the
        // same lists in myData.
        items = inventory.inventory;
        bu = gm.battleUpgrades;
        ru = gm.resourceUpgrades;

        myData._iUser.souls = p.souls;
        myData._iUser.xp = p.xp;
        myData._iUser.atk = p.baseAttack;
        myData._iUser.def = p.baseDefense;
        myData._iUser.crit = p.baseCritical;
        myData._iUser.xpRate = p.baseXPRate;
        myData._iUser.soulsRate = p.baseSoulsRate;
        myData._iUser.soulsMax = p.soulsMax;
        myData._iUser.hpMax = p.baseHPMax;
        myData._iUser.xpMax = p.XPMax;
        myData._iUser.magnetPower = p.magnetPower;
        myData._iUser.soulClicker = p.soulClicker;
        myData._iUser.broker = p.broker;

        myData._iUser.chestLevel = p.chestLevel;
        myData._iUser.selectedLevel = p.selectedLevel;
        myData._iUser.xpLevel = p.xpLevel;

        // The lists are stored by reference, so serialization captures whatever the live lists
        // hold when SerializeObject runs.
        myData._iUser.inventoryItems = inventory.inventory;
        myData._iUser.battleUpgrades = bu;
        myData._iUser.resourceUpgrades = ru;
        myData._iUser.wardrobeItems = gm.wardrobeItems;

        myData._iUser.missionsUnlocked = gm.missionsUnlocked;
        myData._iUser.mapClearCount = gm.mapClearCount;
        myData._iUser.killCount = gm.killCount;
        myData._iUser.achievements = gm.achievements;
        myData._iUser.messageSeen = gm.messageSeen;
        myData._iUser.newWardrobeItems = gm.newWardrobeItems;
        myData._iUser.youtubeViewed = gm.youtubeViewed;
        myData._iUser.twitterViewed = gm.twitterViewed;

        myData._iUser.wardrobeHead = gm.wardrobeHead;
        myData._iUser.wardrobeBody = gm.wardrobeBody;
        myData._iUser.wardrobeAccessory = gm.wardrobeAccessory;

        myData._iUser.weaponSlot = p.weaponSlot;
        myData._iUser.hasWeapon = p.hasWeapon;
        myData._iUser.armorSlot = p.armorSlot;
        myData._iUser.hasArmor = p.hasArmor;
        myData._iUser.necklaceSlot = p.necklaceSlot;
        myData._iUser.hasNecklace = p.hasNecklace;
        myData._iUser.potionSlot = p.potionSlot;
        myData._iUser.hasPotion = p.hasPotion;
        myData._iUser.totalClicksContainer = p.totalClicksContainer;

        // The XML string is built first and kept in _data; CreateXML then writes exactly that
        // string.
        _data = SerializeObject(myData);
        CreateXML();
    }

    /// <summary>
    /// Reads the file into _data. If the text is non-empty, it deserializes it and pushes the
    /// values back onto the components. Saved collection entries are not used as they are: each is
    /// looked up by ID or by a name_level key, and the mapped instance is added instead. Entries
    /// missing from the mappings are dropped with a warning. An existing but empty file changes
    /// nothing. A malformed file throws out of this method before isInit is set.
    /// </summary>
    public void load()
    {
        // Reset so that a missing file, which LoadXML leaves alone, shows up as null below instead
        // of reusing text from an earlier save.
        _data = null;
        Debug.Log("LOAD UNITY_STANDALONE");
        LoadXML();

        if (_data != null)
        {
            if (_data.ToString() != string.Empty)
            {
                myData = (UserData)DeserializeObject(_data);
                p.droneAttackSpeed = myData._iUser.droneAttackSpeed;
                p.droneName = myData._iUser.droneName;
                // The sound level is divided by 0.7 before it is applied, so a stored 0.7 is
                // passed on as 1.0. The music level is passed on unchanged.
                am.soundLevelChanged(myData._iUser.soundLevel / 0.7f);
                am.musicLevelChanged(myData._iUser.musicLevel);
                // A file without a sensitivity element deserializes the field as 0. Checking the
                // raw text keeps the current value in that case.
                if (_data.Contains("<sensitivity>"))
                {
                    sensitivity = myData._iUser.sensitivity;
                }
                p.slotsAvailable = myData._iUser.slotsAvailable;
                p.souls = myData._iUser.souls;
                p.xp = myData._iUser.xp;
                p.baseAttack = myData._iUser.atk;
                p.baseDefense = myData._iUser.def;
                p.baseCritical = myData._iUser.crit;
                p.baseXPRate = myData._iUser.xpRate;
                p.baseSoulsRate = myData._iUser.soulsRate;
                p.soulsMax = myData._iUser.soulsMax;
                p.baseHPMax = myData._iUser.hpMax;
                p.XPMax = myData._iUser.xpMax;
                p.magnetPower = myData._iUser.magnetPower;
                p.soulClicker = myData._iUser.soulClicker;
                p.broker = myData._iUser.broker;

                p.chestLevel = myData._iUser.chestLevel;
                p.selectedLevel = myData._iUser.selectedLevel;
                p.xpLevel = myData._iUser.xpLevel;

                // Cleared first so the loaded list replaces the current inventory instead of
                // adding to it; a null saved list leaves it empty.
                inventory.inventory.Clear();
                if (myData._iUser.inventoryItems != null)
                {
                    for (int i = 0; i < myData._iUser.inventoryItems.Count; i++)
                    {
                        Item anItem = myData._iUser.inventoryItems[i];
                        Item mappedItem = null;
                        // A saved item with ID 208 and exactly this name is renumbered to 226
                        // before the lookup, so it resolves to the mapping entry at 226. The
                        // necklace slot gets the same rewrite further down.
                        if (anItem.ID == 208 && anItem.name == "Black Desert Necklace")
                        {
                            anItem.ID = 226;
                        }

                        // Items are resolved through InventoryMapping by ID, so the inventory ends
                        // up holding the shared mapped instances; saved item data beyond the ID is
                        // not kept.
                        if (inventory.InventoryMapping.ContainsKey(anItem.ID))
                        {
                            mappedItem = inventory.InventoryMapping[anItem.ID];
                        }

                        if (mappedItem != null)
                        {
                            inventory.inventory.Add(mappedItem);
                        }
                        else
                        {
                            Debug.LogWarning($"Could not find item [{anItem.ID}] [{anItem.name}]");
                        }
                    }
                }

                // Uses the GameManager's reference first and falls back to a tag search. If
                // neither finds a database, both upgrade lists are still cleared but stay empty.
                UpgradeDatabase ud = gm.ud;
                if (ud == null)
                {
                    GameObject udObject = GameObject.FindGameObjectWithTag("UpgradeDatabase");
                    if (udObject != null)
                    {
                        ud = udObject.GetComponent<UpgradeDatabase>();
                    }
                }
                gm.battleUpgrades.Clear();
                if (ud != null && myData._iUser.battleUpgrades != null)
                {
                    for (int i = 0; i < myData._iUser.battleUpgrades.Count; i++)
                    {
                        BattleUpgrade anItem = myData._iUser.battleUpgrades[i];
                        BattleUpgrade mappedItem = null;
                        // The key is the name and level joined by an underscore; for example, a
                        // name "Power" at level 3 looks up "Power_3". If the mapping's level
                        // differs from the saved one, the entry is dropped.
                        string itemKey = anItem.name + "_" + anItem.level;
                        if (ud.BattleUpgradeMapping.ContainsKey(itemKey))
                        {
                            mappedItem = ud.BattleUpgradeMapping[itemKey];
                        }

                        if (mappedItem != null)
                        {
                            gm.battleUpgrades.Add(mappedItem);
                        }
                        else
                        {
                            Debug.LogWarning($"Could not find battle upgrade [{itemKey}]");
                        }
                    }
                }

                gm.resourceUpgrades.Clear();
                if (ud != null && myData._iUser.resourceUpgrades != null)
                {
                    for (int i = 0; i < myData._iUser.resourceUpgrades.Count; i++)
                    {
                        ResourceUpgrade anItem = myData._iUser.resourceUpgrades[i];
                        ResourceUpgrade mappedItem = null;

                        // Uses the same name_level key scheme as battle upgrades, looked up in the
                        // separate resource mapping.
                        string itemKey = anItem.name + "_" + anItem.level;
                        if (ud.ResourceUpgradeMapping.ContainsKey(itemKey))
                        {
                            mappedItem = ud.ResourceUpgradeMapping[itemKey];
                        }


                        if (mappedItem != null)
                        {
                            gm.resourceUpgrades.Add(mappedItem);
                        }
                        else
                        {
                            Debug.LogWarning($"Could not find resource upgrade [{itemKey}]");
                        }
                    }
                }

                // Wardrobe entries are resolved by ID through the static
                // WardrobeManager.WardrobeMapping; if that mapping is null, every saved entry is
                // dropped with a warning.
                gm.wardrobeItems.Clear();
                if (myData._iUser.wardrobeItems != null)
                {
                    for (int i = 0; i < myData._iUser.wardrobeItems.Count; i++)
                    {
                        WardrobeItem anItem = myData._iUser.wardrobeItems[i];
                        WardrobeItem mappedItem = null;
                        if (WardrobeManager.WardrobeMapping != null && WardrobeManager.WardrobeMapping.ContainsKey(anItem.ID))
                        {
                            mappedItem = WardrobeManager.WardrobeMapping[anItem.ID];
                        }

                        if (mappedItem != null)
                        {
                            gm.wardrobeItems.Add(mappedItem);
                        }
                        else
                        {
                            Debug.LogWarning($"Could not find wardrobe item [{anItem.ID}] [{anItem.name}]");
                        }
                    }
                }
                // Looks for the empty head, body and accessory entries, which have IDs 0, 1 and 2.
                // The loop stops early once all three have been seen.
                bool emptyHeadPresent = false;
                bool emptyBodyPresent = false;
                bool emptyAccessoryPresent = false;
                for (int i = 0; i < gm.wardrobeItems.Count; i++)
                {
                    if (gm.wardrobeItems[i].ID == 0)
                    {
                        emptyHeadPresent = true;
                    }
                    if (gm.wardrobeItems[i].ID == 1)
                    {
                        emptyBodyPresent = true;
                    }

                    if (gm.wardrobeItems[i].ID == 2)
                    {
                        emptyAccessoryPresent = true;
                    }

                    if (emptyHeadPresent && emptyBodyPresent && emptyAccessoryPresent)
                    {
                        break;
                    }
                }

                // Missing empty entries are inserted near the front in ID order. If all three are
                // added to a list holding IDs 5 and 6, the result is 0, 1, 2, 5, 6. Each insert
                // needs its ID to be in the mapping; otherwise only a warning is logged.
                if (!emptyHeadPresent)
                {
                    WardrobeItem anItem = WardrobeManager.WardrobeMapping != null && WardrobeManager.WardrobeMapping.ContainsKey(0) ? WardrobeManager.WardrobeMapping[0] : null;
                    if (anItem != null)
                    {
                        gm.wardrobeItems.Insert(0, anItem); //Ensure they have empty head
                    }
                    else
                    {
                        Debug.LogWarning($"Could not add empty head wardrobe item id 0, not in mapping!");
                    }
                }
                if (!emptyBodyPresent)
                {
                    int indexToAdd = 1;
                    WardrobeItem anItem = WardrobeManager.WardrobeMapping != null && WardrobeManager.WardrobeMapping.ContainsKey(1) ? WardrobeManager.WardrobeMapping[1] : null;
                    // The index drops to 0 when the list is still empty, because List.Insert at
                    // index 1 of an empty list throws.
                    if (gm.wardrobeItems.Count < 1)
                    {
                        indexToAdd = 0;
                    }
                    if (anItem != null)
                    {
                        gm.wardrobeItems.Insert(indexToAdd, anItem); //Ensure they have empty body
                    }
                    else
                    {
                        Debug.LogWarning($"Could not add empty body wardrobe item id 1, not in mapping!");
                    }
                }
                if (!emptyAccessoryPresent)
                {
                    // The index is limited the same way: 2 by default, 1 when there is one entry,
                    // 0 when there are none. For example, with only the head present, the
                    // accessory goes in at index 1.
                    int indexToAdd = 2;
                    WardrobeItem anItem = WardrobeManager.WardrobeMapping != null && WardrobeManager.WardrobeMapping.ContainsKey(2) ? WardrobeManager.WardrobeMapping[2] : null;
                    if (gm.wardrobeItems.Count < 1)
                    {
                        indexToAdd = 0;
                    }
                    else if (gm.wardrobeItems.Count < 2)
                    {
                        indexToAdd = 1;
                    }
                    if (anItem != null)
                    {
                        gm.wardrobeItems.Insert(indexToAdd, anItem); //Ensure they have empty accessory
                    }
                    else
                    {
                        Debug.LogWarning($"Could not add empty accessory wardrobe item id 2, not in mapping!");
                    }
                }

                // Assigned directly, so GameManager now holds the deserialized list objects in
                // place of its own.
                gm.missionsUnlocked = myData._iUser.missionsUnlocked;
                gm.killCount = myData._iUser.killCount;
                gm.mapClearCount = myData._iUser.mapClearCount;

                // Unlike items and upgrades, the saved achievement object itself is kept and given
                // the mapped entry through UpdateBaseData, instead of being replaced by it.
                gm.achievements.Clear();
                if (myData._iUser.achievements != null)
                {
                    for (int i = 0; i < myData._iUser.achievements.Count; i++)
                    {
                        Achievements anAchievement = myData._iUser.achievements[i];
                        Achievements mappedItem = null;
                        if (AchievementsDatabase.AchievementsMapping != null && AchievementsDatabase.AchievementsMapping.ContainsKey(anAchievement.achievementID))
                        {
                            mappedItem = AchievementsDatabase.AchievementsMapping[anAchievement.achievementID];
                        }

                        if (mappedItem != null)
                        {
                            anAchievement.UpdateBaseData(mappedItem);
                            gm.achievements.Add(anAchievement);
                        }
                        else
                        {
                            Debug.LogWarning($"Could not find achievement [{anAchievement.achievementID}] [{anAchievement.achievementName}]");
                        }
                    }
                }

                // These fields are copied straight across with no lookup.
                gm.messageSeen = myData._iUser.messageSeen;
                gm.newWardrobeItems = myData._iUser.newWardrobeItems;
                gm.twitterViewed = myData._iUser.twitterViewed;
                gm.youtubeViewed = myData._iUser.youtubeViewed;

                gm.wardrobeHead = myData._iUser.wardrobeHead;
                gm.wardrobeBody = myData._iUser.wardrobeBody;
                gm.wardrobeAccessory = myData._iUser.wardrobeAccessory;

                // Each equipment slot is cleared first and then set in one of three ways. It takes
                // the saved object itself when that object is an empty slot (ID 0 and no name), or
                // the mapped instance for its ID. Otherwise it stays null with a warning. The
                // has-flags are copied separately and are not checked against the slot.
                p.weaponSlot = null;
                if (myData._iUser.weaponSlot != null)
                {
                    if (myData._iUser.weaponSlot.ID == 0 && string.IsNullOrEmpty(myData._iUser.weaponSlot.name))
                    {
                        p.weaponSlot = myData._iUser.weaponSlot; //Empty slot
                    }
                    else if (inventory.InventoryMapping.ContainsKey(myData._iUser.weaponSlot.ID))
                    {
                        p.weaponSlot = inventory.InventoryMapping[myData._iUser.weaponSlot.ID];
                    }
                    else
                    {
                        Debug.LogWarning($"Could not find weapon item [{myData._iUser.weaponSlot.ID}] [{myData._iUser.weaponSlot.name}]");
                    }
                }
                p.hasWeapon = myData._iUser.hasWeapon;
                p.armorSlot = null;
                if (myData._iUser.armorSlot != null)
                {
                    if (myData._iUser.armorSlot.ID == 0 && string.IsNullOrEmpty(myData._iUser.armorSlot.name))
                    {
                        p.armorSlot = myData._iUser.armorSlot; //Empty slot
                    }
                    else if (inventory.InventoryMapping.ContainsKey(myData._iUser.armorSlot.ID))
                    {
                        p.armorSlot = inventory.InventoryMapping[myData._iUser.armorSlot.ID];
                    }
                    else
                    {
                        Debug.LogWarning($"Could not find armor item [{myData._iUser.armorSlot.ID}] [{myData._iUser.armorSlot.name}]");
                    }
                }
                p.hasArmor = myData._iUser.hasArmor;
                p.necklaceSlot = null;
                if (myData._iUser.necklaceSlot != null)
                {
                    if (myData._iUser.necklaceSlot.ID == 0 && string.IsNullOrEmpty(myData._iUser.necklaceSlot.name))
                    {
                        p.necklaceSlot = myData._iUser.necklaceSlot; //Empty slot
                    }
                    else
                    {
                        // The necklace gets the same 208-to-226 renumbering as inventory items,
                        // applied only after the empty-slot check.
                        if (myData._iUser.necklaceSlot.ID == 208 && myData._iUser.necklaceSlot.name == "Black Desert Necklace")
                        {
                            myData._iUser.necklaceSlot.ID = 226;
                        }
                        if (inventory.InventoryMapping.ContainsKey(myData._iUser.necklaceSlot.ID))
                        {
                            p.necklaceSlot = inventory.InventoryMapping[myData._iUser.necklaceSlot.ID];
                        }
                        else
                        {
                            Debug.LogWarning($"Could not find necklace item [{myData._iUser.necklaceSlot.ID}] [{myData._iUser.necklaceSlot.name}]");
                        }
                    }
                }
                p.hasNecklace = myData._iUser.hasNecklace;
                p.potionSlot = null;
                if (myData._iUser.potionSlot != null)
                {
                    if (myData._iUser.potionSlot.ID == 0 && string.IsNullOrEmpty(myData._iUser.potionSlot.name))
                    {
                        p.potionSlot = myData._iUser.potionSlot; //Empty slot
                    }
                    else if (inventory.InventoryMapping.ContainsKey(myData._iUser.potionSlot.ID))
                    {
                        p.potionSlot = inventory.InventoryMapping[myData._iUser.potionSlot.ID];
                    }
                    else
                    {
                        Debug.LogWarning($"Could not find potion item [{myData._iUser.potionSlot.ID}] [{myData._iUser.potionSlot.name}]");
                    }
                }
                p.hasPotion = myData._iUser.hasPotion;
                p.totalClicksContainer = myData._iUser.totalClicksContainer;
            }
        }
        else
        {
            // Reached only when no save file exists; an empty file skips both branches.
            Debug.Log("LOADING ORIGNAL SETTING");
            loadOriginalStats();
        }
        // Set even when nothing was restored, including the empty-file case.
        isInit = true;
        Debug.Log("LOADING COMPLETE");
    }

    /// <summary>
    /// Records the current values into os and also resets live state. It empties the resource and
    /// battle upgrades, the achievements, the seen messages, the new wardrobe items and the
    /// inventory. Wardrobe items, kill counts and map clears are copied one element at a time into
    /// new lists, so later changes to the live lists do not reach the snapshot. The equipment slots
    /// are stored by reference.
    /// </summary>
    public void saveOriginalStats()
    {
        os.droneAttackSpeed = p.droneAttackSpeed;
        os.droneName = p.droneName;

        // These point items, bu and ru at the live lists, as in save(), so the Clear calls below
        // empty items, bu and ru as well.
        items = inventory.inventory;
        bu = gm.battleUpgrades;
        ru = gm.resourceUpgrades;

        os.soundLevel = am.soundLevel;
        os.musicLevel = am.musicLevel;
        os.slotsAvailable = p.slotsAvailable;
        os.souls = p.souls;
        os.atk = p.baseAttack;
        os.def = p.baseDefense;
        os.crit = p.baseCritical;
        os.xpRate = p.baseXPRate;
        os.soulsRate = p.baseSoulsRate;
        os.soulsMax = p.soulsMax;
        os.hpMax = p.baseHPMax;
        os.xpMax = p.XPMax;
        os.magnetPower = p.magnetPower;
        os.soulClicker = p.soulClicker;
        os.broker = p.broker;

        os.chestLevel = p.chestLevel;
        os.selectedLevel = p.selectedLevel;
        os.xpLevel = p.xpLevel;

        gm.resourceUpgrades.Clear();
        gm.battleUpgrades.Clear();
        gm.achievements.Clear();
        gm.messageSeen.Clear();
        gm.newWardrobeItems.Clear();

        // os's viewed flags are never assigned in this class, so they are false here and both
        // GameManager flags are reset.
        gm.twitterViewed = os.twitterViewed;
        gm.youtubeViewed = os.youtubeViewed;

        inventory.inventory.Clear();

        os.wardrobeItems = new List<WardrobeItem>();
        for (var i = 0; i < gm.wardrobeItems.Count; i++)
        {
            os.wardrobeItems.Add(gm.wardrobeItems[i]);
        }
        os.wardrobeHead = gm.wardrobeHead;
        os.wardrobeBody = gm.wardrobeBody;
        os.wardrobeAccessory = gm.wardrobeAccessory;

        os.killCount = new List<int>();
        for (var i = 0; i < gm.killCount.Count; i++)
        {
            os.killCount.Add(gm.killCount[i]);
        }
        os.mapClearCount = new List<string>();
        for (var i = 0; i < gm.mapClearCount.Count; i++)
        {
            os.mapClearCount.Add(gm.mapClearCount[i]);
        }

        os.weaponSlot = p.weaponSlot;
        os.hasWeapon = p.hasWeapon;
        os.armorSlot = p.armorSlot;
        os.hasArmor = p.hasArmor;
        os.necklaceSlot = p.necklaceSlot;
        os.hasNecklace = p.hasNecklace;
        os.potionSlot = p.potionSlot;
        os.hasPotion = p.hasPotion;
        os.totalClicksContainer = p.totalClicksContainer;
    }

    /// <summary>
    /// Restores a fresh-game state. It zeroes the drone and helper counters and sets veteran and
    /// the black market exchange rate to 1. Stats, audio levels and equipment come back from os,
    /// the inventory and GameManager lists are cleared, and only FightClub is unlocked. It needs
    /// saveOriginalStats to have filled os first; otherwise os.wardrobeItems is null and the copy
    /// loop throws.
    /// </summary>
    public void loadOriginalStats()
    {
        p.soulsContainer = 0;
        p.droneAttack = 0;
        p.droneName = string.Empty;
        p.droneAttackSpeed = os.droneAttackSpeed;
        p.droneCritical = 0;
        p.droneName = string.Empty;
        p.soulCrusherQTY = 0;
        p.soulCrusherSpeed = 0;
        p.threeMonkeysQTY = 0;
        p.threeMonkeysSpeed = 0;
        p.soulFightersQTY = 0;
        p.firstAidChance = 0;
        p.firstAidPercent = 0;
        p.veteran = 1;
        BlackMarketManager.Instance.currentExchangeRate = 1;

        // Audio levels are assigned directly here, not through the change methods that load()
        // uses.
        am.soundLevel = os.soundLevel;
        am.musicLevel = os.musicLevel;
        p.slotsAvailable = os.slotsAvailable;
        p.souls = os.souls;
        p.baseAttack = os.atk;
        p.baseDefense = os.def;
        p.baseCritical = os.crit;
        p.baseXPRate = os.xpRate;
        p.baseSoulsRate = os.soulsRate;
        p.soulsMax = os.soulsMax;
        p.baseHPMax = os.hpMax;
        p.XPMax = os.xpMax;
        p.magnetPower = os.magnetPower;
        p.soulClicker = os.soulClicker;
        p.broker = os.broker;

        p.chestLevel = os.chestLevel;
        p.selectedLevel = os.selectedLevel;
        p.xpLevel = os.xpLevel;

        // XP is set to zero rather than taken from os, which never records it.
        p.xp = 0;
        inventory.inventory.Clear();

        gm.battleUpgrades.Clear();
        gm.resourceUpgrades.Clear();
        gm.missionsUnlocked.Clear();
        gm.wardrobeItems.Clear();
        gm.killCount.Clear();
        gm.mapClearCount.Clear();
        gm.achievements.Clear();
        gm.messageSeen.Clear();
        gm.newWardrobeItems.Clear();

        // A new list replaces the one just cleared and is filled with the snapshot's entries, so
        // GameManager never receives the snapshot list itself.
        gm.wardrobeItems = new List<WardrobeItem>();
        for (var i = 0; i < os.wardrobeItems.Count; i++)
        {
            gm.wardrobeItems.Add(os.wardrobeItems[i]);
        }
        // FightClub is the only mission unlocked after a reset.
        gm.missionsUnlocked.Add("FightClub");
        gm.wardrobeHead = os.wardrobeHead;
        gm.wardrobeBody = os.wardrobeBody;
        gm.wardrobeAccessory = os.wardrobeAccessory;

        gm.twitterViewed = false;
        gm.youtubeViewed = false;

        p.weaponSlot = os.weaponSlot;
        p.hasWeapon = os.hasWeapon;
        p.armorSlot = os.armorSlot;
        p.hasArmor = os.hasArmor;
        p.necklaceSlot = os.necklaceSlot;
        p.hasNecklace = os.hasNecklace;
        p.potionSlot = os.potionSlot;
        p.hasPotion = os.hasPotion;
        p.totalClicksContainer = os.totalClicksContainer;
    }

    /// <summary>
    /// Together with StringToUTF8ByteArray, moves XML text between strings and UTF-8 byte arrays
    /// for serialization.
    /// </summary>
    string UTF8ByteArrayToString(Byte[] characters)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        return encoding.GetString(characters);
    }

    Byte[] StringToUTF8ByteArray(string pXmlString)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        return encoding.GetBytes(pXmlString);
    }

    /// <summary>
    /// Always serializes as UserData, whatever the argument's declared type; passing any other type
    /// makes XmlSerializer throw. BaseStream gives back the same memory stream, now holding the
    /// serialized bytes.
    /// </summary>
    string SerializeObject(object pObject)
    {
        MemoryStream memoryStream = new MemoryStream();
        XmlSerializer xs = new XmlSerializer(typeof(UserData));
        XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
        xs.Serialize(xmlTextWriter, pObject);
        memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
        return UTF8ByteArrayToString(memoryStream.ToArray());
    }

    /// <summary>
    /// Encodes the string back to UTF-8 bytes and reads them with DTD processing prohibited and no
    /// resolver. A document type declaration makes reading throw, and no external entity is
    /// fetched.
    /// </summary>
    object DeserializeObject(string pXmlizedString)
    {
        XmlSerializer xs = new XmlSerializer(typeof(UserData));
        MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
        XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
        XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
        using (XmlReader reader = XmlReader.Create(memoryStream, settings))
        {
            return xs.Deserialize(reader);
        }
    }

    //XML SAVE
    void CreateXML()
    {
        StreamWriter writer;
        // The path is joined with a backslash, the same way as in LoadXML, so both methods refer
        // to the same file.
        FileInfo t = new FileInfo(_FileLocation + "\\" + _FileName);
        if (!t.Exists)
        {
            writer = t.CreateText();
        }
        else
        {
            writer = t.CreateText();
        }
        // The file ends up holding exactly the text that save() placed in _data, replacing any
        // earlier content.
        writer.Write(_data);
        writer.Close();
    }

    //XML LOAD
    void LoadXML()
    {
        // If the file is missing, this returns early and leaves _data as the caller set it; load()
        // relies on this by setting it to null first.
        string path = _FileLocation + "\\" + _FileName;
        if (!File.Exists(path))
        {
            return;
        }

        StreamReader r = File.OpenText(path);
        string _info = r.ReadToEnd();
        r.Close();
        // The whole file is read as one string; an empty file gives an empty string, which load()
        // treats as nothing to restore.
        _data = _info;
    }
}

/// <summary>
/// The root type passed to XmlSerializer. All saved state sits in the single public field _iUser,
/// so every value in the XML is nested under that element.
/// </summary>
public class UserData
{
    /// <summary>
    /// XmlSerializer writes these public fields, so adding one changes the file format. A
    /// value-type field missing from a file comes back as its default, which load() allows for in
    /// the sensitivity check.
    /// </summary>
    public struct DemoData
    {
        public float soundLevel, musicLevel;
        public float sensitivity;
        public float souls;
        public float xp;
        public float atk, def, crit;
        public float xpRate, soulsRate;
        public float magnetPower, soulClicker, broker;
        public float soulsMax;
        public float hpMax, xpMax, xpLevel;

        public int chestLevel, selectedLevel;

        public int wardrobeHead, wardrobeBody, wardrobeAccessory;

        public List<Item> inventoryItems;
        public List<BattleUpgrade> battleUpgrades;
        public List<ResourceUpgrade> resourceUpgrades;
        public List<WardrobeItem> wardrobeItems;
        public List<string> missionsUnlocked;
        public List<Achievements> achievements;
        public List<string> messageSeen;
        public List<int> newWardrobeItems;

        public Item weaponSlot, armorSlot, necklaceSlot, potionSlot;
        public bool hasWeapon, hasArmor, hasNecklace, hasPotion;

        public List<int> killCount;
        public List<string> mapClearCount;

        public int slotsAvailable;
        public float droneAttackSpeed;
        public string droneName;
        public int soulCrusher;
        public float soulCrusherSpeed;
        public int threeMonkeys;
        public float threeMonkeysSpeed;
        public int soulfighters;
        public float totalClicksContainer;

        public bool twitterViewed,
                    youtubeViewed;
    }

    /// <summary>
    /// Because this struct is a field of a class, save() can assign its members in place through
    /// myData.
    /// </summary>
    public DemoData _iUser;
}

/// <summary>
/// An in-memory snapshot shaped like DemoData but without sensitivity or unlocked missions. In this
/// class, only saveOriginalStats writes it and loadOriginalStats reads it.
/// </summary>
public class OriginalStats
{
    public float soundLevel, musicLevel;
    public float souls;
    public float xp;
    public float atk, def, crit;
    public float xpRate, soulsRate;
    public float magnetPower, soulClicker, broker;
    public float soulsMax;
    public float hpMax, xpMax, xpLevel;

    public int chestLevel, selectedLevel;

    public int wardrobeHead, wardrobeBody, wardrobeAccessory;

    public List<Item> inventoryItems;
    public List<BattleUpgrade> battleUpgrades;
    public List<ResourceUpgrade> resourceUpgrades;
    public List<WardrobeItem> wardrobeItems;
    public List<Achievements> achievements;
    public List<string> messageSeen;
    public List<int> newWardrobeItems;

    public Item weaponSlot, armorSlot, necklaceSlot, potionSlot;
    public bool hasWeapon, hasArmor, hasNecklace, hasPotion;

    public List<int> killCount;
    public List<string> mapClearCount;

    public int slotsAvailable;
    public float droneAttackSpeed;
    public string droneName;
    public int soulCrusher;
    public float soulCrusherSpeed;
    public int threeMonkeys;
    public float threeMonkeysSpeed;
    public int soulfighters;
    public float totalClicksContainer;

    public bool twitterViewed,
                youtubeViewed;
}
