/*
 * Holds a serialized list of AchievementData entries set in the Inspector; the component has no
 * behavior of its own.
 */
using System.Collections.Generic;
using Kittehface.Framework20;
using UnityEngine;

public class ChickenSonyTrophyManager : MonoBehaviour
{
    [SerializeField]
    List<AchievementData> achievementData = new List<AchievementData>();
    #region public members
    #endregion
    #region private members
    #endregion
    #region protected members

    #endregion
}
