/*
 * Keeps the achievement definitions and updates the player's progress records in
 * GameManager.achievements. The increment and set methods find the record for an ID, or add a
 * JSON-made copy of the definition at that list index. They then change the counter, cap it at the
 * total and, when it reaches the total, show a popup after a delay; each popup adds one to
 * achievements 22 to 25. processSoul and processClicks empty the Player's collected counts into
 * fixed groups of IDs. A soul reward of 0 marks a record collected, which the counting methods
 * read.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class AchievementsDatabase : MonoBehaviour {

    GameManager gm;
    AudioManager am;
    Player p;
    private static AchievementsDatabase _instance;
    public List<Achievements> achievements = new List<Achievements>();
    private Dictionary<int, Achievements> achievementsMapping;

    /// <summary>
    /// Found lazily with FindObjectOfType and then cached; null when no instance is in the scene.
    /// </summary>
    public static AchievementsDatabase Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<AchievementsDatabase>();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Built once, on first read, from the definitions list; for a duplicated ID the first entry
    /// wins, and later list changes are not picked up.
    /// </summary>
    public static Dictionary<int, Achievements> AchievementsMapping
    {
        get
        {
            var database = Instance;
            // Unity's Object truth test is also false for a destroyed instance.
            if (database)
            {
                if (database.achievementsMapping == null)
                {
                    database.achievementsMapping = new Dictionary<int, Achievements>();
                    for (int i = 0; i < database.achievements.Count; i++)
                    {
                        var achievement = database.achievements[i];
                        if (!database.achievementsMapping.ContainsKey(achievement.achievementID))
                        {
                            database.achievementsMapping.Add(achievement.achievementID, achievement);
                        }
                    }
                }
                return database.achievementsMapping;
            }
            return null;
        }
    }

    // Use this for initialization
    void Start ()
    {
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        gm = GameObject.Find("GameManager").GetComponent<GameManager>();
        DontDestroyOnLoad(this);

        // Run localization check in editor only, after all components have initialized
        if (Application.isEditor)
        {
            Invoke(nameof(CheckStringLocalization), 4f);
        }
    }

    /// <summary>
    /// Flags any definition whose translated name or description contains MISSING; the log gives
    /// the list index, not the achievement ID.
    /// </summary>
    void CheckStringLocalization()
    {
        Debug.Log("Validating AchievementsDatabase strings...");
        for (var i = 0; i < achievements.Count; i++)
        {
            var achievement = achievements[i];
            var nameCheck = LocalizationManager.Instance.GetTranslate_Items(achievement.achievementName);
            var descCheck = LocalizationManager.Instance.GetTranslate_Items(achievement.achievementDesc);
            if (nameCheck.Contains("MISSING") || descCheck.Contains("MISSING"))
            {
                Debug.LogWarning("Missing localization for achievement #" + i);
            }
        }
    }

	public void processSoul()
    {
        // The cast drops any fraction before the container is cleared, so 3.7 counts as 3 and the
        // 0.7 is lost.
        int soulCount = (int)p.soulsContainer;
        p.soulsContainer = 0;

        // The same count feeds each ID from 4 to 11, each with its own total, so one batch can
        // finish several at once.
        achievementIncrement(2f, 4, soulCount);
        achievementIncrement(2f, 5, soulCount);
        achievementIncrement(2f, 6, soulCount);
        achievementIncrement(2f, 7, soulCount);
        achievementIncrement(2f, 8, soulCount);
        achievementIncrement(2f, 9, soulCount);
        achievementIncrement(2f, 10, soulCount);
        Instance.achievementIncrement(2f, 11, soulCount);
	}

    public void processClicks()
    {
        int clicksCount = (int)p.clicksContainer;
        p.clicksContainer = 0;

        achievementIncrement(2f, 26, clicksCount);
        achievementIncrement(2f, 27, clicksCount);
        achievementIncrement(2f, 28, clicksCount);
        achievementIncrement(2f, 29, clicksCount);
        achievementIncrement(2f, 30, clicksCount);
        achievementIncrement(2f, 31, clicksCount);
        achievementIncrement(2f, 32, clicksCount);
        achievementIncrement(2f, 33, clicksCount);
        achievementIncrement(2f, 34, clicksCount);
    }
    
    /// <summary>
    /// Stops changing the counter once the total is reached, so each achievement raises its popup
    /// only once. Example: counter 8, total 10, increment 5 gives 13, capped to 10, and the popup
    /// opens after popUpDelay seconds.
    /// </summary>
    public void achievementIncrement(float popUpDelay, int _id, int _increment)
    {
        Achievements achievement = gm.achievements
            .Where(t => t.achievementID == _id)
            .FirstOrDefault();
        if (achievement == null)
        {
            // Indexes the database list by ID, so this relies on each achievement sitting at the
            // list index equal to its ID. A copy is added, so progress stays off the database.
            gm.achievements.Add(JsonUtility.FromJson<Achievements>(JsonUtility.ToJson(Instance.achievements[_id])));
            achievement = gm.achievements
                .Where(t => t.achievementID == _id)
                .FirstOrDefault();
        }
        if (achievement.achievementCounter < achievement.achievementTotal)
        {
            achievement.achievementCounter += _increment;
            if (achievement.achievementCounter >= achievement.achievementTotal)
            {
                achievement.achievementCounter = achievement.achievementTotal;
                StartCoroutine(delayedInstantiate("AchievementCanvas", popUpDelay, _id));
            }
        }
    }

    /// <summary>
    /// Same flow as achievementIncrement, but replaces the counter with _value, which may also
    /// lower an unfinished counter.
    /// </summary>
    public void achievementSetDirectly(float popUpDelay, int _id, int _value)
    {
        Achievements achievement = gm.achievements
            .Where(t => t.achievementID == _id)
            .FirstOrDefault();
        if (achievement == null)
        {
            gm.achievements.Add(JsonUtility.FromJson<Achievements>(JsonUtility.ToJson(Instance.achievements[_id])));
            achievement = gm.achievements
                .Where(t => t.achievementID == _id)
                .FirstOrDefault();
        }
        if (achievement.achievementCounter < achievement.achievementTotal)
        {
            achievement.achievementCounter = _value;
            if (achievement.achievementCounter >= achievement.achievementTotal)
            {
                achievement.achievementCounter = achievement.achievementTotal;
                StartCoroutine(delayedInstantiate("AchievementCanvas", popUpDelay, _id));
            }
        }
    }

    /// <summary>
    /// A zero reward is what the button and totalAchievementsCompletedCollected read as collected;
    /// this reads the record without creating one.
    /// </summary>
    public void achievementComplete(int _id)
    {
        Achievements achievement = gm.achievements
            .Where(t => t.achievementID == _id)
            .FirstOrDefault();
        achievement.achievementSoulsReward = 0;
    }

    /// <summary>
    /// The incremented IDs 22 to 25 can themselves finish and start their own popups, which then
    /// increment them again.
    /// </summary>
    IEnumerator delayedInstantiate(string objName, float delay, int _id)
    {
        yield return new WaitForSeconds(delay);

        GameObject newObj = Instantiate(Resources.Load("Prefabs/" + objName)) as GameObject;
        am.playSound("LevelUp");
        string achievementName = Instance.achievements[_id].achievementName;
        Text[] texts = newObj.GetComponentsInChildren<Text>();
        // Relies on the prefab's second Text child being the name field.
        texts[1].text = LocalizationManager.Instance.GetTranslate_Items(achievementName);

        // Check if font needs to be locale specific
        Font languageFont = LocalizationManager.Instance.GetFont();
        if (languageFont != null)
        {
            texts[1].font = languageFont;
        }

        Instance.achievementIncrement(0, 22, 1);
        Instance.achievementIncrement(0, 23, 1);
        Instance.achievementIncrement(0, 24, 1);
        Instance.achievementIncrement(0, 25, 1);
    }

    public int totalAchievements()
    {
        return achievements.Count;
    }

    /// <summary>
    /// Counts every progress record whose reward is 0, whatever its counter; the row for
    /// achievement 25 shows this count.
    /// </summary>
    public int totalAchievementsCompletedCollected()
    {
        int n = 0;
        foreach (Achievements a in gm.achievements)
        {
            if (a.achievementSoulsReward == 0)
            {
                n += 1;
                print(a.achievementName);
            }
        }
        return n;
    }

    /// <summary>
    /// Finished but not yet collected: the counter equals the total, which holds after capping, and
    /// the reward is still above 0.
    /// </summary>
    public int totalAchievementsCompleted()
    {
        int n = 0;
        foreach (Achievements a in gm.achievements)
        {
            if (a.achievementSoulsReward > 0 && ( a.achievementCounter == a.achievementTotal ))
            {
                n += 1;
            }
        }
        return n;
    }
}
