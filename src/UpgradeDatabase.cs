// UpgradeDatabase.cs
//
// Stores all battle and resource upgrades for each track, as well as
// auxiliary structures (e.g., level mappings) used at runtime.
// Also determines if all upgrades have been completed and updates achievements

using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds the resource, battle and inventory upgrade lists and builds name-and-level lookups from
/// them. It also counts how many battle and resource tracks the player has taken to their top
/// level, and passes those counts to the achievements. Each mapping property builds its dictionary
/// on first read and keeps it, so later edits to the lists do not reach it. checkUpgradesComplete
/// reads gm, which Start assigns, so Start must have run first.
/// </summary>
public class UpgradeDatabase : MonoBehaviour
{
    public List<ResourceUpgrade> resourceUpgrades = new List<ResourceUpgrade>();
    public List<BattleUpgrade> battleUpgrades = new List<BattleUpgrade>();
    public List<InventoryUpgrade> inventoryUpgrades = new List<InventoryUpgrade>();

    public List<string> _uniqueBattleUpgrades = new List<string>();
    public List<string> _uniqueResourceUpgrades = new List<string>();

    private GameManager gm;

    // Dictionary mapping track name and level (e.g., "Health_5")
    // to the corresponding upgrade.
    //
    // Public so all other scripts can access it ad easily find which upgrade
    // actually matches the string
    private Dictionary<string, ResourceUpgrade> resourceUpgradeMapping;
    public Dictionary<string, ResourceUpgrade> ResourceUpgradeMapping
    {
        get
        {
            if (resourceUpgradeMapping == null)
            {
                resourceUpgradeMapping = new Dictionary<string, ResourceUpgrade>();

                for (int i = 0; i < resourceUpgrades.Count; ++i)
                {
                    var ru = resourceUpgrades[i];
                    // For example, name "Health" at level 5 gives the key "Health_5".
                    var key = ru.name + "_" + ru.level;

                    // Duplicate name-and-level pairs keep the first entry in list order, and later
                    // ones are skipped rather than throwing from Add.
                    if (!resourceUpgradeMapping.ContainsKey(key))
                    {
                        resourceUpgradeMapping.Add(key, ru);
                    }
                }
            }
            return resourceUpgradeMapping;
        }
    }

    private Dictionary<string, BattleUpgrade> battleUpgradeMapping;
    public Dictionary<string, BattleUpgrade> BattleUpgradeMapping
    {
        get
        {
            if (battleUpgradeMapping == null)
            {
                battleUpgradeMapping = new Dictionary<string, BattleUpgrade>();

                for (int i = 0; i < battleUpgrades.Count; ++i)
                {
                    var bu = battleUpgrades[i];
                    var key = bu.name + "_" + bu.level;

                    if (!battleUpgradeMapping.ContainsKey(key))
                    {
                        battleUpgradeMapping.Add(key, bu);
                    }
                }
            }
            return battleUpgradeMapping;
        }
    }
    
	private void Start ()
    {
        // Keeps this database alive across scene loads, so the cached mappings persist.
        DontDestroyOnLoad(this);
        gm = GameObject.Find("GameManager").GetComponent<GameManager>();
    }

    public void checkUpgradesComplete()
    {
        // The unique-name lists are fields that are never cleared. The Contains check keeps each
        // name once, even when this method runs repeatedly.
        foreach (BattleUpgrade bu in battleUpgrades)
        {
            if (!_uniqueBattleUpgrades.Contains(bu.name))
            {
                _uniqueBattleUpgrades.Add(bu.name);
            }
        }

        foreach (ResourceUpgrade ru in resourceUpgrades)
        {
            if (!_uniqueResourceUpgrades.Contains(ru.name))
            {
                _uniqueResourceUpgrades.Add(ru.name);
            }
        }

        int totalBu = 0;
        foreach (string _bu in _uniqueBattleUpgrades)
        {
            // Each name came from battleUpgrades, so Where always finds at least one entry and Max
            // cannot fail. If the levels are 1, 2 and 3, maxLevel is 3. The track counts only when
            // the player's first entry with that name in gm.battleUpgrades is at level 3.
            var maxLevel = battleUpgrades.Where(y => y.name == _bu).Max(x => x.level);
            var upgrade = gm.battleUpgrades.Where(t => t.name == _bu).FirstOrDefault();

            if (upgrade != null && upgrade.level == maxLevel)
            {
                totalBu += 1;
            }
        }
        // The count is set directly as the progress value, not added to it, so repeated calls do
        // not inflate it.
        AchievementsDatabase.Instance.achievementSetDirectly(0, 36, totalBu);

        int totalRu = 0;
        foreach (string _ru in _uniqueResourceUpgrades)
        {
            var maxLevel = resourceUpgrades.Where(y => y.name == _ru).Max(x => x.level);
            // As with battle tracks, a track the player has no entry for is not counted.
            var upgrade = gm.resourceUpgrades.Where(t => t.name == _ru).FirstOrDefault();

            if (upgrade != null && upgrade.level == maxLevel)
            {
                totalRu += 1;
            }
        }
        AchievementsDatabase.Instance.achievementSetDirectly(0, 37, totalRu);

        // everything total
        AchievementsDatabase.Instance.achievementSetDirectly(0, 35, totalRu + totalBu);
    }
}
