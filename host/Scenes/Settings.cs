// The settings panel (ResourceCanvas.SettingsPrefab) with its sliders, texts, console swaps and
// review button; the social buttons on Resources; the one-shot sound prefabs that AudioManager
// loads (Prefabs/IndividualAudio/*); the music clips of the BackgroundAudio prefab; the fonts
// that LocalizationManager hands out. Clips and fonts are art: blank placeholders, named (a music
// clip is silent and lasts 120 s, so that one track plays at a time; a sound's, 1 s).
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	/// <summary>BackgroundAudio.musicPlay's track for each AudioSource index.</summary>
	static readonly string[] MusicTracks =
	{
		"FightClub1", "FightClub2", "Resources1", "GrandChase1", "Resources2", "OctoPort1", "OctoPort2",
		"StreetRiot1", "BachelorsDelight1", "DeepBelow1", "SuicideBorderline1", "AttackOfTheTomatoes1",
		"Origins1", "Origins2", "PrisonBreak1", "RoyalCasino1", "AboveTheSky1", "EliteFightClub1",
		"JonahStory1", "Resources3", "Resources4"
	};

	static void MusicClips(GameObject backgroundAudio)
	{
		AudioSource[] sources = backgroundAudio.GetComponents<AudioSource>();
		for (int i = 0; i < sources.Length; i++) sources[i].clip = new AudioClip { name = MusicTracks[i], length = 120f };
	}

	/// <summary>The one-shot sounds AudioManager and WaveManager load, each playing its clip (named after it, 1 s) on awake.</summary>
	static void AudioPrefabs()
	{
		foreach (string name in new[] { "AlienGunAudio", "AmnonAudio", "AutomaticAudio", "ChickenExitAudio", "ClickNoCountAudio", "ExplosionAudio",
			"FirstAidAudio", "GunAudio", "KickAudio", "LockAudio", "MotorcycleAudio", "PetDroneUnlockAudio", "Punch2Audio", "Punch3Audio",
			"Punch4Audio", "PunchAudio", "RifleAudio", "SellItem", "ShotgunAudio", "SoulAudio", "Sword1Audio", "Sword2Audio", "Sword3Audio", "WardrobeAudio" })
			Engine.Prefab("Prefabs/IndividualAudio/" + name, () =>
			{
				GameObject go = Obj("IndividualAudio");
				AudioSource a = go.AddComponent<AudioSource>();
				a.clip = new AudioClip { name = name, length = 1f };
				a.playOnAwake = true;
				Add<individualAudio>(go);
				Add<Destroy>(go).destroyTimer = 2f;
				return go;
			});
	}

	static void Fonts(LocalizationManager lm)
	{
		lm.spanishFont = new Font { name = "SpanishFont" };
		lm.germanFont = new Font { name = "GermanFont" };
		lm.russianFont = new Font { name = "RussianFont" };
		lm.frenchFont = new Font { name = "FrenchFont" };
	}

	/// <summary>The settings panel prefab for the hub's canvas, and the hub's social buttons.</summary>
	static void SettingsObjects(ResourceCanvas rc, GameObject canvas)
	{
		rc.SettingsPrefab = Engine.Prefab("SettingsCanvas", () =>
		{
			GameObject root = Obj("SettingsCanvas", "SettingsCanvas");
			settingsCanvas sc = Add<settingsCanvas>(root);
			ConsoleSettingManager csm = root.AddComponent<ConsoleSettingManager>();
			csm.disableObjects = new GameObject[0];
			csm.sensitivitySlider = sc.sensitivitySlider.gameObject;
			Wire(csm);
			SettingsSocialMediaButtons review = Add<SettingsSocialMediaButtons>(Obj("SettingsSocialMediaButtons", null, root));
			review.reviewButton.AddComponent<Image>();
			return root;
		});

		GameObject social = Obj("SocialMediaButtons", null, canvas);
		SocialMediaButtons smb = Add<SocialMediaButtons>(social);
		smb.twitterButton.AddComponent<Image>();
		smb.youtubeButton.AddComponent<Image>();
		social.AddComponent<SocialMediaController>().SocalIcons = new[] { smb.twitterButton, smb.youtubeButton };
	}
}
