/*
 * Serializable, so Unity stores and edits it inside other objects' fields.
 */
using UnityEngine;

[System.Serializable]
public class ExpLevel {

	public int requiredExp;
}
