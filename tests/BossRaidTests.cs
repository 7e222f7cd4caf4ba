/*
 * Tests the boss-raid timer, which alternates a closed wait with an open window and raises an
 * EventManager event at each change, along with the BossRaids scene built on it. ShortCycle
 * shortens both phases and restarts the coroutine. A raid button is pressable only with its
 * mission unlocked, the window open and the items held, and entering spends those items.
 */
using UnityEngine;
using Xunit;

public class BossRaidTests : GameTest
{
	static BossRaidManager Raids { get { return BossRaidManager.Instance; } }

	/// <summary>Restarts the cycle closed for one second, then open for two.</summary>
	static void ShortCycle()
	{
		// With waitTimerOffset at zero, the closed phase is expected to last exactly waitTimer
		// seconds.
		Raids.waitTimer = 1; Raids.waitTimerOffset = 0; Raids.timer = 2;
		Raids.StopAllCoroutines();
		Raids.StartCoroutine(Raids.nextRaid(Raids.timer));
	}

	static void HoldBachelorsDelightItems()
	{
		ItemDatabase db = Find<ItemDatabase>("Item Database");
		// Three of item 67 and two of item 68. The raid shows 3/3 for the first, and entering must
		// consume all five.
		Inv.inventory.AddRange(new[] { db.items[67], db.items[67], db.items[67], db.items[68], db.items[68] });
	}

	[Fact]
	public void CycleClosesAndOpensWithItsEventsAndTheHubMarksAnOpenRaid()
	{
		EnterResources();
		Find<Player>("Player").xpLevel = 15;
		int open = 0, closed = 0;
		// Counters start at zero. Restarting the cycle must raise RaidNotAvailable at once,
		// because the closed phase begins immediately.
		EventManager.RaidAvailable += () => open++;
		EventManager.RaidNotAvailable += () => closed++;
		UnityEngine.UI.Image mark = Find<NewBossRaidButton>("bossRaidButton").btnExclamationSign;
		ShortCycle();
		Assert.Equal((0, 1), (open, closed));
		Assert.False(Raids.isAvailable);
		Assert.False(mark.enabled);
		Run("wait 1.1");
		Assert.Equal((1, 1), (open, closed));
		Assert.True(Raids.isAvailable);
		Assert.True(mark.enabled);
		Assert.True(GameObject.Find("BossRaidsNotifyCanvas(Clone)"));
		Run("wait 2");
		Assert.Equal((1, 2), (open, closed));
		Assert.False(Raids.isAvailable);
	}

	[Fact]
	public void RaidButtonIsLockedClosedOrPressableAndEnteringSpendsTheItems()
	{
		P.xpLevel = Gm.bossRaidUnlockLevel;
		EnterResources();
		// Only an unlocked mission gets an enabled button; JonahStory, not added, stays disabled.
		Gm.missionsUnlocked.Add("BachelorsDelight");
		Run("click bossRaidButton onClick", "wait 0.1");
		Assert.Equal("BossRaids", Scene);
		// The cycle is restarted after BossRaids loads, so the scene starts in the closed phase.
		ShortCycle();
		BossRaidButton raid = Find<BossRaidButton>("BachelorsDelight");
		Assert.False(Find<BossRaidButton>("JonahStory").btn.enabled);
		Assert.True(raid.btn.enabled);
		Assert.False(raid.btn.interactable);
		Assert.Equal("Next Boss Raid Available In:", Find<UnityEngine.UI.Text>("NextBossRaidAvailableIn").text);

		Run("wait 1.1");
		Assert.Equal("Boss Raids Available For:", Find<UnityEngine.UI.Text>("NextBossRaidAvailableIn").text);
		Assert.Equal("0:01", Find<UnityEngine.UI.Text>("timer").text);
		Assert.Equal("0/3", raid.item1QTY.text);
		// With the window open but no items, the button is still not pressable and the hourglass
		// shows. The notification canvas is not spawned in this scene.
		Assert.False(raid.btn.interactable);
		Assert.True(raid.hourglass.activeSelf);
		Assert.False(GameObject.Find("BossRaidsNotifyCanvas(Clone)"));

		HoldBachelorsDelightItems();
		// Restarting after the items are added means the next opening shows 3/3 and allows entry.
		ShortCycle();
		Run("wait 1.1");
		Assert.Equal("3/3", raid.item1QTY.text);
		Assert.True(raid.btn.interactable);
		Run("click BachelorsDelight clicked", "wait 1.1");
		Assert.Equal("Battle", Scene);
		Assert.Equal("BachelorsDelight", Gm.currentMission);
		Assert.True(Gm.isRaid());
		Assert.Empty(Inv.inventory);
	}
}
