// The host's MissionSelection scene: the camera and reticle the mission click reads, the map (the
// origin the scrollbar moves) with one collider per mission, tagged with its name and carrying its
// icon button, the scrollbar, and the click manager with its scene loader.
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	/// <summary>The missions on the map, left to right (the tags ClickManager_MissionSelection reads).</summary>
	static readonly string[] MapMissions =
	{
		"FightClub", "GrandChase", "StreetRiot", "OctoPort", "DeepBelow", "SuicideBorderline", "Origins",
		"PrisonBreak", "RoyalCasino", "AboveTheSky", "TheFirstSiege", "TheFirstSiegeHard"
	};

	static void MissionSelection()
	{
		Obj("Main Camera", "MainCamera").AddComponent<Camera>();
		Add<ReticleManager>(Obj("Reticle"));
		// The map scrolls: a mission stands at x = 200 + 250 * its place, plus the map's x.
		GameObject map = Obj("Map");
		for (int i = 0; i < MapMissions.Length; i++)
		{
			GameObject mission = Box(MapMissions[i], MapMissions[i], new Vector3(200 + 250 * i, 300, 0), new Vector3(200, 200, 10));
			mission.transform.SetParent(map.transform, false);
			mission.AddComponent<SpriteRenderer>();
			Add<missionSelectionButton>(mission).name0 = MapMissions[i];
		}

		GameObject bar = Obj("Scrollbar", null, Obj("Canvas"));
		Scrollbar scrollbar = bar.AddComponent<Scrollbar>();
		MissionSelectionScrollbar msb = bar.AddComponent<MissionSelectionScrollbar>();
		msb.origin = map;
		Apply(msb);
		ConsoleScrollMissionManager console = bar.AddComponent<ConsoleScrollMissionManager>();
		console.ScrollBarConsole = scrollbar;
		console.missionSectionScrillbar = msb;

		GameObject clicks = Obj("ClickManager");
		Add<SceneLoader>(clicks);
		clicks.AddComponent<ClickManager_MissionSelection>();
	}
}
