/*
 * Runs the enemy side of a wave: startEnemies fills up to six named slots (C1, C2, L1, L2, R1, R2)
 * from prefab names on w, skipping any named "Empty", and each enemyDestroyed call counts
 * w.enemyCount down. At zero the next wave is loaded and announced, or after the final boss wave
 * delayedLoot unlocks missions and leaves for the reward or comic scene. bossBattle puts a siren
 * and warning before the spawn, regenerate refills one slot after a delay, and two pickers return
 * random names for the hard siege.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

public partial class WaveManager : MonoBehaviour
{
		public void enemyDestroyed()
		{
      // Only the call that brings the count to exactly zero ends the wave; startEnemies relies on
      // this by setting the count to 1 before calling here.
      w.enemyCount--;

      if (w.enemyCount == 0)
      {
        // The number is raised before loadWave, so gm.currentWave already names the coming wave;
        // after clearing wave 30 it holds 31, which is why delayedLoot stores currentWave - 1 as
        // highestWave.
        w.waveNumber = w.waveNumber + 1;
				gm.currentWave = w.waveNumber;
        if (w.isFinalBossWave)
        {
          // The player is moved under the game manager's transform and passed to DontDestroyOnLoad
          // before delayedLoot switches scene six seconds later.
          p.transform.parent = null;
          p.transform.SetParent(gm.transform);
					DontDestroyOnLoad(p);
					Debug.Log ("About to call delayed loot");
          StartCoroutine(delayedLoot(6));
        }
        else
        {
					loadWave(w.waveNumber, gm.currentMission);

          callNextWaveCanvas(w.waveNumber);
        }
      }
    }

		private void callNextWaveCanvas(int _waveNumber)
		{
			// The sound runs as a coroutine on this object and starts 0.3 seconds after the canvas
			// appears.
			StartCoroutine (am.delayedPlaySound (0.3f, "NewWave"));
			GameObject nextWaveCoundtdown = (GameObject)Instantiate (Resources.Load ("Prefabs/WaveTextCanvas"));
			Text[] canvasElements = nextWaveCoundtdown.GetComponentsInChildren<Text> ();
			txtWaveNumber = GameObject.Find("WaveNumberText").GetComponent<Text>();
			// The second Text found in the new canvas's hierarchy gets the number, so the prefab
			// needs at least two Text components in that order.
			canvasElements [1].text = _waveNumber.ToString ();
		}

    private void startEnemies()
    {
        
        // The list is rebuilt each wave and only feeds setRifleTarget's pick.
        spawnedEnemies.Clear();

        float bonusModifer = 1;

        if (gm.currentMission == "TheFirstSiegeHard")
        {
            // On the hard siege each wave adds one percent: wave 20 gives 1 + 0.2 = 1.2, so
            // attack, xp and health of the L and R lane enemies are multiplied by 1.2.
            float raiseAmmount = w.waveNumber * 0.01f;

            bonusModifer = 1 + raiseAmmount;
        }

        // Centre slots spawn only when the wave asks for custom enemies, and they get no bonus
        // scaling, no rifle-target entry and no wing parenting.
        if (w.startCustomEnemies)
        {
                if (w.enemyC1Prefab != "Empty")
                {
                    enemyC1 = (GameObject)Instantiate(Resources.Load("Prefabs/Enemies/" + w.enemyC1Prefab ));
                    enemyC1.name = "enemyC1";
                    enemyC1.GetComponent<EnemyWalkOn>().initialize(epC1, wpC1, false, "C1", 1, w.enemyC1Prefab);
                }
                if (w.enemyC2Prefab != "Empty")
                {
                    enemyC2 = (GameObject)Instantiate(Resources.Load("Prefabs/Enemies/" + w.enemyC2Prefab));
                    enemyC2.name = "enemyC2";
                    enemyC2.GetComponent<EnemyWalkOn>().initialize(epC2, wpC2, false, "C2", 1, w.enemyC2Prefab);
                } 
        }

			if (w.enemyL1Prefab != "Empty")
			{
                enemyL1 = (GameObject)Instantiate (Resources.Load ("Prefabs/Enemies/" + w.enemyL1Prefab ));
				enemyL1.name = "enemyL1";
				enemyL1.GetComponent<EnemyWalkOn> ().initialize (epL1, wpL1, false, "L1", 1, w.enemyL1Prefab);
                Enemy tmpMob = enemyL1.GetComponent<Enemy>();
                tmpMob.attack = tmpMob.attack * bonusModifer;
                tmpMob.xp = tmpMob.xp * bonusModifer;
                tmpMob.health = tmpMob.health * bonusModifer;

                // Only enemies whose type prints as "normal" can become rifle targets.
                if (enemyL1.GetComponent<Enemy>().enemyType.ToString() == "normal")
                    spawnedEnemies.Add(enemyL1);

                // In this mission every left-lane enemy is attached to the wing object.
                if (gm.currentMission == "AboveTheSky")
                    setParentObj(enemyL1, aboveTheSkyWing);
                

			}
			if (w.enemyL2Prefab != "Empty")
			{
                enemyL2 = (GameObject)Instantiate (Resources.Load ("Prefabs/Enemies/" + w.enemyL2Prefab ));
                enemyL2.name = "enemyL2";
				enemyL2.GetComponent<EnemyWalkOn> ().initialize (epL2, wpL2, false, "L2", -1, w.enemyL2Prefab);

                Enemy tmpMob = enemyL2.GetComponent<Enemy>();
                tmpMob.attack = tmpMob.attack * bonusModifer;
                tmpMob.xp = tmpMob.xp * bonusModifer;
                tmpMob.health = tmpMob.health * bonusModifer;

                if (enemyL2.GetComponent<Enemy>().enemyType.ToString() == "normal")
                    spawnedEnemies.Add(enemyL2);

                if (gm.currentMission == "AboveTheSky")
                    setParentObj(enemyL2, aboveTheSkyWing);
            }
			if (w.enemyR1Prefab != "Empty")
			{
                enemyR1 = (GameObject)Instantiate (Resources.Load ("Prefabs/Enemies/" + w.enemyR1Prefab ));
                enemyR1.name = "enemyR1";

                bool invertSprite = rightLaneInverted();

                enemyR1.GetComponent<EnemyWalkOn>().initialize(epR1, wpR1, invertSprite, "R1", 1, w.enemyR1Prefab);


                Enemy tmpMob = enemyR1.GetComponent<Enemy>();
                tmpMob.attack = tmpMob.attack * bonusModifer;
                tmpMob.xp = tmpMob.xp * bonusModifer;
                tmpMob.health = tmpMob.health * bonusModifer;

                if (enemyR1.GetComponent<Enemy>().enemyType.ToString() == "normal")
                    spawnedEnemies.Add(enemyR1);

                // On the right lanes only enemies with one of three specific titles are attached
                // to the wing; the rest stay at the scene root.
                if (gm.currentMission == "AboveTheSky")
                {
                    Enemy tmpEnemy = enemyR1.GetComponent<Enemy>();

                    if (tmpEnemy.title == "Tico Noscani")
                        setParentObj(enemyR1, aboveTheSkyWing);

                    if (tmpEnemy.title == "Mysterious M")
                        setParentObj(enemyR1, aboveTheSkyWing);

                    if (tmpEnemy.title == "Mysterious M2")
                        setParentObj(enemyR1, aboveTheSkyWing);
                }
            }
			if (w.enemyR2Prefab != "Empty")
			{
                enemyR2 = (GameObject)Instantiate (Resources.Load ("Prefabs/Enemies/" + w.enemyR2Prefab ));
                enemyR2.name = "enemyR2";
                bool invertSprite = rightLaneInverted();

                enemyR2.GetComponent<EnemyWalkOn>().initialize(epR2, wpR2, invertSprite, "R2", -1, w.enemyR2Prefab);

                Enemy tmpMob = enemyR2.GetComponent<Enemy>();
                tmpMob.attack = tmpMob.attack * bonusModifer;
                tmpMob.xp = tmpMob.xp * bonusModifer;
                tmpMob.health = tmpMob.health * bonusModifer;

                if (enemyR2.GetComponent<Enemy>().enemyType.ToString() == "normal")
                    spawnedEnemies.Add(enemyR2);

                if (gm.currentMission == "AboveTheSky")
                {
                    Enemy tmpEnemy = enemyR2.GetComponent<Enemy>();

                    if (tmpEnemy.title == "Tico Noscani")
                        setParentObj(enemyR2, aboveTheSkyWing);

                    if (tmpEnemy.title == "Mysterious M")
                        setParentObj(enemyR2, aboveTheSkyWing);

                    if (tmpEnemy.title == "Mysterious M2")
                        setParentObj(enemyR2, aboveTheSkyWing);
                }
            }

            if (p.defaultStance == "rifle" & gm.currentMission != "Origins")
                setRifleTarget();

            // A wave that rolled no enemy at all (BachelorsDelight's wave 3 can) is cleared at
            // once, since no death would ever end it.
            if (w.enemyCount == 0) { w.enemyCount = 1; enemyDestroyed(); }
            }

    private void setRifleTarget()
    {
        // The roll is an integer from 0 to 99, so a rifleChance of 25 hits on 25 of 100 rolls.
        int chanceRifleShot = UnityEngine.Random.Range(0, 100);

        if (chanceRifleShot < p.rifleChance && spawnedEnemies.Count > 0)
        {
            // Integer Random.Range excludes the upper bound, so any index from 0 to Count - 1 can
            // be picked.
            GameObject targetedEnemy = spawnedEnemies[UnityEngine.Random.Range(0, spawnedEnemies.Count)];

            // A dying pick is left unmarked and no other enemy is tried, so that wave gets no
            // target.
            if(!targetedEnemy.GetComponent<AnimationController>().isDying)
            {
                string printMessage = targetedEnemy.GetComponent<Enemy>().title;

                targetedEnemy.GetComponent<EnemyWalkOn>().isTargetted = true;
            }
        }
    }

    private void setParentObj(GameObject child, GameObject parent)
    {
        // Assigning transform.parent keeps the child's world position, so the enemy stays where it
        // spawned and then moves with the wing.
        child.transform.parent = aboveTheSkyWing.transform;
    }

	private IEnumerator bossBattle()
	{
		// Measured from the start: siren at 1 s, the special-case scene change at 2.4 s, enemies
		// at 6 s.
		yield return new WaitForSeconds (1.0f);
		am.playSound ("BossSiren");
		bool _playDefaultBossWarning = true;
		// PrisonBreak wave 30 gets a black screen and amnonChanges in place of the usual warning
		// canvas.
		if (gm.currentMission == "PrisonBreak" & w.waveNumber == 30) {
			GameObject bossBlackScreen = (GameObject)Instantiate (Resources.Load ("Prefabs/BossBlackScreen"));
			StartCoroutine (delayedMethod (1.4f, amnonChanges));
			_playDefaultBossWarning = false;
		}
		if (_playDefaultBossWarning) {
			GameObject bossWarning = (GameObject)Instantiate (Resources.Load ("Prefabs/BossWarningCanvas"));
		}
		yield return new WaitForSeconds (5.0f);

		startEnemies ();

		yield return new WaitForSeconds (5.0f);
	}

	private void amnonChanges()
	{
		// GameObject.Find returns only active objects, so each of these names must be active in
		// the scene when this runs, or the calls on the result throw.
		GameObject.Find ("AmnonGuard1").SetActive (false);
		GameObject.Find ("AmnonGuard2").SetActive (false);
		GameObject.Find ("AmnonTube").GetComponent<SkeletonAnimation> ().AnimationName = "2";
		GameObject.Find ("AmnonTubeReflection").GetComponent<SkeletonAnimation> ().AnimationName = "2";
		// Both figures and their reflections move 3 units along negative x and turn 180 degrees
		// around y, keeping each pair matched.
		GameObject.Find ("Naked").transform.position -= new Vector3 (3.0f, 0.0f, 0.0f);
		GameObject.Find ("NakedReflection").transform.position -= new Vector3 (3.0f, 0.0f, 0.0f);
		GameObject.Find ("Naked").transform.localRotation = Quaternion.Euler(0,180, 0);
		GameObject.Find ("NakedReflection").transform.localRotation = Quaternion.Euler (0, 180, 0);
		GameObject amnonAudio = (GameObject)Instantiate (Resources.Load ("Prefabs/IndividualAudio/AmnonAudio"));
	}

	/// <summary>
	/// Runs any no-argument MyDelegate after the given delay in seconds, as bossBattle does with
	/// amnonChanges.
	/// </summary>
	private IEnumerator delayedMethod(float delay, MyDelegate myDelegate)
	{
		yield return new WaitForSeconds (delay);
		myDelegate();
	}


	public delegate void MyDelegate();

    private IEnumerator delayedLoot(float delay)
    {
        Debug.Log("Delayed Loot");
        // The map count is checked at once, while the highest wave and defeat flag are set only
        // after the delay ends.
        gm.checkMapCount(gm.currentMission);
        yield return new WaitForSeconds(delay);

        gm.highestWave = gm.currentWave - 1;
        gm.isDefeat = false;

        if (gm.currentMission == "TheFirstSiege")
        {
            // Each unlock and its canvas happen only the first time, since the mission is added
            // right after the Contains check: TheFirstSiege unlocks TheFirstSiegeHard, and
            // AboveTheSky unlocks TheFirstSiege.
            if (!gm.missionsUnlocked.Contains("TheFirstSiegeHard"))
            {
                GameObject newMissionCanvas = (GameObject)Instantiate(Resources.Load("Prefabs/NewMissionCanvas"));
                gm.missionsUnlocked.Add("TheFirstSiegeHard");
            }
        }

        if (gm.currentMission == "AboveTheSky")
        {
            Debug.Log("SetParentNull");
            // Only this mission detaches the player from the game manager before the next scene
            // loads.
            p.transform.SetParent(null);

            if (!gm.missionsUnlocked.Contains("TheFirstSiege"))
            {
                GameObject newMissionCanvas = (GameObject)Instantiate(Resources.Load("Prefabs/NewMissionCanvas"));
                gm.missionsUnlocked.Add("TheFirstSiege");
            }
        }

        // While "Comic11" is not in messageSeen, clearing AboveTheSky hides the player, renames
        // the mission to AboveTheSkyComplete and loads the comic scene; every other case loads the
        // reward scene.
        if (gm.currentMission == "AboveTheSky" & !gm.messageSeen.Contains("Comic11"))
        {
            p.togglePlayerVisible(false);
            p.togglePlayerCanvasVisible(false);
            gm.currentMission = "AboveTheSkyComplete";
            GameObject battleCanvas = GameObject.FindGameObjectWithTag("BattleCanvas");
            // FindGameObjectWithTag returns null when no active object has the tag, so the canvas
            // is hidden only if found.
            if(battleCanvas)
            {
                battleCanvas.SetActive(false);
            }

            GetComponent<SceneLoader>().ClickAndBlackScreenLoad("missioncomics", "MissionComics");
        }
        else
        {
            GameObject battleCanvas = GameObject.FindGameObjectWithTag("BattleCanvas");
            if(battleCanvas)
            {
                battleCanvas.SetActive(false);
            }


            GetComponent<SceneLoader>().ClickAndBlackScreenLoad("reward", "Reward");
        }
    }

    //Topup and regenerate enemies
    public void regenerate(float regenTime, string position)
    {
        StartCoroutine(delayedRegenerate(regenTime, position));
    }

    private IEnumerator delayedRegenerate(float regenTime, string position)
    {
        yield return new WaitForSeconds(regenTime);

        // Respawns reuse the current wave's prefab name for the slot and, unlike startEnemies,
        // skip bonus scaling, the rifle-target list and wing parenting; an unknown position string
        // spawns nothing.
        if (position == "C1")
        {
            enemyC1 = (GameObject)Instantiate(Resources.Load("Prefabs/Enemies/" + w.enemyC1Prefab));
            enemyC1.name = "enemyC1";
            enemyC1.GetComponent<EnemyWalkOn>().initialize(epC1, wpC1, false, "C1", 1, w.enemyC1Prefab);
        }
        if (position == "C2")
        {
            enemyC2 = (GameObject)Instantiate(Resources.Load("Prefabs/Enemies/" + w.enemyC2Prefab));
            enemyC2.name = "enemyC2";
            enemyC2.GetComponent<EnemyWalkOn>().initialize(epC2, wpC2, false, "C2", 1, w.enemyC2Prefab);
        }

        if (position == "L1")
        {
            enemyL1 = (GameObject)Instantiate(Resources.Load("Prefabs/Enemies/" + w.enemyL1Prefab));
            enemyL1.name = "enemyL1";
            enemyL1.GetComponent<EnemyWalkOn>().initialize(epL1, wpL1, false, "L1", 1, w.enemyL1Prefab);
        }
        if (position == "L2")
        {
            enemyL2 = (GameObject)Instantiate(Resources.Load("Prefabs/Enemies/" + w.enemyL2Prefab));
            enemyL2.name = "enemyL2";
            enemyL2.GetComponent<EnemyWalkOn>().initialize(epL2, wpL2, false, "L2", -1, w.enemyL2Prefab);
        }
        if (position == "R1")
        {
            enemyR1 = (GameObject)Instantiate(Resources.Load("Prefabs/Enemies/" + w.enemyR1Prefab));
            enemyR1.name = "enemyR1";
            enemyR1.GetComponent<EnemyWalkOn>().initialize(epR1, wpR1, rightLaneInverted(), "R1", 1, w.enemyR1Prefab);
        }
        if (position == "R2")
        {
            enemyR2 = (GameObject)Instantiate(Resources.Load("Prefabs/Enemies/" + w.enemyR2Prefab));
            enemyR2.name = "enemyR2";
            enemyR2.GetComponent<EnemyWalkOn>().initialize(epR2, wpR2, rightLaneInverted(), "R2", -1, w.enemyR2Prefab);
        }
    }

    // The one rule for flipping a right-lane enemy, at its first spawn and at a respawn alike.
    private bool rightLaneInverted()
    {
        // Only the two siege missions keep right-lane sprites unflipped; "AboveTheSky", for
        // example, returns true.
        return gm.currentMission != "TheFirstSiege" && gm.currentMission != "TheFirstSiegeHard";
    }

    public string GetNextSiegeHardEnemy()
    {
        // Range(0, 4) yields 0 to 3 and every value has a case, so the initial name is never
        // returned and each of the four names has a 1 in 4 chance.
        int chanceGroup = UnityEngine.Random.Range(0, 4);

        string nextEnemy = "DarkVandalSpearman";

        switch (chanceGroup)
        {
            case 0:
                nextEnemy = "DarkVandalHuskarl";
                break;
            case 1:
                nextEnemy = "DarkVandalChampion";
                break;
            case 2:
                nextEnemy = "Dark Village Raider";
                break;
            case 3:
                nextEnemy = "Dark Hersir";
                break;
        }

        return nextEnemy;
    }

    public string GetNextSiegeHardBoss()
    {
        // Range(0, 3) yields 0 to 2, all covered, so the initial name is never returned.
        int chanceGroup = UnityEngine.Random.Range(0, 3);

        string nextBoss = "Dark Villager Pillager";

        switch (chanceGroup)
        {
            case 0:
                nextBoss = "Dark Catapult";
                break;
            case 1:
                nextBoss = "Dark Hervor The Valkyrie";
                break;
            case 2:
                nextBoss = "Dark Warlord Zongar";
                break;
        }

        int chanceAmnon = UnityEngine.Random.Range(0, 25);

        // A roll of 7 out of 0 to 24 replaces the pick, so the override comes 1 time in 25 and
        // each of the other three comes 8 times in 25.
        if (chanceAmnon == 7)
            nextBoss = "AngeredAmnon";

        return nextBoss;
    }

    private void clearCustomPositions()
    {
        // Only the centre slots reset; startEnemies skips any slot whose prefab name is "Empty".
        w.enemyC1Prefab = "Empty";
        w.enemyC2Prefab = "Empty";
    }
}
