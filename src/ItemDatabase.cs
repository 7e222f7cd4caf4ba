/*
 * Builds the game's item catalogue in memory from hard-coded entries and exposes it as the public
 * items list. Awake calls loadAllItems, which appends every entry and then sorts the list by ID so
 * that an item's index equals its ID. Start keeps the component's GameObject alive across scene
 * loads and, only inside the editor, schedules a single pass that sends each item's name and
 * description to LocalizationManager and logs a warning when a result contains MISSING. When
 * showEditingTools is on, OnGUI draws a button that reorders the list by item type, and the
 * index-equals-ID layout no longer holds for the rest of the run.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System.Xml.Serialization;

/// <summary>
/// A MonoBehaviour, so Unity creates it as a component on a GameObject and drives it through Awake,
/// Start and OnGUI. Each instance builds its own separate items list in its own Awake.
/// </summary>
public class ItemDatabase : MonoBehaviour
{
    /// <summary>
    /// Read on every OnGUI call, and the Sort List button is drawn only while it is true. Unity
    /// serializes public fields, so it can be switched in the Inspector; otherwise it starts false.
    /// </summary>
    public bool showEditingTools;
    /// <summary>
    /// After Awake this holds 79 entries, with items[k].ID equal to k for every k from 0 to 78,
    /// until the Sort List button swaps in a list ordered by type. OnGUI empties the old list
    /// object before replacing it, so code that stored a reference to the earlier list would then
    /// be holding an empty list.
    /// </summary>
    public List<Item> items = new List<Item>();
    private List<Item> sorted = new List<Item>();

    // Fills the catalogue before any Start or save load reads it.
    private void Awake()
    {
        // Awake runs when the GameObject becomes active even if this component is disabled, so the
        // catalogue is filled either way. Start and the localization check run only for an enabled
        // component.
        loadAllItems();
    }

    /// <summary>
    /// Runs once, after Awake and before the component's first Update, and only while the component
    /// is enabled.
    /// </summary>
    private void Start()
    {
        // This is applied in Start, so the GameObject is protected from scene unloads only from
        // its first Start on. A scene change before that point still destroys it along with its
        // catalogue.
        DontDestroyOnLoad(this);

        // Application.isEditor is true only when running inside the Unity editor, so built players
        // never schedule the localization pass.
        if (Application.isEditor)
        {
            // Invoke finds the method by this string at run time, so renaming
            // CheckStringLocalization without changing the string stops the check from running,
            // and the compiler won't report it. The delay is counted in scaled game time, so the
            // call waits for as long as Time.timeScale stays at zero.
            Invoke("CheckStringLocalization", 7f);
        }
    }

    /// <summary>
    /// Reached only through the Invoke in Start. It reads items and LocalizationManager but changes
    /// nothing, so its only effect is console output.
    /// </summary>
    private void CheckStringLocalization()
    {
        // Marks the start of the pass in the console; the warnings that follow it come from the
        // loop below.
        Debug.Log("Validating ItemDatabase item strings...");

        // The reported number is the list position, which is the item ID until the list is sorted
        // by type, so after sorting the same item reports a different number.
        for (int i = 0; i < items.Count; i++)
        {
            Item item = items[i];
            // The English name and description stored in each entry are passed in as lookup keys.
            // Editing either text in loadAllItems therefore changes the key that
            // GetTranslate_Items receives for that item.
            string name = LocalizationManager.Instance.GetTranslate_Items(item.name);
            string desc = LocalizationManager.Instance.GetTranslate_Items(item.description);
            // String.Contains with a string argument is an ordinal, case-sensitive match, so only
            // the uppercase word MISSING anywhere in either result triggers the warning. When both
            // strings fail, the item still gets a single warning.
            if (name.Contains("MISSING") || desc.Contains("MISSING"))
            {
                // The message carries only the index. It doesn't say whether the name, the
                // description or both failed, so tracing it means reading items[i] as the list
                // stood at the time of the pass.
                Debug.LogWarning("Item #" + i + " missing localized string");
            }
        }
    }

    /// <summary>
    /// Unity's immediate-mode GUI can call this several times per frame, once per GUI event such as
    /// layout and repaint. There is no editor check here, so a player build also shows the button
    /// whenever showEditingTools is true.
    /// </summary>
    void OnGUI()
    {
        if (showEditingTools)
        {
            // The rectangle is in screen pixels from the top-left corner: x 130, y 10, 200 wide
            // and 30 tall. GUI.Button returns true only for the event in which the click
            // completes, so each click sorts once, even though OnGUI runs many times per frame.
            if (GUI.Button(new Rect(130, 10, 200, 30), "Sort List"))
            {
                // OrderBy is a stable sort that uses the default string comparer on itemType, so
                // the groups come out as Armor, Junk, Necklace, Potion, Weapon, and within each
                // group items keep their current order. Starting from the ID-sorted list, indexes
                // 0 to 11 become armour (IDs 30 to 41), 12 to 34 junk (54 to 76), 35 to 46
                // necklaces (18 to 29), 47 to 58 potions (42 to 53) and 59 to 78 weapons, so
                // Broken Bottles, ID 0, moves to index 59. ToList builds a new list before the old
                // one is touched.
                var sortedItems = items.OrderBy(item => item.itemType).ToList();
                // Empties the old list object before the field is pointed at the new one, so that
                // object ends up with no items rather than the unsorted catalogue.
                items.Clear();
                // Clicking again sorts an already grouped list. The sort is stable, so the order
                // doesn't change. Nothing in this class restores the ID order afterwards.
                items = sortedItems;
            }
        }
    }

    /// <summary>
    /// Appends the built-in catalogue in a fixed order: weapons, necklaces, armour, potions, then
    /// junk, and then orders it by ID, so items[ID] is the item with that ID. Calling it again adds
    /// a second copy of every entry, because nothing clears the list first.
    /// </summary>
    void loadAllItems()
    {
        // In every entry the icon string is the same as the name, slot is Item.Slot.weapon, and
        // buffXPRate and buffSoulsRate are 0. The category is carried by itemType. This entry, ID
        // 0, is the only one whose equipmentType is set to a non-empty value ("swords"). Add order
        // doesn't decide the final position, because the sort at the end of the method places
        // every entry by its ID.
        items.Add(new Item
        {
            ID = 0,
            itemType = "Weapon",
            equipmentType = "swords",
            slot = Item.Slot.weapon,
            name = "Broken Bottles",
            description = "Primitive melee weapon. Mostly used in bar fights.",
            icon = "Broken Bottles",
            cost = 5f,
            buffAttack = 1f,
            buffDefense = 0f,
            buffCritical = 1f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 1,
            itemGrade = "Common"
        });
        // IDs 0 to 8 form the Common and Unique weapon line. With each step up in ID, buffAttack
        // rises by one (1 to 9), cost rises (5, 7, 9, 14, 24, 34, 44, 54, 64) and requiredLevel
        // rises (1, 4, 8, 10, 14, 18, 20, 24, 28). Every third entry (IDs 2, 5 and 8) is graded
        // Unique and the rest are Common.
        items.Add(new Item
        {
            ID = 1,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Cheap Handgun",
            description = "Shoot your enemies with this.",
            icon = "Cheap Handgun",
            cost = 7f,
            buffAttack = 2f,
            buffDefense = 0f,
            buffCritical = 1f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 4,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 2,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "9mm Pistol",
            description = "Ready to go off any minute so you feel it.",
            icon = "9mm Pistol",
            cost = 9f,
            buffAttack = 3f,
            buffDefense = 0f,
            buffCritical = 2f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 8,
            itemGrade = "Unique"
        });
        items.Add(new Item
        {
            ID = 3,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Flintlock Pistol",
            description = "Captain's self defense tool",
            icon = "Flintlock Pistol",
            cost = 14f,
            buffAttack = 4f,
            buffDefense = 0f,
            buffCritical = 2f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 10,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 4,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Steel Pipes",
            description = "",
            icon = "Steel Pipes",
            cost = 24f,
            buffAttack = 5f,
            buffDefense = 0f,
            buffCritical = 2f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 14,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 5,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Pirate Flintlock",
            description = "",
            icon = "Pirate Flintlock",
            cost = 34f,
            buffAttack = 6f,
            buffDefense = 0f,
            buffCritical = 3f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 18,
            itemGrade = "Unique"
        });
        items.Add(new Item
        {
            ID = 6,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Chrome Pistol",
            description = "",
            icon = "Chrome Pistol",
            cost = 44f,
            buffAttack = 7f,
            buffDefense = 0f,
            buffCritical = 3f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 20,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 7,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Falchions",
            description = "Cut your way out of troubles.",
            icon = "Falchions",
            cost = 54f,
            buffAttack = 8f,
            buffDefense = 0f,
            buffCritical = 3f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 24,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 8,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Retro Chrome",
            description = "Obtained from aliens back in the 80s. It might look funny but it still packs a punch.",
            icon = "Retro Chrome",
            cost = 64f,
            buffAttack = 9f,
            buffDefense = 0f,
            buffCritical = 4f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 28,
            itemGrade = "Unique"
        });
        // IDs 9 to 14 are the Rare weapons. requiredLevel goes from 5 to 30 in steps of 5,
        // buffAttack runs 3, 5, 6, 8, 9, 11, and buffCritical runs 4, 4, 6, 6, 7, 7. Rare weapons
        // thus carry more critical than Common weapons at a similar level; at level 10, for
        // example, Sabres has critical 4 and Flintlock Pistol has 2.
        items.Add(new Item
        {
            ID = 9,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Machetes",
            description = "The user must have a deadly attitude.",
            icon = "Machetes",
            cost = 10f,
            buffAttack = 3f,
            buffDefense = 0f,
            buffCritical = 4f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 5,
            itemGrade = "Rare"
        });
        items.Add(new Item
        {
            ID = 10,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Sabres",
            description = "",
            icon = "Sabres",
            cost = 15f,
            buffAttack = 5f,
            buffDefense = 0f,
            buffCritical = 4f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 10,
            itemGrade = "Rare"
        });
        items.Add(new Item
        {
            ID = 11,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Udar Revolver",
            description = "",
            icon = "Udar Revolver",
            cost = 18f,
            buffAttack = 6f,
            buffDefense = 0f,
            buffCritical = 6f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 15,
            itemGrade = "Rare"
        });
        items.Add(new Item
        {
            ID = 12,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Razor Swords",
            description = "Sharper than razor blade",
            icon = "Razor Swords",
            cost = 35f,
            buffAttack = 8f,
            buffDefense = 0f,
            buffCritical = 6f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 20,
            itemGrade = "Rare"
        });
        items.Add(new Item
        {
            ID = 13,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Riot Batons",
            description = "Beat the s*@t out of anyone who's resisting!",
            icon = "Riot Batons",
            cost = 40f,
            buffAttack = 9f,
            buffDefense = 0f,
            buffCritical = 7f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 25,
            itemGrade = "Rare"
        });
        items.Add(new Item
        {
            ID = 14,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Mouse Gun",
            description = "",
            icon = "Mouse Gun",
            cost = 70f,
            buffAttack = 11f,
            buffDefense = 0f,
            buffCritical = 7f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 30,
            itemGrade = "Rare"
        });
        // IDs 15 to 17 are the Very Rare weapons, at requiredLevel 10, 20 and 30. This entry's
        // buffCritical of 20 is the highest critical value of any entry in the catalogue; the next
        // highest is 10, on ID 17.
        items.Add(new Item
        {
            ID = 15,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Gadget Swords",
            description = "",
            icon = "Gadget Swords",
            cost = 20f,
            buffAttack = 3f,
            buffDefense = 0f,
            buffCritical = 20f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 10,
            itemGrade = "Very Rare"
        });
        items.Add(new Item
        {
            ID = 16,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Conductor",
            description = "",
            icon = "Conductor",
            cost = 40f,
            buffAttack = 9f,
            buffDefense = 0f,
            buffCritical = 9f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 20,
            itemGrade = "Very Rare"
        });
        items.Add(new Item
        {
            ID = 17,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Sawed off Shotgun",
            description = "",
            icon = "Sawed off Shotgun",
            cost = 80f,
            buffAttack = 12f,
            buffDefense = 0f,
            buffCritical = 10f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 30,
            itemGrade = "Very Rare"
        });
        // These two weapons carry IDs 77 and 78 but are added before ID 18; the sort at the end
        // puts them at indexes 77 and 78.
        items.Add(new Item
        {
            ID = 77,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Boxing Gloves",
            description = "",
            icon = "Boxing Gloves",
            cost = 9f,
            buffAttack = 3f,
            buffDefense = 0f,
            buffCritical = 2f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 8,
            itemGrade = "Common"
        });
        // Every numeric field and the grade match ID 77, and only the name and icon differ. These
        // values are also the same as ID 2, apart from ID 2 being graded Unique.
        items.Add(new Item
        {
            ID = 78,
            itemType = "Weapon",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Hand Wrap",
            description = "",
            icon = "Hand Wrap",
            cost = 9f,
            buffAttack = 3f,
            buffDefense = 0f,
            buffCritical = 2f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 8,
            itemGrade = "Common"
        });
        // IDs 18 to 29 are necklaces. Each one sets exactly one of its six buff fields above zero:
        // attack, defense, critical or HPMax. IDs 18 to 23 alternate Common and Unique with
        // requiredLevel 5, 10, 15, 20, 25, 30. IDs 24 to 26 are Rare and 27 to 29 are Very Rare,
        // each group at levels 10, 20 and 30.
        items.Add(new Item
        {
            ID = 18,
            itemType = "Necklace",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Wooden Necklace",
            description = "Handcarved wooden necklace",
            icon = "Wooden Necklace",
            cost = 3f,
            buffAttack = 1f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 5,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 19,
            itemType = "Necklace",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Stone Necklace",
            description = "",
            icon = "Stone Necklace",
            cost = 5f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 25f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 10,
            itemGrade = "Unique"
        });
        items.Add(new Item
        {
            ID = 20,
            itemType = "Necklace",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Feather Necklace",
            description = "",
            icon = "Feather Necklace",
            cost = 5f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 2f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 15,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 21,
            itemType = "Necklace",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Silver Necklace",
            description = "",
            icon = "Silver Necklace",
            cost = 22f,
            buffAttack = 0f,
            buffDefense = 2f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 20,
            itemGrade = "Unique"
        });
        // A buffAttack of 10 is the largest attack on any necklace. Among weapons, only IDs 14 and
        // 17 go above it, with 11 and 12.
        items.Add(new Item
        {
            ID = 22,
            itemType = "Necklace",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Wooden Cross",
            description = "",
            icon = "Wooden Cross",
            cost = 42f,
            buffAttack = 10f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 25,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 23,
            itemType = "Necklace",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Hippie Necklace",
            description = "",
            icon = "Hippie Necklace",
            cost = 53f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 95f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 30,
            itemGrade = "Unique"
        });
        items.Add(new Item
        {
            ID = 24,
            itemType = "Necklace",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Blank Dog Tag",
            description = "",
            icon = "Blank Dog Tag",
            cost = 12f,
            buffAttack = 2f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 10,
            itemGrade = "Rare"
        });
        items.Add(new Item
        {
            ID = 25,
            itemType = "Necklace",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Silver Dog Tag",
            description = "",
            icon = "Silver Dog Tag",
            cost = 32f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 60f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 20,
            itemGrade = "Rare"
        });
        items.Add(new Item
        {
            ID = 26,
            itemType = "Necklace",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Bling Bling Necklace",
            description = "",
            icon = "Bling Bling Necklace",
            cost = 62f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 5f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 30,
            itemGrade = "Rare"
        });
        items.Add(new Item
        {
            ID = 27,
            itemType = "Necklace",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Golden Dog Tag",
            description = "",
            icon = "Golden Dog Tag",
            cost = 17f,
            buffAttack = 3f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 10,
            itemGrade = "Very Rare"
        });
        // A buffHPMax of 100 is the largest HPMax bonus in the whole catalogue, at level 20. The
        // Unique necklace at level 30, ID 23, gives 95.
        items.Add(new Item
        {
            ID = 28,
            itemType = "Necklace",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Bullet Necklace",
            description = "",
            icon = "Bullet Necklace",
            cost = 37f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 100f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 20,
            itemGrade = "Very Rare"
        });
        items.Add(new Item
        {
            ID = 29,
            itemType = "Necklace",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Golden Chain",
            description = "",
            icon = "Golden Chain",
            cost = 67f,
            buffAttack = 0f,
            buffDefense = 4f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 30,
            itemGrade = "Very Rare"
        });
        // IDs 30 to 41 are armour. Only buffDefense and buffHPMax are set, and attack and critical
        // stay 0 in all twelve. IDs 30 to 35 alternate Common and Unique at levels 5 to 30 in
        // steps of 5, with defense 1, 2, 2, 3, 3, 4 and HPMax 10 to 60 in steps of 10. IDs 36 to
        // 38 (Rare) and 39 to 41 (Very Rare) sit at levels 10, 20 and 30.
        items.Add(new Item
        {
            ID = 30,
            itemType = "Armor",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "White Shirt",
            description = "",
            icon = "White Shirt",
            cost = 4f,
            buffAttack = 0f,
            buffDefense = 1f,
            buffCritical = 0f,
            buffHPMax = 10f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 5,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 31,
            itemType = "Armor",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Long Sleeved Shirt",
            description = "",
            icon = "Long Sleeved Shirt",
            cost = 6f,
            buffAttack = 0f,
            buffDefense = 2f,
            buffCritical = 0f,
            buffHPMax = 20f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 10,
            itemGrade = "Unique"
        });
        items.Add(new Item
        {
            ID = 32,
            itemType = "Armor",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Pink Shirt",
            description = "",
            icon = "Pink Shirt",
            cost = 13f,
            buffAttack = 0f,
            buffDefense = 2f,
            buffCritical = 0f,
            buffHPMax = 30f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 15,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 33,
            itemType = "Armor",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Padded Shirt",
            description = "",
            icon = "Padded Shirt",
            cost = 23f,
            buffAttack = 0f,
            buffDefense = 3f,
            buffCritical = 0f,
            buffHPMax = 40f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 20,
            itemGrade = "Unique"
        });
        items.Add(new Item
        {
            ID = 34,
            itemType = "Armor",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Leather Vest",
            description = "",
            icon = "Leather Vest",
            cost = 43f,
            buffAttack = 0f,
            buffDefense = 3f,
            buffCritical = 0f,
            buffHPMax = 50f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 25,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 35,
            itemType = "Armor",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Black Leather Vest",
            description = "",
            icon = "Black Leather Vest",
            cost = 54f,
            buffAttack = 0f,
            buffDefense = 4f,
            buffCritical = 0f,
            buffHPMax = 60f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 30,
            itemGrade = "Unique"
        });
        // The Rare armour line starts here. At level 10 it gives defense 3 and HPMax 45, against
        // defense 2 and HPMax 20 on the Unique shirt at the same level, ID 31.
        items.Add(new Item
        {
            ID = 36,
            itemType = "Armor",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "MMA Fighter Shirt",
            description = "",
            icon = "MMA Fighter Shirt",
            cost = 14f,
            buffAttack = 0f,
            buffDefense = 3f,
            buffCritical = 0f,
            buffHPMax = 45f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 10,
            itemGrade = "Rare"
        });
        items.Add(new Item
        {
            ID = 37,
            itemType = "Armor",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Cardboard Armor",
            description = "",
            icon = "Cardboard Armor",
            cost = 34f,
            buffAttack = 0f,
            buffDefense = 4f,
            buffCritical = 0f,
            buffHPMax = 65f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 20,
            itemGrade = "Rare"
        });
        items.Add(new Item
        {
            ID = 38,
            itemType = "Armor",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Bulletproof Vest",
            description = "",
            icon = "Bulletproof Vest",
            cost = 64f,
            buffAttack = 0f,
            buffDefense = 5f,
            buffCritical = 0f,
            buffHPMax = 85f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 30,
            itemGrade = "Rare"
        });
        items.Add(new Item
        {
            ID = 39,
            itemType = "Armor",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Tactical Vest",
            description = "",
            icon = "Tactical Vest",
            cost = 19f,
            buffAttack = 0f,
            buffDefense = 4f,
            buffCritical = 0f,
            buffHPMax = 55f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 10,
            itemGrade = "Very Rare"
        });
        items.Add(new Item
        {
            ID = 40,
            itemType = "Armor",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Detective Coat",
            description = "",
            icon = "Detective Coat",
            cost = 39f,
            buffAttack = 0f,
            buffDefense = 5f,
            buffCritical = 0f,
            buffHPMax = 75f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 20,
            itemGrade = "Very Rare"
        });
        items.Add(new Item
        {
            ID = 41,
            itemType = "Armor",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Black Riot Armor",
            description = "",
            icon = "Black Riot Armor",
            cost = 69f,
            buffAttack = 0f,
            buffDefense = 6f,
            buffCritical = 0f,
            buffHPMax = 95f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 30,
            itemGrade = "Very Rare"
        });
        // IDs 42 to 53 are potions, and each one sets exactly two of its buff fields above zero.
        // IDs 42 to 47 alternate Common and Unique at requiredLevel 3, 7, 13, 17, 23, 27, which
        // are offset from the 5-step levels used by weapons and armour. IDs 48 to 50 are Rare and
        // 51 to 53 Very Rare, each at levels 10, 20 and 30.
        items.Add(new Item
        {
            ID = 42,
            itemType = "Potion",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Vitamin C",
            description = "",
            icon = "Vitamin C",
            cost = 2f,
            buffAttack = 1f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 10f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 3,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 43,
            itemType = "Potion",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Simple Elixir",
            description = "Educated hooligan's favorite weekend drink",
            icon = "Simple Elixir",
            cost = 4f,
            buffAttack = 1f,
            buffDefense = 0f,
            buffCritical = 1f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 7,
            itemGrade = "Unique"
        });
        items.Add(new Item
        {
            ID = 44,
            itemType = "Potion",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Milkshake",
            description = "",
            icon = "Milkshake",
            cost = 11f,
            buffAttack = 0f,
            buffDefense = 3f,
            buffCritical = 0f,
            buffHPMax = 40f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 13,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 45,
            itemType = "Potion",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Health Potion",
            description = "",
            icon = "Health Potion",
            cost = 21f,
            buffAttack = 0f,
            buffDefense = 3f,
            buffCritical = 2f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 17,
            itemGrade = "Unique"
        });
        items.Add(new Item
        {
            ID = 46,
            itemType = "Potion",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Vitamin A",
            description = "",
            icon = "Vitamin A",
            cost = 41f,
            buffAttack = 3f,
            buffDefense = 5f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 23,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 47,
            itemType = "Potion",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Calcium Pill",
            description = "",
            icon = "Calcium Pill",
            cost = 52f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 3f,
            buffHPMax = 70f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 27,
            itemGrade = "Unique"
        });
        items.Add(new Item
        {
            ID = 48,
            itemType = "Potion",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Protein Shake",
            description = "Only woman for me is gains",
            icon = "Protein Shake",
            cost = 10f,
            buffAttack = 2f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 35f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 10,
            itemGrade = "Rare"
        });
        items.Add(new Item
        {
            ID = 49,
            itemType = "Potion",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "OD Potion",
            description = "",
            icon = "OD Potion",
            cost = 30f,
            buffAttack = 0f,
            buffDefense = 4f,
            buffCritical = 2f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 20,
            itemGrade = "Rare"
        });
        // Defense 6 with HPMax 95 at level 30 is the largest pair among the Rare potions. The Very
        // Rare level 30 potion, ID 53, trades HPMax for critical instead.
        items.Add(new Item
        {
            ID = 50,
            itemType = "Potion",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Stress Reliever",
            description = "",
            icon = "Stress Reliever",
            cost = 60f,
            buffAttack = 0f,
            buffDefense = 6f,
            buffCritical = 0f,
            buffHPMax = 95f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 30,
            itemGrade = "Rare"
        });
        items.Add(new Item
        {
            ID = 51,
            itemType = "Potion",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Mineral Power Shake",
            description = "",
            icon = "Mineral Power Shake",
            cost = 15f,
            buffAttack = 3f,
            buffDefense = 3f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 10,
            itemGrade = "Very Rare"
        });
        items.Add(new Item
        {
            ID = 52,
            itemType = "Potion",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Love Potion",
            description = "",
            icon = "Love Potion",
            cost = 35f,
            buffAttack = 0f,
            buffDefense = 5f,
            buffCritical = 0f,
            buffHPMax = 75f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 20,
            itemGrade = "Very Rare"
        });
        items.Add(new Item
        {
            ID = 53,
            itemType = "Potion",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Viagra",
            description = "",
            icon = "Viagra",
            cost = 65f,
            buffAttack = 0f,
            buffDefense = 7f,
            buffCritical = 4f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 30,
            itemGrade = "Very Rare"
        });
        // IDs 54 to 76 are the 23 junk entries. All six buff fields are 0 and requiredLevel is 0
        // for each of them, so only cost, grade and the texts tell them apart. Costs run from 5 up
        // to 500 and don't follow ID order.
        items.Add(new Item
        {
            ID = 54,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Stone",
            description = "",
            icon = "Stone",
            cost = 5f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 55,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Apple",
            description = "Keeps the doctor away!",
            icon = "Apple",
            cost = 10f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 56,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Loaf of Bread",
            description = "",
            icon = "Loaf of Bread",
            cost = 18f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 57,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Piece of Cake",
            description = "",
            icon = "Piece of Cake",
            cost = 33f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Unique"
        });
        items.Add(new Item
        {
            ID = 58,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Matchbox",
            description = "",
            icon = "Matchbox",
            cost = 19f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 59,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Screw",
            description = "",
            icon = "Screw",
            cost = 26f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 60,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Soap",
            description = "Be careful not to drop it.",
            icon = "Soap",
            cost = 37f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 61,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Wine Bottle",
            description = "",
            icon = "Wine Bottle",
            cost = 50f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Unique"
        });
        items.Add(new Item
        {
            ID = 62,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Empty Box",
            description = "From a far it looks empty but is it really empty?",
            icon = "Empty Box",
            cost = 48f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 63,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Salt",
            description = "",
            icon = "Salt",
            cost = 59f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 64,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Thermometer",
            description = "",
            icon = "Thermometer",
            cost = 74f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 65,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Pocket Watch",
            description = "",
            icon = "Pocket Watch",
            cost = 99f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Unique"
        });
        items.Add(new Item
        {
            ID = 66,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Dumbbell",
            description = "Sculpt your guns with this.",
            icon = "Dumbbell",
            cost = 50f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Rare"
        });
        items.Add(new Item
        {
            ID = 67,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Drinking Horn",
            description = "",
            icon = "Drinking Horn",
            cost = 100f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Rare"
        });
        // The description states 200 souls and the cost is 200, so changing the amount in one of
        // them leaves the other showing a different figure. The description is also the
        // localization key, so editing it changes what the editor check looks up.
        items.Add(new Item
        {
            ID = 68,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Money Pouch",
            description = "Money Pouch containing 200 souls.",
            icon = "Money Pouch",
            cost = 200f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Rare"
        });
        items.Add(new Item
        {
            ID = 69,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Black Belt",
            description = "",
            icon = "Black Belt",
            cost = 200f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Very Rare"
        });
        items.Add(new Item
        {
            ID = 70,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Driver's License",
            description = "",
            icon = "Driver's License",
            cost = 250f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Very Rare"
        });
        // At 500 this is the highest cost of any entry. Among the junk entries, cost roughly
        // follows grade: the Very Rare ones (IDs 69, 70, 71, 76) cost 200 to 500, while the Common
        // ones stay under 75.
        items.Add(new Item
        {
            ID = 71,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Key to the City",
            description = "",
            icon = "Key to the City",
            cost = 500f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Very Rare"
        });
        items.Add(new Item
        {
            ID = 72,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Slice of Pizza",
            description = "",
            icon = "Slice of Pizza",
            cost = 24f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 73,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Barrel",
            description = "",
            icon = "Barrel",
            cost = 29f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 74,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Soda",
            description = "",
            icon = "Soda",
            cost = 45f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Common"
        });
        items.Add(new Item
        {
            ID = 75,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Mayonnaise",
            description = "",
            icon = "Mayonnaise",
            cost = 85f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Unique"
        });
        // This is the last entry added, but not the highest ID, since the two weapons at 77 and 78
        // sort after it. A new entry needs ID 79 to keep items[ID] valid; an entry given ID 80
        // instead would land at index 79.
        items.Add(new Item
        {
            ID = 76,
            itemType = "Junk",
            equipmentType = "",
            slot = Item.Slot.weapon,
            name = "Golden Ticket",
            description = "",
            icon = "Golden Ticket",
            cost = 300f,
            buffAttack = 0f,
            buffDefense = 0f,
            buffCritical = 0f,
            buffHPMax = 0f,
            buffXPRate = 0f,
            buffSoulsRate = 0f,
            requiredLevel = 0,
            itemGrade = "Very Rare"
        });
        // The IDs 0 to 78 are each used once, so this sort leaves exactly one possible order even
        // though List.Sort isn't stable. With two entries sharing an ID, say two at ID 5, their
        // relative order would be unspecified, indexes 5 and 6 would both hold ID 5, and every
        // later item would sit one index above its ID, so ID 6 would be at index 7.
        items.Sort((a, b) => a.ID.CompareTo(b.ID));
    }
}
