/*
 * Checks the Reward scene that follows a battle. EnterReward fills the session totals and earned
 * item IDs on the game manager and then loads Reward, which builds its rows from that state. Rows
 * finds the loot buttons by tag each time it is read, so it reflects rows removed by take or
 * takeAll. The tests cover stacking, moving loot to the inventory, a full inventory, and the
 * controller hotkey that replays a mission.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RewardTests : GameTest
{

	/// <summary>Reward after a session that earned these items (as the battle leaves them).</summary>
	void EnterReward(string mission, params int[] items)
	{
		EnterResources();
		Gm.currentMission = mission;
		Gm.invEarnedInSession.AddRange(items);
		// The screen shows 120.7 as 120, so the fraction is dropped.
		Gm.xpEarnedInSession = 120.7f;
		Gm.soulsEarnedInSession = 340;
		Gm.highestWave = 20;
		Application.LoadLevel("Reward");
		Run("frames 3");
	}

	static LootItemButton[] Rows { get { return GameObject.FindGameObjectsWithTag("LootItemButton").Select(g => g.GetComponent<LootItemButton>()).ToArray(); } }

	[Fact]
	public void RewardListsTheSessionLootThenTakeOneAndTakeAllMoveItToTheInventory()
	{
		EnterReward("FightClub", 0, 67, 67);
		string screen = GameHost.Screen();
		Assert.Contains("expEarnedText: Exp earned: 120", screen);
		Assert.Contains("soulsEarnedText: Souls earned: 340", screen);
		Assert.Contains("waveNumberText: 20", screen);
		// The weapon has its own row; the two junk items stack in one.
		Assert.Equal(new[] { "0:1", "67:2" }, Rows.Select(r => r.ID + ":" + r.itemQTY.text));

		Rows.First(r => r.ID == 0).take();
		Run("frames 1");
		Assert.Equal(new[] { 0 }, Inv.inventory.Select(i => i.ID));
		Assert.Equal(new[] { 67 }, Rows.Select(r => r.ID));
		Run("click LootItem(Clone) pointerEnter", "wait 0.5");   // a junk row's tooltip: the junk panel alone
		string tip = GameHost.Screen();
		Assert.Contains("junkName: " + Find<ItemDatabase>("Item Database").items[67].name, tip);
		Assert.DoesNotContain("equip", tip);

		Run("click LootCanvas takeAll", "frames 1");
		Assert.Equal(new[] { 0, 67, 67 }, Inv.inventory.Select(i => i.ID));
		Assert.Empty(Rows);
	}

	[Fact]
	public void AFullInventoryRefusesTheItemAndSaysSo()
	{
		EnterReward("FightClub", 3);
		// With no free slots, take has to refuse the item, keep its row, set isFull and show one
		// InventoryFullCanvas.
		Find<Player>("Player").slotsAvailable = 0;
		Rows[0].take();
		Run("frames 1");
		Assert.Empty(Inv.inventory);
		Assert.Single(Rows);
		Assert.True(Find<LootCanvas>("LootCanvas").isFull);
		Assert.Single(Engine.Live(), g => g.name == "InventoryFullCanvas(Clone)");
	}

	[Theory]
	[InlineData("FightClub", true)]
	[InlineData("AttackOfTheTomatoes", false)]
	public void ReplayLoadsTheSameMissionExceptOnTheOneShotRaids(string mission, bool replay)
	{
		EnterReward(mission);
		Assert.Equal(replay, (bool)GameObject.Find("ReplayButton"));
		// Without the replay button, the take-all button sits at x -163 instead of 0.
		Assert.Equal(replay ? 0 : -163, GameObject.Find("TakeAllButton").transform.localPosition.x);
		// The Battle hotkey: the gamepad's forward button (a controller in use).
		GameInputManager.isControllerEnabled = true;
		// The finally block clears the input and the controller flag even when the frame throws,
		// so neither stays set for later code.
		Ralleno.Framework20.UserInput.Down.Add("MenuForward");
		try { Run("frames 1"); }
		finally { Ralleno.Framework20.UserInput.Down.Clear(); GameInputManager.isControllerEnabled = false; }
		Run("wait 1");
		Assert.Equal(replay ? "Battle" : "Reward", Scene);
		Assert.Equal(mission, Gm.currentMission);
	}
}
