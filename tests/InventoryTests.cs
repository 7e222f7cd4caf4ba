/*
 * Tests the hub inventory: item buttons, junk stacking, saving and rebuilding, the slot limit,
 * equipping, selling, buying slots and tooltips. The HubTest helpers enter the hub and place
 * items. Open toggles the inventory menu and waits two frames, and Buttons rescans the ItemButton
 * tag on each call, so every check sees the buttons of the latest rebuild.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InventoryTests : HubTest
{
	/// <summary>
	/// Looked up by tag on each call, so it returns whatever buttons the last rebuild made.
	/// </summary>
	static ItemButton[] Buttons() { return GameObject.FindGameObjectsWithTag("ItemButton").Select(b => b.GetComponent<ItemButton>()).ToArray(); }
	static ItemButton Button(int id) { return Buttons().First(b => b.ID == id); }
	/// <summary>
	/// A toggle, so calling it twice closes the menu and reopens it.
	/// </summary>
	static void Open() { Run("click Canvas toggleInventoryMenuWithSound", "frames 2"); }

	[Fact]
	public void TakenItemsAreButtonsJunkStacksAndAllIsRebuiltOnTheNextVisit()
	{
		EnterHub();
		Take(30, 54, 54);
		Open();
		// Two Stones make one button showing 2, while the inventory list keeps both entries. With
		// 8 slots, 8 - 2 = 6 remain, because the stack counts as one slot.
		Assert.Equal(new[] { 30, 54 }, Buttons().Select(b => b.ID).OrderBy(i => i));
		Assert.Equal("2", Button(54).itemQTY.text);
		Assert.Equal(new[] { "White Shirt", "Stone", "Stone" }, Inv.inventory.Select(i => i.name));
		Assert.Equal(8 - 2, Inv.checkSlotsAnyTime());
		Run("click Canvas toggleInventoryMenuWithSound");  // closing saves
		Restart();
		EnterHub();
		Open();
		Assert.Equal(new[] { 30, 54 }, Buttons().Select(b => b.ID).OrderBy(i => i));
		Assert.Equal("2", Button(54).itemQTY.text);
		NoExceptions();
	}

	[Fact]
	public void WhenFullOnlyJunkAlreadyHeldIsTaken()
	{
		EnterHub();
		// Eight distinct items fill the eight starting slots, which clears slotOpen.
		Take(0, 1, 9, 30, 31, 42, 43, 54);           // 8 slots
		Assert.False(P.slotOpen);
		Drop(55);
		// The pointer is moved over the dropped apple; with no free slot the apple stays and the
		// full-inventory canvas appears.
		Run("mouse 800 175", "wait 3.5");
		Assert.True(GameObject.Find("InventoryFullCanvas(Clone)"));
		Assert.Equal(1, Count("ItemDrop"));         // the apple stays on the ground
		Run("mouse 0 0", "wait 2.1");
		Object.Destroy(GameObject.FindWithTag("ItemDrop"));
		// Stone (54) is already held, so it still stacks while the inventory is full, giving two.
		Take(54);
		Assert.Equal(2, Inv.inventory.Count(i => i.ID == 54));
		Open();
		Assert.True(Find<InvFullButton>("InvFullButton").target.activeSelf);
		NoExceptions();
	}

	[Fact]
	public void EquipAndUnequipPastIndex18KeepTheItem()
	{
		EnterHub();
		P.xpLevel = 8;
		Take(77);                                      // Boxing Gloves: attack +3
		Open();
		// equip moves the item from the inventory into weaponSlot, and the ATK text includes the
		// gloves' +3.
		Button(77).equip();
		Assert.Equal(77, P.weaponSlot.ID);
		Assert.Equal("ATK 8", GameObject.FindWithTag("AttackText").GetComponent<Text>().text);
		Assert.Empty(Inv.inventory);
		// Unequipping returns the same item to the inventory, and a button is built for it again.
		Run("click Canvas unequipButton Weapon", "frames 1");
		Assert.Null(P.weaponSlot);
		Assert.Equal("Boxing Gloves", Inv.inventory.Single().name);
		Assert.Equal(77, Button(77).ID);
		NoExceptions();
	}

	[Fact]
	public void AnEquippedWeaponWithNoStanceOfItsOwnHitsWithFists()
	{
		EnterHub();
		P.xpLevel = 8;
		Take(77);                                      // Boxing Gloves: no equipment type
		Open();
		Button(77).equip();
		Gm.currentMission = "FightClub";
		Application.LoadLevel("Battle");
		// Battle loads straight from the hub. An equipped weapon with no equipment type must leave
		// the stance on fists and still damage the 12-health enemy.
		Run("frames 2", "wait 3.1", "mouse -500 50", "press", "wait 1.1");  // the first press turns the player to the enemy
		Enemy e = GameObject.Find("enemyL2").GetComponent<Enemy>();
		Run("press");
		Assert.Equal("fists", P.defaultStance);
		Assert.True(e.health < 12);
		NoExceptions();
	}

	[Fact]
	public void EquippedItemZeroIsHoveredOnItsIcon()
	{
		EnterHub();
		Take(0);                                       // Broken Bottles
		Open();
		Button(0).equip();
		// Hovering the icon of equipped item 0 must set the temporary icon to Weapon and show the
		// tooltip; leaving the icon clears it.
		Run("click WeaponIcon pointerEnter", "wait 0.5");
		Assert.Equal("Weapon", Find<ResourceCanvas>("Canvas").EquipmentIconButtonTemp.ItemStringType);
		Assert.True(Find<ToolTip_Canvas>("ToolTipCanvas").tte);
		Run("click WeaponIcon pointerExit");
		Assert.Null(Find<ResourceCanvas>("Canvas").EquipmentIconButtonTemp);
	}

	[Fact]
	public void ItemAboveThePlayersLevelIsNotEquipped()
	{
		EnterHub();
		Take(17);                                      // Sawed off Shotgun, level 30
		Open();
		// Level 30 is above the player's level, so equip is refused with a canvas and the item
		// stays in the inventory.
		Button(17).equip();
		Assert.True(GameObject.Find("LevelNotHighEnoughCanvas(Clone)"));
		Assert.Null(P.weaponSlot);
		Assert.Single(Inv.inventory);
	}

	[Fact]
	public void SoldJunkPaysItsPriceWithTheBrokerAndTheCapHolds()
	{
		EnterHub("broker");                            // +10% on junk
		Take(55, 55);                                  // Apple, 10 souls
		Open();
		// The apple sells for 10, and the broker's 10 percent makes it 11.
		Button(55).sell();
		Assert.Equal(11, P.souls);
		Assert.Equal("1", Button(55).itemQTY.text);
		// Five below the cap, the sale clamps souls at soulsMax and shows the soul-limit canvas.
		// The last apple is still sold, and its button is gone by the next frame.
		P.souls = P.soulsMax - 5;
		Button(55).sell();
		Assert.Equal(P.soulsMax, P.souls);
		Assert.True(GameObject.Find("SoulLimitCanvas(Clone)"));
		Run("frames 1");
		Assert.Empty(Buttons());
		Assert.Empty(Inv.inventory);
		NoExceptions();
	}

	[Fact]
	public void NextSlotIsBoughtForItsPrice()
	{
		EnterHub();
		P.souls = 150;
		Open();
		SlotPurchaseButton buy = Find<SlotPurchaseButton>("SlotPurchaseButton(Clone)");
		// The ninth slot costs 100. After buying it the tenth costs 150, and a press with 50 souls
		// left changes nothing.
		Assert.Equal("100", buy.costText.text);
		Assert.True(Find<ItemSlot>("ItemSlot (8)").isLocked);
		Run("click SlotPurchaseButton(Clone) buyPressed", "frames 2");
		Assert.Equal(9, P.slotsAvailable);
		Assert.Equal(50, P.souls);
		Assert.False(Find<ItemSlot>("ItemSlot (8)").isLocked);
		Assert.Equal("150", Find<SlotPurchaseButton>("SlotPurchaseButton(Clone)").costText.text);
		Run("click SlotPurchaseButton(Clone) buyPressed");  // 50 souls: too few
		Assert.Equal(9, P.slotsAvailable);

		P.slotsAvailable = 23;                          // the last slot upgrade is number 24
		P.souls = 25000;
		Open(); Open();
		// The final slot costs 25000, exactly the souls given. Once it is bought, the purchase
		// button is removed.
		Assert.Equal("25000", Find<SlotPurchaseButton>("SlotPurchaseButton(Clone)").costText.text);
		Run("click SlotPurchaseButton(Clone) buyPressed", "frames 2");
		Assert.Equal(24, P.slotsAvailable);
		Assert.False(GameObject.Find("SlotPurchaseButton(Clone)"));  // nothing left to buy
		Assert.False(Find<ItemSlot>("ItemSlot (23)").isLocked);
		NoExceptions();
	}

	[Fact]
	public void TooltipShowsOnHoverAndHidesWhenTheInventoryCloses()
	{
		EnterHub();
		Take(30);
		Open();
		ToolTip_Canvas tips = Find<ToolTip_Canvas>("ToolTipCanvas");
		Button(30).pointerEnter();
		Run("wait 0.3");
		Assert.True(tips.toolTipEquip.activeSelf);
		Assert.Equal("White Shirt", tips.equipName.text);
		Run("click Canvas toggleInventoryMenuWithSound");
		Assert.False(tips.toolTipEquip.activeSelf);
		NoExceptions();
	}
}
