/*
 * Polls the GameManager's achievements once a second. The exclamation point is shown when an
 * achievement of this button's kind has reached its total and has a soul reward above zero.
 */
#pragma warning disable 618

using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class newRoosterTales : MonoBehaviour {

    GameManager gm;

    public bool isResourceAchievement;
    public bool isBattleAchievement;

    public Image exclaimationPoint;

    // Use this for initialization
    void Start () {
        gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();

        StartCoroutine(checkAchievements());
    }


    IEnumerator checkAchievements()
    {
        if (isResourceAchievement)
        {
            exclaimationPoint.enabled = isResourceAchievementAvail();
        }
        // When both flags are set this check runs last, so the battle result overwrites the
        // resource one. When neither flag is set, the image is left as it is.
        if (isBattleAchievement)
        {
            exclaimationPoint.enabled = isBattleAchievementAvail();
        }

        yield return new WaitForSeconds(1.0f);
        StartCoroutine(checkAchievements());
    }

    bool isBattleAchievementAvail()
    {
        bool ret = false;
        foreach (Achievements a in gm.achievements)
        {
            // For example, a battle achievement at counter 5 of total 5 with a reward of 10
            // counts. At counter 4, or with a reward of 0, it does not count.
            if (a.achievementCounter >= a.achievementTotal && a.achievementSoulsReward > 0 && a.achievementType == AchievementType.battle)
            {
                ret = true;
            }
        }
        return ret;
    }


    bool isResourceAchievementAvail()
    {
        bool ret = false;
        foreach (Achievements a in gm.achievements)
        {
            if (a.achievementCounter >= a.achievementTotal && a.achievementSoulsReward > 0 && a.achievementType == AchievementType.resource)
            {
                ret = true;
            }
        }
        return ret;
    }
}
