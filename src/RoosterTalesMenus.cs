/*
 * Builds an achievements screen with two tabs, resources and battle, from the shared
 * AchievementsDatabase. Start first processes soul and click achievements, then shows the tab held
 * in rtmt. It then fills each tab with one instantiated AchievementButton for every database entry
 * of that type, sorted by ID. The tab buttons count a player click and then swap which CanvasGroup
 * is visible and accepts raycasts.
 */
using UnityEngine;

using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class RoosterTalesMenus : MonoBehaviour
{
    public GameObject goResources;
    public GameObject goBattle;
    public Text totalAchievementsText;
    public CanvasGroup cgResources, cgBattle;
    public RoosterTalesMenuType rtmt;
    public GameObject battleButtonBorder, resourcesButtonBorder;
    private Player p;
    private AudioManager am;
    private GameManager gm;
    [SerializeField]
    private AchievementButton achievementButtonPrefab;

    /// <summary>
    /// Cached result of the scene search in Instance. Once the cached object is destroyed, Unity's
    /// null comparison returns true, so the next access searches the scene again.
    /// </summary>
    private static RoosterTalesMenus _instance;

    /// <summary>
    /// Filled by Start; running the fill methods a second time would append the same achievements
    /// and buttons again.
    /// </summary>
    public List<Achievements> resourceAchievements = new List<Achievements>();
    public List<Achievements> battleAchievements = new List<Achievements>();

    public static RoosterTalesMenus Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<RoosterTalesMenus>();
            }
            return _instance;
        }
    }
    // Use this for initialization
    void Start()
    {
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
        gm = GameObject.Find("GameManager").GetComponent<GameManager>();

        // Processed before any text or button is built, so the counts and buttons reflect the
        // updated progress.
        AchievementsDatabase.Instance.processSoul();
        AchievementsDatabase.Instance.processClicks();
        setMenuVisible(rtmt);

        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        setTotalAchievementsText();
        setAllResourceAchievements();
        setAllBattleAchievements();
    }

    private void setAllResourceAchievements()
    {
        foreach (Achievements achievements in AchievementsDatabase.Instance.achievements)
        {
            if (achievements.achievementType == AchievementType.resource)
            {
                resourceAchievements.Add(achievements);
            }
        }

        // Sorts by achievementID and replaces the list, so button order follows ID and not
        // database order.
        List<Achievements> rAchievementsList = resourceAchievements.OrderBy(go => go.achievementID).ToList();
        resourceAchievements.Clear();
        resourceAchievements = rAchievementsList;

        for (int i = 0, resourceAchievementsCount = resourceAchievements.Count; i < resourceAchievementsCount; i++)
        {
            var achievement = resourceAchievements[i];
            var button = Instantiate(achievementButtonPrefab);
            // The flag comes from the row index, not the ID, so rows alternate false, true, false,
            // … from index 0.
            button.setAchievementButtonValues(achievement.achievementID, IsOdd(i));

            // worldPositionStays false, together with the scale and position reset, places the
            // button in the parent's local space at unit scale.
            button.transform.SetParent(goResources.transform, false);
            button.transform.localScale = Vector3.one;
            button.transform.localPosition = Vector3.zero;
        }
    }

    private void setAllBattleAchievements()
    {
        foreach (Achievements achievements in AchievementsDatabase.Instance.achievements)
        {
            if (achievements.achievementType == AchievementType.battle)
            {
                battleAchievements.Add(achievements);
            }
        }
        List<Achievements> bAchievementsList = battleAchievements.OrderBy(go => go.achievementID).ToList();
        battleAchievements.Clear();
        battleAchievements = bAchievementsList;

        for (int i = 0, battleAchievementsCount = battleAchievements.Count; i < battleAchievementsCount; i++)
        {
            var achievement = battleAchievements[i];
            var button = Instantiate(achievementButtonPrefab);
            button.setAchievementButtonValues(achievement.achievementID, IsOdd(i));

            button.transform.SetParent(goBattle.transform, false);
            button.transform.localScale = Vector3.one;
            button.transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// Also correct for negative values, since -3 % 2 is -1, which is not 0.
    /// </summary>
    static bool IsOdd(int value)
    {
        return value % 2 != 0;
    }

    /// <summary>
    /// Shows completed-and-collected over total, e.g. "7/40".
    /// </summary>
    public void setTotalAchievementsText()
    {
        totalAchievementsText.text = AchievementsDatabase.Instance.totalAchievementsCompletedCollected()
                + "/" + AchievementsDatabase.Instance.totalAchievements();
    }
    /// <summary>
    /// Only the battle and resources values change the view; any other value leaves the view as it
    /// is but is still stored in rtmt.
    /// </summary>
    public void setMenuVisible(RoosterTalesMenuType _rtmt)
    {
        if (_rtmt == RoosterTalesMenuType.battle)
        {
            battleButtonBorder.SetActive(true);
            resourcesButtonBorder.SetActive(false);
            cgResources.alpha = 0f;
            cgResources.blocksRaycasts = false;
            cgBattle.alpha = 1f;
            cgBattle.blocksRaycasts = true;
        }
        if (_rtmt == RoosterTalesMenuType.resources)
        {
            battleButtonBorder.SetActive(false);
            resourcesButtonBorder.SetActive(true);
            cgBattle.alpha = 0f;
            cgBattle.blocksRaycasts = false;
            cgResources.alpha = 1f;
            cgResources.blocksRaycasts = true;
        }
        rtmt = _rtmt;
    }
    /// <summary>
    /// A tab switch also counts as a player click, recorded before the view changes.
    /// </summary>
    public void clickBattleButton()
    {
        p.incClick();
        setMenuVisible(RoosterTalesMenuType.battle);

    }
    public void clickResourceButton()
    {
        p.incClick();
        setMenuVisible(RoosterTalesMenuType.resources);

    }
    public void clickCloseButton()
    {

    }
}
