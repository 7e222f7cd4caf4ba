// The host's BlackMarket scene: the menu that shows the offer (its texts, icon and canvas group),
// the hotkeys and the scene loader on one canvas; and, on Resources, the hub's Black Market button.
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static void BlackMarket()
	{
		GameObject canvas = Obj("Canvas");
		Add<SceneLoader>(canvas);
		Add<BlackMarketMenu>(canvas);
		canvas.AddComponent<ClickManager_BlackMarket>();
	}

	/// <summary>The hub's Black Market and Boss Raids buttons (ResourceCanvas holds both objects); their handlers sit on the canvas.</summary>
	static void MarketAndRaidButtons(ResourceCanvas rc, ClickManager_Resources cmr)
	{
		Pressable(rc.blackMarketButton, cmr.OnClickBlackMarket);
		Add<NewBlackMarketButton>(rc.blackMarketButton);
		Pressable(rc.bossRaidButton, cmr.OnClickBossRaids);
		NewBossRaidButton raids = rc.bossRaidButton.AddComponent<NewBossRaidButton>();
		raids.btnImage = rc.bossRaidButton.GetComponent<Image>();
		Wire(raids);
	}
}
