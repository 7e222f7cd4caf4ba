/*
 * Holds a single public gameLoading flag and has no behavior.
 */
using UnityEngine;

public class SonyPS4SavedManager : MonoBehaviour
{
    #region public members
    public bool gameLoading;
    #endregion
    #region private members
    #endregion
    #region protected members
    #endregion
}
