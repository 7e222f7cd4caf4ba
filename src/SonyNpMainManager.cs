/*
 * Exposes an icon material and an NpReady flag, true by default, with no behavior.
 */
using UnityEngine;

public class SonyNpMainManager : MonoBehaviour
{
    public Material iconMaterial;

    public bool NpReady = true;
    #region public members
    #endregion
    #region private members
    #endregion
    #region protected members
    #endregion
}
