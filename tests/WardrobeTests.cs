/*
 * Checks outfit unlocks and the Wardrobe scene. Clearing FightClub twice, kill counts and item
 * counts add outfits to the game manager's lists. The module buttons page through owned outfits
 * and put them on the player and its preview chicken, and the choice survives a save and restart.
 * The hub's wardrobe button stays disabled below wardrobeUnlockLevel. Two tests set xpLevel to
 * that level before entering Resources, so the hub is built with the wardrobe open.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WardrobeTests : GameTest
{

	static void OpenWardrobe() { Run("click WardrobeButton onClick", "wait 1"); Assert.Equal("Wardrobe", Scene); }

	[Fact]
	public void ClearingFightClubTwiceUnlocksAnOutfitThatIsWornAndKeptAcrossASave()
	{
		P.xpLevel = Gm.wardrobeUnlockLevel;
		EnterResources();
		// The first clear does not grant outfit 39; the second does.
		Run("click GameManager checkMapCount FightClub");
		Assert.DoesNotContain(Gm.wardrobeItems, w => w.ID == 39);
		Run("click GameManager checkMapCount FightClub");
		OpenWardrobe();
		// One outfit is owned out of 130, and it stays marked new until it is shown.
		Assert.Equal("1/130", Find<Text>("total").text);
		WardrobeModuleButton body = Find<WardrobeModuleButton>("BodyModule");
		Assert.Equal("New", body.newText.text);

		// Stepping right puts on the Striped Sweater. This sets wardrobeBody, changes the skins on
		// the player and the module's chicken, and removes the outfit from the new list.
		Run("click BodyModule arrowRight");
		Assert.Equal("Striped Sweater", body.header.text);
		Assert.Equal("ATK 4%", body.ATKStat.text);
		Assert.Equal(39, Gm.wardrobeBody);
		Assert.Equal("Striped Sweater", P.GetComponent<PlayerAnimationController>().skeletonAnimation.skeleton.skinName);
		Assert.Equal("Striped Sweater", body.chicken1.GetComponent<SkeletonAnimation>().skeleton.skinName);
		Assert.Empty(Gm.newWardrobeItems);
		Assert.Equal("", body.newText.text);

		Run("click WardrobeCanvas OnClickAndLoadResources", "wait 1", "frames 1");
		Assert.Equal("104/104", P.HPText.text);
		Run("quit");
		Restart();
		EnterResources();
		Assert.Equal(39, Gm.wardrobeBody);
		PlayerAnimationController pac = P.GetComponent<PlayerAnimationController>();
		Assert.Equal("Striped Sweater", pac.skeletonAnimation.skeleton.skinName);
		Assert.Equal("104/104", P.HPText.text);
		// Turning the reflection on gives its skeleton the same skin as the player.
		pac.setReflection(true);
		Assert.Equal("Striped Sweater", pac.reflection.GetComponent<ChickenReflection>().sa.skeleton.skinName);
		NoExceptions();
	}

	[Fact]
	public void AnOutfitIsAddedOnceAndTheHeadModulePagesWithinTheOwnedOnes()
	{
		P.xpLevel = Gm.wardrobeUnlockLevel;
		EnterResources();
		// Kill 20 and on of enemy 1 grant outfit 130 every time; the first kill of enemy 3 grants 132.
		Gm.checkKillCount(1, 20);
		Gm.checkKillCount(1, 21);
		Gm.checkKillCount(3, 1);
		Assert.Single(Gm.wardrobeItems, w => w.ID == 130);
		Assert.Equal(new[] { 130, 132 }, Gm.newWardrobeItems);

		OpenWardrobe();
		Assert.Equal("2/130", Find<Text>("total").text);
		WardrobeModuleButton head = Find<WardrobeModuleButton>("HeadModule");
		Assert.Equal("2/" + head.maxItems, head.unlocked.text);
		// arrowLeft leaves no head outfit (0). arrowRight then wears 130 and removes it from the
		// new list, so only 132 is still new.
		Run("click HeadModule arrowLeft");
		Assert.Equal(0, Gm.wardrobeHead);
		Run("click HeadModule arrowRight");
		Assert.Equal(130, Gm.wardrobeHead);
		Assert.Equal(new[] { 132 }, Gm.newWardrobeItems);
		Assert.Equal("New", head.newText.text);
		// Two more steps end on 132, Famous, which is then no longer new.
		Run("click HeadModule arrowRight", "click HeadModule arrowRight");
		Assert.Equal(132, Gm.wardrobeHead);
		Assert.Equal("Famous", head.header.text);
		Assert.Equal("", head.newText.text);

		// The hover tooltip states the kill that unlocked the outfit, matching the checkKillCount
		// of enemy 3 above.
		Run("click HeadModule pointerEnterPopOut");
		Assert.Equal(1f, head.toolTipCanvas.alpha);
		Assert.Equal("Defeated Police Constable 1 time", head.unlockTip.GetComponent<Text>().text);
		NoExceptions();
	}

	[Fact]
	public void TheHubButtonIsLockedBelowTheUnlockLevelAndMarksNewOutfitsAboveIt()
	{
		EnterResources();
		WardrobeButton button = Find<WardrobeButton>("WardrobeButton");
		Assert.False(button.GetComponent<Button>().enabled);
		// Below the unlock level this count shows neither the badge nor the new-outfit canvas.
		Gm.checkItemCount(97, 3);
		Run("frames 1");
		Assert.False(button.wardrobeExlamationImg.enabled);
		Assert.Null(GameObject.Find("NewOutfitCanvas(Clone)"));

		Run("click WardrobeButton onClick");
		Assert.Equal("Resources", Scene);
		P.xpLevel = Gm.wardrobeUnlockLevel;
		// The round trip rebuilds the hub after the level change, so the button has to be found
		// again.
		Run("click Canvas OnClickUpgrades", "wait 1", "click UpgradesCanvas OnClickAndLoadResources", "wait 1");
		button = Find<WardrobeButton>("WardrobeButton");
		Assert.True(button.GetComponent<Button>().enabled);
		Assert.True(button.wardrobeExlamationImg.enabled);
		Gm.checkItemCount(95, 15);
		// Above the unlock level, a granting count shows exactly one new-outfit canvas straight
		// away.
		Assert.Single(Engine.Live(), o => o.name == "NewOutfitCanvas(Clone)");
		NoExceptions();
	}
}
