/*
 * Serializable record of one achievement, used both for database definitions and for the player's
 * progress copies.
 */
using UnityEngine;

[System.Serializable]
public class Achievements {

    public int achievementID;
    public int achievementTotal;
    public int achievementCounter;
    public AchievementType achievementType;
    public string achievementName;
    public string achievementDesc;
    public int achievementSoulsReward;

    /// <summary>
    /// Copies definition fields only; the counter and soul reward are kept, so progress and
    /// collected state survive.
    /// </summary>
    public void UpdateBaseData(Achievements baseAchievement)
    {
        this.achievementID = baseAchievement.achievementID;
        this.achievementTotal = baseAchievement.achievementTotal;
        this.achievementType = baseAchievement.achievementType;
        this.achievementName = baseAchievement.achievementName;
        this.achievementDesc = baseAchievement.achievementDesc;
    }

}
