/*
 * Plays the player's entry animation when the Battle scene loads and starts the battle 1.5 seconds
 * later, with the entry clip chosen by the current mission.
 */
using UnityEngine;
using System.Collections;
using Spine;
using Spine.Unity;

public class PlayerWalkOn : MonoBehaviour
{
    bool isRidingIn;
    public SkeletonAnimation skeletonAnim;
    PlayerAnimationController pac;
    WaveManager wm;
    GameManager gm;
    string scene;

    void Start(){
        pac = GetComponent<PlayerAnimationController>();
        gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
    }
   

    void OnLevelWasLoaded(){


        if (Application.loadedLevelName == "Battle")
        {
            battleEntrance();
        }

    }

    /// <summary>
    /// The WaveManager is found by object name before the delayed call is scheduled, so
    /// delayedMethod can use it when the delay ends.
    /// </summary>
    public void battleEntrance(){
        wm = GameObject.Find("WaveManager").GetComponent<WaveManager>();
        StartCoroutine(delayedMethod(1.5f));

        if (gm.currentMission == "DeepBelow"){
            pac.setAnimation("entering2");
        } else if (gm.currentMission == "AboveTheSky"){
            pac.setAnimation("entering3");
        } else {
            pac.setAnimation("entering");
        }
    }

    IEnumerator delayedMethod(float delay) {
        yield return new WaitForSeconds(delay);
        wm.startBattle();
    }


}
