/*
 * Checks the Upgrades scene. It covers tile texts for owned count, cost and required level, buying
 * with souls, tab switching and the available badges, the last level of a track, owned upgrades
 * kept in the save, and the drone pet from naming to battle. EnterUpgrades sets souls, soulsMax
 * and level before opening the scene through the hub button, so the tiles are built from those
 * values. Upgrades are looked up in UD's mappings by keys of the form name_level.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UpgradeTests : GameTest
{
	UpgradeDatabase UD { get { return Find<UpgradeDatabase>("UpgradeDatabase"); } }

	static string Tile(string tile, string text) { return GameObject.Find(tile).transform.Find(text).GetComponent<Text>().text; }

	/// <summary>Resources, then Upgrades.</summary>
	void EnterUpgrades(float souls, float level)
	{
		EnterResources();
		P.souls = souls;
		P.soulsMax = 100000;
		P.xpLevel = level;
		Run("click Canvas OnClickUpgrades", "wait 1");
		Assert.Equal("Upgrades", Scene);
	}

	[Fact]
	public void TilesShowOwnedCostAndLevelOrLocked()
	{
		EnterUpgrades(40, 1);
		Assert.Equal("0/10", Tile("Attack", "amountOwnedText"));
		Assert.Equal("50", Tile("Attack", "costText"));
		Assert.Equal("1", Tile("Attack", "requiredLevelText"));
		Assert.False(Find<Button>("Attack").interactable);   // 40 souls: too few
		Assert.Equal("", Tile("drone_pet", "costText"));       // level 10 needed: a locked tile
		Assert.False(Find<Button>("drone_pet").enabled);
		NoExceptions();
	}

	[Fact]
	public void BuyPaysSoulsRaisesOwnedAndStats()
	{
		EnterUpgrades(1000, 1);
		float attack = P.currentAttack;
		// Attack costs 50 and soul_clicker 100, so 1000 - 150 = 850 souls remain. The next Attack
		// level is priced 150, the bought level adds 2 attack, and soulClicker becomes 2.
		Run("click Attack buy", "click UpgradesMenu toggleMenus resources", "click soul_clicker buy");
		Assert.Equal(850, P.souls);
		Assert.Equal("1/10", Tile("Attack", "amountOwnedText"));
		Assert.Equal("150", Tile("Attack", "costText"));
		Assert.Equal(attack + 2, P.currentAttack);
		Assert.Equal(2, P.soulClicker);
		NoExceptions();
		// Back on Resources, the inventory menu's attack text shows the raised total, so the stat
		// carries across scenes.
		Run("click UpgradesCanvas OnClickAndLoadResources", "wait 2", "click Canvas toggleInventoryMenuWithSound");
		Assert.Equal("ATK " + (attack + 2), Find<Text>("AttackText").text);
	}

	[Fact]
	public void TooFewSoulsBuysNothing()
	{
		EnterUpgrades(49, 1);
		Run("click Attack buy");
		// 49 souls is one short of Attack's 50: nothing is paid and no upgrade is added.
		Assert.Equal(49, P.souls);
		Assert.Empty(Gm.battleUpgrades);
		Assert.Equal("0/10", Tile("Attack", "amountOwnedText"));
	}

	[Fact]
	public void TabsSwitchAndAvailableBadgesShow()
	{
		EnterResources();
		Assert.False(GameObject.Find("UpgradesAvailable"));
		P.souls = 60;
		// The hub badge shows only after a wait once souls reach 60, which is enough for Attack at
		// 50.
		Run("wait 1.1");
		Assert.True(GameObject.Find("UpgradesAvailable"));
		Run("click Canvas OnClickUpgrades", "wait 2");
		Assert.True(Find<Image>("battleUpgradesAvailable").enabled);
		Assert.False(Find<Image>("resourceUpgradesAvailable").enabled);   // the cheapest resource upgrade is 100
		UpgradesMenu um = Find<UpgradesMenu>("UpgradesMenu");
		Run("click UpgradesMenu toggleMenus resources");
		Assert.Equal(new float[] { 0, 1 }, new[] { um.cgBattle.alpha, um.cgResources.alpha });
		Assert.False(um.cgBattle.blocksRaycasts);
		// A tab name that is neither battle nor resources leaves the resources tab showing.
		Run("click UpgradesMenu toggleMenus other");
		Assert.Equal(1, um.cgResources.alpha);
		Run("click UpgradesMenu toggleMenus battle");
		Assert.Equal(new float[] { 1, 0 }, new[] { um.cgBattle.alpha, um.cgResources.alpha });
		NoExceptions();
	}

	[Fact]
	public void LastLevelShowsCompleteAndCountsMaxedTracks()
	{
		EnterResources();
		// With Attack_9 owned, the next buy is Attack's tenth and last level.
		Gm.battleUpgrades.Add(UD.BattleUpgradeMapping["Attack_9"]);
		Gm.battleUpgrades.Add(UD.BattleUpgradeMapping["Defense_8"]);     // maxed
		Gm.resourceUpgrades.Add(UD.ResourceUpgradeMapping["boombox_1"]); // not maxed
		P.souls = 60000; P.soulsMax = 100000; P.xpLevel = 55;
		Run("click Canvas OnClickUpgrades", "wait 1");
		Run("click Attack buy", "wait 1");
		Assert.Equal("Complete", Tile("Attack", "costText"));
		Assert.Equal("10/10", Tile("Attack", "amountOwnedText"));
		// The bought level replaces the one before it, so Attack keeps a single entry.
		Assert.Single(Gm.battleUpgrades, u => u.name == "Attack");
		Assert.True(GameObject.Find("MaxedUpgradeCanvas(Clone)"));
		int Count(int id) { return Gm.achievements.First(a => a.achievementID == id).achievementCounter; }
		// After the buy, two maxed battle tracks count toward achievements 35 and 36, and 37 stays
		// 0 because boombox is not maxed.
		Assert.Equal(new[] { 2, 2, 0 }, new[] { Count(35), Count(36), Count(37) });
		Run("click Attack buy");
		// Souls read 0 after the second buy, which adds no level past the tenth.
		Assert.Equal(0, P.souls);   // nothing past the last level
		NoExceptions();
	}

	[Fact]
	public void OwnedUpgradesComeBackFromTheSaveByNameAndLevel()
	{
		EnterUpgrades(1000, 3);
		Run("click Attack buy", "wait 0.1", "click Attack buy", "quit");
		Restart();
		// Two buys leave only Attack_2. The save brings it back as the database's own instance,
		// matched by name and level. Keys keep spaces in names, as in drone pet_3.
		Assert.Same(UD.BattleUpgradeMapping["Attack_2"], Assert.Single(Gm.battleUpgrades));
		Assert.Same(UD.battleUpgrades.First(u => u.name == "drone pet" && u.level == 3), UD.BattleUpgradeMapping["drone pet_3"]);
	}

	[Fact]
	public void DronePetOpensTheNamingCanvasAndTheNameIsSaved()
	{
		EnterUpgrades(2500, 10);
		// Buying the drone pet returns to Resources and opens the naming canvas with input locked
		// and no main camera until Done is pressed.
		Run("click drone_pet buy", "wait 2");
		Assert.Equal("Resources", Scene);
		CanvasGroup canvas = Find<CanvasGroup>("PetDroneCanvas");
		Assert.Equal(1, canvas.alpha);
		Assert.True(canvas.interactable);
		Assert.True(Gm.isInputLocked);
		Assert.False(Camera.main);
		Run("type nameField Sparky", "click PetDroneCanvas doneButton");
		Assert.Equal(0, canvas.alpha);
		Assert.False(Gm.isPetDroneEvent);
		Assert.False(Gm.isInputLocked);
		Assert.True(Camera.main);
		Assert.Equal(5, P.droneAttack);
		Run("quit");
		Restart();
		Assert.Equal("Sparky", P.droneName);
	}

	[Fact]
	public void DroneShootsAnEnemyEveryAttackSpeedSeconds()
	{
		EnterResources();
		Gm.battleUpgrades.Add(UD.BattleUpgradeMapping["drone pet_2"]);
		P.calculateStats();
		Gm.currentMission = "FightClub";
		Application.LoadLevel("Battle");
		// The first shot is in flight just after the 3 s attack speed. When it lands, enemy health
		// falls from 12 to 2.
		Run("wait 3.1");
		Enemy e = Find<DronePet>("PetDrone").chosenEnemy.GetComponent<Enemy>();
		Assert.True(GameObject.Find("Projectile(Clone)"));
		Assert.Equal(12, e.health);
		Run("wait 0.2");
		Assert.Equal(2, e.health);   // attack 10 - defense 0
		Assert.Equal("ATK 10", Find<Text>("atk").text);
		Assert.Equal("ATK SPD 3s", Find<Text>("atkSpeed").text);
	}
}
