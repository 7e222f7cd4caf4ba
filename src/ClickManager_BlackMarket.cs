/*
 * Handles black market hotkeys while input isn't locked. The back key and the black market key
 * both load the "Resources" scene, and the take-all key runs BlackMarketMenu.exchangeButton.
 * SceneLoader and BlackMarketMenu are read from this same GameObject.
 */
using UnityEngine;

public class ClickManager_BlackMarket : MonoBehaviour{

    GameManager gm;
    SceneLoader sl;
    Player player;
    BlackMarketMenu blackMarketMenu;
    //Init
    void Start(){
        gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
        sl = GetComponent<SceneLoader>();
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
        blackMarketMenu = GetComponent<BlackMarketMenu> ();
    }
    //Mouse clicks
    void Update(){
        if (!gm.isInputLocked){
            hotkeys();
        }

    }

    void hotkeys() {
        if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyBack)){
            sl.ClickAndLoadScene("resources", "Resources");
        }
        if(GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyBlackMarket)) {
            sl.ClickAndLoadScene("resources", "Resources");
        }

        if (GameInputManager.GetHotKeyDown (GameInputManager.HotKeyType.KeyTakeAll)) {
            blackMarketMenu.exchangeButton ();
        }

    }
}
