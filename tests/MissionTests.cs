/*
 * Drives the mission map with mouse, press and wait commands and checks which scene loads. A first
 * visit to an unlocked mission plays its comic and then the battle, a repeat visit goes straight
 * to battle, and a locked mission stays on the map. ClickMission presses at the tagged marker's
 * world position, so it needs marker coordinates to match the mouse coordinates the commands take.
 * Both tests start in Resources and open the map through the Canvas button.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : GameTest
{

	static void ClickMission(string mission)
	{
		// The x and y are cut to whole numbers for the mouse command, and the 1.2 s wait comes
		// before the caller reads Scene.
		Vector3 p = GameObject.FindWithTag(mission).transform.position;
		Run("mouse " + (int)p.x + " " + (int)p.y, "press", "wait 1.2");
	}

	static void ClickThroughComic()
	{
		// Three panels, each pressed after a 2.1 s wait; the final wait covers the load of the
		// battle scene.
		for (int panel = 0; panel < 3; panel++) Run("wait 2.1", "press");
		Run("wait 1.2");
	}

	[Fact]
	public void FightClubShowsItsComicOnceThenTheBattle()
	{
		EnterResources();
		Run("click Canvas OnClickMissionSelection", "wait 0.1");
		Assert.Equal("MissionSelection", Scene);
		ClickMission("FightClub");
		Assert.Equal("MissionComics", Scene);
		Assert.True(GameObject.Find("Comic1").activeSelf);
		Assert.False(GameObject.Find("Comic2"));
		ClickThroughComic();
		Assert.Equal("Battle", Scene);
		Assert.Equal("FightClub", Gm.currentMission);
		Assert.Equal(1, Gm.messageSeen.Count(m => m == "Comic1"));

		Engine.LoadScene("MissionSelection");
		ClickMission("FightClub");
		Assert.Equal("Battle", Scene);

		// Shown again once the battle is on, a panel already seen is not marked twice.
		Run("wait 1.5");
		Engine.LoadScene("MissionComics");
		ClickThroughComic();
		Assert.Equal(1, Gm.messageSeen.Count(m => m == "Comic1"));
		Assert.Equal("Battle", Scene);
	}

	[Fact]
	public void LockedMissionLoadsNothingUnlockedOneOpensAndTheMapScrollsToTheFurthest()
	{
		EnterResources();
		Run("click Canvas OnClickMissionSelection", "wait 0.1");
		Assert.Equal("Locked", GameObject.FindWithTag("GrandChase").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("FightClub", GameObject.FindWithTag("FightClub").GetComponent<SpriteRenderer>().sprite.name);
		ClickMission("GrandChase");
		Assert.Equal("MissionSelection", Scene);
		Assert.NotEqual("GrandChase", Gm.currentMission);

		Gm.missionsUnlocked.AddRange(new[] { "GrandChase", "OctoPort" });
		Engine.LoadScene("MissionSelection");
		Run("frames 1");
		// The map starts at x -500 with GrandChase and OctoPort unlocked, and moving the scrollbar
		// to 0.9 takes it to -2250.
		Assert.Equal(-500f, GameObject.Find("Map").transform.position.x);
		Run("click Scrollbar value 0.9", "click Scrollbar barMoved");
		Assert.Equal(-2250f, GameObject.Find("Map").transform.position.x);
		Assert.Equal("GrandChase", GameObject.FindWithTag("GrandChase").GetComponent<SpriteRenderer>().sprite.name);
		ClickMission("GrandChase");
		Assert.Equal("MissionComics", Scene);
		Assert.True(GameObject.Find("Comic2").activeSelf);
	}
}
