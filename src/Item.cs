/*
 * Serializable item record. Its ID is used to index the database list, its itemType "Junk" decides
 * stacking, and it also holds icon name, cost and stat buffs.
 */
using UnityEngine;
using System;

[Serializable]
public class Item {
	public int ID;
	public string itemType;
	public string equipmentType;
	public enum Slot {weapon, fists, none};
	public Slot slot;
	public string name;
	public string attachmentNameOverride;
	public string description;
	public string icon;
	public float cost;
	public float buffAttack;
	public float buffDefense;
	public float buffCritical;
	public float buffHPMax;
	public float buffXPRate;
	public float buffSoulsRate;
	public int requiredLevel;
	public string itemGrade;
}
