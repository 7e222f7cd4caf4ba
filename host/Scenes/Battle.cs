// The host's Battle scene: the cameras (each stage's scenery holds the camera that stands in for
// the main one where loadEnvironment turns that off), the WaveManager with its scenery and lane
// points, the battle canvas, the HUD, the reticle and the ground the souls land on; and the
// prefabs the battle instantiates and then uses (enemies, lifebars, floating texts, wave text,
// soul pickups, item drops, hit effects).
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	/// <summary>Where each lane's enemy stops (screen = world x, y); it walks in from 5 units further out.</summary>
	public static readonly float[] LaneX = { -300, -500, 300, 500, -150, 150 };
	public static readonly string[] Lanes = { "L1", "L2", "R1", "R2", "C1", "C2" };

	/// <summary>The point a click lands on to hit the enemy standing in a lane.</summary>
	public static Vector3 EnemyPoint(string lane) { return new Vector3(LaneX[System.Array.IndexOf(Lanes, lane)], 50, 0); }

	static void Battle()
	{
		Cameras();
		GameObject main = GameObject.Find("Main Camera");
		Obj("Plane");
		// The ground the souls land on (its own layer: the souls ignore layer 0).
		Box("Ground", null, new Vector3(0, -50, 0), new Vector3(2000, 98, 2000), 8);

		GameObject canvas = Obj("Canvas", "BattleCanvas");
		Obj("WaveNumberText", null, canvas).AddComponent<Text>();
		PetDroneObjects();
		Add<ReticleManager>(Obj("Reticle", null, canvas));
		Add<GameHud>(Obj("GameHud"));

		GameObject go = Obj("WaveManager");
		Add<SceneLoader>(go);
		WaveManager wm = go.AddComponent<WaveManager>();
		wm.mainCamObj = main;
		wm.mainCam = main.GetComponent<Camera>();
		wm.mainCamAudioListener = main.GetComponent<AudioListener>();
		// Each stage's scenery is off until loadEnvironment turns it on; the stages that turn the
		// main camera off bring their own.
		string[] own = { "envBachDelight", "envFightClub", "envDocks", "envDeepBelow", "envOrigins", "envJonahStory", "envAttackOfTheTomatoes",
			"envEliteFightClub", "envPrisonBreak", "envRoyalCasino", "envAboveTheSky", "envTheFirstSiege", "envTheFirstSiegeHard" };
		foreach (string env in new[] { "envRiot", "envBus", "envSuicideBorderline" })
			typeof(WaveManager).GetField(env).SetValue(wm, Obj(env, null, go, false));
		foreach (string env in own)
		{
			GameObject scenery = Obj(env, null, go, false);
			string cam = env == "envDeepBelow" ? "UnderwaterCam" : env == "envOrigins" ? "OriginsCam" : env == "envDocks" ? "DockCam" : "Camera";
			Obj(cam, "MainCamera", scenery).AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
			typeof(WaveManager).GetField(env).SetValue(wm, scenery);
		}
		// The PrisonBreak props its last boss wave changes (WaveManager.amnonChanges).
		foreach (string prop in new[] { "AmnonGuard1", "AmnonGuard2", "Naked", "NakedReflection" }) Obj(prop, null, wm.envPrisonBreak);
		foreach (string tube in new[] { "AmnonTube", "AmnonTubeReflection" }) Obj(tube, null, wm.envPrisonBreak).AddComponent<SkeletonAnimation>();
		for (int i = 0; i < Lanes.Length; i++)
		{
			float side = Lanes[i][0] == 'R' ? 1 : -1;
			GameObject wp = Obj("wp" + Lanes[i]), ep = Obj("ep" + Lanes[i]);
			wp.transform.position = new Vector3(LaneX[i], 0, 0);
			ep.transform.position = new Vector3(LaneX[i] + side * 5, 0, 0);
			typeof(WaveManager).GetField("wp" + Lanes[i]).SetValue(wm, wp);
			typeof(WaveManager).GetField("ep" + Lanes[i]).SetValue(wm, ep);
		}
		Apply(wm); Wire(wm);
		Add<ClickManager_Battle>(go).sl = go.GetComponent<SceneLoader>();
	}
}

public static partial class GameHost
{
	static void BattlePrefabs()
	{
		RewardPrefabs();
		// One enemy for every name the wave tables use; its stats from data/Enemy.json.
		System.Func<GameObject> enemy = () =>
		{
			GameObject go = Obj("Enemy", "Enemy");
			go.AddComponent<BoxCollider>().size = new Vector3(100, 100, 1);
			go.GetComponent<BoxCollider>().center = new Vector3(0, 50, 0);
			Obj("Mesh", null, go).AddComponent<MeshRenderer>();
			SkeletonAnimation sa = go.AddComponent<SkeletonAnimation>();
			// An attack hits the player on its "OnHit" key; "OnComplete" ends an attack or a hit (back
			// to idle) and the death clip (the fallen enemy is removed).
			Keys(sa, Numbered("attack", 6), "OnHit", "OnComplete");
			Keys(sa, new[] { "hit", "death" }, "OnComplete");
			AnimationController ac = go.AddComponent<AnimationController>();
			ac.skeletonAnimation = sa;
			Wire(ac);
			ApplyEntry(go.AddComponent<Enemy>(), "Enemy", "Enemy");
			EnemyWalkOn ewo = go.AddComponent<EnemyWalkOn>();
			ApplyEntry(ewo, "Enemy", "EnemyWalkOn");
			Wire(ewo);
			return go;
		};
		Engine.Prefab("Prefabs/Enemies/*", enemy);
		// Each kind: the same enemy with its own entry of data/Enemy.json applied over it, titled with
		// its name split into words ("TicoNoscani": "Tico Noscani").
		foreach (var entry in System.Text.Json.Nodes.JsonNode.Parse(ReadData("Enemy.json")).AsObject())
			if (entry.Key != "Enemy" && entry.Key != "EnemyWalkOn")
				Engine.Prefab("Prefabs/Enemies/" + entry.Key, () =>
				{
					GameObject go = enemy();
					Enemy e = go.GetComponent<Enemy>();
					ApplyEntry(e, "Enemy", entry.Key);
					e.title = System.Text.RegularExpressions.Regex.Replace(entry.Key, "(?<=[a-z])(?=[A-Z])", " ");
					return go;
				});
		foreach (string name in new[] { "LifebarOnSpot", "LifebarMiniboss", "LifebarBoss", "LifebarBossRaid" })
			Engine.Prefab("Prefabs/" + name, () =>
			{
				GameObject go = Obj(name);
				go.AddComponent<Animator>();
				Lifebar lb = Add<Lifebar>(go);
				lb.Hp.AddComponent<Image>();
				return go;
			});
		Prefab<TextOnSpotScript>("Prefabs/TextOnSpot*");
		Prefab<Destroy>("Prefabs/HitEffect").GetComponent<Destroy>().destroyTimer = 1f;
		Engine.Prefab("Prefabs/WaveTextCanvas", () =>
		{
			GameObject go = Obj("WaveTextCanvas");
			Obj("WaveText", null, go).AddComponent<Text>();
			Obj("WaveNumber", null, go).AddComponent<Text>();
			Add<Destroy>(go).destroyTimer = 3f;
			return go;
		});
		Engine.Prefab("Prefabs/Inventory/SoulDropCharacterLayer", () =>
		{
			GameObject go = Obj("SoulDrop", "SoulDrop");
			go.AddComponent<Rigidbody>();
			go.AddComponent<BoxCollider>().size = new Vector3(10, 10, 1);
			Add<SoulDrop>(go);
			return go;
		});
		Engine.Prefab("Prefabs/ItemDropCanvas", () =>
		{
			GameObject go = Obj("ItemDropCanvas");
			GameObject drop = Obj("ItemDrop", null, go);
			drop.AddComponent<Animator>();
			Add<ItemDropCanvas>(drop);
			Add<Destroy>(go).destroyTimer = 4f;
			return go;
		});
	}
}
