using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A returning player (tutorials seen) on the Resources hub; drops land on the ground at y 150.</summary>
public abstract class HubTest : GameTest
{
	protected static int Count(string tag) { return GameObject.FindGameObjectsWithTag(tag).Length; }

	/// <summary>Enters Resources owning the first level of each named resource upgrade.</summary>
	protected void EnterHub(params string[] upgrades)
	{
		Gm.messageSeen.AddRange(new[] { "FirstBattle", "FirstPot", "FirstChest", "FirstUpgrade", "ChestLevel", "ReplayBattle" });
		foreach (string u in upgrades)
			Gm.resourceUpgrades.Add(Find<UpgradeDatabase>("UpgradeDatabase").resourceUpgrades.First(r => r.name == u && r.level == 1));
		EnterResources();
	}

	/// <summary>An item drop as the chest makes one, falling straight down at x 800.</summary>
	protected static ItemDrop Drop(int id)
	{
		ItemDrop d = ((GameObject)Object.Instantiate(UnityEngine.Resources.Load("Prefabs/Inventory/ItemDrop"))).GetComponent<ItemDrop>();
		d.initializeItemDrop(id);
		return d;
	}

	/// <summary>Drops the items and hovers them once they have landed.</summary>
	protected static void Take(params int[] ids)
	{
		foreach (int id in ids) Drop(id);
		Run("mouse 800 175", "wait 3.5", "mouse 0 0", "frames 1");
	}
}

public class ResourcesTests : HubTest
{
	[Fact]
	public void PotHitReleasesSoulsThatAreCollectedOnHoverOnceLanded()
	{
		EnterHub();
		Run("mouse 400 300", "press", "press");   // the first press turns the player to the pot
		int souls = Count("SoulDrop");
		Assert.True(souls >= 1);
		Run("mouse 400 200", "frames 5");         // still flying: not collected
		Assert.Equal(0, P.souls);
		Run("mouse 0 0", "wait 3", "mouse 400 165", "wait 1");
		Assert.Equal(souls, (int)P.souls);
		Assert.Equal(souls.ToString(), Find<UnityEngine.UI.Text>("SoulsTextResources").text);
		NoExceptions();
	}

	[Fact]
	public void ChestAtTheChosenLevelIsPaidAndItsDropsLandInTheInventory()
	{
		EnterHub("treasure chest");
		Chest chest = Find<Chest>("ChestCanvas");
		Run("click ChestCanvas arrowPressed 1");
		Assert.Equal("100", chest.chestCostText.text);
		Run("click ChestCanvas arrowPressed 1");  // clamped at the player's chest level
		Run("click ChestCanvas arrowPressed -1");
		Assert.Equal("50", chest.chestCostText.text);
		P.souls = 500;
		Run("mouse 800 300");
		for (int i = 1; i <= 8 && Count("ItemDrop") == 0; i++)
		{
			Run("press");
			Assert.Equal(500 - 50 * i, P.souls);
		}
		int drops = Count("ItemDrop");
		Assert.True(drops > 0);
		Run("mouse 800 175", "wait 4");
		for (int i = 0; i < 10 && Count("ItemDrop") > 0; i++)
			Run("mouse " + GameObject.FindWithTag("ItemDrop").transform.position.x + " 175", "wait 2.1");
		Assert.Equal(0, Count("ItemDrop"));
		Assert.Equal(drops, Inv.inventory.Count);
		NoExceptions();
	}

	[Fact]
	public void TooFewSoulsPayNothingAndShowRequirementsNotMet()
	{
		EnterHub();
		P.souls = 49;
		Run("mouse 800 300", "press");
		Assert.Equal(49, P.souls);
		Assert.True(GameObject.Find("RequirementsNotMetCanvas(Clone)"));
		Assert.Equal(0, Count("ItemDrop"));
	}

	[Fact]
	public void OwnedHelpersHitThePotThemselves()
	{
		EnterHub("soulcrusher", "threemonkeys", "soulfighters");
		Assert.False(GameObject.Find("Fighter2"));   // one fighter owned
		Run("mouse 400 300", "press", "press");
		Assert.Equal(2, Count("SoulDrop"));        // the hit and the soul crusher
		Run("frames 25");
		Assert.Equal(3, Count("SoulDrop"));        // the monkeys' keyed hit
		Run("wait 7.5");                           // the fighter strikes within 3 to 7 s: a passive soul
		Assert.True(P.souls >= 1);
		NoExceptions();
	}

	[Fact]
	public void HubButtonLoadsItsSceneUnlessItemsLieOnTheGround()
	{
		EnterHub();
		Drop(54);
		Run("click Canvas OnClickUpgrades", "frames 2");
		Assert.Equal("Resources", Scene);
		Run("click UnclaimedItemsCanvas(Clone) no", "frames 1");
		Assert.False(GameObject.FindWithTag("UnclaimedItems"));
		Run("click Canvas OnClickUpgrades", "frames 1", "click UnclaimedItemsCanvas(Clone) yes", "frames 2");
		Assert.Equal("Upgrades", Scene);
	}
}
