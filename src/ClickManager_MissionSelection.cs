/*
 * Runs the mission map. A main-input press on an unlocked mission object stores its tag as
 * gm.currentMission, plays a click, spawns a black screen and starts a one-second delay. After the
 * delay, startTutorialOrBattle loads that mission's comic scene if its comic hasn't been seen, and
 * the battle scene otherwise. "FightClub" starts without an unlock check. Both siege missions set
 * ClickManager_Battle.enemiesOneSideOnly before the battle scene loads. The back hotkey returns to
 * "Resources".
 */
using UnityEngine;
using System.Collections;

public class ClickManager_MissionSelection : MonoBehaviour {

    GameManager gm;
    AudioManager am;
    SceneLoader sl;
    //Init
    void Start(){
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
        sl = GetComponent<SceneLoader>();
    }

    //Mouse clicks
    void Update(){
        if (!gm.isInputLocked){
            hotkeys();
        }

        //RAYCASTING ------------------------------------------------------
        Vector3 tempVector = new Vector3(GameInputManager.ReticlePosition.x, GameInputManager.ReticlePosition.y, 0);

        Ray ray = Camera.main.ScreenPointToRay (tempVector);
        RaycastHit hit;

        // Only the hotkeys are gated by isInputLocked; the mission clicks below are not.
        if (Physics.Raycast (ray, out hit)) {

            bool LMB_Raw = false, LMB = false;
            GameInputManager.SetMainInput(ref LMB_Raw, ref LMB);   

            if(LMB){

                // Reset on every click of a mission that can be started, so only the siege missions
                // below turn one-side mode on.
                if (gm.missionsUnlocked.Contains(hit.collider.gameObject.tag))
                    ClickManager_Battle.enemiesOneSideOnly = false;

                //3D MODELS

                if(hit.collider.gameObject.tag == "FightClub"){
                    // The clicked tag itself becomes the mission name that the battle and comic
                    // logic compare against.
                    gm.currentMission = hit.collider.gameObject.tag;
                    am.playSound("Click");
                    GameObject blackScreen3 = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));
                    // After one second, startTutorialOrBattle chooses the destination from
                    // gm.currentMission.
                    StartCoroutine(delayedLoadScene(1.0f, "Battle"));

                }

                if(hit.collider.gameObject.tag == "GrandChase" && gm.missionsUnlocked.Contains("GrandChase")){
                    gm.currentMission = hit.collider.gameObject.tag;
                    am.playSound("Click");
                    GameObject blackScreen3 = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));
                    StartCoroutine(delayedLoadScene(1.0f, "Battle"));

                }

                if(hit.collider.gameObject.tag == "StreetRiot" && gm.missionsUnlocked.Contains("StreetRiot")){
                    gm.currentMission = hit.collider.gameObject.tag;
                    am.playSound("Click");
                    GameObject blackScreen3 = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));
                    StartCoroutine(delayedLoadScene(1.0f, "Battle"));
                }

                if(hit.collider.gameObject.tag == "OctoPort" && gm.missionsUnlocked.Contains("OctoPort")){
                    gm.currentMission = hit.collider.gameObject.tag;
                    am.playSound("Click");
                    GameObject blackScreen3 = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));
                    StartCoroutine(delayedLoadScene(1.0f, "Battle"));
                }

                if(hit.collider.gameObject.tag == "DeepBelow" && gm.missionsUnlocked.Contains("DeepBelow")){
                    gm.currentMission = hit.collider.gameObject.tag;
                    am.playSound("Click");
                    GameObject blackScreen3 = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));
                    StartCoroutine(delayedLoadScene(1.0f, "Battle"));
                }

                if(hit.collider.gameObject.tag == "Origins" && gm.missionsUnlocked.Contains("Origins")){
                    gm.currentMission = hit.collider.gameObject.tag;
                    am.playSound("Click");
                    GameObject blackScreen3 = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));
                    StartCoroutine(delayedLoadScene(1.0f, "Battle"));
                }

                if(hit.collider.gameObject.tag == "SuicideBorderline" && gm.missionsUnlocked.Contains("SuicideBorderline")){
                    gm.currentMission = hit.collider.gameObject.tag;
                    am.playSound("Click");
                    GameObject blackScreen3 = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));
                    StartCoroutine(delayedLoadScene(1.0f, "Battle"));
                }

                if(hit.collider.gameObject.tag == "PrisonBreak" && gm.missionsUnlocked.Contains("PrisonBreak")){
                    gm.currentMission = hit.collider.gameObject.tag;
                    am.playSound("Click");
                    GameObject blackScreen3 = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));
                    StartCoroutine(delayedLoadScene(1.0f, "Battle"));
                }

                if(hit.collider.gameObject.tag == "RoyalCasino" && gm.missionsUnlocked.Contains("RoyalCasino")){
                    gm.currentMission = hit.collider.gameObject.tag;
                    am.playSound("Click");
                    GameObject blackScreen3 = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));
                    StartCoroutine(delayedLoadScene(1.0f, "Battle"));
                }

                if(hit.collider.gameObject.tag == "AboveTheSky" && gm.missionsUnlocked.Contains("AboveTheSky")){
                    gm.currentMission = hit.collider.gameObject.tag;
                    am.playSound("Click");
                    GameObject blackScreen3 = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));
                    StartCoroutine(delayedLoadScene(1.0f, "Battle"));
                }

                // The log line is written on every click of this object, including while the
                // mission is locked.
                if(hit.collider.gameObject.tag == "TheFirstSiege"){
                    Debug.Log("The First Siege!");
                    if(gm.missionsUnlocked.Contains("TheFirstSiege")){

                        ClickManager_Battle.enemiesOneSideOnly = true;
                        gm.currentMission = hit.collider.gameObject.tag;
                        am.playSound("Click");
                        GameObject blackScreen3 = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));
                        StartCoroutine(delayedLoadScene(1.0f, "Battle"));
                    }

                }
                if(hit.collider.gameObject.tag == "TheFirstSiegeHard" && gm.missionsUnlocked.Contains("TheFirstSiegeHard")){

                    // The hard siege shares one-side mode with the normal siege.
                    ClickManager_Battle.enemiesOneSideOnly = true;
                    gm.currentMission = hit.collider.gameObject.tag;
                    am.playSound("Click");
                    GameObject blackScreen3 = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));
                    StartCoroutine(delayedLoadScene(1.0f, "Battle"));
                }
            }
        }

    }

    void hotkeys(){
        if(GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyBack)){
            sl.ClickAndLoadScene("resources", "Resources");

        }
    }

    /// <summary>
    /// Waits in scaled game time before choosing the scene.
    /// </summary>
    IEnumerator delayedLoadScene(float delay, string s){
        yield return new WaitForSeconds (delay);
        startTutorialOrBattle(s);
    }

    /// <summary>
    /// Each mission is paired with a comic key in gm.messageSeen. For example, "OctoPort" without
    /// "Comic4" loads MissionComics instead of the battle. Since currentMission holds a single
    /// value, at most one branch matches. "TheFirstSiegeHard" has no comic check, so it always goes
    /// straight to battle.
    /// </summary>
    void startTutorialOrBattle(string s){
        bool pass = true;
        if(gm.currentMission == "FightClub" & !gm.messageSeen.Contains("Comic1")){
            pass = false;
            sl.LoadSceneAsync("missioncomics", "MissionComics");
        }
        if(gm.currentMission == "GrandChase" & !gm.messageSeen.Contains("Comic2")){
            pass = false;
            sl.LoadSceneAsync("missioncomics", "MissionComics");
        }
        if(gm.currentMission == "StreetRiot" & !gm.messageSeen.Contains("Comic3")){
            pass = false;
            sl.LoadSceneAsync("missioncomics", "MissionComics");
        }
        if(gm.currentMission == "OctoPort" & !gm.messageSeen.Contains("Comic4")){
            pass = false;
            sl.LoadSceneAsync("missioncomics", "MissionComics");
        }
        if(gm.currentMission == "DeepBelow" & !gm.messageSeen.Contains("Comic5")){
            pass = false;
            sl.LoadSceneAsync("missioncomics", "MissionComics");
        }
        if(gm.currentMission == "SuicideBorderline" & !gm.messageSeen.Contains("Comic6")){
            pass = false;
            sl.LoadSceneAsync("missioncomics", "MissionComics");
        }
        if(gm.currentMission == "Origins" & !gm.messageSeen.Contains("Comic7")){
            pass = false;
            sl.LoadSceneAsync("missioncomics", "MissionComics");
        }
        if(gm.currentMission == "PrisonBreak" & !gm.messageSeen.Contains("Comic8")){
            pass = false;
            sl.LoadSceneAsync("missioncomics", "MissionComics");
        }
        if(gm.currentMission == "RoyalCasino" & !gm.messageSeen.Contains("Comic9")){
            pass = false;
            sl.LoadSceneAsync("missioncomics", "MissionComics");
        }
        if(gm.currentMission == "AboveTheSky" & !gm.messageSeen.Contains("Comic10")){
            pass = false;
            sl.LoadSceneAsync("missioncomics", "MissionComics");
        }
        if(gm.currentMission == "TheFirstSiege" & !gm.messageSeen.Contains("Comic12")){
            pass = false;
            sl.LoadSceneAsync("missioncomics", "MissionComics");
        }
        if(pass) {
            sl.LoadSceneAsync("battle", "Battle"); // go to next scene
        }
    }
}  //close class
