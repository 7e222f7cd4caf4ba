/*
 * Serializable record holding an upgrade's name, levels, cost and two buffs.
 */
using UnityEngine;

[System.Serializable]
public class ResourceUpgrade
{
    public string name;
    public int level;
    public int requiredLevel;
    public float cost;
    public float buffGeneral;
    public float buffGeneral2;
}
