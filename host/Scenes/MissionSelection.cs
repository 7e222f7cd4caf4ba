// The host's MissionSelection scene.
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static void MissionSelection()
	{
	}
}
