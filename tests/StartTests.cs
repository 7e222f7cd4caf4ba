/*
 * Checks that a cold start shows MainMenu, reaches Resources, and that quitting writes
 * CASaveData.xml under DataPath.
 */
using System.IO;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void SplashShowsMainMenuThenAKeyLoadsResourcesAndQuitSaves()
	{
		Assert.Equal("MainMenu", Scene);
		Assert.True(UnityEngine.GameObject.Find("MainMenu"));
		EnterResources();
		Run("quit");
		NoExceptions();
		Assert.True(File.Exists(DataPath + "\\CASaveData.xml"));
	}
}
