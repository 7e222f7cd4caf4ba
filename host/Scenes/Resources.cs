// The host's Resources scene (the hub): cameras, the canvas with its inventory and equipment
// menus, the pot, the chest, the helpers and the objects GameManager looks up there.
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	/// <summary>Where the hub's clickable things stand (screen = world x, y).</summary>
	public static readonly Vector3 PotPosition = new Vector3(400, 300, 0), ChestPosition = new Vector3(800, 300, 0);

	static GameObject Tagged(string name, GameObject parent = null) { return Obj(name, name, parent); }

	static Text TaggedText(string name, GameObject parent) { return Tagged(name, parent).AddComponent<Text>(); }

	static void Cameras()
	{
		GameObject main = Obj("Main Camera", "MainCamera");
		main.AddComponent<Camera>();
		main.AddComponent<AudioListener>();
		main.transform.position = new Vector3(0, 0, -10);
		GameObject blur = Obj("BlurCamera");
		blur.AddComponent<Camera>().enabled = false;
		blur.AddComponent<AudioListener>().enabled = false;
	}

	static GameObject Box(string name, string tag, Vector3 position, Vector3 size, int layer = 0)
	{
		GameObject go = Obj(name, tag);
		go.transform.position = position;
		go.layer = layer;
		go.AddComponent<BoxCollider>().size = size;
		return go;
	}

	static void Resources()
	{
		Cameras();
		// The ground the souls and item drops land on (its own layer: the drops ignore layer 0).
		Box("Ground", null, new Vector3(600, 100, 0), new Vector3(2000, 100, 2000), 8);

		GameObject canvas = Obj("Canvas", "ResourceCanvas");
		canvas.AddComponent<CanvasGroup>();
		GameObject inventoryMenu = Obj("InventoryMenu", null, canvas);
		GameObject body = Tagged("InventoryBody", inventoryMenu);
		GameObject equipmentMenu = Obj("EquipmentMenu", null, canvas);
		foreach (string icon in new[] { "WeaponIcon", "ArmorIcon", "NecklaceIcon", "PotionIcon" })
			Tagged(icon, equipmentMenu).AddComponent<Image>();
		foreach (string text in new[] { "AttackText", "DefenseText", "CriticalText", "HPText" })
			TaggedText(text, equipmentMenu);
		TaggedText("SoulsTextResources", canvas);
		SceneLoader loader = Add<SceneLoader>(canvas);
		ResourceCanvas rc = canvas.AddComponent<ResourceCanvas>();
		rc.inventoryMenu = inventoryMenu;
		rc.equipmentMenu = equipmentMenu;
		Apply(rc); Wire(rc);
		MarketAndRaidButtons(rc);
		ClickManager_Resources cmr = canvas.AddComponent<ClickManager_Resources>();
		cmr.inventoryMenu = inventoryMenu;
		cmr.equipmentMenu = equipmentMenu;
		Add<InventoryMenu>(body);

		GameObject pot = Box("Pot", "Pot", PotPosition, new Vector3(150, 150, 10));
		Add<PotAnimationController>(pot);
		cmr.potTransform = pot.transform;
		GameObject chest = Box("Chest", "Chest", ChestPosition, new Vector3(150, 150, 10));
		Add<chestAnimationController>(chest);
		cmr.chest = chest;
		Wire(cmr);
		Add<Chest>(Tagged("ChestCanvas", canvas));
		ToolTip_Canvas tips = Add<ToolTip_Canvas>(Tagged("ToolTipCanvas", canvas));
		Add<UI_FollowMouse>(tips.toolTipJunk);
		Add<UI_FollowMouse>(tips.toolTipEquip);

		Add<AdminCanvas>(Obj("AdminCanvas"));
		Tagged("BoomBox");
		Add<SoulCrusher>(Obj("SoulCrusher"));
		ThreeMonkeys monkeys = Add<ThreeMonkeys>(Obj("ThreeMonkeys"));
		monkeys.monkeys = Add<ThreeMonkeysAnimationController>(Obj("Monkeys", null, monkeys.gameObject));
		Add<SoulFighters>(Tagged("SoulFighters"));
	}

	static void ResourcesPrefabs()
	{
	}
}
