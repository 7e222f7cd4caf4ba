/*
 * Handles raid screen hotkeys while input isn't locked. The back key and the Rooster Tales key
 * each load the "Resources" scene, using the SceneLoader on this same GameObject.
 */
using UnityEngine;

public class ClickManager_Raids : MonoBehaviour {

    GameManager gm;
    SceneLoader sl;
    Player player;

    //Init
    void Start(){
        gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
        sl = GetComponent<SceneLoader>();
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
    }
    //Mouse clicks
    void Update() {
        if (!gm.isInputLocked){
            hotkeys();
        }
    }

    void hotkeys(){
        if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyBack)){
            sl.ClickAndLoadScene("resources", "Resources");

        }

        if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyRoosterTales)){
            sl.ClickAndLoadScene("resources", "Resources");

        }
    }

}  //close class
