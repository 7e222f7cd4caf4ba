/*
 * Logs Spine events and track endings for the attached SkeletonAnimation. It plays a jump followed
 * by a looping run, once on start and again on each mouse click.
 */
using UnityEngine;
using Spine;


public class Spineboy : MonoBehaviour {
	SkeletonAnimation skeletonAnimation;
    static Spine.AnimationState.StartEndDelegate fx;

	// Use this for initialization
	public void Start () {
		skeletonAnimation = GetComponent<SkeletonAnimation>();
		skeletonAnimation.state.Event += Event;

        Spine.AnimationState.StartEndDelegate startfunction =
        (Spine.AnimationState state, int trackIndex) => { Debug.Log("start: " + state.GetCurrent(trackIndex)); };
        skeletonAnimation.state.End += startfunction;

        // Jump is queued on track 0 two seconds after whatever is current, and run follows it with
        // no delay and loops.
        skeletonAnimation.state.AddAnimation (0, "jump", false, 2);
		skeletonAnimation.state.AddAnimation (0, "run", true, 0);
	}

	public void Event  (Spine.AnimationState state, int trackIndex, Spine.Event e) {
		Debug.Log(trackIndex + " " + state.GetCurrent(trackIndex) + ": event " + e+", "+e.Int);
	}
	
	public void OnMouseDown () {
		// SetAnimation replaces the current entry at once, unlike the queued start sequence.
		skeletonAnimation.state.SetAnimation(0, "jump", false);
		skeletonAnimation.state.AddAnimation(0, "run", true, 0);
	}

}
