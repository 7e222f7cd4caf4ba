using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Ralleno.Build;


public partial class WaveManager : MonoBehaviour 
{
	/// <summary>
	/// Builds the Wave for wave number wn of the stage named by map, then starts it. Slot prefabs
	/// are plain strings, and "Empty" marks a slot that spawns nothing. Every case sets enemyCount
	/// by hand, and it counts only the filled L1, L2, R1 and R2 slots; the C1 and C2 slots are
	/// never added to it. A map or wave number with no case below leaves the new Wave as
	/// constructed, with both boss flags false, so it starts through startEnemies.
	/// </summary>
	public void loadWave(int wn, string map)
	{
		// The counter shows the current wave over the stage total, for example "7/20" on wave 7
		// when the stage's entry is 20. The total comes from maxWaves, not from the switch below,
		// so keep each entry equal to that stage's last case: 20 for FightClub, 30 for OctoPort,
		// 40 for RoyalCasino and AboveTheSky.
		waveRemain.text = wn.ToString() + "/" + maxWaves[map];
		// The hard siege shows only the wave number, because its case builds a wave for any wn and
		// has no last wave. This test reads gm.currentMission rather than map, so the two must
		// name the same stage for the counter to match the waves being built.
		if(gm.currentMission == "TheFirstSiegeHard")
		{
			waveRemain.text = wn.ToString();
		}
		// A new Wave is made on every call, so no slot or flag from the previous wave carries
		// over. Any field a case leaves unassigned keeps the value a freshly made Wave holds.
		w = new Wave ();
		// This is called before any slot of the new wave is chosen, so whatever it clears from the
		// last wave is gone before this wave's enemies are picked.
		clearCustomPositions();
		w.waveNumber = wn;
        // Both boss flags and startCustomEnemies start false, so only the cases that set them true
        // mark a boss, a final boss or custom enemies. isBossWave alone decides at the end whether
        // the fight starts through bossBattle or startEnemies.
        w.isBossWave = false;
        w.isFinalBossWave = false;
        w.startCustomEnemies = false;

		// There is one block per stage, keyed by the stage name. The earlier stages list every
		// slot of every wave. BachelorsDelight and the stages after it draw some or all slots at
		// random each time the wave loads, so reloading the same wave can give a different mix and
		// a different enemyCount.
		switch(map)
		{
		// FightClub has 20 fixed waves. Wave 10 is a boss wave, loading wave 11 unlocks
		// GrandChase, and wave 20 is the final boss.
		case "FightClub":
			switch (wn)
			{
			// In the fixed waves, enemyCount must equal the number of side slots not set to
			// "Empty". Here only L2 is filled, so the count is 1. Change the count whenever you
			// change a slot.
			case 1:
				w.enemyL1Prefab = "Empty";
				w.enemyL2Prefab = "StreetThug";
				w.enemyR1Prefab = "Empty";
				w.enemyR2Prefab = "Empty";
				w.enemyCount = 1;
				break;
			
			case 2:
				w.enemyL1Prefab = "Empty";
				w.enemyL2Prefab = "Empty";
				w.enemyR1Prefab = "Empty";
				w.enemyR2Prefab = "EducatedHooligan";
				w.enemyCount = 1;
				break;
			
			case 3:
				w.enemyL1Prefab = "StreetThug";
				w.enemyL2Prefab = "Empty";
				w.enemyR1Prefab = "StreetThug";
				w.enemyR2Prefab = "Empty";
				w.enemyCount = 2;
				break;
			
			case 4:
				w.enemyL1Prefab = "Empty";
				w.enemyL2Prefab = "Empty";
				w.enemyR1Prefab = "EducatedHooligan";
				w.enemyR2Prefab = "EducatedHooligan";
				w.enemyCount = 2;
				break;
			case 5:
				w.enemyL1Prefab = "Empty";
				w.enemyL2Prefab = "StreetThug";
				w.enemyR1Prefab = "EducatedHooligan";
				w.enemyR2Prefab = "Empty";
				w.enemyCount = 2;
				break;
			
			case 6:
                w.enemyL1Prefab = "Empty";
			    w.enemyL2Prefab = "Empty";
			    w.enemyR1Prefab = "BabyFace";
			    w.enemyR2Prefab = "Empty";
			    w.enemyCount = 1;
			    break;
			
			case 7:
				w.enemyL1Prefab = "StreetThug";
				w.enemyL2Prefab = "EducatedHooligan";
				w.enemyR1Prefab = "Empty";
				w.enemyR2Prefab = "StreetThug";
				w.enemyCount = 3;
				break;
			
			case 8:
				w.enemyL1Prefab = "Empty";
				w.enemyL2Prefab = "EducatedHooligan";
				w.enemyR1Prefab = "EducatedHooligan";
				w.enemyR2Prefab = "StreetThug";
				w.enemyCount = 3;
				break;
			
			case 9:
				w.enemyL1Prefab = "Empty";
				w.enemyL2Prefab = "BabyFace";
				w.enemyR1Prefab = "EducatedHooligan";
				w.enemyR2Prefab = "Empty";
				w.enemyCount = 2;
				break;
			
			// This is the first boss wave. With isBossWave set, the fight starts through
			// bossBattle rather than startEnemies. All four slots are filled, so the count is 4.
			case 10:
				w.enemyL1Prefab = "PoliceConstable";
				w.enemyL2Prefab = "PoliceConstable";
				w.enemyR1Prefab = "GadgetInspector";
				w.enemyR2Prefab = "PoliceConstable";
				w.enemyCount = 4;
                w.isBossWave = true;
				break;
			
			// The next stage unlocks when the wave after the boss is built, not when the boss is
			// beaten. The player sees the new-mission canvas as wave 11 starts.
			case 11:
                // This call sits outside the unlock check, so it runs every time wave 11 loads,
                // replays included. Its arguments are passed as they stand.
                AchievementsDatabase.Instance.achievementIncrement(2.0F, 38, 1);
                // Checking Contains before Add keeps GrandChase in missionsUnlocked only once, and
                // the canvas appears only on the first visit; later visits only print the log
                // line. The name added matches the GrandChase case label below, so renaming one
                // means renaming the other.
                if(gm.missionsUnlocked.Contains("GrandChase"))
                {
                    print("ALREADY UNLOCKED GrandChase");
                }
                else
                {
                    // The new-mission canvas is loaded from Resources by this path and spawned
                    // once per first unlock. Every unlock in this method uses the same path.
                    GameObject newMissionCanvas = Instantiate(Resources.Load("Prefabs/NewMissionCanvas")) as GameObject;
                    gm.missionsUnlocked.Add("GrandChase");

                }
				w.enemyL1Prefab = "PoliceConstable";
				w.enemyL2Prefab = "BabyFace";
				w.enemyR1Prefab = "PoliceConstable";
				w.enemyR2Prefab = "Empty";
				w.enemyCount = 3;

                
				break;
			
			case 12:
				w.enemyL1Prefab = "RedJohn";
				w.enemyL2Prefab = "PoliceConstable";
				w.enemyR1Prefab = "EducatedHooligan";
				w.enemyR2Prefab = "StreetThug";
				w.enemyCount = 4;
				break;
			
			case 13:
				w.enemyL1Prefab = "PoliceConstable";
				w.enemyL2Prefab = "Empty";
				w.enemyR1Prefab = "RedJohn";
				w.enemyR2Prefab = "Empty";
				w.enemyCount = 2;
				break;
			
			case 14:
				w.enemyL1Prefab = "RedJohn";
				w.enemyL2Prefab = "PoliceConstable";
				w.enemyR1Prefab = "RedJohn";
				w.enemyR2Prefab = "Empty";
				w.enemyCount = 3;
				break;
			
			case 15:
				w.enemyL1Prefab = "Empty";
				w.enemyL2Prefab = "RedJohn";
				w.enemyR1Prefab = "TroubleMaker";
				w.enemyR2Prefab = "TroubleMaker";
				w.enemyCount = 3;
				break;

			case 16:
				w.enemyL1Prefab = "Troublemaker";
				w.enemyL2Prefab = "WhiteBelt";
				w.enemyR1Prefab = "TroubleMaker";
				w.enemyR2Prefab = "Empty";
				w.enemyCount = 3;
				break;
			
			case 17:
				w.enemyL1Prefab = "WhiteBelt";
				w.enemyL2Prefab = "WhiteBelt";
				w.enemyR1Prefab = "WhiteBelt";
				w.enemyR2Prefab = "WhiteBelt";
				w.enemyCount = 4;
				break;
			
			case 18:
				w.enemyL1Prefab = "WhiteBelt";
				w.enemyL2Prefab = "WhiteBelt";
				w.enemyR1Prefab = "TroubleMaker";
				w.enemyR2Prefab = "BlackBelt";
				w.enemyCount = 4;
				break;
			
			case 19:
				w.enemyL1Prefab = "Empty";
				w.enemyL2Prefab = "WhiteBelt";
				w.enemyR1Prefab = "BlackBelt";
				w.enemyR2Prefab = "WhiteBelt";
				w.enemyCount = 3;
				break;

			// This is the stage's final wave. Both flags are set, so it starts through bossBattle
			// and is also marked as the last boss. Three slots are filled and R2 stays empty, so
			// the count is 3.
			case 20:
				w.enemyL1Prefab = "BlackBelt";
				w.enemyL2Prefab = "BlackBelt";
				w.enemyR1Prefab = "AntiHero";
				w.enemyR2Prefab = "Empty";
				w.enemyCount = 3;
                w.isBossWave = true;
                w.isFinalBossWave = true;
				break;
			}
			break;
        // GrandChase has 20 fixed waves. Wave 10 is the boss, loading wave 11 unlocks StreetRiot,
        // and wave 20 is the final boss.
        case "GrandChase":
            switch (wn)
            {
                case 1:
                    w.enemyL1Prefab = "Empty";
                    w.enemyL2Prefab = "Empty";
                    w.enemyR1Prefab = "GateCrasher";
                    w.enemyR2Prefab = "Empty";
                    w.enemyCount = 1;
                    break;

                case 2:
                    w.enemyL1Prefab = "Empty";
                    w.enemyL2Prefab = "GateCrasher";
                    w.enemyR1Prefab = "GateCrasher";
                    w.enemyR2Prefab = "Empty";
                    w.enemyCount = 2;
                    break;

                case 3:
                    w.enemyL1Prefab = "GateCrasher";
                    w.enemyL2Prefab = "Agent0";
                    w.enemyR1Prefab = "Empty";
                    w.enemyR2Prefab = "GateCrasher";
                    w.enemyCount = 3;
                    break;

                case 4:
                    w.enemyL1Prefab = "Empty";
                    w.enemyL2Prefab = "GateCrasher";
                    w.enemyR1Prefab = "Agent0";
                    w.enemyR2Prefab = "Agent0";
                    w.enemyCount = 3;
                    break;

                case 5:
                    w.enemyL1Prefab = "Agent0";
                    w.enemyL2Prefab = "Empty";
                    w.enemyR1Prefab = "Agent0";
                    w.enemyR2Prefab = "SilentKiller";
                    w.enemyCount = 3;
                    break;

                case 6:
                    w.enemyL1Prefab = "GateCrasher";
                    w.enemyL2Prefab = "SilentKiller";
                    w.enemyR1Prefab = "SilentKiller";
                    w.enemyR2Prefab = "Agent0";
                    w.enemyCount = 4;
                    break;

                case 7:
                    w.enemyL1Prefab = "SilentKiller";
                    w.enemyL2Prefab = "GateCrasher";
                    w.enemyR1Prefab = "SilentKiller";
                    w.enemyR2Prefab = "Empty";
                    w.enemyCount = 3;
                    break;

                case 8:
                    w.enemyL1Prefab = "Empty";
                    w.enemyL2Prefab = "Empty";
                    w.enemyR1Prefab = "SuperAgent";
                    w.enemyR2Prefab = "Empty";
                    w.enemyCount = 1;
                    break;

                case 9:
                    w.enemyL1Prefab = "GateCrasher";
                    w.enemyL2Prefab = "GateCrasher";
                    w.enemyR1Prefab = "GateCrasher";
                    w.enemyR2Prefab = "GateCrasher";
                    w.enemyCount = 4;
                    break;

                // This is the boss wave of the first half. All four slots are filled, so the count
                // is 4 and the start goes through bossBattle.
                case 10:
                    w.enemyL1Prefab = "AgentAnatak";
                    w.enemyL2Prefab = "ProjectNimrod";
                    w.enemyR1Prefab = "SilentKiller";
                    w.enemyR2Prefab = "SuperAgent";
                    w.enemyCount = 4;
                    w.isBossWave = true;
                    break;

                case 11:
                    // The empty branch is the already-unlocked case, so a replay does nothing
                    // here. Only the first visit adds StreetRiot and spawns the canvas. The name
                    // must match the StreetRiot case label below.
                    if (gm.missionsUnlocked.Contains("StreetRiot"))
                    {
                        
                    }
                    else
                    {
                        GameObject newMissionCanvas = Instantiate(Resources.Load("Prefabs/NewMissionCanvas")) as GameObject;
                        gm.missionsUnlocked.Add("StreetRiot");
                    }
                    w.enemyL1Prefab = "SuperAgent";
                    w.enemyL2Prefab = "SuperAgent";
                    w.enemyR1Prefab = "AgentAnatak";
                    w.enemyR2Prefab = "AgentAnatak";
                    w.enemyCount = 4;
                    break;

                case 12:
                    w.enemyL1Prefab = "AgentAnatak";
                    w.enemyL2Prefab = "AgentHyde";
                    w.enemyR1Prefab = "AgentAnatak";
                    w.enemyR2Prefab = "Empty";
                    w.enemyCount = 3;
                    break;

                case 13:
                    w.enemyL1Prefab = "Empty";
                    w.enemyL2Prefab = "SuperAgent";
                    w.enemyR1Prefab = "AgentHyde";
                    w.enemyR2Prefab = "Empty";
                    w.enemyCount = 2;
                    break;

                case 14:
                    w.enemyL1Prefab = "AgentEratak";
                    w.enemyL2Prefab = "AgentAnatak";
                    w.enemyR1Prefab = "AgentAnatak";
                    w.enemyR2Prefab = "AgentEratak";
                    w.enemyCount = 4;
                    break;

                case 15:
                    w.enemyL1Prefab = "Agent0";
                    w.enemyL2Prefab = "Agent0";
                    w.enemyR1Prefab = "Agent0";
                    w.enemyR2Prefab = "Agent0";
                    w.enemyCount = 4;
                    break;

                case 16:
                    w.enemyL1Prefab = "SuperAgent";
                    w.enemyL2Prefab = "GateCrasher";
                    w.enemyR1Prefab = "GateCrasher";
                    w.enemyR2Prefab = "AgentHyde";
                    w.enemyCount = 4;
                    break;

                case 17:
                    w.enemyL1Prefab = "Empty";
                    w.enemyL2Prefab = "SuperAgent";
                    w.enemyR1Prefab = "AgentHyde";
                    w.enemyR2Prefab = "HeadHunter";
                    w.enemyCount = 3;
                    break;

                case 18:
                    w.enemyL1Prefab = "Hitman";
                    w.enemyL2Prefab = "Empty";
                    w.enemyR1Prefab = "Empty";
                    w.enemyR2Prefab = "Empty";
                    w.enemyCount = 1;
                    break;

                case 19:
                    w.enemyL1Prefab = "AgentAnatak";
                    w.enemyL2Prefab = "HeadHunter";
                    w.enemyR1Prefab = "AgentEratak";
                    w.enemyR2Prefab = "Hitman";
                    w.enemyCount = 4;
                    break;

                // This is GrandChase's final boss. Both flags are set and all four slots are
                // filled.
                case 20:
                    w.enemyL1Prefab = "Hitman";
                    w.enemyL2Prefab = "HeadHunter";
                    w.enemyR1Prefab = "TR-8R";
                    w.enemyR2Prefab = "HeadHunter";
                    w.enemyCount = 4;
                    w.isBossWave = true;
                    w.isFinalBossWave = true;
                    break;
                }
                break;
            // StreetRiot has 20 fixed waves. Waves 1 to 9 fill only L1 and L2 and leave both right
            // slots "Empty"; the right side first fills at the wave 10 boss. Loading wave 11
            // unlocks OctoPort, and wave 20 is the final boss.
            case "StreetRiot":
            switch(wn)
            {
                case 1:
                        w.enemyL1Prefab = "YoungRioter";
                        w.enemyL2Prefab = "FootballHooligan";
                        w.enemyR1Prefab = "Empty";
                        w.enemyR2Prefab = "Empty";
                        w.enemyCount = 2;
                        break;
                    
                    case 2:
                        w.enemyL1Prefab = "YoungRioter";
                        w.enemyL2Prefab = "YoungRioter";
                        w.enemyR1Prefab = "Empty";
                        w.enemyR2Prefab = "Empty";
                        w.enemyCount = 2;
                        break;
                    
                    case 3:
                        w.enemyL1Prefab = "FootballHooligan";
                        w.enemyL2Prefab = "FootballHooligan";
                        w.enemyR1Prefab = "Empty";
                        w.enemyR2Prefab = "Empty";
                        w.enemyCount = 2;
                        break;
                    
                    case 4:
                        w.enemyL1Prefab = "FootballHooligan";
                        w.enemyL2Prefab = "UncleJarvis";
                        w.enemyR1Prefab = "Empty";
                        w.enemyR2Prefab = "Empty";
                        w.enemyCount = 2;
                        break;
                    
                    case 5:
                        w.enemyL1Prefab = "YoungRioter";
                        w.enemyL2Prefab = "FootballHooligan";
                        w.enemyR1Prefab = "Empty";
                        w.enemyR2Prefab = "Empty";
                        w.enemyCount = 2;
                        break;

                    case 6:
                        w.enemyL1Prefab = "UncleJarvis";
                        w.enemyL2Prefab = "MaskedHooligan";
                        w.enemyR1Prefab = "Empty";
                        w.enemyR2Prefab = "Empty";
                        w.enemyCount = 2;
                        break;
                    
                    case 7:
                        w.enemyL1Prefab = "MaskedHooligan";
                        w.enemyL2Prefab = "MaskedHooligan";
                        w.enemyR1Prefab = "Empty";
                        w.enemyR2Prefab = "Empty";
                        w.enemyCount = 2;
                        break;
                    
                    case 8:
                        w.enemyL1Prefab = "UncleJarvis";
                        w.enemyL2Prefab = "AngryProtester";
                        w.enemyR1Prefab = "Empty";
                        w.enemyR2Prefab = "Empty";
                        w.enemyCount = 2;
                        break;
                    
                    case 9:
                        w.enemyL1Prefab = "Empty";
                        w.enemyL2Prefab = "InternetTroll";
                        w.enemyR1Prefab = "Empty";
                        w.enemyR2Prefab = "Empty";
                        w.enemyCount = 1;
                        break;
                    
                    // This boss wave has only three enemies. L2 stays "Empty", so the count is 3
                    // even though isBossWave is set.
                    case 10:
                        w.enemyL1Prefab = "AngryProtester";
                        w.enemyL2Prefab = "Empty";
                        w.enemyR1Prefab = "EliteOfficer";
                        w.enemyR2Prefab = "RiotPolice";
                        w.enemyCount = 3;
                        w.isBossWave = true;
                        break;
                    
                    case 11:
                        // This follows the same guarded unlock as the earlier stages. OctoPort is
                        // added and the canvas spawned only when it is not yet in
                        // missionsUnlocked.
                        if (gm.missionsUnlocked.Contains("OctoPort"))
                        {

                        }
                        else
                        {
                            GameObject newMissionCanvas = Instantiate(Resources.Load("Prefabs/NewMissionCanvas")) as GameObject;
                            gm.missionsUnlocked.Add("OctoPort");
                        }
                        w.enemyL1Prefab = "FootballHooligan";
                        w.enemyL2Prefab = "AngryProtester";
                        w.enemyR1Prefab = "RiotPolice";
                        w.enemyR2Prefab = "RiotPolice";
                        w.enemyCount = 4;
                        break;
                    
                    case 12:
                        w.enemyL1Prefab = "MaskedHooligan";
                        w.enemyL2Prefab = "MaskedHooligan";
                        w.enemyR1Prefab = "RiotPolice";
                        w.enemyR2Prefab = "RiotPolice";
                        w.enemyCount = 4;
                        break;
                    
                    case 13:
                        w.enemyL1Prefab = "AngryProtester";
                        w.enemyL2Prefab = "AngryProtester";
                        w.enemyR1Prefab = "RiotPolice";
                        w.enemyR2Prefab = "RiotPolice";
                        w.enemyCount = 4;
                        break;
                    
                    case 14:
                        w.enemyL1Prefab = "Empty";
                        w.enemyL2Prefab = "AngryProtester";
                        w.enemyR1Prefab = "RiotPolice";
                        w.enemyR2Prefab = "Empty";
                        w.enemyCount = 2;
                        break;
                    
                    case 15:
                        w.enemyL1Prefab = "MaskedHooligan";
                        w.enemyL2Prefab = "YoungRioter";
                        w.enemyR1Prefab = "Empty";
                        w.enemyR2Prefab = "RiotPolice";
                        w.enemyCount = 3;
                        break;

                    case 16:
                        w.enemyL1Prefab = "UncleJarvis";
                        w.enemyL2Prefab = "UncleJarvis";
                        w.enemyR1Prefab = "SniperOfficer";
                        w.enemyR2Prefab = "Empty";
                        w.enemyCount = 3;
                        break;
                    
                    case 17:
                        w.enemyL1Prefab = "InternetTroll";
                        w.enemyL2Prefab = "Empty";
                        w.enemyR1Prefab = "RiotPolice";
                        w.enemyR2Prefab = "SniperOfficer";
                        w.enemyCount = 3;
                        break;
                    
                    case 18:
                        w.enemyL1Prefab = "FootballHooligan";
                        w.enemyL2Prefab = "MaskedHooligan";
                        w.enemyR1Prefab = "RiotPolice";
                        w.enemyR2Prefab = "AllegedlyGator";
                        w.enemyCount = 4;
                        break;
                    
                    case 19:
                        w.enemyL1Prefab = "InternetTroll";
                        w.enemyL2Prefab = "AngryProtester";
                        w.enemyR1Prefab = "SniperOfficer";
                        w.enemyR2Prefab = "SniperOfficer";
                        w.enemyCount = 4;
                        break;

                    // This is StreetRiot's final boss. All four slots are filled, so the count is
                    // 4.
                    case 20:
                        w.enemyL1Prefab = "InternetTroll";
                        w.enemyL2Prefab = "InternetTroll";
                        w.enemyR1Prefab = "Mystery";
                        w.enemyR2Prefab = "AllegedlyGator";
                        w.enemyCount = 4;
                        w.isBossWave = true;
                        w.isFinalBossWave = true;
                        break;
                    }
                    break;
                // OctoPort runs to 30 waves, so its milestones sit ten waves later than in the
                // 20-wave stages. Bosses come at 10 and 20, DeepBelow unlocks on loading wave 21,
                // and the final boss is wave 30.
                case "OctoPort":
                    switch (wn)
                    {
                        case 1:
                            w.enemyL1Prefab = "Empty";
                            w.enemyL2Prefab = "Empty";
                            w.enemyR1Prefab = "SeaRat";
                            w.enemyR2Prefab = "Empty";
                            w.enemyCount = 1;
                            break;
                        
                        case 2:
                            w.enemyL1Prefab = "Empty";
                            w.enemyL2Prefab = "SeaRat";
                            w.enemyR1Prefab = "SeaRat";
                            w.enemyR2Prefab = "Empty";
                            w.enemyCount = 2;
                            break;
                        
                        case 3:
                            w.enemyL1Prefab = "TrapHouseMouse";
                            w.enemyL2Prefab = "Empty";
                            w.enemyR1Prefab = "Empty";
                            w.enemyR2Prefab = "Empty";
                            w.enemyCount = 1;
                            break;
                        
                        case 4:
                            w.enemyL1Prefab = "SeaRat";
                            w.enemyL2Prefab = "Empty";
                            w.enemyR1Prefab = "TrapHouseMouse";
                            w.enemyR2Prefab = "TrapHouseMouse";
                            w.enemyCount = 3;
                            break;
                        
                        case 5:
                            w.enemyL1Prefab = "Empty";
                            w.enemyL2Prefab = "CarePackage";
                            w.enemyR1Prefab = "Empty";
                            w.enemyR2Prefab = "SeaRat";
                            w.enemyCount = 2;
                            break;

                        case 6:
                            w.enemyL1Prefab = "TrapHouseMouse";
                            w.enemyL2Prefab = "SeaRat";
                            w.enemyR1Prefab = "CarePackage";
                            w.enemyR2Prefab = "CarePackage";
                            w.enemyCount = 4;
                            break;
                        
                        case 7:
                            w.enemyL1Prefab = "CarePackage";
                            w.enemyL2Prefab = "SeaRat";
                            w.enemyR1Prefab = "TrapHouseMouse";
                            w.enemyR2Prefab = "SeaRat";
                            w.enemyCount = 4;
                            break;
                        
                        case 8:
                            w.enemyL1Prefab = "SeaRat";
                            w.enemyL2Prefab = "TrapHouseMouse";
                            w.enemyR1Prefab = "CarePackage";
                            w.enemyR2Prefab = "FishermansSon";
                            w.enemyCount = 4;
                            break;
                        
                        case 9:
                            w.enemyL1Prefab = "Empty";
                            w.enemyL2Prefab = "Empty";
                            w.enemyR1Prefab = "FishermansSon";
                            w.enemyR2Prefab = "Empty";
                            w.enemyCount = 1;
                            break;
                        
                        // This is the first boss wave, with four enemies and a count of 4.
                        case 10:
                            w.enemyL1Prefab = "TrapHouseMouse";
                            w.enemyL2Prefab = "FishermansSon";
                            w.enemyR1Prefab = "JohhnyTheSwollenRat";
                            w.enemyR2Prefab = "FishermansSon";
                            w.enemyCount = 4;
                            w.isBossWave = true;
                            break;
                        
                        case 11:
                            w.enemyL1Prefab = "Empty";
                            w.enemyL2Prefab = "Treasopus";
                            w.enemyR1Prefab = "CarePackage";
                            w.enemyR2Prefab = "Empty";
                            w.enemyCount = 2;
                            break;
                        
                        case 12:
                            w.enemyL1Prefab = "Treasopus";
                            w.enemyL2Prefab = "FishermansSon";
                            w.enemyR1Prefab = "Empty";
                            w.enemyR2Prefab = "FishermansSon";
                            w.enemyCount = 3;
                            break;
                        
                        case 13:
                            w.enemyL1Prefab = "Empty";
                            w.enemyL2Prefab = "PirateBobby";
                            w.enemyR1Prefab = "PirateBobby";
                            w.enemyR2Prefab = "Empty";
                            w.enemyCount = 2;
                            break;
                        
                        case 14:
                            w.enemyL1Prefab = "Treasopus";
                            w.enemyL2Prefab = "Treasopus";
                            w.enemyR1Prefab = "CarePackage";
                            w.enemyR2Prefab = "Treasopus";
                            w.enemyCount = 4;
                            break;
                        
                        case 15:
                            w.enemyL1Prefab = "Empty";
                            w.enemyL2Prefab = "Empty";
                            w.enemyR1Prefab = "PirateBobby";
                            w.enemyR2Prefab = "PirateBobby";
                            w.enemyCount = 2;
                            break;

                        case 16:
                            w.enemyL1Prefab = "Treasopus";
                            w.enemyL2Prefab = "Empty";
                            w.enemyR1Prefab = "SeaRat";
                            w.enemyR2Prefab = "SeaRat";
                            w.enemyCount = 3;
                            break;
                        
                        case 17:
                            w.enemyL1Prefab = "SeaRat";
                            w.enemyL2Prefab = "SeaRat";
                            w.enemyR1Prefab = "SeaRat";
                            w.enemyR2Prefab = "SeaRat";
                            w.enemyCount = 4;
                            break;
                        
                        case 18:
                            w.enemyL1Prefab = "Empty";
                            w.enemyL2Prefab = "KillerMouse";
                            w.enemyR1Prefab = "Empty";
                            w.enemyR2Prefab = "Empty";
                            w.enemyCount = 1;
                            break;
                        
                        case 19:
                            w.enemyL1Prefab = "KillerMouse";
                            w.enemyL2Prefab = "FishermansSon";
                            w.enemyR1Prefab = "KillerMouse";
                            w.enemyR2Prefab = "PirateBobby";
                            w.enemyCount = 4;
                            break;

                        // Wave 20 sets only isBossWave. isFinalBossWave stays false because this
                        // stage goes on to wave 30.
                        case 20:
                            w.enemyL1Prefab = "OctopussyLeg";
                            w.enemyL2Prefab = "OctopussyLeg";
                            w.enemyR1Prefab = "OctopussyLeg";
                            w.enemyR2Prefab = "OctopussyLeg";
                            w.enemyCount = 4;
                            w.isBossWave = true;
                            break;

                        case 21:
                            // DeepBelow unlocks on wave 21, after the second boss, rather than on
                            // wave 11 as in the 20-wave stages. As before, it is added and shown
                            // only once.
                            if (gm.missionsUnlocked.Contains("DeepBelow"))
                            {

                            }
                            else
                            {
                                GameObject newMissionCanvas = Instantiate(Resources.Load("Prefabs/NewMissionCanvas")) as GameObject;
                                gm.missionsUnlocked.Add("DeepBelow");
                            }
                            w.enemyL1Prefab = "Pulpo";
                            w.enemyL2Prefab = "Empty";
                            w.enemyR1Prefab = "Empty";
                            w.enemyR2Prefab = "Empty";
                            w.enemyCount = 1;
                            break;

                        case 22:
                            w.enemyL1Prefab = "CarePackage";
                            w.enemyL2Prefab = "CarePackage";
                            w.enemyR1Prefab = "Pulpo";
                            w.enemyR2Prefab = "Treasopus";
                            w.enemyCount = 4;
                            break;
                        
                        case 23:
                            w.enemyL1Prefab = "Pulpo";
                            w.enemyL2Prefab = "KillerMouse";
                            w.enemyR1Prefab = "Pulpo";
                            w.enemyR2Prefab = "KillerMouse";
                            w.enemyCount = 4;
                            break;
                        
                        case 24:
                            w.enemyL1Prefab = "Treasopus";
                            w.enemyL2Prefab = "Treasopus";
                            w.enemyR1Prefab = "Pulpo";
                            w.enemyR2Prefab = "Pulpo";
                            w.enemyCount = 4;
                            break;
                        
                        case 25:
                            w.enemyL1Prefab = "Empty";
                            w.enemyL2Prefab = "Filth";
                            w.enemyR1Prefab = "BlindPew";
                            w.enemyR2Prefab = "Empty";
                            w.enemyCount = 2;
                            break;
                        
                        case 26:
                            w.enemyL1Prefab = "Filth";
                            w.enemyL2Prefab = "KillerMouse";
                            w.enemyR1Prefab = "TrapHouseMouse";
                            w.enemyR2Prefab = "TrapHouseMouse";
                            w.enemyCount = 4;
                            break;
                        
                        case 27:
                            w.enemyL1Prefab = "Filth";
                            w.enemyL2Prefab = "Freebooter";
                            w.enemyR1Prefab = "Freebooter";
                            w.enemyR2Prefab = "Freebooter";
                            w.enemyCount = 4;
                            break;
                        
                        case 28:
                            w.enemyL1Prefab = "KillerMouse";
                            w.enemyL2Prefab = "FishermansSon";
                            w.enemyR1Prefab = "PirateBobby";
                            w.enemyR2Prefab = "PirateBobby";
                            w.enemyCount = 4;
                            break;
                        
                        case 29:
                            w.enemyL1Prefab = "Freebooter";
                            w.enemyL2Prefab = "Filth";
                            w.enemyR1Prefab = "BlindPew";
                            w.enemyR2Prefab = "BlindPew";
                            w.enemyCount = 4;
                            break;

                        // This is OctoPort's final boss wave, marked with both flags.
                        case 30:
                            w.enemyL1Prefab = "Empty";
                            w.enemyL2Prefab = "GreatOctopussy";
                            w.enemyR1Prefab = "OctopussyLegRegenerative";
                            w.enemyR2Prefab = "OctopussyLegRegenerative";
                            w.enemyCount = 1;
                            w.isBossWave = true;
                            w.isFinalBossWave = true;
                            break;
                        }
                        break;
                    // DeepBelow has 30 fixed waves. Bosses come at 10 and 20, SuicideBorderline
                    // unlocks on loading wave 21, and wave 30 is the final boss.
                    case "DeepBelow":
                        switch(wn)
                        {
                            case 1:
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "HotMermaid";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 1;
                                break;
                            
                            case 2:
                                w.enemyL1Prefab = "HotMermaid";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "HotMermaid";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 3:
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "Chester";
                                w.enemyR1Prefab = "HotMermaid";
                                w.enemyR2Prefab = "HotMermaid";
                                w.enemyCount = 3;
                                break;
                            
                            case 4:
                                w.enemyL1Prefab = "Chester";
                                w.enemyL2Prefab = "HotMermaid";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Chester";
                                w.enemyCount = 3;
                                break;

                            case 5:
                                w.enemyL1Prefab = "HotMermaid";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 1;
                                break;
                            
                            case 6:
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "Chester";
                                w.enemyR1Prefab = "HotMermaid";
                                w.enemyR2Prefab = "Chester";
                                w.enemyCount = 3;
                                break;
                            
                            case 7:
                                w.enemyL1Prefab = "MadMermaid";
                                w.enemyL2Prefab = "MadMermaid";
                                w.enemyR1Prefab = "MadMermaid";
                                w.enemyR2Prefab = "MadMermaid";
                                w.enemyCount = 4;
                                break;
                            
                            case 8:
                                w.enemyL1Prefab = "HotMermaid";
                                w.enemyL2Prefab = "Chester";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "MadMermaid";
                                w.enemyCount = 3;
                                break;
                            
                            case 9:
                                w.enemyL1Prefab = "HotMermaid";
                                w.enemyL2Prefab = "MadMermaid";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Chester";
                                w.enemyCount = 3;
                                break;
                            
                            // This is the first boss wave, with all four slots filled and a count
                            // of 4.
                            case 10:
                                w.enemyL1Prefab = "HotMermaid";
                                w.enemyL2Prefab = "ScumbagErwin";
                                w.enemyR1Prefab = "MadMermaid";
                                w.enemyR2Prefab = "Chester";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                break;

                            case 11:
                                w.enemyL1Prefab = "SeaPotato";
                                w.enemyL2Prefab = "SeaPotato";
                                w.enemyR1Prefab = "SeaPotato";
                                w.enemyR2Prefab = "SeaPotato";
                                w.enemyCount = 4;
                                break;
                            
                            case 12:
                                w.enemyL1Prefab = "MadMermaid";
                                w.enemyL2Prefab = "SeaPotato";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 13:
                                w.enemyL1Prefab = "HotMermaid";
                                w.enemyL2Prefab = "SeaSerpent";
                                w.enemyR1Prefab = "SeaPotato";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 3;
                                break;
                            
                            case 14:
                                w.enemyL1Prefab = "SeaSerpent";
                                w.enemyL2Prefab = "SeaSerpent";
                                w.enemyR1Prefab = "MadMermaid";
                                w.enemyR2Prefab = "MadMermaid";
                                w.enemyCount = 4;
                                break;
                            
                            case 15:
                                w.enemyL1Prefab = "SeaPotato";
                                w.enemyL2Prefab = "SeaPotato";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "SeaSerpent";
                                w.enemyCount = 3;
                                break;

                            case 16:
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "SeaSerpent";
                                w.enemyR1Prefab = "UnderwaterTroll";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 17:
                                w.enemyL1Prefab = "MadMermaid";
                                w.enemyL2Prefab = "UnderwaterTroll";
                                w.enemyR1Prefab = "SeaSerpent";
                                w.enemyR2Prefab = "SeaPotato";
                                w.enemyCount = 4;
                                break;
                            
                            case 18:
                                w.enemyL1Prefab = "SeaSerpent";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "SeaPotato";
                                w.enemyR2Prefab = "UnderwaterTroll";
                                w.enemyCount = 3;
                                break;
                            
                            case 19:
                                w.enemyL1Prefab = "UnderwaterTroll";
                                w.enemyL2Prefab = "SeaSerpent";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "UnderwaterTroll";
                                w.enemyCount = 3;
                                break;

                            // This is the second boss wave. Only isBossWave is set because the
                            // stage runs on to wave 30.
                            case 20:
                                w.enemyL1Prefab = "CrazyChick";
                                w.enemyL2Prefab = "SirGreenSerpent";
                                w.enemyR1Prefab = "UnderwaterTroll";
                                w.enemyR2Prefab = "CrazyChick";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                break;

                            case 21:
                                // This unlocks SuicideBorderline, guarded as in the other stages
                                // so it happens once. The name matches the SuicideBorderline case
                                // label below.
                                if (gm.missionsUnlocked.Contains("SuicideBorderline"))
                                {

                                }
                                else
                                {
                                    GameObject newMissionCanvas = Instantiate(Resources.Load("Prefabs/NewMissionCanvas")) as GameObject;
                                    gm.missionsUnlocked.Add("SuicideBorderline");
                                }
                                w.enemyL1Prefab = "UnderwaterTroll";
                                w.enemyL2Prefab = "CrazyChick";
                                w.enemyR1Prefab = "DeepSeaDiver";
                                w.enemyR2Prefab = "CrazyChick";
                                w.enemyCount = 4;
                                break;
                            
                            case 22:
                                w.enemyL1Prefab = "MadDiver";
                                w.enemyL2Prefab = "CrazyChick";
                                w.enemyR1Prefab = "DeepSeaDiver";
                                w.enemyR2Prefab = "CrazyChick";
                                w.enemyCount = 4;
                                break;
                            
                            case 23:
                                w.enemyL1Prefab = "SeaPotato";
                                w.enemyL2Prefab = "SoulDigger";
                                w.enemyR1Prefab = "DeepSeaDiver";
                                w.enemyR2Prefab = "SoulDigger";
                                w.enemyCount = 4;
                                break;
                            
                            case 24:
                                w.enemyL1Prefab = "CrazyChick";
                                w.enemyL2Prefab = "UnderwaterTroll";
                                w.enemyR1Prefab = "UnderwaterTroll";
                                w.enemyR2Prefab = "CrazyChick";
                                w.enemyCount = 4;
                                break;
                            
                            case 25:
                                w.enemyL1Prefab = "SoulDigger";
                                w.enemyL2Prefab = "SoulDigger";
                                w.enemyR1Prefab = "MadDiver";
                                w.enemyR2Prefab = "MadMermaid";
                                w.enemyCount = 4;
                                break;
                            
                            case 26:
                                w.enemyL1Prefab = "MadDiver";
                                w.enemyL2Prefab = "SeaSerpent";
                                w.enemyR1Prefab = "SeaSerpent";
                                w.enemyR2Prefab = "MadDiver";
                                w.enemyCount = 4;
                                break;

                            case 27:
                                w.enemyL1Prefab = "SoulDigger";
                                w.enemyL2Prefab = "UnderwaterTroll";
                                w.enemyR1Prefab = "DeepSeaDiver";
                                w.enemyR2Prefab = "SoulDigger";
                                w.enemyCount = 4;
                                break;
                            
                            case 28:
                                w.enemyL1Prefab = "MadDiver";
                                w.enemyL2Prefab = "Sebastian";
                                w.enemyR1Prefab = "MadDiver";
                                w.enemyR2Prefab = "MadDiver";
                                w.enemyCount = 4;
                                break;
                            
                            case 29:
                                w.enemyL1Prefab = "MadDiver";
                                w.enemyL2Prefab = "Sebastian";
                                w.enemyR1Prefab = "DeepSeaDiver";
                                w.enemyR2Prefab = "Sebastian";
                                w.enemyCount = 4;
                                break;

                            // This is DeepBelow's final boss, with both flags set.
                            case 30:
                                w.enemyL1Prefab = "SoulDigger";
                                w.enemyL2Prefab = "Sebastian";
                                w.enemyR1Prefab = "Neposeitune";
                                w.enemyR2Prefab = "Sebastian";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                w.isFinalBossWave = true;
                                break;
                        }
                        break;
                    // Unlike the stages before it, SuicideBorderline names C1 and C2 on every wave
                    // as well as the four side slots. Those two are not counted: wave 1 names six
                    // prefabs and its count is 4. It has 30 waves: bosses at 10 and 20, Origins
                    // unlocked on loading wave 21, and the final boss at wave 30.
                    case "SuicideBorderline":
                        switch(wn)
                        {
                            case 1:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "ScarySkeleton";
                                w.enemyL2Prefab = "ScarySkeleton";
                                w.enemyR1Prefab = "ScarySkeleton";
                                w.enemyR2Prefab = "ScarySkeleton";
                                // startCustomEnemies is set on wave 1 only. Later waves name the
                                // same C1 and C2 prefabs but leave the flag at the false set at
                                // the top.
                                w.startCustomEnemies = true;
                                w.enemyCount = 4;
                                break;
                            
                            case 2:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "ScarySkeleton";
                                w.enemyL2Prefab = "ScarySkeleton";
                                w.enemyR1Prefab = "Fatctus";
                                w.enemyR2Prefab = "ScarySkeleton";
                                w.enemyCount = 4;
                                break;
                            
                            case 3:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "Fatctus";
                                w.enemyL2Prefab = "ScarySkeleton";
                                w.enemyR1Prefab = "ScarySkeleton";
                                w.enemyR2Prefab = "Fatctus";
                                w.enemyCount = 4;
                                break;
                            
                            case 4:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "Fatctus";
                                w.enemyL2Prefab = "Fatctus";
                                w.enemyR1Prefab = "Fatctus";
                                w.enemyR2Prefab = "SpookySkeleton";
                                w.enemyCount = 4;
                                break;

                            case 5:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "SpookySkeleton";
                                w.enemyL2Prefab = "Fatctus";
                                w.enemyR1Prefab = "ScarySkeleton";
                                w.enemyR2Prefab = "ScarySkeleton";
                                w.enemyCount = 4;
                                break;
                            
                            case 6:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "SpookySkeleton";
                                w.enemyL2Prefab = "SpookySkeleton";
                                w.enemyR1Prefab = "SpookySkeleton";
                                w.enemyR2Prefab = "Fatctus";
                                w.enemyCount = 4;
                                break;
                            
                            case 7:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "Fatctus";
                                w.enemyL2Prefab = "Fatctus";
                                w.enemyR1Prefab = "Fatctus";
                                w.enemyR2Prefab = "SpookySkeleton";
                                w.enemyCount = 4;
                                break;
                            
                            case 8:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "ScarySkeleton";
                                w.enemyL2Prefab = "SpookySkeleton";
                                w.enemyR1Prefab = "ScarySkeleton";
                                w.enemyR2Prefab = "SpookySkeleton";
                                w.enemyCount = 4;
                                break;
                            
                            case 9:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "ScarySkeleton";
                                w.enemyL2Prefab = "Fatctus";
                                w.enemyR1Prefab = "Fatctus";
                                w.enemyR2Prefab = "SpookySkeleton";
                                w.enemyCount = 4;
                                break;

                            // This is the first boss wave: four side enemies plus the C1 and C2
                            // pair, counted as 4.
                            case 10:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "PurpleLuchador";
                                w.enemyL2Prefab = "LuchadorGang";
                                w.enemyR1Prefab = "PurpleLuchador";
                                w.enemyR2Prefab = "PurpleLuchador";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                break;
                            
                            // After the boss the wave drops to two side enemies, so the count is
                            // 2. C1 and C2 are named as on every wave of this stage.
                            case 11:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "PurpleLuchador";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "PurpleLuchador";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 12:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "SpookySkeleton";
                                w.enemyL2Prefab = "PurpleLuchador";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "PurpleLuchador";
                                w.enemyCount = 3;
                                break;
                            
                            case 13:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "SpookySkeleton";
                                w.enemyL2Prefab = "Fatctus";
                                w.enemyR1Prefab = "PurpleLuchador";
                                w.enemyR2Prefab = "PurpleLuchador";
                                w.enemyCount = 4;
                                break;

                            // Only L2 is filled on the side, so the count is 1 even though three
                            // prefab names other than "Empty" are set.
                            case 14:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "Vato";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 1;
                                break;
                            
                            case 15:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "Vato";
                                w.enemyL2Prefab = "Vato";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 16:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "Vato";
                                w.enemyL2Prefab = "Vato";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "MaracaSkeleton";
                                w.enemyCount = 3;
                                break;
                            
                            case 17:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "Vato";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "MaracaSkeleton";
                                w.enemyR2Prefab = "MaracaSkeleton";
                                w.enemyCount = 3;
                                break;

                            case 18:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "Gunner";
                                w.enemyR1Prefab = "MaracaSkeleton";
                                w.enemyR2Prefab = "PurpleLuchador";
                                w.enemyCount = 3;
                                break;
                            
                            case 19:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "Gunner";
                                w.enemyL2Prefab = "Vato";
                                w.enemyR1Prefab = "PurpleLuchador";
                                w.enemyR2Prefab = "PurpleLuchador";
                                w.enemyCount = 4;
                                break;
                            
                            // This is the second boss wave. Only isBossWave is set because the
                            // stage goes on to wave 30.
                            case 20:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "Gunner";
                                w.enemyL2Prefab = "VatoGang";
                                w.enemyR1Prefab = "Gunner";
                                w.enemyR2Prefab = "Vato";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                break;

                            case 21:
                                // Origins unlocks only on the first load of wave 21. The name
                                // matches the Origins case label below.
                                if (gm.missionsUnlocked.Contains("Origins"))
                                {

                                }
                                else
                                {
                                    GameObject newMissionCanvas = Instantiate(Resources.Load("Prefabs/NewMissionCanvas")) as GameObject;
                                    gm.missionsUnlocked.Add("Origins");
                                }
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "Vato";
                                w.enemyL2Prefab = "Gunner";
                                w.enemyR1Prefab = "Gunner";
                                w.enemyR2Prefab = "Gunner";
                                w.enemyCount = 4;
                                break;
                            
                            case 22:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "ScarySkeleton";
                                w.enemyL2Prefab = "ScarySkeleton";
                                w.enemyR1Prefab = "SpookySkeleton";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 3;
                                break;
                            
                            case 23:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "MaracaSkeleton";
                                w.enemyL2Prefab = "MaracaSkeleton";
                                w.enemyR1Prefab = "SpookySkeleton";
                                w.enemyR2Prefab = "PurpleLuchador";
                                w.enemyCount = 4;
                                break;
                            
                            case 24:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "MaracaSkeleton";
                                w.enemyL2Prefab = "MaracaSkeleton";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Vato";
                                w.enemyCount = 3;
                                break;

                            case 25:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "Gunner";
                                w.enemyL2Prefab = "Gunner";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "PurpleLuchador";
                                w.enemyCount = 3;
                                break;
                            
                            case 26:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "ElDrunkardOutlaw";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 1;
                                break;
                            
                            case 27:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "ElDrunkardOutlaw";
                                w.enemyL2Prefab = "ElDrunkardOutlaw";
                                w.enemyR1Prefab = "Gunner";
                                w.enemyR2Prefab = "MaracaSkeleton";
                                w.enemyCount = 4;
                                break;
                            
                            case 28:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "ElDrunkardOutlaw";
                                w.enemyR1Prefab = "MaracaSkeleton";
                                w.enemyR2Prefab = "MaracaSkeleton";
                                w.enemyCount = 3;
                                break;
                            
                            case 29:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "Gunner";
                                w.enemyL2Prefab = "Vato";
                                w.enemyR1Prefab = "ElDrunkardOutlaw";
                                w.enemyR2Prefab = "ElDrunkardOutlaw";
                                w.enemyCount = 4;
                                break;

                            // This is SuicideBorderline's final boss. Both flags are set, and C1
                            // and C2 are named but not counted.
                            case 30:
                                w.enemyC1Prefab = "EliteHitman";
                                w.enemyC2Prefab = "MrSilencer";
                                w.enemyL1Prefab = "LivingDeadSwordsman";
                                w.enemyL2Prefab = "MuertoHombre";
                                w.enemyR1Prefab = "LivingDeadSwordsman";
                                w.enemyR2Prefab = "LivingDeadSwordsman";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                w.isFinalBossWave = true;
                                break;
                        }
                        break;
                    // Origins has 20 fixed waves and no C slots. Wave 10 is the boss, loading wave
                    // 11 unlocks PrisonBreak, and wave 20 is the final boss.
                    case "Origins":
                        switch(wn)
                        {
                            case 1:
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "Foldon";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Frobon";
                                w.enemyCount = 2;
                                break;
                            
                            case 2:
                                w.enemyL1Prefab = "Foldon";
                                w.enemyL2Prefab = "Frobon";
                                w.enemyR1Prefab = "Foldon";
                                w.enemyR2Prefab = "Frobon";
                                w.enemyCount = 4;
                                break;
                            
                            case 3:
                                w.enemyL1Prefab = "Foldon";
                                w.enemyL2Prefab = "Foldon";
                                w.enemyR1Prefab = "Foldon";
                                w.enemyR2Prefab = "Foldon";
                                w.enemyCount = 4;
                                break;
                            
                            case 4:
                                w.enemyL1Prefab = "Frobon";
                                w.enemyL2Prefab = "Frobon";
                                w.enemyR1Prefab = "Frobon";
                                w.enemyR2Prefab = "Frobon";
                                w.enemyCount = 4;
                                break;
                            
                            case 5:
                                w.enemyL1Prefab = "Goon";
                                w.enemyL2Prefab = "Goon";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;

                            case 6:
                                w.enemyL1Prefab = "Frobon";
                                w.enemyL2Prefab = "Frobon";
                                w.enemyR1Prefab = "Foldon";
                                w.enemyR2Prefab = "Foldon";
                                w.enemyCount = 4;
                                break;
                            
                            case 7:
                                w.enemyL1Prefab = "Frobon";
                                w.enemyL2Prefab = "Goon";
                                w.enemyR1Prefab = "Foldon";
                                w.enemyR2Prefab = "Goon";
                                w.enemyCount = 4;
                                break;
                            
                            case 8:
                                w.enemyL1Prefab = "Frobon";
                                w.enemyL2Prefab = "Goon";
                                w.enemyR1Prefab = "Goon";
                                w.enemyR2Prefab = "Goon";
                                w.enemyCount = 4;
                                break;
                            
                            case 9:
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "KillerTomato";
                                w.enemyR2Prefab = "KillerTomato";
                                w.enemyCount = 2;
                                break;
                            
                            // This is the boss wave, with all four slots filled and a count of 4.
                            case 10:
                                w.enemyL1Prefab = "Beantrooper";
                                w.enemyL2Prefab = "ArmedBusinessman";
                                w.enemyR1Prefab = "Beantrooper";
                                w.enemyR2Prefab = "Beantrooper";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                break;

                            case 11:
                                // The two explosion objects switch on and the sound plays every
                                // time wave 11 loads. This happens before the unlock check, so a
                                // replay shows the effect again even when PrisonBreak is already
                                // unlocked.
                                originsExplosionBack.SetActive(true);
                                originsExplosionFore.SetActive(true);
                                am.playSound("Explosion");
                                // PrisonBreak is added only once, and the canvas appears only on
                                // the first visit.
                                if (gm.missionsUnlocked.Contains("PrisonBreak"))
                                {

                                }
                                else
                                {
                                    GameObject newMissionCanvas = Instantiate(Resources.Load("Prefabs/NewMissionCanvas")) as GameObject;
                                    gm.missionsUnlocked.Add("PrisonBreak");
                                }
                                w.enemyL1Prefab = "Goon";
                                w.enemyL2Prefab = "Goon";
                                w.enemyR1Prefab = "KillerTomato";
                                w.enemyR2Prefab = "KillerTomato";
                                w.enemyCount = 4;
                                break;
                            
                            case 12:
                                w.enemyL1Prefab = "Beantrooper";
                                w.enemyL2Prefab = "Goon";
                                w.enemyR1Prefab = "KillerTomato";
                                w.enemyR2Prefab = "KillerTomato";
                                w.enemyCount = 4;
                                break;
                            
                            case 13:
                                w.enemyL1Prefab = "Goon";
                                w.enemyL2Prefab = "Frobon";
                                w.enemyR1Prefab = "LocalPunisher";
                                w.enemyR2Prefab = "Goon";
                                w.enemyCount = 4;
                                break;
                            
                            case 14:
                                w.enemyL1Prefab = "Beantrooper";
                                w.enemyL2Prefab = "Beantrooper";
                                w.enemyR1Prefab = "LocalPunisher";
                                w.enemyR2Prefab = "LocalPunisher";
                                w.enemyCount = 4;
                                break;
                            
                            case 15:
                                w.enemyL1Prefab = "KillerTomato";
                                w.enemyL2Prefab = "Beantrooper";
                                w.enemyR1Prefab = "EldarBarric";
                                w.enemyR2Prefab = "LocalPunisher";
                                w.enemyCount = 4;
                                break;

                            case 16:
                                w.enemyL1Prefab = "KillerTomato";
                                w.enemyL2Prefab = "KillerTomato";
                                w.enemyR1Prefab = "MastermindTomato";
                                w.enemyR2Prefab = "EldarBarric";
                                w.enemyCount = 4;
                                break;
                            
                            case 17:
                                w.enemyL1Prefab = "MastermindTomato";
                                w.enemyL2Prefab = "KillerTomato";
                                w.enemyR1Prefab = "LocalPunisher";
                                w.enemyR2Prefab = "EldarBarric";
                                w.enemyCount = 4;
                                break;
                            
                            case 18:
                                w.enemyL1Prefab = "DanDeLion";
                                w.enemyL2Prefab = "DanDeLion";
                                w.enemyR1Prefab = "DanDeLion";
                                w.enemyR2Prefab = "DanDeLion";
                                w.enemyCount = 4;
                                break;
                            
                            case 19:
                                w.enemyL1Prefab = "DanDeLion";
                                w.enemyL2Prefab = "MastermindTomato";
                                w.enemyR1Prefab = "MastermindTomato";
                                w.enemyR2Prefab = "Butlerfly";
                                w.enemyCount = 4;
                                break;

                            // This final boss wave has three enemies. R2 stays "Empty", so the
                            // count is 3.
                            case 20:
                                w.enemyL1Prefab = "Butlerfly";
                                w.enemyL2Prefab = "Butlerfly";
                                w.enemyR1Prefab = "BigBadWolf";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 3;
                                w.isBossWave = true;
                                w.isFinalBossWave = true;
                                break;
                        }
                        break;
                    // PrisonBreak has 30 waves and names C1 and C2 on every wave; as in
                    // SuicideBorderline, they are not counted. Bosses come at 10 and 20,
                    // RoyalCasino unlocks on loading wave 21, and the final boss is wave 30.
                    case "PrisonBreak":
                        switch(wn)
                        {
                          case 1:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "PrisonGuard";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "PrisonGuard";
                                // Custom enemies start on wave 1 only, and later waves leave the
                                // flag false. The side holds two PrisonGuards, so the count is 2.
                                w.startCustomEnemies = true;
                                w.enemyCount = 2;
                                break;
                            
                            case 2:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "ConvictedGangMember";
                                w.enemyL2Prefab = "ConvictedGangMember";
                                w.enemyR1Prefab = "BackstabbingPrisoner";
                                w.enemyR2Prefab = "ConvictedGangMember";
                                w.enemyCount = 4;
                                break;
                            
                            case 3:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "PrisonGuard";
                                w.enemyL2Prefab = "PrisonGuard";
                                w.enemyR1Prefab = "PrisonGuard";
                                w.enemyR2Prefab = "PrisonGuard";
                                w.enemyCount = 4;
                                break;
                            
                            case 4:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "PrisonGuard";
                                w.enemyL2Prefab = "PrisonGuard";
                                w.enemyR1Prefab = "ConvictedGangMember";
                                w.enemyR2Prefab = "ConvictedGangMember";
                                w.enemyCount = 4;
                                break;

                            case 5:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "PrisonGuard";
                                w.enemyR1Prefab = "ConvictedGangMember";
                                w.enemyR2Prefab = "ConvictedGangMember";
                                w.enemyCount = 3;
                                break;
                            
                            case 6:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "PrisonGuard";
                                w.enemyL2Prefab = "BackstabbingPrisoner";
                                w.enemyR1Prefab = "PrisonGuard";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 3;
                                break;
                            
                            case 7:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "ConvictedGangMember";
                                w.enemyL2Prefab = "ConvictedGangMember";
                                w.enemyR1Prefab = "BackstabbingPrisoner";
                                w.enemyR2Prefab = "BackstabbingPrisoner";
                                w.enemyCount = 4;
                                break;
                            
                            case 8:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "BackstabbingPrisoner";
                                w.enemyL2Prefab = "BackstabbingPrisoner";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 9:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "BackstabbingPrisoner";
                                w.enemyL2Prefab = "ConvictedGangMember";
                                w.enemyR1Prefab = "Sergeant";
                                w.enemyR2Prefab = "ConvictedGangMember";
                                w.enemyCount = 4;
                                break;

                            // This is the first boss wave, with all four side slots filled and a
                            // count of 4.
                            case 10:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "Sergeant";
                                w.enemyL2Prefab = "Sergeant";
                                w.enemyR1Prefab = "PrisonRat";
                                w.enemyR2Prefab = "Sergeant";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                break;
                            
                            case 11:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "PrisonGuard";
                                w.enemyL2Prefab = "PrisonGuard";
                                w.enemyR1Prefab = "Sergeant";
                                w.enemyR2Prefab = "PrisonGuard";
                                w.enemyCount = 4;
                                break;
                            
                            case 12:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "Sergeant";
                                w.enemyL2Prefab = "Sergeant";
                                w.enemyR1Prefab = "ArmedGuard";
                                w.enemyR2Prefab = "ArmedGuard";
                                w.enemyCount = 4;
                                break;
                            
                            case 13:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "BackstabbingPrisoner";
                                w.enemyL2Prefab = "BackstabbingPrisoner";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Sergeant";
                                w.enemyCount = 3;
                                break;

                            case 14:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "PrisonGuard";
                                w.enemyL2Prefab = "PrisonGuard";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "PrisonGuard";
                                w.enemyCount = 3;
                                break;
                            
                            case 15:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "Sergeant";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "BackstabbingPrisoner";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 16:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "BackstabbingPrisoner";
                                w.enemyL2Prefab = "PrisonGuard";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Sergeant";
                                w.enemyCount = 3;
                                break;

                            case 17:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "ArmedGuard";
                                w.enemyL2Prefab = "ArmedGuard";
                                w.enemyR1Prefab = "ArmedGuard";
                                w.enemyR2Prefab = "ArmedGuard";
                                w.enemyCount = 4;
                                break;
                            
                            case 18:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "ArmedGuard";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "ArmedGuard";
                                w.enemyCount = 2;
                                break;
                            
                            case 19:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "PrisonGuard";
                                w.enemyL2Prefab = "PrisonGuard";
                                w.enemyR1Prefab = "Sergeant";
                                w.enemyR2Prefab = "ArmedGuard";
                                w.enemyCount = 4;
                                break;

                            // This is the second boss wave. Only isBossWave is set because the
                            // stage runs to 30.
                            case 20:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "BillKiss";
                                w.enemyL2Prefab = "InsuranceScammer";
                                w.enemyR1Prefab = "CoolJay";
                                w.enemyR2Prefab = "BillKiss";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                break;

                            case 21:
                                // RoyalCasino unlocks once, on the first load of wave 21. The name
                                // matches the RoyalCasino case label below.
                                if(gm.missionsUnlocked.Contains("RoyalCasino"))
                                {

                                }
                                else
                                {
                                    GameObject newMissionCanvas = Instantiate(Resources.Load("Prefabs/NewMissionCanvas")) as GameObject;
                                    gm.missionsUnlocked.Add("RoyalCasino");
                                }
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "ArmedGuard";
                                w.enemyL2Prefab = "ArmedGuard";
                                w.enemyR1Prefab = "ArmedGuard";
                                w.enemyR2Prefab = "ArmedGuard";
                                w.enemyCount = 4;
                                break;
                            
                            case 22:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "ArmedGuard";
                                w.enemyL2Prefab = "PrisonMike";
                                w.enemyR1Prefab = "ArmedGuard";
                                w.enemyR2Prefab = "ConvictedGangMember";
                                w.enemyCount = 4;
                                break;
                            
                            case 23:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "BackstabbingPrisoner";
                                w.enemyL2Prefab = "PrisonMike";
                                w.enemyR1Prefab = "Sergeant";
                                w.enemyR2Prefab = "Sergeant";
                                w.enemyCount = 4;
                                break;
                            
                            case 24:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "ArmedGuard";
                                w.enemyL2Prefab = "ArmedGuard";
                                w.enemyR1Prefab = "PrisonMike";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 3;
                                break;

                            case 25:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "BillKiss";
                                w.enemyL2Prefab = "PrisonMike";
                                w.enemyR1Prefab = "BillKiss";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 3;
                                break;
                            
                            case 26:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "BillKiss";
                                w.enemyL2Prefab = "CoolJay";
                                w.enemyR1Prefab = "BackstabbingPrisoner";
                                w.enemyR2Prefab = "CoolJay";
                                w.enemyCount = 4;
                                break;
                            
                            case 27:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "PrisonMike";
                                w.enemyL2Prefab = "CoolJay";
                                w.enemyR1Prefab = "BackstabbingPrisoner";
                                w.enemyR2Prefab = "CoolJay";
                                w.enemyCount = 4;
                                break;
                            
                            case 28:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "BackstabbingPrisoner";
                                w.enemyL2Prefab = "PrisonMike";
                                w.enemyR1Prefab = "ShockTrooper";
                                w.enemyR2Prefab = "ShockTrooper";
                                w.enemyCount = 4;
                                break;
                            
                            case 29:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "BillKiss";
                                w.enemyL2Prefab = "ShockTrooper";
                                w.enemyR1Prefab = "ShockTrooper";
                                w.enemyR2Prefab = "CoolJay";
                                w.enemyCount = 4;
                                break;

                            // This is PrisonBreak's final boss, with both flags set.
                            case 30:
                                w.enemyC1Prefab = "PrisonWarden";
                                w.enemyC2Prefab = "PrisonWardenFlipped";
                                w.enemyL1Prefab = "ShockTrooper";
                                w.enemyL2Prefab = "ShockTrooper";
                                w.enemyR1Prefab = "Amnon";
                                w.enemyR2Prefab = "ShockTrooper";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                w.isFinalBossWave = true;
                                break;
                        }
                        break;
                    // RoyalCasino is the longest fixed stage at 40 waves. Bosses come at 10, 20
                    // and 30, AboveTheSky unlocks on loading wave 21, and the final boss is wave
                    // 40. C1 is named on every wave; C2 is set only on wave 1.
                    case "RoyalCasino":
                        switch(wn)
                        {
                            case 1:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyC2Prefab = "Empty";
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "LocalTalent";
                                w.enemyR1Prefab = "Cavalier";
                                w.enemyR2Prefab = "Empty";
                                // As in the other stages with centre slots, custom enemies start
                                // on wave 1 only.
                                w.startCustomEnemies = true;
                                w.enemyCount = 2;
                                break;
                            
                            // From this wave on C2 is not assigned, so it holds whatever a new
                            // Wave gives it.
                            case 2:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "LocalTalent";
                                w.enemyL2Prefab = "Cavalier";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "LocalTalent";
                                w.enemyCount = 3;
                                break;
                            
                            case 3:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "Cavalier";
                                w.enemyL2Prefab = "LocalTalent";
                                w.enemyR1Prefab = "Cavalier";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 3;
                                break;
                            
                            case 4:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "LocalTalent";
                                w.enemyL2Prefab = "Cavalier";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "LocalTalent";
                                w.enemyCount = 3;
                                break;

                            case 5:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "Cavalier";
                                w.enemyR2Prefab = "Cavalier";
                                w.enemyCount = 2;
                                break;
                            
                            case 6:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "LocalTalent";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "LocalTalent";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 7:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "Cavalier";
                                w.enemyL2Prefab = "Cavalier";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "NardDog";
                                w.enemyCount = 3;
                                break;
                            
                            case 8:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "LocalTalent";
                                w.enemyR1Prefab = "Cavalier";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 9:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "LocalTalent";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "NardDog";
                                w.enemyR2Prefab = "NardDog";
                                w.enemyCount = 3;
                                break;

                            // This is the first boss wave, with four side enemies and a count of
                            // 4.
                            case 10:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "NardDog";
                                w.enemyL2Prefab = "MoneyTontana";
                                w.enemyR1Prefab = "Cavalier";
                                w.enemyR2Prefab = "LocalTalent";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                break;
                            
                            case 11:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "VeteranFighter";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 1;
                                break;
                            
                            case 12:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "NardDog";
                                w.enemyL2Prefab = "NardDog";
                                w.enemyR1Prefab = "LocalTalent";
                                w.enemyR2Prefab = "VeteranFighter";
                                w.enemyCount = 4;
                                break;
                            
                            case 13:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "Cavalier";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "NardDog";
                                w.enemyR2Prefab = "Cavalier";
                                w.enemyCount = 3;
                                break;

                            case 14:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "VeteranFighter";
                                w.enemyL2Prefab = "NardDog";
                                w.enemyR1Prefab = "MagiciansAssistant";
                                w.enemyR2Prefab = "VeteranFighter";
                                w.enemyCount = 4;
                                break;
                            
                            case 15:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "MagiciansAssistant";
                                w.enemyL2Prefab = "VeteranFighter";
                                w.enemyR1Prefab = "NardDog";
                                w.enemyR2Prefab = "MagiciansAssistant";
                                w.enemyCount = 4;
                                break;
                            
                            case 16:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "WolfLord";
                                w.enemyR1Prefab = "NardDog";
                                w.enemyR2Prefab = "NardDog";
                                w.enemyCount = 3;
                                break;
                            
                            case 17:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "VeteranFighter";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "VeteranFighter";
                                w.enemyR2Prefab = "LocalTalent";
                                w.enemyCount = 3;
                                break;

                            case 18:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "WolfLord";
                                w.enemyL2Prefab = "MagiciansAssistant";
                                w.enemyR1Prefab = "MagiciansAssistant";
                                w.enemyR2Prefab = "WolfLord";
                                w.enemyCount = 4;
                                break;
                            
                            case 19:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "VeteranFighter";
                                w.enemyL2Prefab = "MagiciansAssistant";
                                w.enemyR1Prefab = "WolfLord";
                                w.enemyR2Prefab = "NardDog";
                                w.enemyCount = 4;
                                break;

                            // This is the second boss wave, marked with isBossWave only.
                            case 20:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "DaggerSwallower";
                                w.enemyL2Prefab = "EvilMastermind";
                                w.enemyR1Prefab = "DaggerSwallower";
                                w.enemyR2Prefab = "DaggerSwallower";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                break;

                            case 21:
                                // AboveTheSky unlocks once; a replay only prints the log line. The
                                // name matches the AboveTheSky case label below.
                                if(gm.missionsUnlocked.Contains("AboveTheSky"))
                                {
                                    print("ALREADY UNLOCKED AboveTheSky");

                                }
                                else
                                {
                                    GameObject newMissionCanvas = Instantiate(Resources.Load("Prefabs/NewMissionCanvas")) as GameObject;
                                    gm.missionsUnlocked.Add("AboveTheSky");
                                }
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "DaggerSwallower";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "WolfLord";
                                w.enemyCount = 2;
                                break;
                            
                            case 22:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "MagiciansAssistant";
                                w.enemyL2Prefab = "MagiciansAssistant";
                                w.enemyR1Prefab = "VeteranFighter";
                                w.enemyR2Prefab = "NardDog";
                                w.enemyCount = 4;
                                break;
                            
                            case 23:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "VeteranFighter";
                                w.enemyL2Prefab = "LocalTalent";
                                w.enemyR1Prefab = "Cavalier";
                                w.enemyR2Prefab = "Cavalier";
                                w.enemyCount = 4;
                                break;
                            
                            case 24:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "NardDog";
                                w.enemyL2Prefab = "WolfLord";
                                w.enemyR1Prefab = "NardDog";
                                w.enemyR2Prefab = "WolfLord";
                                w.enemyCount = 4;
                                break;

                            case 25:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "MagiciansAssistant";
                                w.enemyL2Prefab = "MagiciansAssistant";
                                w.enemyR1Prefab = "DaggerSwallower";
                                w.enemyR2Prefab = "DaggerSwallower";
                                w.enemyCount = 4;
                                break;
                            
                            case 26:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "DeadlyGentleman";
                                w.enemyL2Prefab = "DeadlyGentleman";
                                w.enemyR1Prefab = "DeadlyGentleman";
                                w.enemyR2Prefab = "DeadlyGentleman";
                                w.enemyCount = 4;
                                break;
                            
                            case 27:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "WolfLord";
                                w.enemyL2Prefab = "DaggerSwallower";
                                w.enemyR1Prefab = "WickedBiscuit";
                                w.enemyR2Prefab = "WolfLord";
                                w.enemyCount = 4;
                                break;
                            
                            case 28:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "WickedBiscuit";
                                w.enemyL2Prefab = "WolfLord";
                                w.enemyR1Prefab = "DaggerSwallower";
                                w.enemyR2Prefab = "DaggerSwallower";
                                w.enemyCount = 4;
                                break;
                            
                            case 29:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "MagiciansAssistant";
                                w.enemyL2Prefab = "MagiciansAssistant";
                                w.enemyR1Prefab = "VeteranFighter";
                                w.enemyR2Prefab = "DaggerSwallower";
                                w.enemyCount = 4;
                                break;

                            // This is the third boss wave. Only isBossWave is set because the
                            // stage continues to wave 40.
                            case 30:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "WickedBiscuit";
                                w.enemyL2Prefab = "DeadlyGentleman";
                                w.enemyR1Prefab = "EliteAssassin";
                                w.enemyR2Prefab = "WickedBiscuit";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                break;

                            case 31:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "DaggerSwallower";
                                w.enemyL2Prefab = "DaggerSwallower";
                                w.enemyR1Prefab = "MagiciansAssistant";
                                w.enemyR2Prefab = "MagiciansAssistant";
                                w.enemyCount = 4;
                                break;
                            
                            case 32:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "NardDog";
                                w.enemyL2Prefab = "WolfLord";
                                w.enemyR1Prefab = "WolfLord";
                                w.enemyR2Prefab = "NardDog";
                                w.enemyCount = 4;
                                break;
                            
                            case 33:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "LocalTalent";
                                w.enemyL2Prefab = "DeadlyGentleman";
                                w.enemyR1Prefab = "VeteranFighter";
                                w.enemyR2Prefab = "HiredGangster";
                                w.enemyCount = 4;
                                break;
                            
                            case 34:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "DeadlyGentleman";
                                w.enemyL2Prefab = "DeadlyGentleman";
                                w.enemyR1Prefab = "HiredGangster";
                                w.enemyR2Prefab = "HiredGangster";
                                w.enemyCount = 4;
                                break;

                            case 35:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "DaggerSwallower";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "WickedBiscuit";
                                w.enemyR2Prefab = "Cavalier";
                                w.enemyCount = 3;
                                break;
                            
                            case 36:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "WickedBiscuit";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "DeadlyGentleman";
                                w.enemyR2Prefab = "DeadlyGentleman";
                                w.enemyCount = 3;
                                break;
                            
                            case 37:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "DeadlyGentleman";
                                w.enemyL2Prefab = "WickedBiscuit";
                                w.enemyR1Prefab = "DeadlyGentleman";
                                w.enemyR2Prefab = "HiredGangster";
                                w.enemyCount = 4;
                                break;
                            
                            case 38:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "HiredGangster";
                                w.enemyL2Prefab = "HiredGangster";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "AlphaGangster";
                                w.enemyCount = 3;
                                break;

                            case 39:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "WickedBiscuit";
                                w.enemyL2Prefab = "AlphaGangster";
                                w.enemyR1Prefab = "AlphaGangster";
                                w.enemyR2Prefab = "DeadlyGentleman";
                                w.enemyCount = 4;
                                break;

                            // This is RoyalCasino's final boss, with both flags set.
                            case 40:
                                w.enemyC1Prefab = "Murdoc";
                                w.enemyL1Prefab = "WickedBiscuit";
                                w.enemyL2Prefab = "AlphaGangster";
                                w.enemyR1Prefab = "DrSpritzel";
                                w.enemyR2Prefab = "AlphaGangster";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                w.isFinalBossWave = true;
                                break;
                        }
                        break;
                    // AboveTheSky has 40 fixed waves. C1 is set on every wave and C2 is never set.
                    // Bosses come at 10, 20 and 30, and the final boss is wave 40. No stage is
                    // unlocked from here.
                    case "AboveTheSky":
                        switch(wn)
                        {
                            case 1:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceTrooper";
                                w.enemyL2Prefab = "ForceTrooper";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                // Custom enemies start on wave 1 only.
                                w.startCustomEnemies = true;
                                w.enemyCount = 2;
                                break;
                            
                            case 2:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceTrooper";
                                w.enemyL2Prefab = "ForceTrooper";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "TrooperPilot";
                                w.enemyCount = 3;
                                break;
                            
                            case 3:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceTrooper";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "TrooperPilot";
                                w.enemyR2Prefab = "TrooperPilot";
                                w.enemyCount = 3;
                                break;
                            
                            case 4:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceTrooper";
                                w.enemyL2Prefab = "ForceTrooper";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 5:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceTrooper";
                                w.enemyL2Prefab = "ForceTrooper";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "TrooperPilot";
                                w.enemyCount = 3;
                                break;

                            case 6:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "TrooperPilot";
                                w.enemyR2Prefab = "TrooperPilot";
                                w.enemyCount = 2;
                                break;
                            
                            case 7:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceTrooper";
                                w.enemyL2Prefab = "ForceSupportUnit";
                                w.enemyR1Prefab = "TrooperPilot";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 3;
                                break;
                            
                            case 8:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceSupportUnit";
                                w.enemyL2Prefab = "ForceSupportUnit";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 9:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceSupportUnit";
                                w.enemyL2Prefab = "ForceTrooper";
                                w.enemyR1Prefab = "TrooperPilot";
                                w.enemyR2Prefab = "TrooperPilot";
                                w.enemyCount = 4;
                                break;

                            // This is the first boss wave, with all four side slots filled and a
                            // count of 4.
                            case 10:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "MysteriousM2";
                                w.enemyL2Prefab = "MysteriousM";
                                w.enemyR1Prefab = "MysteriousM2";
                                w.enemyR2Prefab = "MysteriousM2";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                break;
                            
                            case 11:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceMarine";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 1;
                                break;
                            
                            case 12:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceMarine";
                                w.enemyL2Prefab = "ForceMarine";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "TrooperPilot";
                                w.enemyCount = 3;
                                break;
                            
                            case 13:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceMarine";
                                w.enemyL2Prefab = "ForceSupportUnit";
                                w.enemyR1Prefab = "AssaultTrooper";
                                w.enemyR2Prefab = "TrooperPilot";
                                w.enemyCount = 4;
                                break;

                            case 14:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceMarine";
                                w.enemyL2Prefab = "ForceMarine";
                                w.enemyR1Prefab = "AssaultTrooper";
                                w.enemyR2Prefab = "AssaultTrooper";
                                w.enemyCount = 4;
                                break;
                            
                            case 15:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceSupportUnit";
                                w.enemyL2Prefab = "ForceSupportUnit";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "AssaultTrooper";
                                w.enemyCount = 3;
                                break;
                            
                            case 16:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceMarine";
                                w.enemyL2Prefab = "ForceTrooper";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 17:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceSupportUnit";
                                w.enemyL2Prefab = "ForceMarine";
                                w.enemyR1Prefab = "AssaultTrooper";
                                w.enemyR2Prefab = "TrooperPilot";
                                w.enemyCount = 4;
                                break;

                            case 18:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "AssaultTrooper";
                                w.enemyR2Prefab = "AssaultTrooper";
                                w.enemyCount = 2;
                                break;
                            
                            case 19:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceSupportUnit";
                                w.enemyL2Prefab = "ForceTrooper";
                                w.enemyR1Prefab = "AssaultTrooper";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 3;
                                break;

                            // This is the second boss wave, marked with isBossWave only.
                            case 20:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceMarine";
                                w.enemyL2Prefab = "ForceMarine";
                                w.enemyR1Prefab = "TheThinker";
                                w.enemyR2Prefab = "AssaultTrooper";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                break;

                            case 21:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceMarine";
                                w.enemyL2Prefab = "ForceMarine";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 22:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "AssaultTrooper";
                                w.enemyR2Prefab = "AssaultTrooper";
                                w.enemyCount = 2;
                                break;
                            
                            case 23:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "ForceAssassin";
                                w.enemyR1Prefab = "TrooperPilot";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;

                            case 24:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceAssassin";
                                w.enemyL2Prefab = "ForceSupportUnit";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 25:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "AssaultTrooper";
                                w.enemyR2Prefab = "AssaultTrooper";
                                w.enemyCount = 2;
                                break;
                            
                            case 26:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceAssassin";
                                w.enemyL2Prefab = "ForceAssassin";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;

                            case 27:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceTrooper";
                                w.enemyL2Prefab = "ForceMarine";
                                w.enemyR1Prefab = "TrooperPilot";
                                w.enemyR2Prefab = "TrooperPilot";
                                w.enemyCount = 4;
                                break;
                            
                            case 28:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "MarineEngineer";
                                w.enemyL2Prefab = "ForceSupportUnit";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 29:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceAssassin";
                                w.enemyL2Prefab = "MarineEngineer";
                                w.enemyR1Prefab = "AssaultTrooper";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 3;
                                break;

                            // This is the third boss wave, marked with isBossWave only.
                            case 30:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceAssassin";
                                w.enemyL2Prefab = "MarineEngineer";
                                w.enemyR1Prefab = "TicoNoscani";
                                w.enemyR2Prefab = "AssaultTrooper";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                break;

                            case 31:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "MarineEngineer";
                                w.enemyL2Prefab = "MarineEngineer";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 32:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "MarineEngineer";
                                w.enemyL2Prefab = "MarineEngineer";
                                w.enemyR1Prefab = "TrooperPilot";
                                w.enemyR2Prefab = "AssaultTrooper";
                                w.enemyCount = 4;
                                break;
                            
                            case 33:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "LegendaryAssassin";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 1;
                                break;
                            
                            case 34:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "DarkCommando";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 1;
                                break;

                            case 35:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "MarineEngineer";
                                w.enemyL2Prefab = "ForceAssassin";
                                w.enemyR1Prefab = "AssaultTrooper";
                                w.enemyR2Prefab = "DarkCommando";
                                w.enemyCount = 4;
                                break;
                            
                            case 36:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceAssassin";
                                w.enemyL2Prefab = "LegendaryAssassin";
                                w.enemyR1Prefab = "DarkCommando";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 3;
                                break;
                            
                            case 37:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "ForceSupportUnit";
                                w.enemyL2Prefab = "ForceSupportUnit";
                                w.enemyR1Prefab = "AssaultTrooper";
                                w.enemyR2Prefab = "DarkCommando";
                                w.enemyCount = 4;
                                break;
                            
                            case 38:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "MarineEngineer";
                                w.enemyL2Prefab = "LegendaryAssassin";
                                w.enemyR1Prefab = "DarkCommando";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 3;
                                break;

                            case 39:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "LegendaryAssassin";
                                w.enemyL2Prefab = "LegendaryAssassin";
                                w.enemyR1Prefab = "DarkCommando";
                                w.enemyR2Prefab = "DarkCommando";
                                w.enemyCount = 4;
                                break;

                            // This is AboveTheSky's final boss, with both flags set.
                            case 40:
                                w.enemyC1Prefab = "Troubleshooter";
                                w.enemyL1Prefab = "RedDeath";
                                w.enemyL2Prefab = "RedDeath";
                                w.enemyR1Prefab = "DrBuster";
                                w.enemyR2Prefab = "RedDeath";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                w.isFinalBossWave = true;
                                break;
                        }
                        break;
                    // TheFirstSiege has 40 fixed waves. C1 is set to "Empty" on every wave and C2
                    // is never set. Bosses come at 10, 20 and 30, and the final boss is wave 40.
                    // No stage is unlocked from here.
                    case "TheFirstSiege":
                        switch(wn)
                        {
                            case 1:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalSpearman";
                                w.enemyL2Prefab = "VandalSpearman";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                // As in the other stages with a C1 slot, custom enemies start on
                                // wave 1 only.
                                w.startCustomEnemies = true;
                                w.enemyCount = 2;
                                break;
                            
                            case 2:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalSpearman";
                                w.enemyL2Prefab = "VandalSpearman";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 3:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalSpearman";
                                w.enemyL2Prefab = "VandalSpearman";
                                w.enemyR1Prefab = "VandalSpearman";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 3;
                                break;
                            
                            case 4:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalSpearman";
                                w.enemyL2Prefab = "VandalSpearman";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;

                            case 5:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalSpearman";
                                w.enemyL2Prefab = "VandalHuskarl";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 6:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalSpearman";
                                w.enemyL2Prefab = "VandalSpearman";
                                w.enemyR1Prefab = "VandalSpearman";
                                w.enemyR2Prefab = "VandalSpearman";
                                w.enemyCount = 4;
                                break;
                            
                            case 7:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalHuskarl";
                                w.enemyL2Prefab = "VandalHuskarl";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 8:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalHuskarl";
                                w.enemyL2Prefab = "VandalSpearman";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 9:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalSpearman";
                                w.enemyL2Prefab = "VandalSpearman";
                                w.enemyR1Prefab = "VandalSpearman";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 3;
                                break;

                            // Some prefab names in this stage contain spaces, as this one does.
                            // Keep them exactly as spelled, spaces included.
                            case 10:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalSpearman";
                                w.enemyL2Prefab = "VandalHuskarl";
                                w.enemyR1Prefab = "VandalHuskarl";
                                w.enemyR2Prefab = "Villager Pillager";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                break;
                            
                            case 11:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalSpearman";
                                w.enemyL2Prefab = "VandalSpearman";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 12:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalSpearman";
                                w.enemyL2Prefab = "VandalSpearman";
                                w.enemyR1Prefab = "VandalSpearman";
                                w.enemyR2Prefab = "VandalSpearman";
                                w.enemyCount = 4;
                                break;
                            
                            case 13:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalSpearman";
                                w.enemyL2Prefab = "VandalSpearman";
                                w.enemyR1Prefab = "VandalHuskarl";
                                w.enemyR2Prefab = "VandalHuskarl";
                                w.enemyCount = 4;
                                break;

                            case 14:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalHuskarl";
                                w.enemyL2Prefab = "VandalHuskarl";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 15:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalChampion";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 1;
                                break;
                            
                            case 16:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalHuskarl";
                                w.enemyL2Prefab = "VandalHuskarl";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 17:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalHuskarl";
                                w.enemyL2Prefab = "VandalHuskarl";
                                w.enemyR1Prefab = "VandalSpearman";
                                w.enemyR2Prefab = "VandalChampion";
                                w.enemyCount = 4;
                                break;

                            case 18:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalChampion";
                                w.enemyL2Prefab = "VandalChampion";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 19:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalChampion";
                                w.enemyL2Prefab = "VandalHuskarl";
                                w.enemyR1Prefab = "VandalHuskarl";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 3;
                                break;

                            // This is the second boss wave, marked with isBossWave only.
                            case 20:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "ShieldBearer";
                                w.enemyL2Prefab = "Catapult";
                                w.enemyR1Prefab = "ShieldBearer";
                                w.enemyR2Prefab = "ShieldBearer";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                break;

                            case 21:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalChampion";
                                w.enemyL2Prefab = "VandalChampion";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 22:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalChampion";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 1;
                                break;

                            case 23:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalSpearman";
                                w.enemyL2Prefab = "VandalChampion";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 24:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalSpearman";
                                w.enemyL2Prefab = "VandalSpearman";
                                w.enemyR1Prefab = "ShieldBearer";
                                w.enemyR2Prefab = "VandalChampion";
                                w.enemyCount = 4;
                                break;

                            case 25:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalChampion";
                                w.enemyL2Prefab = "VandalChampion";
                                w.enemyR1Prefab = "ShieldBearer";
                                w.enemyR2Prefab = "ShieldBearer";
                                w.enemyCount = 4;
                                break;
                            
                            case 26:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "ShieldBearer";
                                w.enemyL2Prefab = "ShieldBearer";
                                w.enemyR1Prefab = "ShieldBearer";
                                w.enemyR2Prefab = "ShieldBearer";
                                w.enemyCount = 4;
                                break;
                            
                            case 27:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "ShieldBearer";
                                w.enemyL2Prefab = "ShieldBearer";
                                w.enemyR1Prefab = "ShieldBearer";
                                w.enemyR2Prefab = "ShieldBearer";
                                w.enemyCount = 4;
                                break;
                            
                            case 28:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "ShieldBearer";
                                w.enemyL2Prefab = "VandalChampion";
                                w.enemyR1Prefab = "VandalHuskarl";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 3;
                                break;
                            
                            case 29:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalHuskarl";
                                w.enemyL2Prefab = "VandalHuskarl";
                                w.enemyR1Prefab = "VandalSpearman";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 3;
                                break;

                            // This is the third boss wave. Only isBossWave is set because the
                            // stage runs to wave 40.
                            case 30:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalSpearman";
                                w.enemyL2Prefab = "Hervor The Valkyrie";
                                w.enemyR1Prefab = "ShieldBearer";
                                w.enemyR2Prefab = "VandalChampion";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                break;

                            case 31:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalChampion";
                                w.enemyL2Prefab = "Hersir";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 32:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "Hersir";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 1;
                                break;
                            
                            case 33:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "Hersir";
                                w.enemyL2Prefab = "ShieldBearer";
                                w.enemyR1Prefab = "ShieldBearer";
                                w.enemyR2Prefab = "ShieldBearer";
                                w.enemyCount = 4;
                                break;

                            case 34:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "Village Raider";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 1;
                                break;
                            
                            case 35:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "Village Raider";
                                w.enemyL2Prefab = "VandalChampion";
                                w.enemyR1Prefab = "VandalChampion";
                                w.enemyR2Prefab = "VandalHuskarl";
                                w.enemyCount = 4;
                                break;
                            
                            case 36:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalHuskarl";
                                w.enemyL2Prefab = "Hersir";
                                w.enemyR1Prefab = "Empty";
                                w.enemyR2Prefab = "Empty";
                                w.enemyCount = 2;
                                break;
                            
                            case 37:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "Hersir";
                                w.enemyL2Prefab = "Village Raider";
                                w.enemyR1Prefab = "Village Raider";
                                w.enemyR2Prefab = "VandalChampion";
                                w.enemyCount = 4;
                                break;

                            case 38:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalChampion";
                                w.enemyL2Prefab = "Hersir";
                                w.enemyR1Prefab = "ShieldBearer";
                                w.enemyR2Prefab = "ShieldBearer";
                                w.enemyCount = 4;
                                break;
                            
                            case 39:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "ShieldBearer";
                                w.enemyL2Prefab = "Hersir";
                                w.enemyR1Prefab = "Village Raider";
                                w.enemyR2Prefab = "VandalChampion";
                                w.enemyCount = 4;
                                break;
                            
                            // This is the final boss of TheFirstSiege, with both flags set.
                            case 40:
                                w.enemyC1Prefab = "Empty";
                                w.enemyL1Prefab = "VandalSpearman";
                                w.enemyL2Prefab = "Hersir";
                                w.enemyR1Prefab = "VandalHuskarl";
                                w.enemyR2Prefab = "Warlord Zongar";
                                w.enemyCount = 4;
                                w.isBossWave = true;
                                w.isFinalBossWave = true;
                                break;
                        }
                        break;
                    // TheFirstSiegeHard builds every wave at run time instead of from a table, so
                    // any wn works. L1 is always filled, and each of the other three side slots is
                    // filled one time in three. The count ranges from 1 to 4 and averages 1 + 3 ×
                    // 1/3 = 2; no extra slot fills in 8 of 27 loads, and all three fill in 1 of
                    // 27. isFinalBossWave is never set, so no wave is marked last.
                    case "TheFirstSiegeHard":
                        // The count starts at 1 for L1, which both branches below fill. Each extra
                        // slot adds one.
                        w.enemyCount = 1;
                        w.enemyC1Prefab = "Empty";
                        // When Utilities.IsDivisble(wn, 10) holds, which the log line calls a
                        // multiple of 10, L1 takes the next boss and the wave starts through
                        // bossBattle.
                        if(Utilities.IsDivisble(wn, 10))
                        {
                            Debug.Log("MULTIPLE OF 10!");
                            w.enemyL1Prefab = GetNextSiegeHardBoss();
                            w.isBossWave = true;
                        }
                        else
                        {
                            // On other waves L1 takes the next regular enemy.
                            // GetNextSiegeHardEnemy is called once for each slot that gets an
                            // enemy: up to four times on a regular wave and three on a boss wave.
                            w.enemyL1Prefab = GetNextSiegeHardEnemy();
                            w.isBossWave = false;
                        }
                        // Random.Range with int arguments excludes its upper bound, so r is 0, 1
                        // or 2. Only r == 1 fills the slot, a chance of one in three.
                        int r = UnityEngine.Random.Range(0, 3);
                        if(r == 1)
                        {
                            w.enemyL2Prefab = GetNextSiegeHardEnemy();
                            w.enemyCount++;
                        }
                        else
                        {
                            w.enemyL2Prefab = "Empty";
                        }
                        // Each slot gets a new draw, so the three extra slots fill independently
                        // of one another.
                        r = UnityEngine.Random.Range(0, 3);
                        if(r == 1)
                        {
                            w.enemyR1Prefab = GetNextSiegeHardEnemy();
                            w.enemyCount++;
                        }
                        else
                        {
                            w.enemyR1Prefab = "Empty";
                        }
                        // R2 uses the same one-in-three draw. A miss sets it to "Empty" explicitly
                        // rather than leaving it unset.
                        r = UnityEngine.Random.Range(0, 3);
                        if(r == 1)
                        {
                            w.enemyR2Prefab = GetNextSiegeHardEnemy();
                            w.enemyCount++;
                        }
                        else
                        {
                            w.enemyR2Prefab = "Empty";
                        }
                        break;
                    // BachelorsDelight draws most slots at random each time the wave loads.
                    // randWave is a field reused for every draw, and Range(1, 4) yields 1, 2 or 3
                    // because the upper bound is excluded. Each slot is set to "Empty" first, and
                    // enemyCount, reset to 0, rises only in the branch that fills a slot, so the
                    // count matches the filled side slots. Wave 10 is the boss wave; wave 20 sets
                    // only isFinalBossWave.
                    case "BachelorsDelight":
                        switch(wn)
                        {
                            // L2 is always Frogman. L1 and R2 each fill on draws 1 and 2 and stay
                            // empty on 3, so each is filled two times in three. The count runs
                            // from 1 to 3.
                            case 1:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                // Setting "Empty" before the checks covers the draw with no
                                // matching branch. Otherwise the slot would keep the value of a
                                // new Wave.
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Frogman";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "BabyFaceKiller";
                                    w.enemyCount++;
                                }
                                w.enemyL2Prefab = "Frogman";
                                w.enemyCount++;
                                w.enemyR1Prefab = "Empty";
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Frogman";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "BabyFaceKiller";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L2 and R1 are fixed, and R2 fills two times in three, so the count
                            // is 2 or 3.
                            case 2:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "Frogman";
                                w.enemyCount++;
                                w.enemyR1Prefab = "BabyFaceKiller";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Frogman";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "BabyFaceKiller";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // Nothing is fixed in this wave. L1 fills only on a draw of 1, one
                            // time in three, while L2, R1 and R2 each fill two times in three. All
                            // four stay empty, giving a count of 0, in 2 of 81 loads: 2/3 × 1/3 ×
                            // 1/3 × 1/3.
                            case 3:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "BabyFaceKiller";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "Frogman";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "BabyFaceKiller";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Frogman";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "BabyFaceKiller";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Frogman";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "BabyFaceKiller";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L2 is always Hook. R1 fills two times in three, and R2 has a branch
                            // for every draw so it always fills. The count is 2 or 3, and Hook can
                            // appear twice.
                            case 4:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "Empty";
                                w.enemyL2Prefab = "Hook";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Frogman";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "BabyFaceKiller";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Frogman";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "BabyFaceKiller";
                                    w.enemyCount++;
                                }
                                // With draws 1, 2 and 3 all handled, R2 is never left empty in
                                // this wave.
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "Hook";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // Every slot has a branch for each draw, so all four are always filled
                            // and the count is always 4. Only the mix of Frogman, Hook and
                            // BabyFaceKiller changes.
                            case 5:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Frogman";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Hook";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "BabyFaceKiller";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "Frogman";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "Hook";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "BabyFaceKiller";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Frogman";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "Hook";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "BabyFaceKiller";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Frogman";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "Hook";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "BabyFaceKiller";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L2 and R1 are always CannonLoader. L1 and R2 fill only on a draw of
                            // 1, one time in three each, so the count is 2 to 4.
                            case 6:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "CannonLoader";
                                    w.enemyCount++;
                                }
                                w.enemyL2Prefab = "CannonLoader";
                                w.enemyCount++;
                                w.enemyR1Prefab = "CannonLoader";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "CannonLoader";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L1 and L2 have branches only for draws 2 and 3, so a draw of 1
                            // leaves them empty. R1 and R2 cover every draw and always fill. The
                            // count is 2 to 4.
                            case 7:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Hook";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "BabyFaceKiller";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "Hook";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "BabyFaceKiller";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Frogman";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "Hook";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "CannonLoader";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Frogman";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "Hook";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "CannonLoader";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L1, L2 and R1 each fill only on a draw of 1, and R2 is always
                            // CannonLoader. The count runs from 1 to 4 and is 1 in 8 of 27 loads.
                            case 8:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Hook";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "CannonLoader";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Hook";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "CannonLoader";
                                w.enemyCount++;
                                break;
                            
                            // L2 and R2 are always CannonLoader. L1 and R1 each add a Hook one
                            // time in three, so the count is 2 to 4.
                            case 9:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Hook";
                                    w.enemyCount++;
                                }
                                w.enemyL2Prefab = "CannonLoader";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Hook";
                                    w.enemyCount++;
                                }
                                w.enemyR2Prefab = "CannonLoader";
                                w.enemyCount++;
                                break;
                            
                            // This boss wave has all four slots fixed and counted one by one, so
                            // the count is 4.
                            case 10:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "LoyalServant";
                                w.enemyCount++;
                                w.enemyL2Prefab = "LoyalServant";
                                w.enemyCount++;
                                w.enemyR1Prefab = "TinyFuehrer";
                                w.enemyCount++;
                                w.enemyR2Prefab = "LoyalServant";
                                w.enemyCount++;
                                w.isBossWave = true;
                                break;
                            
                            // Four fixed TrainingDummy slots and no draws give a count of 4.
                            case 11:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "TrainingDummy";
                                w.enemyCount++;
                                w.enemyL2Prefab = "TrainingDummy";
                                w.enemyCount++;
                                w.enemyR1Prefab = "TrainingDummy";
                                w.enemyCount++;
                                w.enemyR2Prefab = "TrainingDummy";
                                w.enemyCount++;
                                break;
                            
                            // Each slot fills on draws 1 and 2 and stays empty on 3. For L1 and L2
                            // both branches give LoyalServant, so the draw only decides whether
                            // the slot is filled. Every slot can miss, so the count can be 0, in 1
                            // of 81 loads.
                            case 12:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "LoyalServant";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "LoyalServant";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "LoyalServant";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "LoyalServant";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "LittleCorsair";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "TrainingDummy";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "LittleCorsair";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "TrainingDummy";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L1 fills two times in three. L2, R1 and R2 have a branch for every
                            // draw, so the count is 3 or 4. Repeated names weight the picks: L2 is
                            // LoyalServant, R1 LittleCorsair and R2 TrainingDummy, each two times
                            // in three.
                            case 13:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "TrainingDummy";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "LoyalServant";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "LittleCorsair";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "LoyalServant";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "LoyalServant";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "LittleCorsair";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "LittleCorsair";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "LoyalServant";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "TrainingDummy";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "TrainingDummy";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "LoyalServant";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L2 is always LongLeggedMackDaddy. L1 and R2 fill two times in three
                            // and R1 one time in three, so the count is 1 to 4.
                            case 14:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "TrainingDummy";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Hook";
                                    w.enemyCount++;
                                }
                                w.enemyL2Prefab = "LongLeggedMackDaddy";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "TrainingDummy";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "TrainingDummy";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "CannonLoader";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L1, L2 and R1 fill two times in three. For L1 both branches give
                            // MadBulletDancer.
                            case 15:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "MadBulletDancer";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "MadBulletDancer";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "MadBulletDancer";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "LongLeggedMackDaddy";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "MadBulletDancer";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "LongLeggedMackDaddy";
                                    w.enemyCount++;
                                }
                                // Range(1, 3) yields only 1 or 2, and both have a branch, so R2 is
                                // always filled in this wave. The count is 1 to 4.
                                randWave = UnityEngine.Random.Range(1, 3);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "MadBulletDancer";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "LittleCorsair";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // Each slot has three branches, so all four always fill and the count
                            // is always 4.
                            case 16:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "LongLeggedMackDaddy";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "MadBulletDancer";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "LoyalServant";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "LongLeggedMackDaddy";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "MadBulletDancer";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "LittleCorsair";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "LongLeggedMackDaddy";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "MadBulletDancer";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "LoyalServant";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "LongLeggedMackDaddy";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "MadBulletDancer";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "LittleCorsair";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // All four slots have a branch for every draw, so the count is always
                            // 4.
                            case 17:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "MadBulletDancer";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "GentleGiant";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "LittleCorsair";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "MadBulletDancer";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "GentleGiant";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "TrainingDummy";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "LongLeggedMackDaddy";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "GentleGiant";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "Frogman";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "LongLeggedMackDaddy";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "GentleGiant";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "LittleCorsair";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // Each slot picks GentleGiant, RedNosePirate or LoyalServant with
                            // equal chance, so the count is always 4.
                            case 18:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "GentleGiant";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "RedNosePirate";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "LoyalServant";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "GentleGiant";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "RedNosePirate";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "LoyalServant";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "GentleGiant";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "RedNosePirate";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "LoyalServant";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "GentleGiant";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "RedNosePirate";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "LoyalServant";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // Every slot covers all three draws, so the count is always 4.
                            case 19:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "RedNosePirate";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "LittleCorsair";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "LongLeggedMackDaddy";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "RedNosePirate";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "GentleGiant";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "TrainingDummy";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "RedNosePirate";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "LittleCorsair";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "MadBulletDancer";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "RedNosePirate";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "GentleGiant";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "LongLeggedMackDaddy";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // R1 is always RuthlessPapaToto and the other three slots always fill,
                            // so the count is 4.
                            case 20:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "LittleCorsair";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "GentleGiant";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "RedNosePirate";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "LittleCorsair";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "GentleGiant";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "LongLeggedMackDaddy";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "RuthlessPapaToto";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "LittleCorsair";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "GentleGiant";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "MadBulletDancer";
                                    w.enemyCount++;
                                }
                                // Only isFinalBossWave is set, so this last wave starts through
                                // startEnemies rather than bossBattle.
                                w.isFinalBossWave = true;
                                break;
                        }
                        break;
                    // JonahStory has 10 waves, all drawn at random as in BachelorsDelight. Only
                    // wave 10 is marked, and only as the final boss.
                    case "JonahStory":
                        switch(wn)
                        {
                            // L1 is always Spiderio. In the other three slots, draws 1 and 2 both
                            // give Spiderio, so each is filled two times in three. The count runs
                            // from 1 to 4.
                            case 1:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "Spiderio";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "Spiderio";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "Spiderio";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Spiderio";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "Spiderio";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Spiderio";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "Spiderio";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L2 is always LostGoblin. R1 always fills, with LostGoblin on two
                            // draws of three. L1 and R2 fill two times in three, so the count is 2
                            // to 4.
                            case 2:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Spiderio";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "LostGoblin";
                                    w.enemyCount++;
                                }
                                w.enemyL2Prefab = "LostGoblin";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Spiderio";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "LostGoblin";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "LostGoblin";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Spiderio";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "LostGoblin";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L1, L2 and R2 have a branch for every draw and R1 is always Exaelop,
                            // so the count is always 4.
                            case 3:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Exaelop";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "LostGoblin";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "Spiderio";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "Exaelop";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "LostGoblin";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "Spiderio";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Exaelop";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Exaelop";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "LostGoblin";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "Spiderio";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L2 and R1 are fixed and L1 and R2 always fill, so the count is 4.
                            case 4:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "CraneoSpider";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Exaelop";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "Wobssorc";
                                    w.enemyCount++;
                                }
                                w.enemyL2Prefab = "Spiderio";
                                w.enemyCount++;
                                w.enemyR1Prefab = "CraneoSpider";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "CraneoSpider";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "Exaelop";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "Wobssorc";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L1 and L2 are fixed and R1 and R2 cover every draw, so the count is
                            // 4.
                            case 5:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "Wobssorc";
                                w.enemyCount++;
                                w.enemyL2Prefab = "Exaelop";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Exaelop";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "CraneoSpider";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "Spiderio";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Exaelop";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "CraneoSpider";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "LostGoblin";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // R1 is always CorruptedKnight and the other slots always fill, so the
                            // count is 4.
                            case 6:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Exaelop";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Wobssorc";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "LostGoblin";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "Exaelop";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "Wobssorc";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "LostGoblin";
                                    w.enemyCount++;
                                }
                                w.enemyR1Prefab = "CorruptedKnight";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Exaelop";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "CraneoSpider";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "LostGoblin";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L2 is fixed and the other three cover every draw, so the count is 4.
                            case 7:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "LostGoblin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Wobssorc";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "CorruptedKnight";
                                    w.enemyCount++;
                                }
                                w.enemyL2Prefab = "CorruptedKnight";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Exaelop";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "Wobssorc";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "CorruptedKnight";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Spiderio";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "RatsGninrom";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "CorruptedKnight";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // Three slots are fixed and R2 always fills, so the count is 4.
                            case 8:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "CorruptedKnight";
                                w.enemyCount++;
                                w.enemyL2Prefab = "RatsGninrom";
                                w.enemyCount++;
                                w.enemyR1Prefab = "Wobssorc";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "CorruptedOne";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "Exaelop";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "CraneoSpider";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L1 is always CorruptedOne and the others always fill, so the count
                            // is 4.
                            case 9:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "CorruptedOne";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "CorruptedKnight";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "RatsGninrom";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "CorruptedOne";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "CorruptedKnight";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "RatsGninrom";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "CorruptedOne";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "CorruptedKnight";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "RatsGninrom";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "CorruptedOne";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // This is the stage's last wave. Only isFinalBossWave is set, so it
                            // starts through startEnemies.
                            case 10:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "UndertakerArm";
                                w.enemyL2Prefab = "Empty";
                                w.enemyR1Prefab = "Undertaker";
                                w.enemyCount++;
                                w.enemyR2Prefab = "UndertakerArm";
                                w.isFinalBossWave = true;
                                break;
                        }
                        break;
                    // AttackOfTheTomatoes has 20 waves drawn as in BachelorsDelight. Wave 10 is a
                    // boss wave; wave 20 sets only isFinalBossWave and starts through
                    // startEnemies.
                    case "AttackOfTheTomatoes":
                        switch(wn)
                        {
                            // L2 is always TomatoRecruit. L1, R1 and R2 each add one only on a
                            // draw of 1, so the count is 1 to 4 and is 1 in 8 of 27 loads.
                            case 1:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                w.enemyL2Prefab = "TomatoRecruit";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L2 and R1 are fixed, and L1 and R2 fill one time in three each, so
                            // the count is 2 to 4.
                            case 2:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                w.enemyL2Prefab = "TomatoRecruit";
                                w.enemyCount++;
                                w.enemyR1Prefab = "TomatoRecruit";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L1 and R2 are fixed, and L2 and R1 fill one time in three each, so
                            // the count is 2 to 4.
                            case 3:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "TomatoRecruit";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                w.enemyR2Prefab = "Biter";
                                w.enemyCount++;
                                break;
                            
                            case 4:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "TomatoREcruit";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                w.enemyR2Prefab = "EagleEye";
                                w.enemyCount++;
                                break;
                            
                            // Each slot picks TomatoRecruit, Biter or EagleEye with equal chance,
                            // so the count is always 4.
                            case 5:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // Every slot uses the same three-way pick as wave 5, so the count is
                            // always 4.
                            case 6:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // Four fixed EagleEye slots give a count of 4.
                            case 7:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "EagleEye";
                                w.enemyCount++;
                                w.enemyL2Prefab = "EagleEye";
                                w.enemyCount++;
                                w.enemyR1Prefab = "EagleEye";
                                w.enemyCount++;
                                w.enemyR2Prefab = "EagleEye";
                                w.enemyCount++;
                                break;
                            
                            // L1, L2 and R2 always fill and R1 is always SpearlessBuffalo, so the
                            // count is 4.
                            case 8:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "SpearlessBuffalo";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "SpearlessBuffalo";
                                    w.enemyCount++;
                                }
                                w.enemyR1Prefab = "SpearlessBuffalo";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "SpearlessBuffalo";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L1 and R2 are always SpearlessBuffalo. L2 and R1 each add a Biter
                            // one time in three, so the count is 2 to 4.
                            case 9:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "SpearlessBuffalo";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                w.enemyR2Prefab = "SpearlessBuffalo";
                                w.enemyCount++;
                                break;
                            
                            // This boss wave has all four slots fixed, so the count is 4.
                            case 10:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "EagleEye";
                                w.enemyCount++;
                                w.enemyL2Prefab = "LittleRainBringer";
                                w.enemyCount++;
                                w.enemyR1Prefab = "EagleEye";
                                w.enemyCount++;
                                w.enemyR2Prefab = "EagleEye";
                                w.enemyCount++;
                                w.isBossWave = true;
                                break;
                            
                            // Four fixed BurningSky slots give a count of 4.
                            case 11:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "BurningSky";
                                w.enemyCount++;
                                w.enemyL2Prefab = "BurningSky";
                                w.enemyCount++;
                                w.enemyR1Prefab = "BurningSky";
                                w.enemyCount++;
                                w.enemyR2Prefab = "BurningSky";
                                w.enemyCount++;
                                break;
                            
                            // L1 is fixed and the other three cover every draw, so the count is 4.
                            case 12:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "BurningSky";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "SpearlessBuffalo";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "BurningSky";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "SpearlessBuffalo";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "BurningSky";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "SpearlessBuffalo";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "BurningSky";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L1 adds a GoldenHawk one time in three and the other three slots are
                            // fixed, so the count is 3 or 4.
                            case 13:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                w.enemyL2Prefab = "SpearlessBuffalo";
                                w.enemyCount++;
                                w.enemyR1Prefab = "BurningSky";
                                w.enemyCount++;
                                w.enemyR2Prefab = "SpearlessBuffalo";
                                w.enemyCount++;
                                break;
                            
                            // All four slots cover every draw, so the count is always 4.
                            case 14:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "SpearlessBuffalo";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "SpearlessBuffalo";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "BurningSky";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "BurningSky";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "BurningSky";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // This wave uses the same tables as wave 14, so the count is always 4.
                            case 15:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "SpearlessBuffalo";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "SpearlessBuffalo";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "BurningSky";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "BurningSky";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "BurningSky";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L1 always fills and L2, R1 and R2 are fixed, so the count is 4.
                            case 16:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "TomatoRecruit";
                                    w.enemyCount++;
                                }
                                w.enemyL2Prefab = "SpearlessBuffalo";
                                w.enemyCount++;
                                w.enemyR1Prefab = "GoldenHawk";
                                w.enemyCount++;
                                w.enemyR2Prefab = "MaskedWarrior";
                                w.enemyCount++;
                                break;
                            
                            // Every slot covers all three draws, so the count is always 4.
                            case 17:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Biter";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "BurningSky";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "SittingBison";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "SpearlessBuffalo";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "SittingBison";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "EagleEye";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "SittingBison";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "SpearlessBuffalo";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "BurningSky";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "SittingBison";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // Every slot covers all three draws, so the count is always 4.
                            case 18:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "MaskedWarrior";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "SittingBison";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "MaskedWarrior";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "SittingBison";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "BurningSky";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "MaskedWarrior";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "SittingBison";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "SpearlessBuffalo";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "MaskedWarrior";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "SittingBison";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // R2 is always SittingBison and the other three always fill, so the
                            // count is 4.
                            case 19:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "MaskedWarrior";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "SittingBison";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "MaskedWarrior";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "SittingBison";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "MaskedWarrior";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "SittingBison";
                                    w.enemyCount++;
                                }
                                w.enemyR2Prefab = "SittingBison";
                                w.enemyCount++;
                                break;
                            
                            // R1 is always the chief and the other three always fill, so the count
                            // is 4.
                            case 20:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "MaskedWarrior";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "SittingBison";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "MaskedWarrior";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "SittingBison";
                                    w.enemyCount++;
                                }
                                w.enemyR1Prefab = "RagingVegetarianChiefBullrock";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "GoldenHawk";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "MaskedWarrior";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "SittingBison";
                                    w.enemyCount++;
                                }
                                // Only the final flag is set, so the last wave starts through
                                // startEnemies.
                                w.isFinalBossWave = true;
                                break;
                        }
                        break;
                    // EliteFightClub has 20 waves drawn as in BachelorsDelight. The first four
                    // waves can leave slots empty; from wave 5 on, most slots have a branch for
                    // every draw. Wave 10 is the boss wave; wave 20 sets only isFinalBossWave.
                    case "EliteFightClub":
                        switch(wn)
                        {
                            // R1 is always Skinner. L1, L2 and R2 each add a Skinner only on a
                            // draw of 1, so the count is 1 to 4.
                            case 1:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                w.enemyR1Prefab = "Skinner";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // L2 is always Skinner. L1, R1 and R2 fill two times in three each, so
                            // the count is 1 to 4, reaching 4 in 8 of 27 loads.
                            case 2:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                w.enemyL2Prefab = "Skinner";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // R2 is always HiredBlade. L1, L2 and R1 fill two times in three each,
                            // so the count is 1 to 4.
                            case 3:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                w.enemyR2Prefab = "HiredBlade";
                                w.enemyCount++;
                                break;
                            
                            // L1 and L2 are fixed, and R1 and R2 fill two times in three each, so
                            // the count is 2 to 4.
                            case 4:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "Skinner";
                                w.enemyCount++;
                                w.enemyL2Prefab = "HiredBlade";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // Each slot picks Skinner, HiredBlade or CreepyMcallister with equal
                            // chance, so the count is always 4.
                            case 5:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // This wave uses the same three-way pick as wave 5, so the count is
                            // always 4.
                            case 6:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // Four fixed slots give a count of 4.
                            case 7:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "CreepyMcallister";
                                w.enemyCount++;
                                w.enemyL2Prefab = "HiredBlade";
                                w.enemyCount++;
                                w.enemyR1Prefab = "HiredBlade";
                                w.enemyCount++;
                                w.enemyR2Prefab = "CreepyMcallister";
                                w.enemyCount++;
                                break;
                            
                            // Every slot covers all three draws, so the count is always 4.
                            case 8:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // R2 is always PuppetAssassin and the other three always fill, so the
                            // count is 4.
                            case 9:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                w.enemyR2Prefab = "PuppetAssassin";
                                w.enemyCount++;
                                break;
                            
                            // In this boss wave L1, R1 and R2 are fixed and L2 covers every draw,
                            // so the count is 4.
                            case 10:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "Eliminator";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                w.enemyR1Prefab = "FatOnkel";
                                w.enemyCount++;
                                w.enemyR2Prefab = "Eliminator";
                                w.enemyCount++;
                                w.isBossWave = true;
                                break;
                            
                            // Every slot covers all three draws, so the count is always 4.
                            case 11:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // Every slot covers all three draws, so the count is always 4.
                            case 12:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Marionette";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // Every slot covers all three draws, so the count is always 4.
                            case 13:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "Marionette";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "Marionette";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Marionette";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "Marionette";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // R2 is always Marionette and the other three always fill, so the
                            // count is 4.
                            case 14:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "IronGolem";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                w.enemyR2Prefab = "Marionette";
                                w.enemyCount++;
                                break;
                            
                            // L1 is always Eliminator and the other three always fill, so the
                            // count is 4.
                            case 15:
                                w.enemyCount = 0;
                                w.enemyL1Prefab = "Eliminator";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // Every slot covers all three draws, so the count is always 4.
                            case 16:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Marionette";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "PuppetGuard";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "PuppetGuard";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "Marionette";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "IronGolem";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "HiredBlade";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "IronGolem";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // Every slot covers all three draws, so the count is always 4.
                            case 17:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Skinner";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "IronGolem";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "IronGolem";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "Marionette";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "PuppetGuard";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "CreepyMcallister";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "Marionette";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "PuppetGuard";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // Every slot covers all three draws, so the count is always 4.
                            case 18:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "IronGolem";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "PuppetGuard";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "PuppetGuard";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "IronGolem";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "IronGolem";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "Marionette";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "PuppetAssassin";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "Marionette";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "IronGolem";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // Every slot covers all three draws, so the count is always 4.
                            case 19:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "IronGolem";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Marionette";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "PuppetGuard";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "PuppetGuard";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "IronGolem";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR1Prefab = "IronGolem";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR1Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR1Prefab = "PuppetGuard";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "Marionette";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "PuppetGuard";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "IronGolem";
                                    w.enemyCount++;
                                }
                                break;
                            
                            // R1 is always SleepParalysis and the other three always fill, so the
                            // count is 4.
                            case 20:
                                w.enemyCount = 0;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL1Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL1Prefab = "PuppetGuard";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL1Prefab = "Marionette";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL1Prefab = "IronGolem";
                                    w.enemyCount++;
                                }
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyL2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyL2Prefab = "PuppetGuard";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyL2Prefab = "IronGolem";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyL2Prefab = "Eliminator";
                                    w.enemyCount++;
                                }
                                w.enemyR1Prefab = "SleepParalysis";
                                w.enemyCount++;
                                randWave = UnityEngine.Random.Range(1, 4);
                                w.enemyR2Prefab = "Empty";
                                if(randWave == 1)
                                {
                                    w.enemyR2Prefab = "PuppetGuard";
                                    w.enemyCount++;
                                }
                                if(randWave == 2)
                                {
                                    w.enemyR2Prefab = "Marionette";
                                    w.enemyCount++;
                                }
                                if(randWave == 3)
                                {
                                    w.enemyR2Prefab = "IronGolem";
                                    w.enemyCount++;
                                }
                                // Only the final flag is set, so this last wave starts through
                                // startEnemies rather than bossBattle.
                                w.isFinalBossWave = true;
                                break;
                        }
                        break;
		    }

        // The start path depends only on isBossWave. Boss waves, including the hard siege's boss
        // waves, go through the bossBattle coroutine. Every other wave, including the final waves
        // that set only isFinalBossWave, calls startEnemies straight away.
        if (w.isBossWave)
        {
            StartCoroutine(bossBattle());
        }
        else
        {
            startEnemies();
        }
        }
}
