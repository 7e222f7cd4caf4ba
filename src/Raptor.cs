/*
 * On start, clears track 1 with the empty animation, then queues gungrab to play once after a
 * two-second delay.
 */
using UnityEngine;

public class Raptor : MonoBehaviour
{

    // Use this for initialization
    public void Start()
    {

        SkeletonAnimation skeletonAnimation = GetComponent<SkeletonAnimation>();
        skeletonAnimation.state.SetAnimation(1, "empty", false);
        skeletonAnimation.state.AddAnimation(1, "gungrab", false, 2);
    }
}
