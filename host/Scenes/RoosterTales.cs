// The host's RoosterTales scene: the achievements screen with its two tabs, their "!" badges,
// the row prefab it instantiates, and the back hotkeys; plus the achievement pop-up prefab.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static AchievementButton achievementRow;

	static void RoosterTales()
	{
		Obj("Main Camera", "MainCamera").AddComponent<Camera>();
		GameObject canvas = Obj("RoosterTalesCanvas");
		Add<SceneLoader>(canvas);
		canvas.AddComponent<ClickManager_RoosterTales>();

		RoosterTalesMenus menus = canvas.AddComponent<RoosterTalesMenus>();
		menus.goResources = Obj("goResources", null, canvas);
		menus.cgResources = menus.goResources.AddComponent<CanvasGroup>();
		menus.goBattle = Obj("goBattle", null, canvas);
		menus.cgBattle = menus.goBattle.AddComponent<CanvasGroup>();
		Wire(menus);
		typeof(RoosterTalesMenus).GetField("achievementButtonPrefab", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(menus, achievementRow);

		Add<newRoosterTales>(Obj("ResourcesTab", null, canvas)).isResourceAchievement = true;
		Add<newRoosterTales>(Obj("BattleTab", null, canvas)).isBattleAchievement = true;
	}

	static void RoosterTalesPrefabs()
	{
		Engine.Prefab("Prefabs/AchievementButton", () =>
		{
			GameObject row = Obj("AchievementButton");
			achievementRow = Add<AchievementButton>(row);
			achievementRow.checkMark.SetActive(false);
			return row;
		});
		// The pop-up: its second Text shows the achievement's name.
		Engine.Prefab("Prefabs/AchievementCanvas", () =>
		{
			GameObject go = Obj("AchievementCanvas");
			Obj("Title", null, go).AddComponent<Text>();
			Obj("AchievementName", null, go).AddComponent<Text>();
			Add<Destroy>(go).destroyTimer = 4f;
			return go;
		});
	}
}
