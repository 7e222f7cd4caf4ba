/*
 * Tests achievements through the game's own objects: increments and direct sets go to the shared
 * catalogue, the per-save counters live on the game manager, completions spawn pop-up canvases,
 * and the Rooster Tales menu lists rows by type and pays them out. Each test drives the game with
 * Run's scripted steps (frames, waits, clicks on named objects) and then checks counters, pop-up
 * texts, soul totals and menu state.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AchievementTests : GameTest
{
	static AchievementsDatabase DB { get { return AchievementsDatabase.Instance; } }

	/// <summary>
	/// Reads progress from the game manager's list, not the catalogue, which keeps none; First
	/// throws if the id is missing.
	/// </summary>
	int Counter(int id) { return Gm.achievements.First(a => a.achievementID == id).achievementCounter; }

	static string[] PopUps()
	{
		// Takes the second Text of each live pop-up clone, which the asserts compare with
		// achievement titles.
		return Engine.Live().Where(g => g.name == "AchievementCanvas(Clone)").Select(g => g.GetComponentsInChildren<Text>()[1].text).ToArray();
	}

	[Fact]
	public void IncrementCrossesTheTotalOnceAndCaps()
	{
		// Traced: 7 stays below 10 with no pop-up; the next 7 reaches 14 and is capped at 10 with
		// one pop-up; the last 7 leaves 10 and adds no second pop-up.
		DB.achievementIncrement(0, 26, 7);
		Run("frames 2");
		Assert.Equal(7, Counter(26));
		Assert.Empty(PopUps());
		DB.achievementIncrement(0, 26, 7);
		DB.achievementIncrement(0, 26, 7);
		Run("frames 2");
		Assert.Equal(10, Counter(26));
		Assert.Equal(new[] { "Clicker I" }, PopUps());
		Assert.Equal(1, Counter(22));   // each pop-up counts toward the meta achievements
		// Five seconds outlast the pop-up, so none remain afterwards.
		Run("wait 5");
		Assert.Empty(PopUps());   // the pop-up passes
		NoExceptions();
	}

	[Fact]
	public void AResetStartsAchievementsAfresh()
	{
		DB.achievementIncrement(0, 26, 10);
		// Resetting the stats clears the counters, so the next 3 reads as 3, not 13.
		Find<_GameSaveLoad>("GameManager").loadOriginalStats();
		DB.achievementIncrement(0, 26, 3);
		Assert.Equal(3, Counter(26));
		Assert.Equal(0, DB.achievements[26].achievementCounter);   // the catalogue keeps no progress
	}

	[Fact]
	public void SetDirectlyOverwritesUntilComplete()
	{
		// Direct sets overwrite rather than add: 3 then 1 reads 1; 12 then caps at 11, and once
		// complete, the later 0 is ignored.
		DB.achievementSetDirectly(0, 36, 3);
		DB.achievementSetDirectly(0, 36, 1);
		Assert.Equal(1, Counter(36));
		DB.achievementSetDirectly(0, 36, 12);
		DB.achievementSetDirectly(0, 36, 0);
		Run("frames 2");
		Assert.Equal(11, Counter(36));
		Assert.Equal(new[] { "Battle Hardened" }, PopUps());
	}

	[Fact]
	public void SoulsAndClicksFeedTheirAchievements()
	{
		EnterResources();
		P.incSouls(50, true, true);   // a social button's 50 jumps past 10 at once
		Assert.Equal(50, Counter(4));
		Assert.Equal(0, P.soulsContainer);
		P.incSouls(3, true, true);
		Assert.Equal(50, Counter(4));   // fewer than 10 wait in the container
		// The 3 held back plus 60 gives 63, so 50 + 63 = 113; achievement 4 stops at 100 while 5
		// keeps all 113.
		P.incSouls(60, true, true);
		Assert.Equal(100, Counter(4));
		Assert.Equal(113, Counter(5));
		Run("wait 2.1");
		Assert.Equal(new[] { "Soul Harvest I" }, PopUps());
		// Empties the click container first, so the counters below see only these ten clicks.
		P.clicksContainer = 0;
		for (int i = 0; i < 10; i++) P.incClick();
		Assert.Equal(10, Counter(27));   // ten clicks feed every Clicker; Clicker II's 50 is not crossed
	}

	[Fact]
	public void RoosterTalesListsBothTabsByTypeSortedAndSwitches()
	{
		EnterResources();
		Run("click Canvas OnClickRoosterTales", "wait 1");
		RoosterTalesMenus menus = RoosterTalesMenus.Instance;
		Assert.All(menus.resourceAchievements, a => Assert.Equal(AchievementType.resource, a.achievementType));
		Assert.All(menus.battleAchievements, a => Assert.Equal(AchievementType.battle, a.achievementType));
		// The battle rows come out in ascending id order.
		Assert.Equal(menus.battleAchievements.Select(a => a.achievementID).OrderBy(i => i), menus.battleAchievements.Select(a => a.achievementID));
		Assert.Equal(DB.achievements.Count, menus.resourceAchievements.Count + menus.battleAchievements.Count);
		Assert.Equal(menus.resourceAchievements.Count, menus.goResources.GetComponentsInChildren<AchievementButton>().Length);
		Assert.Equal(36, menus.goBattle.GetComponentsInChildren<AchievementButton>()[0].achievementID);
		// Collected achievements over the whole catalogue; nothing has been collected yet.
		Assert.Equal("0/97", menus.totalAchievementsText.text);
		// The battle tab is shown first; switching to resources flips the two alphas and the tab
		// borders.
		Assert.Equal(new float[] { 1, 0 }, new[] { menus.cgBattle.alpha, menus.cgResources.alpha });
		Run("click RoosterTalesCanvas clickResourceButton");
		Assert.Equal(new float[] { 0, 1 }, new[] { menus.cgBattle.alpha, menus.cgResources.alpha });
		Assert.True(menus.resourcesButtonBorder.activeSelf);
		Assert.False(menus.battleButtonBorder.activeSelf);
	}

	[Fact]
	public void CollectPaysACompletedRowOnce()
	{
		EnterResources();
		DB.achievementIncrement(0, 26, 10);
		DB.achievementIncrement(0, 41, 3);
		Run("wait 2.1");
		Assert.True(GameObject.Find("RoosterTalesAvailable"));
		Run("click Canvas OnClickRoosterTales", "wait 1.1");
		// Only the resource tab is flagged, since 26 is complete while battle achievement 41
		// stands at 3/10.
		Assert.True(Find<newRoosterTales>("ResourcesTab").exclaimationPoint.enabled);
		Assert.False(Find<newRoosterTales>("BattleTab").exclaimationPoint.enabled);
		AchievementButton[] rows = RoosterTalesMenus.Instance.goResources.GetComponentsInChildren<AchievementButton>();
		AchievementButton row = rows.First(r => r.achievementID == 26);
		Assert.Equal("10/10", row.totalText.text);
		float souls = P.souls;
		// Collect is clicked twice on row 26, yet souls rise by 25 only once and the count moves
		// from 0 to 1.
		Run("click RoosterTalesCanvas clickResourceButton", "click AchievementButton(Clone)#26 clickCollectButton", "click AchievementButton(Clone)#26 clickCollectButton");
		Assert.Equal(souls + 25, P.souls);
		Assert.Equal("1/97", RoosterTalesMenus.Instance.totalAchievementsText.text);
		Assert.False(row.collectButton.activeSelf);
		Assert.True(row.checkMark.activeSelf);
		RoosterTalesMenus.Instance.goBattle.GetComponentsInChildren<AchievementButton>().First(r => r.achievementID == 41).clickCollectButton();   // 3/10: nothing to collect
		Assert.Equal(souls + 25, P.souls);
		Assert.Equal("1/97", RoosterTalesMenus.Instance.totalAchievementsText.text);
	}
}
