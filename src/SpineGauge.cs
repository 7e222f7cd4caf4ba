/*
 * Poses a Spine skeleton from a 0 to 1 fill value by sampling a chosen animation, in edit mode as
 * well as in play mode.
 */
using UnityEngine;
using Spine;

/// <summary>
/// A basic implementation of how a level gauge could be set up in Spine.</summary>
[ExecuteInEditMode]
[RequireComponent(typeof(SkeletonRenderer))]
public class SpineGauge : MonoBehaviour {

	[Range(0, 1)]
	public float fill = 1;
	[SpineAnimation("", "")]
	public string fillAnimationName;
	Spine.Animation fillAnimation;

	SkeletonRenderer skeletonRenderer;

	void Start () {
		skeletonRenderer = GetComponent<SkeletonRenderer>();
	}

	void Update () {
		var skeleton = skeletonRenderer.skeleton;
		if (skeleton == null) return;

		// The animation is looked up once and cached; while the name is not found, the lookup is
		// retried each frame.
		if (fillAnimation == null) {
			fillAnimation = skeleton.Data.FindAnimation(fillAnimationName);
			if (fillAnimation == null) return;
		}

		// Poses the skeleton at time fill, so a fill of 0.5 shows the animation as it is at half a
		// second.
		fillAnimation.Apply(skeleton, 0, fill, false, null);
		skeleton.Update(Time.deltaTime);
		skeleton.UpdateWorldTransform();
	}
}
