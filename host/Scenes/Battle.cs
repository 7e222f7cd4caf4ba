// The host's Battle scene.
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static void Battle()
	{
	}
}

public static partial class GameHost
{
	static void BattlePrefabs()
	{
	}
}
