/*
 * Drives the audio manager, the settings panel and the background music through host commands,
 * then checks the live AudioSource components. Am, Sources and Panel are looked up again on every
 * read, so they follow objects that a scene load or Restart replaces. Persistence is checked by
 * calling Restart on the same data folder and reading the stored levels back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AudioTests : GameTest
{
	static AudioManager Am { get { return Find<AudioManager>("AudioManager"); } }
	static AudioSource[] Sources { get { return Am.GetComponents<AudioSource>(); } }
	/// <summary>
	/// Yields null rather than throwing when no object has the tag, which lets Assert.Null observe
	/// the panel closing.
	/// </summary>
	static settingsCanvas Panel { get { GameObject go = GameObject.FindGameObjectWithTag("SettingsCanvas"); return go ? go.GetComponent<settingsCanvas>() : null; } }

	[Fact]
	public void SettingsSlidersSetTheVolumesAndCloseAndExitSaveThem()
	{
		EnterResources();
		Run("key Escape", "frames 1");
		// When Escape opens the panel, its sensitivity slider stays inactive.
		Assert.False(Panel.sensitivitySlider.gameObject.activeSelf);
		Run("click musicSlider value 0.4", "click SettingsCanvas musicSliderChanged",
			"click soundSlider value 0.5", "click SettingsCanvas soundSliderChanged");
		Assert.All(BackgroundAudio.Instance.audioSrc, a => Assert.Equal(0.4f, a.volume));
		// A 0.5 sound slider gives 0.35 on every manager source, compared to five decimals. Music
		// takes the 0.4 slider value unchanged.
		Assert.All(Sources, a => Assert.Equal(0.35f, a.volume, 5));
		Run("click SettingsCanvas close", "frames 1");
		Assert.Null(Panel);
		Run("key Escape");
		Assert.NotNull(Panel);

		// The close button alone must have saved both levels: after the reboot soundLevel reads
		// 0.35, yet the reopened slider shows the 0.5 it was set to.
		Restart();
		Assert.Equal(0.35f, Am.soundLevel, 5);
		Assert.Equal(0.4f, Am.musicLevel);
		EnterResources();
		Run("click Canvas settingsMenu", "frames 1");
		Assert.Equal(0.5f, Panel.soundSlider.value, 5);
		Panel.sensitivitySlider.value = 0.3f;
		// exitGame must both store the sensitivity and request a quit; the second Restart reads
		// the stored value back.
		Run("click SettingsCanvas sensitivitySliderChanged", "click SettingsCanvas exitGame");
		Assert.True(Engine.QuitRequested);
		Restart();
		Assert.Equal(0.3f, _GameSaveLoad.Instance.sensitivity);
	}

	[Fact]
	public void NamedSoundsPlayTheirSourceOrAOneShotAndSomeCountAClick()
	{
		EnterResources();
		Player p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
		float clicks = p.totalClicksContainer;
		Am.playSound("Click");
		Am.playSound("BossSiren");
		// Sources are indexed in component order on the AudioManager object, so these indices
		// depend on that order. The two calls together add exactly one click.
		Assert.True(Sources[5].isPlaying && Sources[6].isPlaying);
		Assert.Equal(clicks + 1, p.totalClicksContainer);

		Am.playSound("SoulPickup");
		Run("frames 1");
		// SoulPickup spawns an IndividualAudio clone whose volume is the manager's soundLevel. The
		// clone must be gone after 2.1 s.
		Assert.Equal(Am.soundLevel, GameObject.Find("IndividualAudio(Clone)").GetComponent<AudioSource>().volume);
		Run("wait 2.1");
		Assert.False(GameObject.Find("IndividualAudio(Clone)"));

		// delayedPlaySound is a coroutine, so it runs only once started on a MonoBehaviour. Source
		// 7 must be silent at 0.5 s and playing at 1.1 s.
		Am.StartCoroutine(Am.delayedPlaySound(1f, "LevelUp"));
		Run("wait 0.5");
		Assert.False(Sources[7].isPlaying);
		Run("wait 0.6");
		Assert.True(Sources[7].isPlaying);
		Am.activateChainsawSound();
		// Activation sets looping on source 23. Deactivation is checked only for clearing the loop
		// flag.
		Assert.True(Sources[23].isPlaying && Sources[23].loop);
		Am.deactivateChainsawSound();
		Assert.False(Sources[23].loop);
	}

	[Fact]
	public void MusicPlaysTheResourcesTracksThenTheMissionTrackAndStopsForComics()
	{
		// From the language selector, 17 s reaches Resources with one of its two tracks playing.
		Run("click LanguageSelector ClickedStart", "wait 17");
		Assert.Equal("Resources", Scene);
		AudioSource[] music = BackgroundAudio.Instance.audioSrc;
		Assert.Contains(music, a => a.isPlaying && (a.clip.name == "Resources1" || a.clip.name == "Resources2"));
		Run("wait 140");   // a track has ended and the next one plays alone
		Assert.Single(music, a => a.isPlaying);

		Find<GameManager>("GameManager").currentMission = "StreetRiot";
		Application.LoadLevel("Battle");
		Run("frames 3");
		// Music is fetched again after the load; in Battle only StreetRiot1 may play.
		music = BackgroundAudio.Instance.audioSrc;
		Assert.Equal(new[] { "StreetRiot1" }, music.Where(a => a.isPlaying).Select(a => a.clip.name));
		Application.LoadLevel("MissionComics");
		Run("frames 2");
		// The array fetched in Battle is reused: none of those sources may still be playing once
		// MissionComics is loaded.
		Assert.DoesNotContain(music, a => a.isPlaying);
	}
}
