// The host's MissionComics scene.
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static void MissionComics()
	{
	}
}
