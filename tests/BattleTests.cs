using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests : GameTest
{
	static WaveManager Wm { get { return Find<WaveManager>("WaveManager"); } }

	/// <summary>Enters Battle for a mission as the mission map does; wave is the one the battle opens on (WaveManager.Start set 1).</summary>
	void EnterBattle(string mission, int wave = 1)
	{
		EnterResources();
		Gm.currentMission = mission;
		Application.LoadLevel("Battle");
		Run("frames 2");
		Gm.currentWave = wave;
	}

	/// <summary>Points at each enemy that has arrived and presses until it falls, then hovers over its souls.</summary>
	static void KillArrived()
	{
		foreach (string lane in GameHost.Lanes)
		{
			GameObject enemy = GameObject.Find("enemy" + lane);
			if (!enemy || enemy.GetComponent<EnemyWalkOn>().isSeeking) continue;
			Vector3 at = GameHost.EnemyPoint(lane);
			Run("mouse " + at.x + " " + at.y);
			for (int i = 0; i < 40 && enemy.name != "MarkedForDeath"; i++) Run("press");
			Run("mouse " + at.x + " 2", "frames 5");
		}
	}

	static string Counter { get { return GameObject.FindGameObjectWithTag("WavesRemainText").GetComponent<UnityEngine.UI.Text>().text; } }

	[Fact]
	public void ClickingWaveOnesEnemyToDeathGivesXpSoulsItsDropAndWaveTwo()
	{
		EnterBattle("FightClub");
		((GameObject)Resources.Load("Prefabs/Enemies/StreetThug")).GetComponent<Enemy>().drops[0].dropPerc = 100;
		Run("wait 1.6");
		GameObject thug = GameObject.Find("enemyL2");
		Enemy e = thug.GetComponent<Enemy>();
		e.clicked(5);
		Assert.Equal(12, e.health);  // still walking on: no lifebar yet, no damage
		Run("wait 1.5", "mouse 0 -50", "press", "press");
		Assert.Equal(12, e.health);  // a click on the ground hurts nobody
		Assert.Equal("1/20", Counter);
		KillArrived();
		Assert.Equal("MarkedForDeath", thug.name);
		Assert.Equal(10, Gm.xpEarnedInSession);
		Assert.Equal(30, P.souls);
		Assert.Equal(new[] { 67 }, Gm.invEarnedInSession);
		Assert.Contains("Drinking Horn", GameHost.Screen());
		Assert.Equal("2/20", Counter);
		Run("wait 2");
		Assert.False(thug);  // its death clip ended
		Assert.True(GameObject.Find("enemyR2"));
	}

	[Fact]
	public void FixedWaveTablesCountTheirFilledSideSlotsAndEndOnTheFinalWave()
	{
		EnterBattle("FightClub");
		var stages = new[] { ("FightClub", 20), ("GrandChase", 20), ("StreetRiot", 20), ("OctoPort", 30), ("DeepBelow", 30), ("SuicideBorderline", 30),
			("Origins", 20), ("PrisonBreak", 30), ("RoyalCasino", 40), ("AboveTheSky", 40), ("TheFirstSiege", 40) };
		foreach (var (map, last) in stages)
			for (int wn = 1; wn <= last; wn++)
			{
				Wm.loadWave(wn, map);
				Wave w = Wm.w;
				// Regenerative enemies come back instead of counting toward the wave.
				int filled = new[] { w.enemyL1Prefab, w.enemyL2Prefab, w.enemyR1Prefab, w.enemyR2Prefab }.Count(n => n != "Empty" && !n.Contains("Regenerative"));
				Assert.True(filled == w.enemyCount, map + " wave " + wn);
				Assert.True(w.isFinalBossWave == (wn == last), map + " wave " + wn);
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("Enemy")) Object.Destroy(go);
				Run("frames 1");
			}
	}

	[Fact]
	public void WaveElevenUnlocksGrandChaseOnce()
	{
		EnterBattle("FightClub", 11);
		Run("wait 2");
		Assert.Equal("11/20", Counter);
		Wm.loadWave(11, "FightClub");
		Assert.Equal(1, Gm.missionsUnlocked.Count(m => m == "GrandChase"));
		Assert.Single(Engine.Live(), g => g.name == "NewMissionCanvas(Clone)");
	}

	[Fact]
	public void ClearingTheFinalBossWaveLoadsRewardWithTheWaveReached()
	{
		EnterBattle("FightClub", 20);
		Run("wait 5");
		Assert.False(GameObject.Find("enemyL1"));  // the boss warning holds them back
		Run("wait 4");
		KillArrived();
		Run("wait 5");
		Assert.Equal("Battle", Scene);
		Run("wait 7");  // the boss's fall slows time for a moment
		Assert.Equal("Reward", Scene);
		Assert.True(Find<Player>("Player"));  // kept across the load
		Assert.Equal(20, Gm.highestWave);
		Assert.False(Gm.isDefeat);
		Assert.Equal(new[] { "FightClub" }, Gm.mapClearCount);
	}

	[Fact]
	public void ClearingAboveTheSkyFirstShowsItsLastComicThenRewardWhoseReplayPlaysItAgain()
	{
		EnterBattle("AboveTheSky", 40);
		Run("wait 9");
		KillArrived();
		Run("wait 12");
		Assert.Equal("MissionComics", Scene);
		Assert.True(GameObject.Find("Comic11").activeSelf);
		for (int panel = 0; panel < 3; panel++) Run("wait 2.1", "press");
		Run("wait 3");
		Assert.Equal("Reward", Scene);
		Run("click LootCanvas OnReplayBattle", "wait 3");
		Assert.Equal("Battle", Scene);
		Assert.Equal("1/40", Counter);
	}

	[Fact]
	public void ABossWavesBossIsAMinibossFromTheDataAndItsKillCountsForMinibossHunter()
	{
		EnterBattle("FightClub", 10);
		Run("wait 9");
		Assert.Equal("GadgetInspector", Wm.w.enemyR1Prefab);
		Assert.Equal(Enemy.EnemyType.miniboss, GameObject.Find("enemyR1").GetComponent<Enemy>().enemyType);
		Assert.Equal(Vector3.zero, GameObject.Find("lifebarR1").transform.position);  // a miniboss bar keeps its prefab's place; a normal one sits over its lane
		Assert.NotEqual(Vector3.zero, GameObject.Find("lifebarL1").transform.position);
		Vector3 cam = Camera.main.transform.position;
		P.currentCritical = 100;  // every hit crits, and a crit on a miniboss shakes the camera
		KillArrived();
		Assert.Equal(1, Gm.achievements.First(a => a.achievementID == 46).achievementCounter);  // Miniboss Hunter I
		Run("wait 1");  // each hit on the miniboss shook the camera; the last shake is over
		Assert.Equal(cam.x, Camera.main.transform.position.x, 4);
		Assert.Equal(cam.y, Camera.main.transform.position.y, 4);
	}

	[Fact]
	public void KillsOfANamedKindCountTowardItsOutfitAndMonsterHunter()
	{
		EnterBattle("FightClub", 13);  // a Police Constable and a Red John
		Run("wait 3");
		KillArrived();
		Assert.Contains(Gm.wardrobeItems, w => w.ID == 132);  // Famous: "Defeated Police Constable 1 time"
		Assert.Equal(2, Gm.achievements.First(a => a.achievementID == 39).achievementCounter);  // Monster Hunter: two kinds
	}

	[Fact]
	public void HardSiegeRaisesEnemyStatsOnePercentAWave()
	{
		EnterBattle("TheFirstSiegeHard", 7);
		Run("wait 2");
		Assert.Equal("7", Counter);
		Enemy e = GameObject.Find("enemyL1").GetComponent<Enemy>();
		Assert.Equal(12 * 1.07f, e.health, 3);
		Assert.Equal(3 * 1.07f, e.attack, 3);
		Assert.Equal(10 * 1.07f, e.xp, 3);
	}

	[Fact]
	public void AttacksAClipApartEachPlayTheirClipAndSound()
	{
		EnterBattle("FightClub");
		Run("wait 3.1", "mouse -500 50", "press", "wait 1.1");  // the first press turns the player to the enemy
		SkeletonAnimation sa = Find<PlayerAnimationController>("Player").skeletonAnimation;
		for (int attack = 0; attack < 2; attack++)
		{
			Assert.Equal("fists_idle", sa.AnimationName);  // the last clip has ended, so this attack is not dropped
			Run("press");
			Assert.StartsWith("fists_punch", sa.AnimationName);
			Run("wait 0.6");  // past its "OnShoot"; the last attack's 1 s sound is over
			Assert.Matches("playing: (Punch[23]?|Kick)Audio", GameHost.Screen());
			Run("wait 0.6");
		}
	}

	[Fact]
	public void EnemyHitsHurtThePlayerAndHisDeathLoadsRewardAsDefeat()
	{
		EnterBattle("FightClub", 3);
		float full = P.hp;
		for (int i = 0; i < 300 && P.hp == full; i++) Run("frames 1");
		Assert.True(P.hp == full - 2 || P.hp == full - 4);  // attack 3 less defense 1, doubled on a crit
		P.hp = 1;
		Run("wait 10");
		Assert.Equal("Reward", Scene);
		Assert.True(Gm.isDefeat);
		Assert.Equal(3, Gm.highestWave);
	}
}
