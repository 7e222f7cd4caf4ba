/*
 * Checks how the player grows on the Resources hub. It covers XP overflowing into levels, the
 * canvases each level shows, stat totals built from base, upgrades, gear and outfit percentages,
 * what arriving in a scene resets, and the order of tutorial hints. Shown finds a tutorial canvas
 * clone by step name. ToResourcesAgain makes a round trip through Upgrades so the hub's arrival
 * checks run again.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProgressionTests : GameTest
{
	static int Count(string name) { return Engine.Live().Count(o => o.name == name); }
	static string Attachment(string slot) { return P.GetComponent<PlayerAnimationController>().skeletonAnimation.skeleton.attachments[slot]; }

	[Fact]
	public void XPPastItsMaxLevelsUpWithTenMoreHPAndTheNextMax()
	{
		EnterResources();
		Run("click Player incXP 100");
		Assert.Equal(1, P.xpLevel);
		// With veteran at 2, the single XP point raises the session total from 100 to 102, and 102
		// is the figure the assertions below work from.
		P.veteran = 2;
		Run("click Player incXP 1", "frames 1");
		Assert.Equal(102, Gm.xpEarnedInSession);
		Assert.Equal(2, P.xpLevel);
		Assert.Equal(1, P.xp);  // 102 is 1 past the 101 a level takes: it carries over
		Assert.Equal(Gm.expLevels[2].requiredExp, P.XPMax);
		// Level 2 adds 10 to the base 100, and hp is refilled to the new maximum.
		Assert.Equal(110, P.currentHPMax);
		Assert.Equal(110, P.hp);
		Assert.Equal(1, Count("LevelUpCanvas(Clone)"));
		Assert.Equal("2", Find<Text>("levelText").text);
		NoExceptions();
	}

	[Fact]
	public void EachUnlockLevelShowsItsCanvasOnce()
	{
		EnterResources();
		while (P.xpLevel < 112) P.incXP(P.XPMax + 1);
		Run("wait 2.5");
		Assert.Equal(111, Count("LevelUpCanvas(Clone)"));
		Assert.Equal(1, Count("BlackMarketUnlockedCanvas(Clone)"));
		Assert.Equal(1, Count("WardrobeUnlockedCanvas(Clone)"));
		Assert.Equal(1, Count("BossRaidsUnlockedCanvas(Clone)"));
		Assert.Equal(2, Count("NewMissionCanvas(Clone)"));
		// Only missions that levels unlock are added after FightClub, which gives two of them and
		// two NewMissionCanvas showings.
		Assert.Equal(new[] { "FightClub", "BachelorsDelight", "TheFirstSiegeHard" }, Gm.missionsUnlocked);
	}

	[Fact]
	public void StatsSumBaseUpgradesGearAndTheOutfitsPercentages()
	{
		EnterResources();
		Gm.battleUpgrades.Add(new BattleUpgrade { name = "attack", buffAttack = 15, buffDefense = 4, buffHPMax = 20 });
		Gm.battleUpgrades.Add(new BattleUpgrade { name = "veteran", buffGeneral = 2 });
		Gm.resourceUpgrades.Add(new ResourceUpgrade { name = "treasure chest", level = 3 });
		P.weaponSlot = new Item { buffAttack = 10, buffCritical = 5 };
		P.armorSlot = new Item { buffDefense = 5, buffHPMax = 40 };
		Gm.wardrobeHead = 132;	// ATK 2, DEF 1, CRIT 1, HP 3 (%)
		Gm.wardrobeBody = 39;	// ATK 4, HP 4 (%)
		// Every source must be set before calculateStats runs. The results are rounded to the
		// nearest whole number, so 31.8 becomes 32 and 171.2 becomes 171.
		P.calculateStats();
		Assert.Equal(32, P.currentAttack);	// (5 + 15 + 10) * 1.06 = 31.8
		Assert.Equal(10, P.currentDefense);	// (1 + 4 + 5) * 1.01
		Assert.Equal(11, P.currentCritical);	// 5 + 5 + 1
		Assert.Equal(171, P.currentHPMax);	// (100 + 20 + 40) * 1.07 = 171.2
		Assert.Equal(171, P.hp);
		// The veteran upgrade's buffGeneral of 2 becomes P.veteran, and the treasure chest level 3
		// becomes chestLevel.
		Assert.Equal(2, P.veteran);
		Assert.Equal(3, P.chestLevel);
		Find<ResourceCanvas>("Canvas").setEquipmentMenuStats();
		Assert.Equal("ATK 32", Engine.Live().First(o => o.name == "AttackText").GetComponent<Text>().text);
	}

	[Fact]
	public void ArrivingShowsAndResetsThePlayerOnResourcesAndArmsItInBattle()
	{
		EnterResources();
		foreach (string hidden in new[] { "AdminCanvas", "BoomBox", "SoulCrusher", "ThreeMonkeys", "SoulFighters" })
			Assert.Null(GameObject.Find(hidden));
		Assert.Equal(1, P.facing);
		Assert.True(P.xpBar.activeSelf && P.playerLevel.activeSelf && !P.hpBar.activeSelf);
		Assert.Equal(P.playerPosition, P.transform.position);
		Assert.Equal("Weapon/Empty", Attachment("Weapon1"));

		ItemDatabase idb = Find<ItemDatabase>("Item Database");
		// The ID equals the current count, so the gun takes the next catalogue index, and its
		// attachment is named Weapon/Gun below.
		Item gun = new Item { ID = idb.items.Count, name = "Gun", attachmentNameOverride = "", equipmentType = "pistol", slot = Item.Slot.weapon };
		idb.items.Add(gun);
		P.weaponSlot = gun;
		P.hasWeapon = true;
		P.hp = 1;
		Gm.currentMission = "FightClub";
		Engine.LoadScene("Battle");
		// Entering Battle refills hp from 1 to the maximum and takes the stance from
		// equipmentType. The pistol is drawn on Weapon2 while Weapon1 stays empty.
		Assert.Equal(P.currentHPMax, P.hp);
		Assert.Equal("pistol", P.defaultStance);
		Assert.Equal("Weapon/Gun", Attachment("Weapon2"));
		Assert.Equal("Weapon/Empty", Attachment("Weapon1"));
	}

	static GameObject Shown(string step) { return GameObject.Find("TutorialCanvas_" + step + "(Clone)"); }
	static void ToResourcesAgain() { Run("click Canvas OnClickUpgrades", "wait 1", "click UpgradesCanvas OnClickAndLoadResources", "wait 1"); }

	[Fact]
	public void TutorialsPlayOnceEachInTheirOrder()
	{
		EnterResources();
		Assert.Equal("I want to fight. Take me to fight!", Shown("FirstBattle").GetComponentInChildren<Text>().text);
		// The first hint keeps input locked until it is dismissed.
		Assert.True(Gm.isInputLocked);

		ToResourcesAgain();
		Assert.Equal("Attack the pot to earn souls!", Shown("FirstPot").GetComponentInChildren<Text>().text);
		Run("click TutorialCanvas_FirstPot(Clone) onClick");
		Assert.False(Gm.isInputLocked);
		Assert.Null(Shown("FirstPot"));
		Assert.Equal(0, P.facing);	// the pot click turns the player to the pot

		ToResourcesAgain();	// fewer than 50 souls: no chest hint yet
		Assert.Null(Shown("FirstChest"));
		P.souls = 50;
		ToResourcesAgain();
		Assert.NotNull(Shown("FirstChest"));
		Run("click TutorialCanvas_FirstChest(Clone) onClick");
		Assert.False(Gm.isInputLocked);
		Assert.Null(Shown("FirstChest"));

		ToResourcesAgain();
		Run("click TutorialCanvas_FirstUpgrade(Clone) onClick", "wait 1");
		Assert.Equal("Upgrades", Scene);
		Assert.Equal(new[] { "FirstBattle", "FirstPot", "FirstChest", "FirstUpgrade" }, Gm.messageSeen);

		Run("quit");
		// The fresh start reads the save written on quit. With a mission set, the hub shows the
		// replay-battle hint, and chestLevel 1 brings the ChestLevel hint on the next arrival.
		Restart();
		Gm.currentMission = "StreetRiot";
		EnterResources();
		Assert.NotNull(GameObject.FindGameObjectWithTag("TutorialReplayBattle"));
		P.chestLevel = 1;
		ToResourcesAgain();	// leaving removes the replay hint
		Assert.Null(GameObject.FindGameObjectWithTag("TutorialReplayBattle"));
		Assert.NotNull(Shown("ChestLevel"));
		Run("click ChestCanvas arrowPressed 1");
		Assert.Null(Shown("ChestLevel"));

		ToResourcesAgain();
		// Once every step has been seen, no tutorial canvas is spawned at all.
		Assert.DoesNotContain(Engine.Live(), o => o.name.StartsWith("TutorialCanvas_"));
	}
}
