// The host's Resources scene (the hub): cameras, the canvas with its inventory and equipment
// menus, the pot, the chest, the helpers and the objects GameManager looks up there.
using System.Linq;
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
		// The reticle follows the mouse (ClickManager_Resources and SoulDrop read its position);
		// made early so it moves before they read it in a frame.
		Add<ReticleManager>(Obj("Reticle"));
		// The ground the souls and item drops land on (its own layer: the drops ignore layer 0).
		Box("Ground", null, new Vector3(600, 100, 0), new Vector3(2000, 100, 2000), 8);

		// The inventory is made first so that its menu rebuilds the items (Start) before the
		// canvas's Start closes it.
		GameObject inventoryMenu = Obj("InventoryMenu");
		GameObject body = Tagged("InventoryBody", inventoryMenu);
		Add<InventoryMenu>(body);
		GameObject canvas = Obj("Canvas", "ResourceCanvas");
		canvas.AddComponent<CanvasGroup>();
		inventoryMenu.transform.SetParent(canvas.transform, false);
		InventoryObjects(inventoryMenu);
		GameObject equipmentMenu = Obj("EquipmentMenu", null, canvas);
		foreach (string icon in new[] { "WeaponIcon", "ArmorIcon", "NecklaceIcon", "PotionIcon" })
		{
			GameObject go = Tagged(icon, equipmentMenu);
			go.AddComponent<Image>();
			go.AddComponent<EquipmentIconButton>().et = System.Enum.Parse<EquipmentIconButton.equipmentType>(icon.Replace("Icon", "").ToLower());
		}
		foreach (string text in new[] { "AttackText", "DefenseText", "CriticalText", "HPText" })
			TaggedText(text, equipmentMenu);
		TaggedText("SoulsTextResources", canvas);
		SceneLoader loader = Add<SceneLoader>(canvas);
		ResourceCanvas rc = canvas.AddComponent<ResourceCanvas>();
		rc.inventoryMenu = inventoryMenu;
		rc.equipmentMenu = equipmentMenu;
		rc.cg = canvas.GetComponent<CanvasGroup>();
		SettingsObjects(rc, canvas);
		Apply(rc); Wire(rc);
		ClickManager_Resources cmr = canvas.AddComponent<ClickManager_Resources>();
		MarketAndRaidButtons(rc, cmr);
		cmr.inventoryMenu = inventoryMenu;
		cmr.equipmentMenu = equipmentMenu;

		GameObject pot = Box("Pot", "Pot", PotPosition, new Vector3(150, 150, 10));
		Add<PotAnimationController>(pot);
		cmr.potTransform = pot.transform;
		GameObject chest = Box("Chest", "Chest", ChestPosition, new Vector3(150, 150, 10));
		Add<chestAnimationController>(chest);
		cmr.chest = chest;
		Wire(cmr);
		Add<Chest>(Tagged("ChestCanvas", canvas));
		ToolTip_Canvas tips = ToolTips(canvas);
		tips.toolTipJunk.AddComponent<TTJunk>().tt = tips.toolTipJunk;
		tips.toolTipEquip.AddComponent<TTEquip>().tt = tips.toolTipEquip;

		Add<AdminCanvas>(Obj("AdminCanvas"));
		Tagged("BoomBox");
		SoulCrusher crusher = Add<SoulCrusher>(Obj("SoulCrusher"));
		crusher.cmr = cmr;
		Keys(crusher.skeletonAnimation, Numbered("attack", 2), "OnComplete");   // back to idle
		ThreeMonkeys monkeys = Add<ThreeMonkeys>(Obj("ThreeMonkeys"));
		monkeys.monkeys = Add<ThreeMonkeysAnimationController>(Obj("Monkeys", null, monkeys.gameObject));
		monkeys.monkeys.cmr = cmr;
		// The helpers' attacks hit the pot on "OnHit" and go back to idle on "OnComplete".
		Keys(monkeys.monkeys.skeletonAnimation, Numbered("attack", 3), "OnHit", "OnComplete");
		SoulFighters fighters = Add<SoulFighters>(Tagged("SoulFighters"));
		for (int i = 1; i <= 8; i++)
		{
			SoulFightersAnimationController f = Add<SoulFightersAnimationController>(Obj("Fighter" + i, null, fighters.gameObject));
			f.cmr = cmr;
			Keys(f.skeletonAnimation, Numbered("1_attack", 4).Append("2_attack1"), "OnHit", "OnComplete");
			typeof(SoulFighters).GetField("fighter" + i).SetValue(fighters, f);
		}
		WardrobeHubButton(canvas, cmr);
		UpgradesResources(canvas);
	}

	/// <summary>The item tooltips, a junk panel and an equipment panel that follow the mouse.</summary>
	static ToolTip_Canvas ToolTips(GameObject canvas)
	{
		ToolTip_Canvas tips = Add<ToolTip_Canvas>(Tagged("ToolTipCanvas", canvas));
		// Each panel's texts and images sit on it, so a hidden panel hides them.
		foreach (System.Reflection.FieldInfo f in typeof(ToolTip_Canvas).GetFields())
			if (f.GetValue(tips) is Component c && (f.Name.StartsWith("junk") || f.Name.StartsWith("equip")))
				c.transform.SetParent((f.Name.StartsWith("junk") ? tips.toolTipJunk : tips.toolTipEquip).transform, false);
		Add<UI_FollowMouse>(tips.toolTipJunk);
		Add<UI_FollowMouse>(tips.toolTipEquip);
		return tips;
	}

	/// <summary>The slot grid (24 slots: the last slot upgrade is number 24) and the "full" marker.</summary>
	static void InventoryObjects(GameObject inventoryMenu)
	{
		for (int i = 0; i < 24; i++)
		{
			GameObject slot = Obj("ItemSlot (" + i + ")", "Slot", inventoryMenu);
			slot.AddComponent<Image>();
			Add<ItemSlot>(slot).slotNumber = i;
		}
		Add<InvFullButton>(Obj("InvFullButton", null, inventoryMenu));
	}

	/// <summary>Where a soul leaves the pot and an item drop the chest (they fall to the ground).</summary>
	public static readonly Vector3 SoulStart = new Vector3(400, 200, 0), ItemDropStart = new Vector3(800, 200, 0);

	static GameObject Drop(string name, Vector3 position, Vector3 size)
	{
		GameObject go = Box(name, name, position, size);
		go.AddComponent<Rigidbody>();
		return go;
	}

	static void ResourcesPrefabs()
	{
		Engine.Prefab("Prefabs/Inventory/SoulDrop", () =>
		{
			GameObject go = Drop("SoulDrop", SoulStart, new Vector3(20, 20, 10));
			Add<SoulDrop>(go);
			return go;
		});
		Engine.Prefab("Prefabs/Inventory/ItemDrop", () =>
		{
			GameObject go = Drop("ItemDrop", ItemDropStart, new Vector3(60, 40, 10));
			Add<ItemDrop>(go);
			return go;
		});
		Prefab<ItemButton>("Prefabs/Inventory/Item", "ItemButton");
		Prefab<SlotPurchaseButton>("Prefabs/Inventory/SlotPurchaseButton", "SlotPurchaseButton");
		Prefab<UnclaimedItems>("Prefabs/UnclaimedItemsCanvas", "UnclaimedItems");
	}
}
