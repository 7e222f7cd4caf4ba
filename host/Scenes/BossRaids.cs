// The host's BossRaids scene: the menu's phase label and countdown, the hotkeys and the scene
// loader on one canvas, its console scrollbar, and one button per raid with its inspector data
// (data/BossRaidButton.json: raid name, the two items and their quantities).
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static readonly string[] RaidNames = { "BachelorsDelight", "JonahStory", "AttackOfTheTomatoes", "EliteFightClub" };

	static void BossRaids()
	{
		GameObject canvas = Obj("Canvas");
		SceneLoader loader = Add<SceneLoader>(canvas);
		canvas.AddComponent<ClickManager_Raids>();
		Add<BossRaidMenu>(canvas);
		GameObject bar = Obj("Scrollbar", null, canvas);
		bar.AddComponent<ConsoleScrollBossRaidManager>().ScrollBarConsole = bar.AddComponent<Scrollbar>();
		foreach (string raid in RaidNames)
		{
			GameObject go = Obj(raid, null, canvas);
			BossRaidButton button = go.AddComponent<BossRaidButton>();
			button.btn = go.AddComponent<Button>();
			ApplyEntry(button, "BossRaidButton", raid);
			Wire(button);
			typeof(BossRaidButton).GetField("sl", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(button, loader);
		}
	}
}
