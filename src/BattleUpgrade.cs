using UnityEngine;

[System.Serializable]
public class BattleUpgrade {

	public string name;
	public int level;
	public int requiredLevel;

	public float cost;

	public float buffAttack;
	public float buffDefense;
	public float buffCritical;
	public float buffHPMax;
	public float buffXPRate;
	public float buffSoulsRate;
	/// <summary>
	/// Meaning depends on the upgrade name, so code reading it must check name first.
	/// </summary>
	public float buffGeneral; 	//A catch-all buff variable. Some upgrades can have it do different things depending on the name.
	public float buffGeneral2;	//Ditto
}
