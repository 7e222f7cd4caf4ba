/*
 * Exercises the black-market cycle: a wait with no offer, then an offer that trades junk for souls
 * and XP, then expiry, and then the cycle repeats. ShortCycle shrinks both phases and restarts the
 * coroutine, so a whole cycle passes in a few seconds. Hold fills the inventory straight from the
 * item database, either to meet an offer's quantity or to fall short of it.
 */
using UnityEngine;
using Xunit;

public class BlackMarketTests : GameTest
{
	static BlackMarketManager Bm { get { return BlackMarketManager.Instance; } }

	/// <summary>Restarts the cycle with a one-second wait and a two-second offer.</summary>
	static void ShortCycle()
	{
		// waitTimer is the closed phase and timer is the offer length; both are set before the
		// coroutine starts. StopAllCoroutines ends the running cycle so it does not continue
		// alongside the new one.
		Bm.waitTimer = 1; Bm.timer = 2;
		Bm.StopAllCoroutines();
		Bm.StartCoroutine(Bm.nextTransaction(Bm.timer));
	}

	static void Hold(int id, int qty)
	{
		Item item = Find<ItemDatabase>("Item Database").items[id];
		// Adds qty references to the one database Item, one inventory entry per unit.
		for (int i = 0; i < qty; i++) Inv.inventory.Add(item);
	}

	[Fact]
	public void OfferIsJunkOfTheChestLevelWithPriceAndXpByRule()
	{
		EnterResources();
		P.chestLevel = 4; P.xpLevel = 12;
		ShortCycle();
		Run("wait 0.5");
		Assert.False(Bm.isAvailable);
		Assert.Equal(0, Bm.currentBMTID);
		Assert.False(GameObject.Find("BlackMarketNotifyCanvas(Clone)"));
		Run("wait 0.6");
		Assert.True(Bm.isAvailable);
		// Largest quantity for each junk id at chest level 4. The offered amount lies between 2
		// and one below that largest quantity.
		var maxQty = new System.Collections.Generic.Dictionary<int, int> { { 59, 9 }, { 73, 3 }, { 57, 4 } };
		Assert.Contains(Bm.currentBMTID, maxQty.Keys);
		Item item = Find<ItemDatabase>("Item Database").items[Bm.currentBMTID];
		Assert.Equal(item.name, Bm.currentBMTName);
		Assert.InRange(Bm.currentBMTQty, 2, maxQty[Bm.currentBMTID] - 1);
		// Halving the quantity uses integer division. For qty 3 and an item cost of 10: 10 * 3 *
		// (3 / 2) = 10 * 3 * 1 = 30.
		Assert.Equal(item.cost * Bm.currentBMTQty * (Bm.currentBMTQty / 2), Bm.currentBMTCost);
		// At player level 12 the XP reward is 8 percent, paid as that share of XPMax.
		Assert.Equal(8f, Bm.currentBMTExpPercent);
		Assert.Equal(0.08f * P.XPMax, Bm.currentBMTExp, 3);
		Assert.True(GameObject.Find("BlackMarketNotifyCanvas(Clone)"));
		Run("wait 2");
		Assert.False(Bm.isAvailable);

		P.chestLevel = 11;   // a level with no table, so no junk to ask for
		Run("wait 1.5");
		Assert.False(Bm.isAvailable);
		P.chestLevel = 4;
		Run("wait 3");
		Assert.True(Bm.isAvailable);  // the cycle went on
	}

	[Fact]
	public void ScreenShowsTheOfferAndATradePaysOnceOrNotAtAll()
	{
		// Set before EnterResources, so the hub opens with the market unlocked.
		P.xpLevel = Gm.blackMarketUnlockLevel;
		EnterResources();
		ShortCycle();
		Run("wait 1.1", "click blackMarketButton onClick", "wait 0.1");
		Assert.Equal("BlackMarket", Scene);
		int id = Bm.currentBMTID, qty = Bm.currentBMTQty;
		Assert.Equal(Bm.currentBMTName + "     0/" + qty, Find<UnityEngine.UI.Text>("itemQty").text);
		Assert.Equal((int)Bm.currentBMTCost + " Souls", Find<UnityEngine.UI.Text>("soulsCost").text);
		// About 0.2 s into the two-second offer, the display truncates to whole seconds.
		Assert.Equal("0:01", Find<UnityEngine.UI.Text>("timer").text);

		// One short of the asked quantity, so the trade must pay nothing and take nothing.
		Hold(id, qty - 1);
		float souls = P.souls, xp = P.xp;
		Run("click Canvas exchangeButton");
		Assert.True(Bm.isAvailable);
		Assert.Equal(souls, P.souls);
		Assert.Equal(qty - 1, Inv.inventory.Count);

		Hold(id, 2);
		// The first press completes the trade and closes the offer, so the second press must not
		// pay again. qty - 1 + 2 held minus qty traded leaves one item.
		Run("click Canvas exchangeButton", "click Canvas exchangeButton");
		Assert.False(Bm.isAvailable);
		Assert.Equal(souls + (int)Bm.currentBMTCost, P.souls);
		Assert.Equal(xp + Bm.currentBMTExp, P.xp, 3);
		Assert.Single(Inv.inventory);
		Assert.Equal(Bm.currentBMTClosing, Bm.currentBMTMessage);
	}

	[Fact]
	public void HubButtonIsLockedBelowTheUnlockLevelAndMarksAPossibleTrade()
	{
		EnterResources();
		NewBlackMarketButton button = Find<NewBlackMarketButton>("blackMarketButton");
		Assert.False(button.GetComponent<UnityEngine.UI.Button>().enabled);
		Assert.False(button.target.activeSelf);

		// Once the full quantity is held, the hub button's marker turns on within a second.
		ShortCycle();
		Run("wait 1.1");
		Hold(Bm.currentBMTID, Bm.currentBMTQty);
		Run("wait 1.1");
		Assert.True(button.target.activeSelf);
	}
}
