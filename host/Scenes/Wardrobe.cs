// The host's Wardrobe scene: the back/hotkey manager, the owned-count text, the two preview
// chickens and one WardrobeModuleButton per slot (head, body, accessory); and the hub's
// Wardrobe button on Resources.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static void Wardrobe()
	{
		GameObject canvas = Obj("WardrobeCanvas");
		Add<SceneLoader>(canvas);
		Add<ClickManager_Wardrobe>(canvas);
		Add<WardrobeMenu>(canvas);

		// The two preview chickens every module dresses.
		SkeletonAnimation chicken1 = Obj("Chicken1").AddComponent<SkeletonAnimation>();
		SkeletonAnimation chicken2 = Obj("Chicken2").AddComponent<SkeletonAnimation>();
		foreach (var slot in new[] { ("HeadModule", WardrobeModuleButton.WardrobeType.head),
			("BodyModule", WardrobeModuleButton.WardrobeType.body), ("AccessoryModule", WardrobeModuleButton.WardrobeType.accessory) })
		{
			WardrobeModuleButton m = Obj(slot.Item1, null, canvas).AddComponent<WardrobeModuleButton>();
			m.wardrobeType = slot.Item2;
			// Unity's serializer gives a public list an empty instance.
			m.itemsOfType = new List<int>();
			m.chicken1 = chicken1.gameObject;
			m.skel2 = chicken2;
			Wire(m);
			m.unlockTip.AddComponent<Text>();
		}
	}

	/// <summary>The hub's Wardrobe button (locked below the unlock level, "!" while an outfit is new).</summary>
	static void WardrobeHubButton(GameObject canvas, ClickManager_Resources cmr)
	{
		GameObject button = Obj("WardrobeButton", null, canvas);
		Pressable(button, cmr.OnClickWardrobe);
		Add<WardrobeButton>(button);
	}
}
