/*
 * Runs up to eight fighter animations in endless loops of random attacks. Start reads the player's
 * fighter count. Each fighter numbered at or below that count gets its own coroutine, and the rest
 * are deactivated. Each coroutine waits a random time taken from the player's min and max speeds,
 * tells its fighter to attack, then starts a fresh copy of itself.
 */
using UnityEngine;
using System.Collections;
using Spine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System;
using AssetBundles;
using Spine.Unity;

public class SoulFighters : MonoBehaviour
{
    public SoulFightersAnimationController fighter1;
    public SoulFightersAnimationController fighter2;
    public SoulFightersAnimationController fighter3;
    public SoulFightersAnimationController fighter4;
    public SoulFightersAnimationController fighter5;
    public SoulFightersAnimationController fighter6;
    public SoulFightersAnimationController fighter7;
    public SoulFightersAnimationController fighter8;

    public AudioManager am;

    Player p;

    // Use this for initialization
    void Start ()
    {
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();

        setupSoulFighters();
    }

    void setupSoulFighters()
    {
        // With soulFightersQTY of 3, fighters 1 to 3 get coroutines and fighters 4 to 8 are
        // deactivated; counts above 8 act like 8.
        if (p.soulFightersQTY >= 1)
        {
            StartCoroutine(nextHit(1));
        }
        else
        {
            fighter1.gameObject.SetActive(false);
        }

        if (p.soulFightersQTY >= 2)
        {
            StartCoroutine(nextHit(2));
        }
        else
        {
            fighter2.gameObject.SetActive(false);
        }

        if (p.soulFightersQTY >= 3)
        {
            StartCoroutine(nextHit(3));
        }
        else
        {
            fighter3.gameObject.SetActive(false);
        }

        if (p.soulFightersQTY >= 4)
        {
            StartCoroutine(nextHit(4));
        }
        else
        {
            fighter4.gameObject.SetActive(false);
        }

        if (p.soulFightersQTY >= 5)
        {
            StartCoroutine(nextHit(5));
        }
        else
        {
            fighter5.gameObject.SetActive(false);
        }

        if (p.soulFightersQTY >= 6)
        {
            StartCoroutine(nextHit(6));
        }
        else
        {
            fighter6.gameObject.SetActive(false);
        }

        if (p.soulFightersQTY >= 7)
        {
            StartCoroutine(nextHit(7));
        }
        else
        {
            fighter7.gameObject.SetActive(false);
        }

        if (p.soulFightersQTY >= 8)
        {
            StartCoroutine(nextHit(8));
        }
        else
        {
            fighter8.gameObject.SetActive(false);
        }
    }

    IEnumerator nextHit(int fighterNumber)
    {
        // Float Random.Range includes both ends, so with min 2 and max 4 the wait falls between 2
        // and 5 seconds.
        float randomWait = UnityEngine.Random.Range(p.soulFightersMinSpeed, p.soulFightersMaxSpeed + 1);
        yield return new WaitForSeconds(randomWait);

        if (fighterNumber == 1) { fighter1.setAttack(); }
        if (fighterNumber == 2) { fighter2.setAttack(); }
        if (fighterNumber == 3) { fighter3.setAttack(); }
        if (fighterNumber == 4) { fighter4.setAttack(); }
        if (fighterNumber == 5) { fighter5.setAttack(); }
        if (fighterNumber == 6) { fighter6.setAttack(); }
        if (fighterNumber == 7) { fighter7.setAttack(); }
        if (fighterNumber == 8) { fighter8.setAttack(); }

        // Each cycle starts a new coroutine instead of looping; the chain ends only when this
        // GameObject is deactivated or destroyed.
        StartCoroutine(nextHit(fighterNumber));
    }
}
