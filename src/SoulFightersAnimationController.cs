/*
 * Animates one Spine fighter that is either on the ground or flying. setAttack picks the flying
 * attack, or one of four ground attacks at random. setAnimation maps the choice to an animation
 * name and ignores choices that don't fit the current mode. The skeleton's OnHit event shoots
 * souls from the pot, one per owned fighter, and its OnComplete event returns a finished attack to
 * the matching idle. Start finds the player and audio manager, and hitPot needs the player to be
 * found first.
 */
using UnityEngine;
using Spine;
using UnityEngine.SceneManagement;
using System;
using AssetBundles;
using Spine.Unity;

public class SoulFightersAnimationController : MonoBehaviour
{
    /// <summary>
    /// Selects the animation set: the names starting with 2_ when true, the names starting with 1_
    /// when false.
    /// </summary>
    public bool isFlying;

    [SpineAnimation("", "skeletonAnimation")]
    string idleName = "1_idle";
    [SpineAnimation("", "skeletonAnimation")]
    string attack1Name = "1_attack1";
    [SpineAnimation("", "skeletonAnimation")]
    string attack2Name = "1_attack2";
    [SpineAnimation("", "skeletonAnimation")]
    string attack3Name = "1_attack3";
    [SpineAnimation("", "skeletonAnimation")]
    string attack4Name = "1_attack4";
    [SpineAnimation("", "skeletonAnimation")]
    string flyingIdleName = "2_idle";
    [SpineAnimation("", "skeletonAnimation")]
    string flyingAttackName = "2_attack1";

    AudioManager am;

    public enum Animations
    {
        idle,
        attack1,
        attack2,
        attack3,
        attack4,
        flyingIdle,
        flyingAttack
    }

    public SkeletonAnimation skeletonAnimation;

    // Use this for initialization
    void Start ()
    {
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();

        skeletonAnimation.state.Event += OnEvent;
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
    }

    void OnEvent(Spine.AnimationState state, int trackIndex, Spine.Event e)
    {
        if (e.Data.name == "OnComplete")
        {
            // The cases compare literal names, so they must stay equal to the field values above.
            // 2_attack1 returns to the flying idle, and the four ground attacks return to the
            // ground idle.
            switch (skeletonAnimation.AnimationName)
            {
                case "2_attack1":
                    skeletonAnimation.AnimationName = flyingIdleName;
                    break;
                case "1_attack1":
                    skeletonAnimation.AnimationName = idleName;
                    break;
                case "1_attack2":
                    skeletonAnimation.AnimationName = idleName;
                    break;
                case "1_attack3":
                    skeletonAnimation.AnimationName = idleName;
                    break;
                case "1_attack4":
                    skeletonAnimation.AnimationName = idleName;
                    break;
            }
        }

        // Souls are released when the animation reaches its hit event, not when setAttack is
        // called.
        if (e.Data.name == "OnHit")
        {
            hitPot();
        }
    }

    public void setLayer(int i)
    {
        GetComponentInChildren<MeshRenderer>().sortingOrder = i;
    }

    public void setAnimation(Animations a)
    {
        // Only flying animations are set while isFlying is true, and only ground attacks
        // otherwise; asking for attack2 while flying changes nothing. The ground idle is never set
        // here; it comes back only through OnEvent.
        if (isFlying)
        {
            switch (a)
            {
                case Animations.flyingAttack:
                    skeletonAnimation.AnimationName = flyingAttackName;
                    break;
                case Animations.flyingIdle:
                    skeletonAnimation.AnimationName = flyingIdleName;
                    break;
            }
        }

        if (!isFlying)
        {
            switch (a)
            {
                case Animations.attack1:
                    skeletonAnimation.AnimationName = attack1Name;
                    break;
                case Animations.attack2:
                    skeletonAnimation.AnimationName = attack2Name;
                    break;
                case Animations.attack3:
                    skeletonAnimation.AnimationName = attack3Name;
                    break;
                case Animations.attack4:
                    skeletonAnimation.AnimationName = attack4Name;
                    break;
            }
        }
    }
    Player p;
    public ClickManager_Resources cmr;

    public void setAttack()
    {
        if (isFlying)
        {
            setAnimation(Animations.flyingAttack);
        }
        if (!isFlying)
        {
            // The upper bound is exclusive, so i is 1 to 4, one value per ground attack.
            int i = UnityEngine.Random.Range(1, 5);
            switch (i)
            {
                case 1:
                    setAnimation(Animations.attack1);
                    break;
                case 2:
                    setAnimation(Animations.attack2);
                    break;
                case 3:
                    setAnimation(Animations.attack3);
                    break;
                case 4:
                    setAnimation(Animations.attack4);
                    break;
            }
        }
    }

    void hitPot()
    {
        // Each hit event calls the pot soulFightersQTY times; with a count of 3, every hit makes 3
        // calls.
        for (int i = 0; i < p.soulFightersQTY; i++)
        {
            cmr.passiveSoulShootFromPot();
        }
    }

}
