// The tutorial canvases GameManager.checkGameEvents instantiates on Resources: each holds the
// Text the game writes its hint into, and the steps that have a script carry it (its onClick does
// the click for the player). The chest-level and replay-battle ones carry the tags that Chest and
// SceneLoader find them by.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static void TutorialPrefabs()
	{
		Tutorial("TutorialCanvas_FirstBattle");
		Tutorial("TutorialCanvas_ReplayBattle", "TutorialReplayBattle");
		Tutorial("TutorialCanvas_ChestLevel", "TutorialChestLevel", typeof(TutorialCanvas_chestLevel));
		Tutorial("TutorialCanvas_FirstPot", null, typeof(tutorialCanvasFirstPot));
		Tutorial("TutorialCanvas_FirstChest", null, typeof(tutorialCanvasFirstChest));
		Tutorial("TutorialCanvas_FirstUpgrade", null, typeof(tutorialCanvasFirstUpgrade));
	}

	static void Tutorial(string name, string tag = null, Type script = null)
	{
		Engine.Prefab("Prefabs/" + name, () =>
		{
			GameObject root = Obj(name, tag);
			Obj("Text", null, root).AddComponent<Text>();
			if (script != null) root.AddComponent(script);
			return root;
		});
	}
}
