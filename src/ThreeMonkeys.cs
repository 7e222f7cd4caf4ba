/*
 * Triggers the three-monkey animation on request, with a cooldown. nextHit does nothing while
 * isCool is false. Otherwise it starts a cooldown of the player's monkey-speed seconds and passes
 * a random attack number from 1 to 3 to the animation controller, which shoots the souls itself.
 */
using UnityEngine;
using System.Collections;
using Spine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System;
using AssetBundles;
using Spine.Unity;

public class ThreeMonkeys : MonoBehaviour
{
    private static ThreeMonkeys _instance;
    public static ThreeMonkeys Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<ThreeMonkeys>();
            }
            return _instance;
        }
    }

    public bool isCool = true;

    public ThreeMonkeysAnimationController monkeys;

    public AudioManager am;

    Player p;

    // Use this for initialization
    void Start ()
    {
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
    }

    public void nextHit()
    {
        if (isCool)
        {
            // Started first, so isCool is already false when setAttack runs.
            StartCoroutine(delayedCoolDown(p.threeMonkeysSpeed));

            // The upper bound is exclusive, so attackIndex is 1, 2 or 3.
            int attackIndex = UnityEngine.Random.Range(1, 4);
            monkeys.setAttack(attackIndex);
        }
    }

    IEnumerator delayedCoolDown(float delay)
    {
        isCool = false;
        yield return new WaitForSeconds(delay);
        isCool = true;
    }
}
