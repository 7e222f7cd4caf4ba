using UnityEngine;

/// <summary>
/// Holds an icon material and has no behaviour.
/// </summary>
public class SonyNpMain: MonoBehaviour {

	public Material iconMaterial;

}
