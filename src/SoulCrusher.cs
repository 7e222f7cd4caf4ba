/*
 * Plays a Spine character that attacks when nextHit is called outside its cooldown. Each hit plays
 * one of two random attacks with a matching punch sound and fires one soul from the pot per owned
 * crusher. A cooldown coroutine clears isCool for the player's crusher-speed seconds, and calls in
 * that window do nothing. The skeleton's OnComplete event returns either attack to idle. Instance
 * finds the scene object on first use.
 */
using UnityEngine;
using System.Collections;
using Spine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System;
using AssetBundles;
using Spine.Unity;

public class SoulCrusher : MonoBehaviour
{
    private static SoulCrusher _instance;
    public static SoulCrusher Instance
    {
        get
        {
            if (_instance == null)
            {
                // The search runs only while the cache is empty; a destroyed object compares equal
                // to null in Unity, so the search runs again then.
                _instance = FindObjectOfType<SoulCrusher>();
            }
            return _instance;
        }
    }

    public bool isCool = true;

    //Spine
    public string nextAnimation;

    public Transform graphicsRoot;

    [SpineAnimation("", "skeletonAnimation")]
    string idleName = "idle";
    [SpineAnimation("", "skeletonAnimation")]
    string attack1Name = "attack1";
    [SpineAnimation("", "skeletonAnimation")]
    string attack2Name = "attack2";

    AudioManager am;

    public enum Animations
    {
        idle,
        attack1,
        attack2
    }

    public SkeletonAnimation skeletonAnimation;
    // Use this for initialization
    void Start()
    {
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();

        // OnEvent depends on this subscription; without it, attacks would never return to idle.
        skeletonAnimation.state.Event += OnEvent;
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
    }

    void OnEvent(Spine.AnimationState state, int trackIndex, Spine.Event e)
    {
        if (e.Data.name == "OnComplete")
        {
            switch (skeletonAnimation.AnimationName)
            {
                case "attack1":
                    skeletonAnimation.AnimationName = idleName;
                    break;
                case "attack2":
                    skeletonAnimation.AnimationName = idleName;
                    break;
            }
        }
    }

    public void setLayer(int i)
    {
        GetComponentInChildren<MeshRenderer>().sortingOrder = i;
    }

    public void setAnimation(Animations a)
    {
        switch (a)
        {
            case Animations.attack1:
                skeletonAnimation.AnimationName = attack1Name;
                am.playSound("Punch1");
                break;
            case Animations.attack2:
                skeletonAnimation.AnimationName = attack2Name;
                am.playSound("Punch2");
                break;
            case Animations.idle:
                skeletonAnimation.AnimationName = idleName;
                break;
        }
    }

    public ClickManager_Resources cmr;
    Player p;
    
    public void nextHit()
    {
        if (isCool)
        {
            // Integer Random.Range excludes its upper bound, so attackIndex is 1 or 2.
            int attackIndex = UnityEngine.Random.Range(1, 3);
            if (attackIndex == 1) { setAnimation(Animations.attack1); }
            if (attackIndex == 2) { setAnimation(Animations.attack2); }

            // With soulCrusherQTY of 3, three souls are shot per hit; with 0, the attack still
            // animates but shoots none.
            for (int i = 0; i < p.soulCrusherQTY; i++)
            {
                cmr.soulShootFromPot();
            }

            // StartCoroutine runs the coroutine up to its first yield at once, so isCool is
            // already false when nextHit returns.
            StartCoroutine(delayedCoolDown(p.soulCrusherSpeed));
        }
    }

    IEnumerator delayedCoolDown(float delay)
    {
        isCool = false;
        yield return new WaitForSeconds(delay);
        isCool = true;
    }

}
