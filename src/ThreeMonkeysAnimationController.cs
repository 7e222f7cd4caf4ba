/*
 * Plays one Spine skeleton for the monkeys. setAttack maps 1, 2 or 3 to an attack animation and
 * ignores any other number. The skeleton's OnHit event plays a punch and shoots one soul from the
 * pot per owned monkey. OnComplete sends any of the three attacks back to idle. Start must run
 * first, because it subscribes to the events and finds the player and audio manager.
 */
using UnityEngine;
using Spine;
using UnityEngine.SceneManagement;
using AssetBundles;
using Spine.Unity;

public class ThreeMonkeysAnimationController : MonoBehaviour
{
    //Spine
    [SpineAnimation("", "skeletonAnimation")]
    string idleName = "idle";
    [SpineAnimation("", "skeletonAnimation")]
    string attack1Name = "attack1";
    [SpineAnimation("", "skeletonAnimation")]
    string attack2Name = "attack2";
    [SpineAnimation("", "skeletonAnimation")]
    string attack3Name = "attack3";

    AudioManager am;

    public enum Animations
    {
        idle,
        attack1,
        attack2,
        attack3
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
            // The cases compare literal names, so they must keep matching the attack fields above.
            switch (skeletonAnimation.AnimationName)
            {
                case "attack1":
                    skeletonAnimation.AnimationName = idleName;
                    break;
                case "attack2":
                    skeletonAnimation.AnimationName = idleName;
                    break;
                case "attack3":
                    skeletonAnimation.AnimationName = idleName;
                    break;
            }
        }

        // Souls leave the pot on the animation's hit event rather than when the attack starts.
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
            case Animations.idle:
                skeletonAnimation.AnimationName = idleName;
                break;
        }
    }
    Player p;
    public ClickManager_Resources cmr;

    public void setAttack(int attackIndex)
    {
        switch (attackIndex)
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
        }
    }

    void hitPot()
    {
        am.playSound("Punch1");
        // With threeMonkeysQTY of 2, one hit shoots 2 souls, while the punch sound plays once.
        for (int i = 0; i < p.threeMonkeysQTY; i++)
        {
            cmr.soulShootFromPot();
        }
    }
}
