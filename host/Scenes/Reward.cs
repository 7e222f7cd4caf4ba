// The host's Reward scene.
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static void Reward()
	{
	}
}
