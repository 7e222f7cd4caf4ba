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

	/// <summary>The hub's Black Market and Boss Raids buttons (ResourceCanvas holds both objects).</summary>
	static void MarketAndRaidButtons(ResourceCanvas rc)
	{
		rc.blackMarketButton.AddComponent<Image>();
		rc.blackMarketButton.AddComponent<Button>();
		Add<NewBlackMarketButton>(rc.blackMarketButton);
		Add<NewBossRaidButton>(rc.bossRaidButton);
	}
}
