/*
 * Holds the game's fixed wardrobe catalogue of cosmetic items and hands items to the player when
 * they are unlocked. The first call to Initialize (from Start or from the WardrobeMapping getter)
 * finds the inventory, player, item database and GameManager objects in the scene, then fills widb
 * with 133 WardrobeItem entries whose IDs run 0 to 132. WardrobeMapping builds an ID-keyed
 * dictionary over that list once and caches it. addWardrobeItem copies a catalogue entry into
 * GameManager's owned list unless an item with that ID is already owned, then triggers the unlock
 * display. In the editor, Start also schedules a pass that runs every item string through
 * LocalizationManager.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Scene component that acts as a single shared instance: other code reaches it through the static
/// Instance and WardrobeMapping members rather than holding a reference. All catalogue data is
/// built in code by loadWardrobeDatabase, so the list exists only after Initialize has run at least
/// once.
/// </summary>
public class WardrobeManager : MonoBehaviour
{
    /// <summary>
    /// Lazily finds the component in the scene and caches it in _instance. If no WardrobeManager is
    /// active in the scene, this returns null, and the next access searches again because nothing
    /// was cached.
    /// </summary>
    public static WardrobeManager Instance
    {
        get
        {
            // Unity's overloaded null check also treats a destroyed component as null, so after
            // the cached object is destroyed the next access searches the scene again instead of
            // returning the dead reference.
            if (_instance == null)
            {
                // FindObjectOfType searches the loaded scene and returns the first match it finds,
                // so with more than one WardrobeManager present, which one becomes the instance is
                // not fixed by this code.
                _instance = FindObjectOfType<WardrobeManager>();
            }
            
            return _instance;
        }
    }

    /// <summary>
    /// ID-to-item lookup over the catalogue, built once on first access and reused afterwards.
    /// Returns null when Instance is null, so callers must handle that case before indexing. Items
    /// added to widb after the first access do not appear here, because the dictionary is never
    /// rebuilt.
    /// </summary>
    public static Dictionary<int, WardrobeItem> WardrobeMapping
    {
        get
        {
            // Reads Instance once into a local so the scene search runs at most once per getter
            // call.
            var instance = Instance;
            if (instance != null)
            {
                // A null dictionary is the only signal that the mapping has not been built yet;
                // once assigned it stays non-null for the life of the component.
                if (instance.wardrobeMapping == null)
                {
                    // initialize in case items haven't been initialized yet
                    instance.Initialize();
                    // Initialize must run before this loop. Otherwise widb could still be empty
                    // and the cached dictionary would stay empty for good, since it is never
                    // rebuilt.
                    instance.wardrobeMapping = new Dictionary<int, WardrobeItem>();
                    // Walks widb in list order. With the 133 entries from loadWardrobeDatabase
                    // this yields 133 keys, 0 to 132, each pointing to the same WardrobeItem
                    // object that widb holds.
                    for (int i = 0; i < instance.widb.Count; i++)
                    {
                        WardrobeItem item = instance.widb[i];
                        // If two entries share an ID, the first one in list order wins and later
                        // ones are silently skipped. Without this check, Dictionary.Add would
                        // throw on the duplicate key.
                        if (!instance.wardrobeMapping.ContainsKey(item.ID))
                        {
                            instance.wardrobeMapping.Add(item.ID, item);
                        }
                    }
                }
                // For example, WardrobeMapping[45] returns the "Riot Gear" body entry, and
                // WardrobeMapping[200] throws KeyNotFoundException because no such ID exists.
                return instance.wardrobeMapping;
            }
            // Reached only when no WardrobeManager could be found in the scene.
            return null;
        }
    }
    
    /// <summary>
    /// The catalogue in insertion order. Because loadWardrobeDatabase adds IDs 0 to 132 in
    /// sequence, each ID currently equals its index. The lookups in this class still go by ID, not
    /// by position.
    /// </summary>
    public List<WardrobeItem> widb = new List<WardrobeItem>();

    /// <summary>
    /// Set by Initialize from the object named "GameManager". addWardrobeItem reads and writes its
    /// wardrobeItems and newWardrobeItems lists, so it must be set before any unlock is attempted.
    /// </summary>
    private GameManager gm;
    /// <summary>
    /// Looked up by tag in Initialize, together with the player and item database references below.
    /// </summary>
    private Inventory inv;
    private ItemDatabase database;
    private Player p;
    /// <summary>
    /// Guards Initialize so the scene lookups and the catalogue fill happen once, even though both
    /// Start and the WardrobeMapping getter call it.
    /// </summary>
    private bool initialized;

    /// <summary>
    /// Backing field for Instance. It is only written by the lazy search in the Instance getter.
    /// </summary>
    private static WardrobeManager _instance;

    /// <summary>
    /// Cache behind WardrobeMapping. It stays null until the first access to that property.
    /// </summary>
    private Dictionary<int, WardrobeItem> wardrobeMapping;

    /// <summary>
    /// Grants the catalogue item with the given ID unless GameManager already lists an owned item
    /// with that ID. Ownership is decided by ID comparison, not by object identity. Worked case:
    /// the first addWardrobeItem(8) copies the Cheesehead entry into gm.wardrobeItems, records 8 in
    /// gm.newWardrobeItems and calls showWardrobeUnlock; a second call with 8 only prints the two
    /// messages and changes nothing.
    /// </summary>
    public void addWardrobeItem(int itemID)
    {
        // Reads the catalogue through Instance, not through this object's own field.
        // FirstOrDefault returns the first entry with a matching ID, or null when the ID is not in
        // the list.
        WardrobeItem wIB = Instance.widb.FirstOrDefault(s => s.ID == itemID);
        // Checks the player's owned list on GameManager, which is the state that persists
        // ownership across calls to this method.
        WardrobeItem wIG = gm.wardrobeItems.FirstOrDefault(s => s.ID == itemID);
        if (wIG != null)
        {
            // Console output only. No exception is thrown and no state changes on the
            // already-owned path.
            print("tried to add:" + itemID);
            print("Don't add because you already own this");
        }
        else
        {
            // Adds the catalogue object itself to the owned list, so the owned entry and widb
            // share one WardrobeItem instance.
            gm.wardrobeItems.Add(wIB);
            // Records only the ID, alongside the item added above, so GameManager can tell which
            // owned items were newly unlocked.
            gm.newWardrobeItems.Add(itemID);
            // Called only after both lists are updated, so the unlock display runs with the new
            // item already present in GameManager's state.
            gm.showWardrobeUnlock();
        }
        
    }

    // Use this for initialization
    void Start()
    {
        // If WardrobeMapping was read before this component's Start ran, Initialize has already
        // done its work and this call returns immediately.
        Initialize();
        
        // The check runs only inside the editor. Invoke calls the method by its string name after
        // 6 seconds, so renaming CheckStringLocalization without updating the string stops the
        // check silently.
        if (Application.isEditor)
            Invoke("CheckStringLocalization", 6);
    }

    /// <summary>
    /// Resolves the scene references and fills the catalogue on the first call; every later call
    /// returns without doing anything.
    /// </summary>
    void Initialize ()
    {
        // Without this guard a second call would append all 133 entries to widb again, leaving
        // every ID in the list twice.
        if (!initialized)
        {
            // The flag is set before the lookups. If a lookup throws partway, for example because
            // no object carries one of the tags, later calls will not retry, and the catalogue
            // fill below will not have happened.
            initialized = true;
            // FindGameObjectWithTag only finds active objects, and the tags "Inventory", "Player"
            // and "Item Database" must be defined in the project's tag list for these lookups to
            // work.
            inv = GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();
            p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
            database = GameObject.FindGameObjectWithTag("Item Database").GetComponent<ItemDatabase>();
            // Found by object name rather than tag, so renaming the GameManager object in the
            // scene breaks this lookup.
            gm = GameObject.Find("GameManager").GetComponent<GameManager>();
        
            // Runs last, after the scene references are set. Nothing in loadWardrobeDatabase
            // itself uses those references.
            loadWardrobeDatabase();   
        }
    }
    
    /// <summary>
    /// Sends the name, description and unlock tooltip of each catalogue entry to
    /// LocalizationManager's item translation lookup. The return values are discarded, so any
    /// effect of this check comes from what GetTranslate_Items does internally for each string.
    /// </summary>
    private void CheckStringLocalization()
    {
        // go through the database, and check to make sure there are valid values within each translation
        
        Debug.Log("Validating WardrobeManager item strings...");
        
        // Covers whatever widb holds when the Invoke fires six seconds after Start, which is
        // normally the full catalogue because Start has already called Initialize.
        foreach (WardrobeItem wearable in widb)
        {
            // Three lookups per item, so the full 133-entry catalogue makes 399 calls in one
            // frame.
            LocalizationManager.Instance.GetTranslate_Items(wearable.name);
            LocalizationManager.Instance.GetTranslate_Items(wearable.description);
            LocalizationManager.Instance.GetTranslate_Items(wearable.unlockToolTip);
        }
    }
    
    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Appends the fixed catalogue in ascending ID order, 0 to 132, with no gaps and no duplicates.
    /// Each entry carries a slot type (head, body or accessory), display strings, an icon key and
    /// four integer buffs that are zero or positive. The unlock conditions appear only as tooltip
    /// text; nothing in this class counts or checks them.
    /// </summary>
    void loadWardrobeDatabase()
    {
        // IDs 0, 1 and 2 give one zero-buff entry named "Empty" for each of the three slot types:
        // head here, then body, then accessory.
        widb.Add(new WardrobeItem() { ID = 0, wardrobeType = WardrobeItem.WardrobeType.head, name = "Empty", description = "Empty", unlockToolTip = "Mean Mcallister acquired this at puberty!", icon = "Crest", buffAttack = 0, buffDefense = 0, buffCritical = 0, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 1, wardrobeType = WardrobeItem.WardrobeType.body, name = "Empty", description = "Empty", unlockToolTip = "Mean Mcallister likes to bench, to keep his manly chest!", icon = "Body", buffAttack = 0, buffDefense = 0, buffCritical = 0, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 2, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Empty", description = "Empty", unlockToolTip = "Mean Mcallister's eyes can cut glass.", icon = "Face", buffAttack = 0, buffDefense = 0, buffCritical = 0, buffHPMax = 0 });
        // First real item. From here, each entry's icon key normally repeats its name, but the two
        // are separate fields and are not always equal.
        widb.Add(new WardrobeItem() { ID = 3, wardrobeType = WardrobeItem.WardrobeType.head, name = "Fedora Hat", description = "A hat for swooning hens.", unlockToolTip = "Defeated x15 Super Agents", icon = "Fedora Hat", buffAttack = 4, buffDefense = 0, buffCritical = 1, buffHPMax = 0 });
        // IDs 4 and 5 are accessory entries that sit between the head and body entries. The
        // catalogue is not grouped by slot type, so code that wants one slot must filter on
        // wardrobeType.
        widb.Add(new WardrobeItem() { ID = 4, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Black Shades", description = "Sun doesn't set on cool.", unlockToolTip = "Cleared Grand Chase Mission 2 times", icon = "Black Shades", buffAttack = 2, buffDefense = 1, buffCritical = 0, buffHPMax = 3 });
        widb.Add(new WardrobeItem() { ID = 5, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "MLG Glasses", description = "Sun doesn't set on cool.", unlockToolTip = "Defeated x9 Trouble Makers", icon = "MLG Glasses", buffAttack = 3, buffDefense = 0, buffCritical = 0, buffHPMax = 0 });
        // Body entry with defense 1, critical 1 and max-HP 3, and zero attack.
        widb.Add(new WardrobeItem() { ID = 6, wardrobeType = WardrobeItem.WardrobeType.body, name = "Jean Vest", description = "A vest made of worn-in denim.", unlockToolTip = "Defeated x3 Red Johns", icon = "Jean Vest", buffAttack = 0, buffDefense = 1, buffCritical = 1, buffHPMax = 3 });
        // IDs 7 through 22 form one unbroken run of head entries.
        widb.Add(new WardrobeItem() { ID = 7, wardrobeType = WardrobeItem.WardrobeType.head, name = "Constable Hat", description = "Taken from a police constable", unlockToolTip = "Defeated x10 Police Constables", icon = "Constable Hat", buffAttack = 0, buffDefense = 1, buffCritical = 0, buffHPMax = 3 });
        widb.Add(new WardrobeItem() { ID = 8, wardrobeType = WardrobeItem.WardrobeType.head, name = "Cheesehead", description = "Authentic Wisconsin Cheese", unlockToolTip = "Collected x50 pieces of cheese", icon = "Cheesehead", buffAttack = 6, buffDefense = 0, buffCritical = 0, buffHPMax = 4 });
        // From ID 9 onward, many entries carry an empty description, which the editor localization
        // pass still sends for lookup.
        widb.Add(new WardrobeItem() { ID = 9, wardrobeType = WardrobeItem.WardrobeType.head, name = "Black Kepi", description = "", unlockToolTip = "Defeated x15 Street Thugs", icon = "Black Kepi", buffAttack = 0, buffDefense = 0, buffCritical = 1, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 10, wardrobeType = WardrobeItem.WardrobeType.head, name = "Propeller Beanie", description = "", unlockToolTip = "Defeated x15 Trouble Makers", icon = "Propeller Beanie", buffAttack = 3, buffDefense = 0, buffCritical = 0, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 11, wardrobeType = WardrobeItem.WardrobeType.head, name = "Gadget Hat", description = "", unlockToolTip = "Defeated Gadget Inspector 4 times", icon = "Gadget Hat", buffAttack = 0, buffDefense = 0, buffCritical = 1, buffHPMax = 3 });
        widb.Add(new WardrobeItem() { ID = 12, wardrobeType = WardrobeItem.WardrobeType.head, name = "Mad Hat", description = "", unlockToolTip = "Defeated Anti Hero 3 times", icon = "Mad Hat", buffAttack = 1, buffDefense = 1, buffCritical = 0, buffHPMax = 3 });
        widb.Add(new WardrobeItem() { ID = 13, wardrobeType = WardrobeItem.WardrobeType.head, name = "Disobey Hat", description = "", unlockToolTip = "Defeated x10 Agents 0s", icon = "Disobey Hat", buffAttack = 0, buffDefense = 1, buffCritical = 0, buffHPMax = 4 });
        widb.Add(new WardrobeItem() { ID = 14, wardrobeType = WardrobeItem.WardrobeType.head, name = "Watch Cap", description = "", unlockToolTip = "Defeated x10 Agents Hydes", icon = "Watch Cap", buffAttack = 0, buffDefense = 1, buffCritical = 1, buffHPMax = 1 });
        widb.Add(new WardrobeItem() { ID = 15, wardrobeType = WardrobeItem.WardrobeType.head, name = "Baseball Cap", description = "", unlockToolTip = "Defeated x25 Young Rioters", icon = "Baseball Cap", buffAttack = 0, buffDefense = 0, buffCritical = 1, buffHPMax = 5 });
        widb.Add(new WardrobeItem() { ID = 16, wardrobeType = WardrobeItem.WardrobeType.head, name = "Riot Helmet", description = "", unlockToolTip = "Defeated x15 Sniper Officers", icon = "Riot Helmet", buffAttack = 0, buffDefense = 2, buffCritical = 0, buffHPMax = 5 });
        widb.Add(new WardrobeItem() { ID = 17, wardrobeType = WardrobeItem.WardrobeType.head, name = "Paper Bag", description = "", unlockToolTip = "Defeated x10 Angry Protestors", icon = "Paper Bag", buffAttack = 5, buffDefense = 0, buffCritical = 0, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 18, wardrobeType = WardrobeItem.WardrobeType.head, name = "Mysterious Hat", description = "", unlockToolTip = "Defeated Mystery 3 times", icon = "Mysterious Hat", buffAttack = 3, buffDefense = 2, buffCritical = 0, buffHPMax = 4 });
        // Worked lookup: WardrobeMapping[19] returns this head entry, whose four buffs are attack
        // 4, defense 2, critical 0 and max-HP 4.
        widb.Add(new WardrobeItem() { ID = 19, wardrobeType = WardrobeItem.WardrobeType.head, name = "Sailor Hat", description = "", unlockToolTip = "Defeated x10 Killer Mouses", icon = "Sailor Hat", buffAttack = 4, buffDefense = 2, buffCritical = 0, buffHPMax = 4 });
        widb.Add(new WardrobeItem() { ID = 20, wardrobeType = WardrobeItem.WardrobeType.head, name = "Captain's Hat", description = "", unlockToolTip = "Defeated x12 Blind Pews", icon = "Captain's Hat", buffAttack = 3, buffDefense = 2, buffCritical = 0, buffHPMax = 6 });
        widb.Add(new WardrobeItem() { ID = 21, wardrobeType = WardrobeItem.WardrobeType.head, name = "Barrel Head", description = "", unlockToolTip = "Defeated x22 Pulpos", icon = "Barrel Head", buffAttack = 6, buffDefense = 2, buffCritical = 2, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 22, wardrobeType = WardrobeItem.WardrobeType.head, name = "Rising Sun Bandana", description = "", unlockToolTip = "Defeated Mr. Great Octopussy 3 times", icon = "Rising Sun Bandana", buffAttack = 2, buffDefense = 2, buffCritical = 2, buffHPMax = 5 });
        // IDs 23 through 33 are all accessory entries.
        widb.Add(new WardrobeItem() { ID = 23, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Round Glasses", description = "", unlockToolTip = "Defeated x15 Educated Hooligans", icon = "Round Glasses", buffAttack = 0, buffDefense = 0, buffCritical = 0, buffHPMax = 3 });
        // Two entries can share a tooltip subject with different counts; compare ID 6 above. Each
        // remains a separate item with its own ID.
        widb.Add(new WardrobeItem() { ID = 24, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Creepy Mask", description = "", unlockToolTip = "Defeated x12 Red Johns", icon = "Creepy Mask", buffAttack = 0, buffDefense = 1, buffCritical = 1, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 25, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Red Spy Goggles", description = "", unlockToolTip = "Defeated x9 Agent Anataks", icon = "Red Spy Goggles", buffAttack = 0, buffDefense = 0, buffCritical = 1, buffHPMax = 4 });
        widb.Add(new WardrobeItem() { ID = 26, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Violet Spy Goggles", description = "", unlockToolTip = "Defeated x5 Agent Etaraks", icon = "Violet Spy Goggles", buffAttack = 4, buffDefense = 0, buffCritical = 1, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 27, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Nimrod's Warhead", description = "", unlockToolTip = "Defeated Project Nimrod 4 times", icon = "Nimrod's Warhead", buffAttack = 4, buffDefense = 1, buffCritical = 0, buffHPMax = 2 });
        widb.Add(new WardrobeItem() { ID = 28, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Red Mempo", description = "", unlockToolTip = "Defeated x30 Masked Hooligans", icon = "Red Mempo", buffAttack = 0, buffDefense = 2, buffCritical = 0, buffHPMax = 5 });
        widb.Add(new WardrobeItem() { ID = 29, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Mouth Cover", description = "", unlockToolTip = "Defeated Elite Officer 3 times", icon = "Mouth Cover", buffAttack = 5, buffDefense = 0, buffCritical = 1, buffHPMax = 2 });
        widb.Add(new WardrobeItem() { ID = 30, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Piercings", description = "", unlockToolTip = "Defeated Johhny The Swollen Rat 5 times", icon = "Piercings", buffAttack = 0, buffDefense = 0, buffCritical = 2, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 31, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Smoking Pipe", description = "", unlockToolTip = "Defeated x5 Blind Pews", icon = "Smoking Pipe", buffAttack = 6, buffDefense = 2, buffCritical = 0, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 32, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Eyepatch", description = "", unlockToolTip = "Collected x3 Eyepatches", icon = "Eyepatch", buffAttack = 0, buffDefense = 0, buffCritical = 2, buffHPMax = 6 });
        widb.Add(new WardrobeItem() { ID = 33, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Skull Face", description = "", unlockToolTip = "Cleared Octopussy Port Mission 2 times", icon = "Skull Face", buffAttack = 1, buffDefense = 2, buffCritical = 0, buffHPMax = 6 });
        // IDs 34 through 49 are all body entries.
        widb.Add(new WardrobeItem() { ID = 34, wardrobeType = WardrobeItem.WardrobeType.body, name = "Hearts Boxers", description = "", unlockToolTip = "Defeated x3 Baby Faces", icon = "Hearts Boxers", buffAttack = 0, buffDefense = 0, buffCritical = 0, buffHPMax = 4 });
        widb.Add(new WardrobeItem() { ID = 35, wardrobeType = WardrobeItem.WardrobeType.body, name = "Detective Coat", description = "", unlockToolTip = "Defeated Gadget Inspector 5 times", icon = "Detective Coat", buffAttack = 1, buffDefense = 1, buffCritical = 0, buffHPMax = 3 });
        widb.Add(new WardrobeItem() { ID = 36, wardrobeType = WardrobeItem.WardrobeType.body, name = "Karategi", description = "", unlockToolTip = "Defeated x9 White Belts", icon = "Karategi", buffAttack = 4, buffDefense = 1, buffCritical = 0, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 37, wardrobeType = WardrobeItem.WardrobeType.body, name = "Bloody Karategi", description = "", unlockToolTip = "Defeated x30 White Belts", icon = "Bloody Karategi", buffAttack = 4, buffDefense = 1, buffCritical = 1, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 38, wardrobeType = WardrobeItem.WardrobeType.body, name = "Black Karategi", description = "", unlockToolTip = "Defeated x15 Black Belts", icon = "Black Karategi", buffAttack = 4, buffDefense = 1, buffCritical = 1, buffHPMax = 3 });
        widb.Add(new WardrobeItem() { ID = 39, wardrobeType = WardrobeItem.WardrobeType.body, name = "Striped Sweater", description = "", unlockToolTip = "Cleared Fight Club Mission 2 times", icon = "Striped Sweater", buffAttack = 4, buffDefense = 0, buffCritical = 0, buffHPMax = 4 });
        widb.Add(new WardrobeItem() { ID = 40, wardrobeType = WardrobeItem.WardrobeType.body, name = "Bubble Jacket", description = "", unlockToolTip = "Defeated x15 Gate Crashers", icon = "Bubble Jacket", buffAttack = 3, buffDefense = 0, buffCritical = 0, buffHPMax = 5 });
        widb.Add(new WardrobeItem() { ID = 41, wardrobeType = WardrobeItem.WardrobeType.body, name = "Puffer Vest", description = "", unlockToolTip = "Defeated x50 Gate Crashers", icon = "Puffer Vest", buffAttack = 2, buffDefense = 0, buffCritical = 0, buffHPMax = 6 });
        widb.Add(new WardrobeItem() { ID = 42, wardrobeType = WardrobeItem.WardrobeType.body, name = "Black Suit", description = "", unlockToolTip = "Collected x25 Black Ties", icon = "Black Suit", buffAttack = 0, buffDefense = 2, buffCritical = 1, buffHPMax = 6 });
        // Body entry whose only non-zero buff is max-HP 8.
        widb.Add(new WardrobeItem() { ID = 43, wardrobeType = WardrobeItem.WardrobeType.body, name = "Black Hoodie", description = "", unlockToolTip = "Defeated x15 Masked Hooligans", icon = "Black Hoodie", buffAttack = 0, buffDefense = 0, buffCritical = 0, buffHPMax = 8 });
        widb.Add(new WardrobeItem() { ID = 44, wardrobeType = WardrobeItem.WardrobeType.body, name = "Troll Gear", description = "", unlockToolTip = "Defeated x10 Internet Trolls", icon = "Troll Gear", buffAttack = 0, buffDefense = 3, buffCritical = 2, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 45, wardrobeType = WardrobeItem.WardrobeType.body, name = "Riot Gear", description = "", unlockToolTip = "Defeated x30 Riot Police", icon = "Riot Gear", buffAttack = 5, buffDefense = 3, buffCritical = 0, buffHPMax = 7 });
        widb.Add(new WardrobeItem() { ID = 46, wardrobeType = WardrobeItem.WardrobeType.body, name = "Elite Riot Gear", description = "", unlockToolTip = "Collected x10 Pink Donuts", icon = "Elite Riot Gear", buffAttack = 6, buffDefense = 2, buffCritical = 0, buffHPMax = 8 });
        widb.Add(new WardrobeItem() { ID = 47, wardrobeType = WardrobeItem.WardrobeType.body, name = "Cheese Carrier", description = "", unlockToolTip = "Defeated x40 Sea Rats", icon = "Cheese Carrier", buffAttack = 0, buffDefense = 2, buffCritical = 0, buffHPMax = 10 });
        widb.Add(new WardrobeItem() { ID = 48, wardrobeType = WardrobeItem.WardrobeType.body, name = "Treasure Chest", description = "", unlockToolTip = "Collected x 50 Crates", icon = "Treasure Chest", buffAttack = 0, buffDefense = 3, buffCritical = 0, buffHPMax = 5 });
        widb.Add(new WardrobeItem() { ID = 49, wardrobeType = WardrobeItem.WardrobeType.body, name = "Sailor Boy", description = "", unlockToolTip = "Cleared Octopussy Port Mission 4 times", icon = "Sailor Boy", buffAttack = 7, buffDefense = 1, buffCritical = 1, buffHPMax = 9 });
        // IDs 50 to 52 return to the head slot, followed by two accessories at 53 and 54.
        widb.Add(new WardrobeItem() { ID = 50, wardrobeType = WardrobeItem.WardrobeType.head, name = "Diver Helmet", description = "", unlockToolTip = "Collected x10 Scaphanders", icon = "Diver Helmet", buffAttack = 0, buffDefense = 3, buffCritical = 0, buffHPMax = 7 });
        widb.Add(new WardrobeItem() { ID = 51, wardrobeType = WardrobeItem.WardrobeType.head, name = "Nasal Helmet", description = "", unlockToolTip = "Defeated x3 Sir Green Serpents", icon = "Nasal Helmet", buffAttack = 7, buffDefense = 2, buffCritical = 0, buffHPMax = 3 });
        widb.Add(new WardrobeItem() { ID = 52, wardrobeType = WardrobeItem.WardrobeType.head, name = "Neposeitune's Crown", description = "", unlockToolTip = "Collected x3 Neposeitune's Crowns", icon = "Neposeitune's Crown", buffAttack = 0, buffDefense = 3, buffCritical = 2, buffHPMax = 7 });
        widb.Add(new WardrobeItem() { ID = 53, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Snorkel", description = "", unlockToolTip = "Cleared Deep Below once", icon = "Snorkel", buffAttack = 1, buffDefense = 3, buffCritical = 0, buffHPMax = 6 });
        widb.Add(new WardrobeItem() { ID = 54, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Hanging Soul", description = "", unlockToolTip = "Defeated x20 Soul Diggers", icon = "Hanging Soul", buffAttack = 6, buffDefense = 3, buffCritical = 0, buffHPMax = 0 });
        // IDs 55 through 58 are body entries. The description text on these entries is passed
        // through the editor localization check like any other string.
        widb.Add(new WardrobeItem() { ID = 55, wardrobeType = WardrobeItem.WardrobeType.body, name = "Shark Fin", description = "A vest made of worn-in denim.", unlockToolTip = "Collected x6 Shark Fins", icon = "Shark Fin", buffAttack = 0, buffDefense = 0, buffCritical = 3, buffHPMax = 11 });
        widb.Add(new WardrobeItem() { ID = 56, wardrobeType = WardrobeItem.WardrobeType.body, name = "Diver Suit", description = "A vest made of worn-in denim.", unlockToolTip = "Collected x30 Scaphanders", icon = "Diver Suit", buffAttack = 8, buffDefense = 5, buffCritical = 0, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 57, wardrobeType = WardrobeItem.WardrobeType.body, name = "Red Scale Armor", description = "A vest made of worn-in denim.", unlockToolTip = "Collected x99 Green Scales", icon = "Red Scale Armor", buffAttack = 0, buffDefense = 5, buffCritical = 0, buffHPMax = 12 });
        widb.Add(new WardrobeItem() { ID = 58, wardrobeType = WardrobeItem.WardrobeType.body, name = "Green Scale Armor", description = "A vest made of worn-in denim.", unlockToolTip = "Collected x50 Green Scales", icon = "Green Scale Armor", buffAttack = 0, buffDefense = 4, buffCritical = 0, buffHPMax = 11 });
        // IDs 59 through 65 are head entries.
        widb.Add(new WardrobeItem() { ID = 59, wardrobeType = WardrobeItem.WardrobeType.head, name = "Sock Hat", description = "", unlockToolTip = "Defeated x15 Frogman", icon = "Sock Hat", buffAttack = 2, buffDefense = 0, buffCritical = 0, buffHPMax = 7 });
        widb.Add(new WardrobeItem() { ID = 60, wardrobeType = WardrobeItem.WardrobeType.head, name = "Cannonball", description = "", unlockToolTip = "Defeated x20 Cannon Loaders", icon = "Cannonball", buffAttack = 1, buffDefense = 0, buffCritical = 0, buffHPMax = 7 });
        widb.Add(new WardrobeItem() { ID = 61, wardrobeType = WardrobeItem.WardrobeType.head, name = "Pirate Bandana", description = "", unlockToolTip = "Defeated x6 Little Corsairs", icon = "Pirate Bandana", buffAttack = 7, buffDefense = 0, buffCritical = 2, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 62, wardrobeType = WardrobeItem.WardrobeType.head, name = "Black Bone Hat", description = "", unlockToolTip = "Collected x25 Pirate Badges", icon = "Black Bone Hat", buffAttack = 5, buffDefense = 3, buffCritical = 0, buffHPMax = 5 });
        widb.Add(new WardrobeItem() { ID = 63, wardrobeType = WardrobeItem.WardrobeType.head, name = "Sombrero", description = "", unlockToolTip = "Collected x50 Tumbleweed", icon = "Sombrero", buffAttack = 0, buffDefense = 0, buffCritical = 2, buffHPMax = 8 });
        widb.Add(new WardrobeItem() { ID = 64, wardrobeType = WardrobeItem.WardrobeType.head, name = "Spooky Hat", description = "", unlockToolTip = "Defeated x30 Maraca Skeletons", icon = "Spooky Hat", buffAttack = 8, buffDefense = 3, buffCritical = 0, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 65, wardrobeType = WardrobeItem.WardrobeType.head, name = "Luchador Mask", description = "", unlockToolTip = "Defeated x4 Luchador Gangs", icon = "Luchador Mask", buffAttack = 2, buffDefense = 3, buffCritical = 2, buffHPMax = 6 });
        // IDs 66 through 71 are accessory entries.
        widb.Add(new WardrobeItem() { ID = 66, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Red Nose", description = "", unlockToolTip = "Defeated x21 Loyal Servants", icon = "Red Nose", buffAttack = 7, buffDefense = 0, buffCritical = 1, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 67, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Pirate Earring", description = "", unlockToolTip = "Defeated Tiny Fuehrer once", icon = "Pirate Earring", buffAttack = 0, buffDefense = 0, buffCritical = 1, buffHPMax = 7 });
        widb.Add(new WardrobeItem() { ID = 68, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Cigar", description = "", unlockToolTip = "Cleared Bachelor's Delight Mission once", icon = "Cigar", buffAttack = 0, buffDefense = 3, buffCritical = 3, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 69, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Outlaw Mustache", description = "", unlockToolTip = "Defeated x12 El Drunkard Outlaws", icon = "Outlaw Mustache", buffAttack = 8, buffDefense = 0, buffCritical = 0, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 70, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Skeletal Mask", description = "", unlockToolTip = "Collected x20 Black Gold", icon = "Skeletal Mask", buffAttack = 0, buffDefense = 2, buffCritical = 0, buffHPMax = 8 });
        widb.Add(new WardrobeItem() { ID = 71, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Sugar Skull", description = "", unlockToolTip = "Defeated x5 Living Dead Swordsmen", icon = "Sugar Skull", buffAttack = 4, buffDefense = 3, buffCritical = 2, buffHPMax = 0 });
        // IDs 72 through 80 are body entries. All four buffs are set explicitly, with zeros where
        // a stat is not raised.
        widb.Add(new WardrobeItem() { ID = 72, wardrobeType = WardrobeItem.WardrobeType.body, name = "Short Shorts", description = "A vest made of worn-in denim.", unlockToolTip = "Collected x15 Pirate Badges", icon = "Short Shorts", buffAttack = 0, buffDefense = 0, buffCritical = 0, buffHPMax = 12 });
        widb.Add(new WardrobeItem() { ID = 73, wardrobeType = WardrobeItem.WardrobeType.body, name = "Training Dummy", description = "A vest made of worn-in denim.", unlockToolTip = "Defeated x15 Training Dummies", icon = "Training Dummy", buffAttack = 5, buffDefense = 5, buffCritical = 0, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 74, wardrobeType = WardrobeItem.WardrobeType.body, name = "Purple Suit", description = "A vest made of worn-in denim.", unlockToolTip = "Defeated x15 Long Legged Mack Daddies", icon = "Purple Suit", buffAttack = 10, buffDefense = 2, buffCritical = 3, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 75, wardrobeType = WardrobeItem.WardrobeType.body, name = "Ruthless Costume", description = "A vest made of worn-in denim.", unlockToolTip = "Defeated Ruthless Papa Toto 2 times", icon = "Ruthless Costume", buffAttack = 6, buffDefense = 5, buffCritical = 2, buffHPMax = 10 });
        widb.Add(new WardrobeItem() { ID = 76, wardrobeType = WardrobeItem.WardrobeType.body, name = "Bandolier", description = "A vest made of worn-in denim.", unlockToolTip = "Cleared Suicide Borderline Mission 2 times", icon = "Bandolier", buffAttack = 2, buffDefense = 3, buffCritical = 0, buffHPMax = 13 });
        // Highest attack so far in the list, 14, paired with defense 6.
        widb.Add(new WardrobeItem() { ID = 77, wardrobeType = WardrobeItem.WardrobeType.body, name = "Outlaw Poncho", description = "A vest made of worn-in denim.", unlockToolTip = "Collected x9 Agave Cactuses", icon = "Outlaw Poncho", buffAttack = 14, buffDefense = 6, buffCritical = 0, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 78, wardrobeType = WardrobeItem.WardrobeType.body, name = "Luchador Costume", description = "A vest made of worn-in denim.", unlockToolTip = "Defeated x20 Purple Luchadores", icon = "Luchador Costume", buffAttack = 0, buffDefense = 1, buffCritical = 3, buffHPMax = 14 });
        widb.Add(new WardrobeItem() { ID = 79, wardrobeType = WardrobeItem.WardrobeType.body, name = "Banditor Outfit", description = "A vest made of worn-in denim.", unlockToolTip = "Collected x3 Krugerrands", icon = "Banditor Outfit", buffAttack = 11, buffDefense = 6, buffCritical = 3, buffHPMax = 5 });
        widb.Add(new WardrobeItem() { ID = 80, wardrobeType = WardrobeItem.WardrobeType.body, name = "Gang Clothes", description = "A vest made of worn-in denim.", unlockToolTip = "Defeated x3 Vato Gangs", icon = "Gang Clothes", buffAttack = 14, buffDefense = 2, buffCritical = 3, buffHPMax = 4 });
        // IDs 81 through 96 form a run of sixteen head entries.
        widb.Add(new WardrobeItem() { ID = 81, wardrobeType = WardrobeItem.WardrobeType.head, name = "Kettle Hat", description = "", unlockToolTip = "Defeated x6 Wobssorcs", icon = "Kettle Hat", buffAttack = 4, buffDefense = 1, buffCritical = 0, buffHPMax = 8 });
        widb.Add(new WardrobeItem() { ID = 82, wardrobeType = WardrobeItem.WardrobeType.head, name = "Pigface Helmet", description = "", unlockToolTip = "Defeated x12 Corrupted Knights", icon = "Pigface Helmet", buffAttack = 0, buffDefense = 3, buffCritical = 2, buffHPMax = 8 });
        widb.Add(new WardrobeItem() { ID = 83, wardrobeType = WardrobeItem.WardrobeType.head, name = "Pumpkin Head", description = "", unlockToolTip = "Defeated x2 Armed Businessmen", icon = "Pumpkin Head", buffAttack = 4, buffDefense = 4, buffCritical = 0, buffHPMax = 4 });
        widb.Add(new WardrobeItem() { ID = 84, wardrobeType = WardrobeItem.WardrobeType.head, name = "Straw Hat", description = "", unlockToolTip = "Defeated x5 Foldons", icon = "Straw Hat", buffAttack = 3, buffDefense = 2, buffCritical = 3, buffHPMax = 2 });
        // Name and icon key differ here ("Bald" against "Skinhead"), so code that loads the icon
        // must use the icon field, not the name.
        widb.Add(new WardrobeItem() { ID = 85, wardrobeType = WardrobeItem.WardrobeType.head, name = "Bald", description = "", unlockToolTip = "Defeated x3 Bill Kisses", icon = "Skinhead", buffAttack = 2, buffDefense = 0, buffCritical = 2, buffHPMax = 9 });
        widb.Add(new WardrobeItem() { ID = 86, wardrobeType = WardrobeItem.WardrobeType.head, name = "Guard Helmet", description = "", unlockToolTip = "Collected x30 Small Crystals", icon = "Guard Helmet", buffAttack = 0, buffDefense = 4, buffCritical = 3, buffHPMax = 7 });
        widb.Add(new WardrobeItem() { ID = 87, wardrobeType = WardrobeItem.WardrobeType.head, name = "Shock Helmet", description = "", unlockToolTip = "Defeated x13 Shock Troopers", icon = "Shock Helmet", buffAttack = 3, buffDefense = 3, buffCritical = 0, buffHPMax = 8 });
        widb.Add(new WardrobeItem() { ID = 88, wardrobeType = WardrobeItem.WardrobeType.head, name = "Single Feather", description = "", unlockToolTip = "Defeated x9 Tomato Recruits", icon = "Single Feather", buffAttack = 0, buffDefense = 0, buffCritical = 3, buffHPMax = 10 });
        widb.Add(new WardrobeItem() { ID = 89, wardrobeType = WardrobeItem.WardrobeType.head, name = "Tomato Head", description = "", unlockToolTip = "Cleared Attack of Tomatoes Mission", icon = "Tomato Head", buffAttack = 1, buffDefense = 4, buffCritical = 0, buffHPMax = 9 });
        // Its unlock tooltip text also appears on ID 119. Tooltips are free text and are not
        // required to be unique, unlike IDs.
        widb.Add(new WardrobeItem() { ID = 90, wardrobeType = WardrobeItem.WardrobeType.head, name = "War Bonnet", description = "", unlockToolTip = "Defeated Little Rain Bringer 2 times", icon = "War Bonnet", buffAttack = 10, buffDefense = 4, buffCritical = 0, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 91, wardrobeType = WardrobeItem.WardrobeType.head, name = "Bison Helmet", description = "", unlockToolTip = "Defeated x18 Sitting Bison", icon = "Bison Helmet", buffAttack = 10, buffDefense = 0, buffCritical = 3, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 92, wardrobeType = WardrobeItem.WardrobeType.head, name = "Slicked Back Hair", description = "", unlockToolTip = "Defeated x2 Money Tontanas", icon = "Slicked Back Hair", buffAttack = 4, buffDefense = 1, buffCritical = 0, buffHPMax = 10 });
        widb.Add(new WardrobeItem() { ID = 93, wardrobeType = WardrobeItem.WardrobeType.head, name = "Gangster Hat", description = "", unlockToolTip = "Defeated x10 Hired Gangsters", icon = "Gangster Hat", buffAttack = 2, buffDefense = 4, buffCritical = 0, buffHPMax = 8 });
        widb.Add(new WardrobeItem() { ID = 94, wardrobeType = WardrobeItem.WardrobeType.head, name = "Wolf Head", description = "", unlockToolTip = "Defeated x20 Nard Dogs", icon = "Wolf Head", buffAttack = 5, buffDefense = 4, buffCritical = 3, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 95, wardrobeType = WardrobeItem.WardrobeType.head, name = "Top Hat", description = "", unlockToolTip = "Defeated Dr Spritzel once", icon = "Top Hat", buffAttack = 6, buffDefense = 2, buffCritical = 2, buffHPMax = 10 });
        widb.Add(new WardrobeItem() { ID = 96, wardrobeType = WardrobeItem.WardrobeType.head, name = "Red Star Hat", description = "", unlockToolTip = "Defeated x20 Puppet Assassins", icon = "Red Star Hat", buffAttack = 7, buffDefense = 5, buffCritical = 0, buffHPMax = 11 });
        // IDs 97 and 98 are accessories, followed by head entries at 99 and 100.
        widb.Add(new WardrobeItem() { ID = 97, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Aviator Goggles", description = "", unlockToolTip = "Defeated x15 Trooper Pilots", icon = "Aviator Goggles", buffAttack = 0, buffDefense = 3, buffCritical = 3, buffHPMax = 11 });
        widb.Add(new WardrobeItem() { ID = 98, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Aviator Sunglasses", description = "", unlockToolTip = "Defeated x20 Assault Troopers", icon = "Aviator Sunglasses", buffAttack = 6, buffDefense = 2, buffCritical = 0, buffHPMax = 11 });
        widb.Add(new WardrobeItem() { ID = 99, wardrobeType = WardrobeItem.WardrobeType.head, name = "Robot Head", description = "", unlockToolTip = "Collected x50 Cogwheels", icon = "Robot Head", buffAttack = 3, buffDefense = 5, buffCritical = 1, buffHPMax = 11 });
        widb.Add(new WardrobeItem() { ID = 100, wardrobeType = WardrobeItem.WardrobeType.head, name = "Stone Totem", description = "", unlockToolTip = "Defeated Scumbag Eerwin 5 times", icon = "Stone Totem", buffAttack = 0, buffDefense = 3, buffCritical = 0, buffHPMax = 7 });
        // IDs 101 and 102 are accessories, ID 103 is a head entry, then 104 through 110 are
        // accessories.
        widb.Add(new WardrobeItem() { ID = 101, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Pig Snout", description = "", unlockToolTip = "Defeated x15 Beantroopers", icon = "Pig Snout", buffAttack = 0, buffDefense = 2, buffCritical = 0, buffHPMax = 9 });
        widb.Add(new WardrobeItem() { ID = 102, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Straw", description = "", unlockToolTip = "Collected x5 Golden Straws", icon = "Straw", buffAttack = 9, buffDefense = 0, buffCritical = 0, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 103, wardrobeType = WardrobeItem.WardrobeType.head, name = "Horns", description = "", unlockToolTip = "Collected x3 Golden Eggs", icon = "Horns", buffAttack = 8, buffDefense = 0, buffCritical = 3, buffHPMax = 5 });
        widb.Add(new WardrobeItem() { ID = 104, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Half Glass", description = "", unlockToolTip = "Defeated x30 Prison Guards", icon = "Half Glass", buffAttack = 0, buffDefense = 4, buffCritical = 3, buffHPMax = 0 });
        // Accessory with attack 9 and max-HP 9, and zero defense and critical.
        widb.Add(new WardrobeItem() { ID = 105, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Bionic Eye", description = "", unlockToolTip = "Defeated Insurance Scammer 2 times", icon = "Bionic Eye", buffAttack = 9, buffDefense = 0, buffCritical = 0, buffHPMax = 9 });
        widb.Add(new WardrobeItem() { ID = 106, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Evil Smile", description = "", unlockToolTip = "Defeated x6 Alpha Gangsters", icon = "Evil Smile", buffAttack = 0, buffDefense = 0, buffCritical = 3, buffHPMax = 10 });
        widb.Add(new WardrobeItem() { ID = 107, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Glowing Eyes", description = "", unlockToolTip = "Defeated Sleep Paralysis once", icon = "Glowing Eyes", buffAttack = 0, buffDefense = 5, buffCritical = 0, buffHPMax = 11 });
        widb.Add(new WardrobeItem() { ID = 108, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Mempo", description = "", unlockToolTip = "Cleared Elite Fight Club Mission once", icon = "Mempo", buffAttack = 10, buffDefense = 5, buffCritical = 0, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 109, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Pilot Mustache", description = "", unlockToolTip = "Defeated x20 Troubleshooters", icon = "Pilot Mustache", buffAttack = 11, buffDefense = 2, buffCritical = 3, buffHPMax = 4 });
        widb.Add(new WardrobeItem() { ID = 110, wardrobeType = WardrobeItem.WardrobeType.accessory, name = "Mysterious Mask", description = "", unlockToolTip = "Defeated Mysterious M 5 times", icon = "Mysterious Mask", buffAttack = 9, buffDefense = 5, buffCritical = 0, buffHPMax = 3 });
        // IDs 111 through 129 are all body entries and hold the largest buff values in the
        // catalogue.
        widb.Add(new WardrobeItem() { ID = 111, wardrobeType = WardrobeItem.WardrobeType.body, name = "Corrupted Plate Armor", description = "", unlockToolTip = "Defeated x7 Undertaker Arms", icon = "Corrupted Plate Armor", buffAttack = 2, buffDefense = 6, buffCritical = 0, buffHPMax = 14 });
        widb.Add(new WardrobeItem() { ID = 112, wardrobeType = WardrobeItem.WardrobeType.body, name = "Plate Armor", description = "", unlockToolTip = "Cleared Jonah's Adventure Mission once", icon = "Plate Armor", buffAttack = 0, buffDefense = 6, buffCritical = 2, buffHPMax = 14 });
        widb.Add(new WardrobeItem() { ID = 113, wardrobeType = WardrobeItem.WardrobeType.body, name = "Scottish Kilt", description = "", unlockToolTip = "Defeated Big Bad Wolf 3 times", icon = "Scotish Kilt", buffAttack = 4, buffDefense = 0, buffCritical = 4, buffHPMax = 16 });
        widb.Add(new WardrobeItem() { ID = 114, wardrobeType = WardrobeItem.WardrobeType.body, name = "Peasant Clothes", description = "", unlockToolTip = "Defeated x8 Dan De Lions", icon = "Peasant Clothes", buffAttack = 16, buffDefense = 0, buffCritical = 2, buffHPMax = 0 });
        widb.Add(new WardrobeItem() { ID = 115, wardrobeType = WardrobeItem.WardrobeType.body, name = "Gray Cloak", description = "", unlockToolTip = "Defeated x15 Eldars Barrics", icon = "Gray Cloak", buffAttack = 5, buffDefense = 7, buffCritical = 0, buffHPMax = 10 });
        widb.Add(new WardrobeItem() { ID = 116, wardrobeType = WardrobeItem.WardrobeType.body, name = "Prison Uniform", description = "", unlockToolTip = "Defeated x10 Prison Mikes", icon = "Prison Uniform", buffAttack = 4, buffDefense = 5, buffCritical = 4, buffHPMax = 5 });
        widb.Add(new WardrobeItem() { ID = 117, wardrobeType = WardrobeItem.WardrobeType.body, name = "Guard Armor", description = "", unlockToolTip = "Defeated x25 Prison Wardens", icon = "Guard Armor", buffAttack = 12, buffDefense = 0, buffCritical = 0, buffHPMax = 16 });
        widb.Add(new WardrobeItem() { ID = 118, wardrobeType = WardrobeItem.WardrobeType.body, name = "Shock Gear", description = "", unlockToolTip = "Cleared Prison Break Mission 2 times", icon = "Shock Gear", buffAttack = 0, buffDefense = 7, buffCritical = 0, buffHPMax = 16 });
        widb.Add(new WardrobeItem() { ID = 119, wardrobeType = WardrobeItem.WardrobeType.body, name = "Tribal Clothes", description = "", unlockToolTip = "Defeated Little Rain Bringer 2 times", icon = "Tribal Clothes", buffAttack = 14, buffDefense = 7, buffCritical = 0, buffHPMax = 4 });
        widb.Add(new WardrobeItem() { ID = 120, wardrobeType = WardrobeItem.WardrobeType.body, name = "Chief's Bone Vest", description = "", unlockToolTip = "Defeated Raging Vegetarian Chief Bullrock 2 times", icon = "Chief's Bone Vest", buffAttack = 0, buffDefense = 8, buffCritical = 4, buffHPMax = 18 });
        widb.Add(new WardrobeItem() { ID = 121, wardrobeType = WardrobeItem.WardrobeType.body, name = "Black Tuxedo", description = "", unlockToolTip = "Defeated Evil Mastermind once", icon = "Black Tuxedo", buffAttack = 0, buffDefense = 8, buffCritical = 0, buffHPMax = 16 });
        widb.Add(new WardrobeItem() { ID = 122, wardrobeType = WardrobeItem.WardrobeType.body, name = "White Tuxedo", description = "", unlockToolTip = "Defeated Money Tontana 2 times", icon = "White Tuxedo", buffAttack = 15, buffDefense = 0, buffCritical = 0, buffHPMax = 15 });
        widb.Add(new WardrobeItem() { ID = 123, wardrobeType = WardrobeItem.WardrobeType.body, name = "Red Tuxedo", description = "", unlockToolTip = "Collected x3 Red Headphones", icon = "Red Tuxedo", buffAttack = 6, buffDefense = 8, buffCritical = 4, buffHPMax = 6 });
        widb.Add(new WardrobeItem() { ID = 124, wardrobeType = WardrobeItem.WardrobeType.body, name = "Assassin Clothes", description = "", unlockToolTip = "Defeated x5 Elite Assassins", icon = "Assassin Clothes", buffAttack = 0, buffDefense = 8, buffCritical = 0, buffHPMax = 18 });
        // Highest single attack value in the list, 19.
        widb.Add(new WardrobeItem() { ID = 125, wardrobeType = WardrobeItem.WardrobeType.body, name = "Lederhosen", description = "", unlockToolTip = "Defeated Fat Onkel 2 times", icon = "Lederhosen", buffAttack = 19, buffDefense = 5, buffCritical = 0, buffHPMax = 14 });
        widb.Add(new WardrobeItem() { ID = 126, wardrobeType = WardrobeItem.WardrobeType.body, name = "Elite Karategi", description = "", unlockToolTip = "Defeated Sleep Paralysis 3 times", icon = "Elite Karategi", buffAttack = 7, buffDefense = 9, buffCritical = 3, buffHPMax = 20 });
        widb.Add(new WardrobeItem() { ID = 127, wardrobeType = WardrobeItem.WardrobeType.body, name = "Yellow Suit", description = "", unlockToolTip = "Defeated x15 Force Marines", icon = "Yellow Suit", buffAttack = 15, buffDefense = 2, buffCritical = 0, buffHPMax = 15 });
        widb.Add(new WardrobeItem() { ID = 128, wardrobeType = WardrobeItem.WardrobeType.body, name = "Aviator Jacket", description = "", unlockToolTip = "Defeated Tico Noscani 2 times", icon = "Aviator Jacket", buffAttack = 6, buffDefense = 9, buffCritical = 5, buffHPMax = 0 });
        // Worked lookup: addWardrobeItem(129) adds this entry to the owned list, with attack 10,
        // defense 9, critical 1 and max-HP 20.
        widb.Add(new WardrobeItem() { ID = 129, wardrobeType = WardrobeItem.WardrobeType.body, name = "Buster Armor", description = "", unlockToolTip = "Defeated Dr. Buster 3 times", icon = "Buster Armor", buffAttack = 10, buffDefense = 9, buffCritical = 1, buffHPMax = 20 });
        // The final three IDs, 130 to 132, are head entries with small buffs. ID 132 is the last
        // one, so the list holds 133 items in total.
        widb.Add(new WardrobeItem() { ID = 130, wardrobeType = WardrobeItem.WardrobeType.head, name = "Mr Mark Head", description = "", unlockToolTip = "Defeated Educated Hooligan 20 times", icon = "Mr Mark Head", buffAttack = 2, buffDefense = 1, buffCritical = 1, buffHPMax = 1 });
        widb.Add(new WardrobeItem() { ID = 131, wardrobeType = WardrobeItem.WardrobeType.head, name = "Septic Eye", description = "", unlockToolTip = "Defeated Baby Face 5 times", icon = "Septic Eye", buffAttack = 2, buffDefense = 1, buffCritical = 1, buffHPMax = 2 });
        // Last entry. Adding a new item means appending a line with ID 133 or higher. Reusing an
        // existing ID makes WardrobeMapping keep only the first entry with that ID, and makes
        // addWardrobeItem take the first entry found.
        widb.Add(new WardrobeItem() { ID = 132, wardrobeType = WardrobeItem.WardrobeType.head, name = "Famous", description = "", unlockToolTip = "Defeated Police Constable 1 time", icon = "Famous", buffAttack = 2, buffDefense = 1, buffCritical = 1, buffHPMax = 3 });
    }
}
