// The host's Reward scene: the loot canvas (earnings texts, the loot rows' body, replay and take
// all controls, the hotkeys) beside the inventory and equipment canvas the loot rows look up; and
// the loot row prefab.
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static void Reward()
	{
		GameObject canvas = Obj("Canvas", "ResourceCanvas");
		canvas.AddComponent<CanvasGroup>();
		GameObject inventoryMenu = Obj("InventoryMenu", null, canvas);
		// The inventory's body stays shown beside the loot (ResourceCanvas.Start closes the menu
		// panel), so a taken item finds it.
		GameObject body = Tagged("InventoryBody", canvas);
		GameObject equipmentMenu = Obj("EquipmentMenu", null, canvas);
		foreach (string icon in new[] { "WeaponIcon", "ArmorIcon", "NecklaceIcon", "PotionIcon" })
			Tagged(icon, equipmentMenu).AddComponent<Image>();
		foreach (string text in new[] { "AttackText", "DefenseText", "CriticalText", "HPText" })
			TaggedText(text, equipmentMenu);
		TaggedText("SoulsTextResources", canvas);
		ResourceCanvas rc = canvas.AddComponent<ResourceCanvas>();
		rc.inventoryMenu = inventoryMenu;
		rc.equipmentMenu = equipmentMenu;
		Apply(rc); Wire(rc);
		Add<InventoryMenu>(body);
		ToolTips(canvas);

		GameObject loot = Obj("LootCanvas");
		Add<SceneLoader>(loot);
		LootCanvas lc = Add<LootCanvas>(loot);
		Add<LootMenu>(Tagged("LootBody", loot));
		GameObject replay = Obj("ReplayButton", null, loot);
		Pressable(replay, lc.OnReplayBattle);
		Add<ReplayDisable>(replay);
		Add<TakeAllReposition>(Obj("TakeAllButton", null, loot));
		Add<ClickManager_Reward>(loot).lootCanvas = lc;
	}

	static void RewardPrefabs()
	{
		Engine.Prefab("Prefabs/Inventory/LootItem", () =>
		{
			GameObject go = Obj("LootItem", "LootItemButton");
			Add<LootItemButton>(go);
			return go;
		});
	}
}
