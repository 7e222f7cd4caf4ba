// The host's Upgrades scene: the menu with its two tabs of tiles (one UpgradeButton for each
// upgrade name in the catalogue), the tabs' "available" marks and the back hotkeys; plus the
// pet drone's objects: its naming canvas and the hub's "new upgrades" / "new achievements"
// badges on Resources, and the drone with its tooltip for the battle scene.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static void Upgrades()
	{
		Obj("Main Camera", "MainCamera").AddComponent<Camera>();
		GameObject canvas = Obj("UpgradesCanvas");
		Add<SceneLoader>(canvas);
		canvas.AddComponent<ClickManager_Upgrades>();
		foreach (string mark in new[] { "resourceUpgradesAvailable", "battleUpgradesAvailable" })
		{
			GameObject go = Obj(mark, null, canvas);
			go.AddComponent<ToggleImage>().img = go.AddComponent<Image>();
		}

		GameObject menu = Obj("UpgradesMenu", "UpgradesMenu", canvas);
		UpgradesMenu um = menu.AddComponent<UpgradesMenu>();
		um.battleUpgrades = Obj("battleUpgrades", null, menu);
		um.cgBattle = um.battleUpgrades.AddComponent<CanvasGroup>();
		um.resourceUpgrades = Obj("resourceUpgrades", null, menu);
		um.cgResources = um.resourceUpgrades.AddComponent<CanvasGroup>();
		um.cgResources.alpha = 0;
		um.cgResources.interactable = false;
		um.cgResources.blocksRaycasts = false;
		Wire(um);

		// One tile for each upgrade name, named after it with '_' for ' ' (e.g. "drone_pet").
		UpgradeDatabase ud = GameObject.FindGameObjectWithTag("UpgradeDatabase").GetComponent<UpgradeDatabase>();
		foreach (string name in ud.battleUpgrades.Select(u => u.name).Distinct())
			UpgradeTile(name, um.battleUpgrades).isBattleUpgrade = true;
		foreach (string name in ud.resourceUpgrades.Select(u => u.name).Distinct())
			UpgradeTile(name, um.resourceUpgrades).isResourceUpgrade = true;
	}

	static UpgradeButton UpgradeTile(string upgradeName, GameObject tab)
	{
		GameObject tile = Obj(upgradeName.Replace(' ', '_'), "UpgradeButton", tab);
		tile.AddComponent<Button>();
		tile.AddComponent<Image>();
		UpgradeButton b = Add<UpgradeButton>(tile);
		b.upgradeName = upgradeName;
		return b;
	}

	/// <summary>Resources: the pet drone's naming canvas (hidden until the event) and the hub buttons' badges.</summary>
	static void UpgradesResources(GameObject canvas)
	{
		GameObject pet = Tagged("PetDroneCanvas");
		CanvasGroup cg = pet.AddComponent<CanvasGroup>();
		cg.alpha = 0;
		cg.interactable = false;
		cg.blocksRaycasts = false;
		Add<NameYourPetMenu>(pet);

		Add<NewUpgradesButton>(Obj("UpgradesButton", null, canvas)).target.name = "UpgradesAvailable";
		Add<NewAchievementButton>(Obj("RoosterTalesButton", null, canvas)).target.name = "RoosterTalesAvailable";
	}

	/// <summary>Battle: the pet drone (hidden by Player.registerDrone while droneAttack is 0) and its tooltip.</summary>
	public static DronePet PetDroneObjects()
	{
		GameObject drone = Tagged("PetDrone");
		drone.AddComponent<BoxCollider>().size = new Vector3(100, 100, 10);
		// Not wired: an empty chosenEnemy means "no target yet".
		DronePet dp = drone.AddComponent<DronePet>();
		dp.skeletonAnimation = Obj("skeletonAnimation", null, drone).AddComponent<SkeletonAnimation>();
		Keys(dp.skeletonAnimation, new[] { "attack1" }, "OnComplete");   // back to idle
		dp.projectileStartPosition = Obj("projectileStartPosition", null, drone).transform;

		GameObject tip = Obj("DroneToolTipCanvas");
		DroneToolTipCanvas dt = tip.AddComponent<DroneToolTipCanvas>();
		dt.cg = tip.AddComponent<CanvasGroup>();
		dt.cg.alpha = 0;
		Wire(dt);
		return dp;
	}

	static void UpgradesPrefabs()
	{
		RoosterTalesPrefabs();
		Prefab<Projectile>("Prefabs/Enemies/Projectile");
	}
}
