// The host's Upgrades scene.
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static void Upgrades()
	{
	}
}
