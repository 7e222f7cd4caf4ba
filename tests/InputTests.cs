/*
 * Checks assorted input paths: hub hotkeys, the social-media reward buttons and whether their use
 * persists, the LoaderPs4Manager countdown, and the numFormat extension. Each test drives the host
 * with key, click and wait commands.
 */
using Steamworks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InputTests : GameTest
{

	[Fact]
	public void HotkeysFireFromTheirKeys()
	{
		EnterResources();
		// Visits Upgrades, returns, and dismisses the tutorial canvas spawned on return, all
		// before any hotkey is pressed.
		Run("click Canvas OnClickUpgrades", "wait 1", "click UpgradesCanvas OnClickAndLoadResources", "wait 1", "click TutorialCanvas_FirstPot(Clone) onClick");
		GameObject inventory = Find<ResourceCanvas>("Canvas").inventoryMenu;
		Run("key I", "frames 1");
		Assert.True(inventory.activeSelf);
		Run("key Home", "frames 1");
		Assert.False(inventory.activeSelf);
		Run("key U", "wait 3");
		Assert.Equal("Upgrades", Scene);
	}

	[Fact]
	public void SocialButtonsRewardOnceAndHideOnlyTheirOwnButton()
	{
		EnterResources();
		SocialMediaButtons social = Find<SocialMediaButtons>("SocialMediaButtons");
		float souls = P.souls;
		// Each social button pays 50 souls once. The review button also unlocks an achievement and
		// removes only its own object.
		Run("key Escape", "frames 1", "click SettingsSocialMediaButtons reviewClicked");
		Assert.Equal(souls + 50, P.souls);
		Assert.False(GameObject.Find("reviewButton"));
		Assert.True(social.youtubeButton.activeSelf);
		Assert.Contains("ach_MissionReport", SteamUserStats.Unlocked);

		Run("click SocialMediaButtons twitterClicked");
		Assert.Equal(souls + 100, P.souls);
		Assert.False(social.twitterButton.activeSelf);
		Assert.Contains("OpenURL https://twitter.com/examplestudio", Debug.Lines);
		// quit and Restart check that used buttons are remembered: twitter stays hidden, youtube
		// stays, and review is still gone from the settings panel.
		Run("quit");
		Restart();
		EnterResources();
		Assert.False(GameObject.Find("twitterButton"));
		Assert.True(GameObject.Find("youtubeButton"));
		Run("key Escape", "frames 1");
		Assert.False(GameObject.Find("reviewButton"));
	}

	[Fact]
	public void LoaderLoadsBuildIndexOneWhenItsCountdownEnds()
	{
		LoaderPs4Manager loader = new GameObject("Loader").AddComponent<LoaderPs4Manager>();
		loader.LoadingText = new GameObject("LoadingText");
		loader.loadTime = 0.5f;
		Run("wait 1");
		Assert.True(loader);
		// After 1 s without CanSwitch the loader still exists. Once CanSwitch is set, the load
		// happens between 0.4 s and 0.6 s later.
		loader.CanSwitch = true;
		Run("wait 0.4");
		Assert.True(loader);
		Run("wait 0.2");
		Assert.False(loader);
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void NumFormatShortensThousandsAndMillionsWithoutRounding()
	{
		// Values up to 9999 stay plain. Above that, one decimal is truncated after a comma: 12399
		// gives 12,3K, not 12,4K, and 1299999 gives 1,2M.
		Assert.Equal("9999", 9999.numFormat());
		Assert.Equal("12,3K", 12399.numFormat());
		Assert.Equal("123,4K", 123499.numFormat());
		Assert.Equal("1,2M", 1299999.numFormat());
		Assert.Equal("12,3M", 12345678.numFormat());
		Assert.Equal("123,4M", 123456789.numFormat());
	}
}
