/*
 * A plain data holder for one enemy wave: its number, six prefab name strings from L1 to C2, an
 * enemy count and three boss or custom-enemy flags.
 */
using UnityEngine;
using UnityEngine.Events;

public class Wave
{
	public int waveNumber {get;set;}
	public string enemyL1Prefab {get;set;}
	public string enemyL2Prefab {get;set;}
	public string enemyR1Prefab {get;set;}
	public string enemyR2Prefab {get;set;}
	public string enemyC1Prefab {get;set;}
	public string enemyC2Prefab {get;set;}
	public int enemyCount {get;set;}

	public bool isBossWave {get;set;}
	public bool isFinalBossWave {get;set;}
	public bool startCustomEnemies {get;set;}
}
