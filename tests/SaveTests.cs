/*
 * Checks the save file round trip. save writes souls, inventory, equipment and unlocked missions,
 * loadOriginalStats empties them, and load restores them by mapping item IDs back to the
 * catalogue's Item objects. Restart then reads the same save on a new start. Catalogued adds its
 * item to the catalogue, and it has to run before anything maps the catalogue so the ID can be
 * found on load.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{

	/// <summary>An item the catalogue holds (added before anything maps the catalogue).</summary>
	static Item Catalogued(int id)
	{
		Item item = new Item { ID = id, name = "Test item " + id, itemType = "Weapon" };
		Find<ItemDatabase>("Item Database").items.Add(item);
		return item;
	}

	[Fact]
	public void SaveThenLoadGivesTheSameStateAndANewStartReadsIt()
	{
		EnterResources();
		Item sword = Catalogued(9001);
		P.souls = 321;
		Inv.inventory.Add(sword);
		P.weaponSlot = sword;
		P.hasWeapon = true;
		Gm.missionsUnlocked.Add("StreetRiot");
		_GameSaveLoad.Instance.save();

		_GameSaveLoad.Instance.loadOriginalStats();
		Assert.Empty(Inv.inventory);
		_GameSaveLoad.Instance.load();
		Assert.Equal(321f, P.souls);
		// Same, not Equal: load returns the catalogue's own instance rather than a rebuilt item.
		Assert.Same(sword, Inv.inventory.Single());
		Assert.Same(sword, P.weaponSlot);
		Assert.True(P.hasWeapon);
		Assert.Equal(new[] { "FightClub", "StreetRiot" }, Gm.missionsUnlocked);

		Restart();
		Assert.Equal(321f, P.souls);
		Assert.Equal(new[] { "FightClub", "StreetRiot" }, Gm.missionsUnlocked);
		Assert.True(P.hasWeapon);
	}

	[Fact]
	public void AnUnknownItemIdIsDroppedWithAWarningAndTheRestLoads()
	{
		EnterResources();
		Item known = Catalogued(9001);
		Inv.inventory.Add(new Item { ID = 9999, name = "Gone" });
		Inv.inventory.Add(known);
		P.souls = 77;
		_GameSaveLoad.Instance.save();
		_GameSaveLoad.Instance.load();
		Assert.Same(known, Inv.inventory.Single());
		Assert.Equal(77f, P.souls);
		// An ID the catalogue lacks is skipped with a logged warning, and the rest of the save
		// still loads.
		Assert.Contains("Warning: Could not find item [9999] [Gone]", Debug.Lines);
	}

	[Fact]
	public void DeleteProgressResetsToTheStartingValuesForTheNextStart()
	{
		EnterResources();
		P.souls = 400;
		Gm.missionsUnlocked.Add("StreetRiot");
		_GameSaveLoad.Instance.save();
		Run("click Canvas settingsMenu", "frames 1", "click SettingsCanvas deleteProgress");
		Assert.True(GameObject.Find("areYouSure"));
		Run("click SettingsCanvas yes", "wait 2");
		Assert.Equal("MainMenuNewGame", Scene);
		// Deleting progress resets souls at once, and the next start reads starting values with
		// only FightClub unlocked.
		Assert.Equal(0f, P.souls);

		Restart();
		Assert.Equal(0f, P.souls);
		Assert.Equal(new[] { "FightClub" }, Gm.missionsUnlocked);
	}
}
