using UnityEngine;
using System.Collections;
using Spine.Unity;


/// <summary>
/// Shows the chest's Spine animation only briefly, then turns it off.
/// </summary>
public class chestAnimationController : MonoBehaviour {
	public string nextAnimation;
	public enum Animations
	{
		hit,
	}

	bool isDying;
	public Transform graphicsRoot;
	public SkeletonAnimation skeletonAnimation;
	bool isCool = true;

	[SpineAnimation(dataField:"skeletonAnimation")]
	string hitName = "1";

	void Start()
	{
		// Turns the animation off shortly after start, so the chest holds still until it is hit.
		StartCoroutine (delayedAnimationDisable (0.1f));
	}

	public void setAnimation(Animations a)
	{
		switch(a)
		{
		case Animations.hit:
			// Each hit runs the skeleton for half a second from that hit; the earlier pending
			// disable is stopped so it cannot cut the new hit short.
			skeletonAnimation.enabled = true;
			StopAllCoroutines ();
			StartCoroutine (delayedAnimationDisable (.5f));
			break;
		}
	}

	IEnumerator delayedAnimationDisable(float delay){
		yield return new WaitForSeconds (delay);
		skeletonAnimation.enabled = false;
	}
}
