/*
 * Keeps the pot's Spine skeleton frozen except briefly after a hit: animation is switched off 0.1
 * seconds after start, and each hit switches it on and schedules switching it off again 0.5
 * seconds later.
 */
using UnityEngine;
using System.Collections;
using AssetBundles;
using Spine;
using Spine.Unity;

public class PotAnimationController : MonoBehaviour
{
    public enum Animations
    {
        hit,

    }

    [SpineAnimation("", "skeletonAnimation")]
    string hitName = "4";

    public Transform graphicsRoot;

    public SkeletonAnimation skeletonAnimation;

    bool isCool = true;
    public string nextAnimation;
    bool isDying;

    void Start()
    {
        StartCoroutine(delayedAnimationDisable(0.1f));
    }

    public void setAnimation(Animations a){
        switch (a){
            case Animations.hit:
                skeletonAnimation.enabled = true;
                StartCoroutine(delayedAnimationDisable(0.5f));
                break;
        }
    }



    IEnumerator delayedAnimationDisable(float delay) {
        yield return new WaitForSeconds(delay);
        skeletonAnimation.enabled = false;
    }

}
