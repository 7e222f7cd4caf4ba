/*
 * Serializable data pairing a slot number with its price.
 */
using UnityEngine;
using System;

[Serializable]
public class InventoryUpgrade {
	public int slotNumber;
	public float slotCost;
}
