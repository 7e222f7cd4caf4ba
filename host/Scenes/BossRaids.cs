// The host's BossRaids scene.
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static void BossRaids()
	{
	}
}
