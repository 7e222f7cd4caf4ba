// The host's BlackMarket scene.
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static void BlackMarket()
	{
	}
}
