// The host's first scene: the persistent managers (made once; a later main menu finds them
// kept) and the main menu with its splash, "press any key" loader and language buttons.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static void RegisterScenes()
	{
		Engine.RegisterScene("MainMenu", MainMenu);
		Engine.RegisterScene("MainMenuNewGame", MainMenuNewGame);
		Engine.RegisterScene("Resources", Resources);
		Engine.RegisterScene("Battle", Battle);
		Engine.RegisterScene("Reward", Reward);
		Engine.RegisterScene("MissionSelection", MissionSelection);
		Engine.RegisterScene("MissionComics", MissionComics);
		Engine.RegisterScene("Upgrades", Upgrades);
		Engine.RegisterScene("RoosterTales", RoosterTales);
		Engine.RegisterScene("Wardrobe", Wardrobe);
		Engine.RegisterScene("BlackMarket", BlackMarket);
		Engine.RegisterScene("BossRaids", BossRaids);
	}

	static void RegisterPrefabs()
	{
		AudioPrefabs();
		ResourcesPrefabs();
		BattlePrefabs();
		TutorialPrefabs();
		UpgradesPrefabs();
		Engine.Prefab("BackgroundAudio", () =>
		{
			GameObject go = Obj("BackgroundAudio");
			for (int i = 0; i < 21; i++) go.AddComponent<AudioSource>();
			MusicClips(go);
			BackgroundAudio ba = Add<BackgroundAudio>(go);
			ba.audioSrc = go.GetComponents<AudioSource>();
			return go;
		});
	}

	static void Managers()
	{
		if (GameObject.Find("GameManager")) return;
		// Start runs in the order the objects are made: the wardrobe catalogue before the player
		// (Player.Start wears the outfit), the player before GameManager.Start, which uses it.
		Persistent<WardrobeManager>("WardrobeManager");
		GameObject player = Obj("Player", "Player");
		GameObject playerCanvas = Obj("PlayerCanvas", "PlayerCanvas", player);
		playerCanvas.AddComponent<Canvas>().gameObject.AddComponent<CanvasGroup>();
		Obj("PlayerHP", "PlayerHP", player);
		Obj("PlayerBase", "PlayerBase", player).AddComponent<SpriteAttacher>();
		Player p = Add<Player>(player);
		// The player's HUD (bars, level, souls, wave) is drawn by its canvas; the HP text sits on its bar.
		foreach (Component ui in new Component[] { p.levelText, p.soulsText, p.SoulsText, p.lifebarImage, p.xpbarImage,
			p.hpBar.transform, p.xpBar.transform, p.playerLevel.transform, p.SoulIcon.transform, p.WaveDisplay.transform, p.Hp.transform })
			ui.transform.SetParent(playerCanvas.transform, false);
		p.HPText.transform.SetParent(p.hpBar.transform, false);
		PlayerAnimationController pac = Add<PlayerAnimationController>(player);
		// The death clip of each stance (an item with no equipment type leaves the stance empty) and
		// the egg's end on "OnComplete", which takes the fallen player to Reward; a turn, an entrance
		// or an attack ends there too (back to idle, and the next attack may play).
		string[] stances = { "fists", "pistol", "swords", "greatsword", "shotgun", "flame", "automatic", "chainsaw", "rifle", "" };
		IEnumerable<string> deaths = stances.Select(s => s + "_death"), turns = stances.Select(s => s + "_turn");
		Keys(pac.skeletonAnimation, deaths.Concat(turns).Concat(new[] { "entering", "entering2", "entering3" }), "OnComplete");
		Keys(pac.eggSkeletonAnimation, new[] { "death", "entering" }, "OnComplete");
		// An attack's sound (and shot) comes on "OnShoot". Fists punch; an empty stance keeps the last
		// attack's or turn's part and count ("_punch2", "__turn1").
		int[] counts = { 4, 2, 3, 3, 2, 1, 1, 3, 1 };
		IEnumerable<string> attacks = counts.SelectMany((n, i) => Numbered(stances[i] + (i == 0 ? "_punch" : "_attack"), n))
			.Concat(new[] { "", "punch", "attack" }.Concat(turns).SelectMany(t => Numbered("_" + t, 4)));
		Keys(pac.skeletonAnimation, attacks, "OnShoot", "OnComplete");
		Keys(pac.eggSkeletonAnimation, Numbered("attack", 3), "OnShoot", "OnComplete");
		Add<PlayerWalkOn>(player);
		// The reflection mirrors the attacks, the deaths and the entrance.
		Keys(Add<ChickenReflection>(pac.reflection).sa, attacks.Concat(deaths).Append("entering"), "OnComplete");

		GameObject gm = Obj("GameManager", "GameManager");
		Add<GameManager>(gm);
		Add<_GameSaveLoad>(gm);
		Add<EventManager>(gm);
		Add<SceneLoader>(gm);
		Obj("WavesRemainText", "WavesRemainText", gm).AddComponent<Text>();

		GameObject audio = Obj("AudioManager", "AudioManager");
		for (int i = 0; i < 26; i++) audio.AddComponent<AudioSource>();
		Add<AudioManager>(audio);

		Add<ItemDatabase>(Obj("Item Database", "Item Database"));
		Add<Inventory>(Obj("Inventory", "Inventory"));
		Add<UpgradeDatabase>(Obj("UpgradeDatabase", "UpgradeDatabase"));
		Add<AchievementsDatabase>(Obj("AchievementsDatabase"));
		Persistent<ChestItems>("ChestItems", "ChestItems");
		Persistent<BlackMarketManager>("BlackMarketManager");
		Persistent<BossRaidManager>("BossRaidManager");
		Persistent<GameInputManager>("GameInputManager");
		LocalizationManager lm = Persistent<LocalizationManager>("LocalizationManager");
		lm.textSourceFile = new TextAsset(ReadData("Translations.json"));
		Fonts(lm);
	}

	static T Persistent<T>(string name, string tag = null) where T : Component
	{
		GameObject go = Obj(name, tag);
		go.AddComponent<scenePersist>();
		return Add<T>(go);
	}

	static GameObject MenuObjects(bool splash)
	{
		GameObject menu = Obj("MainMenu", null, null, !splash);
		SceneLoader loader = Add<SceneLoader>(menu);
		loader.isPressAnyKey = true;
		loader.anyKeyScene = "Resources";
		Add<languageSelector>(Obj("LanguageSelector", null, menu));
		return menu;
	}

	static void MainMenu()
	{
		Managers();
		GameObject menu = MenuObjects(true);
		GameObject startup = Obj("StartUp");
		ClickManager_StartUp splash = startup.AddComponent<ClickManager_StartUp>();
		splash.delay = 2f;
		splash.waitForPlatformInit = true;
		splash.mainMenu = menu;
		splash.startupCamera = Obj("StartupCamera");
		splash.startupCamera.AddComponent<Camera>();
	}

	static void MainMenuNewGame()
	{
		Managers();
		MenuObjects(false);
	}
}
