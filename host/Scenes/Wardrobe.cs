// The host's Wardrobe scene.
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static void Wardrobe()
	{
	}
}
