// The host's RoosterTales scene.
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static void RoosterTales()
	{
	}
}
