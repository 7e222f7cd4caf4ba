/*
 * Checks Spine timeline maths on a one-bone skeleton built in code. OneBone sets the setup
 * rotation and scale. Each test applies a timeline before, on, between and after its keys, with a
 * mixing alpha. The last test wires a scale timeline into a SkeletonRenderer and checks that
 * SpineGauge samples it at the fill value.
 */
using Spine;
using UnityEngine;
using Xunit;

public class SpineTests : GameTest
{
	static Skeleton OneBone(float rotation, float scale)
	{
		SkeletonData data = new SkeletonData();
		data.bones.Add(new BoneData("bone") { rotation = rotation, scaleX = scale, scaleY = scale });
		return new Skeleton(data);
	}

	[Fact]
	public void ScaleTimelineMultipliesTheSetupScaleAtBetweenAndAfterItsFrames()
	{
		Skeleton skeleton = OneBone(0, 2);
		Bone bone = skeleton.bones.Items[0];
		ScaleTimeline t = new ScaleTimeline(3);
		t.SetFrame(0, 0.5f, 1, 1);
		t.SetFrame(1, 1.5f, 2, 3);
		t.SetFrame(2, 2.5f, 0.5f, 0.5f);
		bone.scaleX = 7;
		// Before the first key nothing is applied, so the 7 survives. At time 1.0, halfway between
		// keys (1, 1) and (2, 3), the values (1.5, 2) times the setup scale 2 give (3, 4).
		t.Apply(skeleton, 0, 0.25f, null, 1);
		Assert.Equal(7f, bone.scaleX);
		t.Apply(skeleton, 0, 0.5f, null, 1);
		Assert.Equal((2f, 2f), (bone.scaleX, bone.scaleY));
		t.Apply(skeleton, 0, 1f, null, 1);
		Assert.Equal((3f, 4f), (bone.scaleX, bone.scaleY));
		t.Apply(skeleton, 0, 2f, null, 1);
		Assert.Equal((2.5f, 3.5f), (bone.scaleX, bone.scaleY));
		// Past the last key the target is 0.5 times 2, which is (1, 1). Alpha 0.5 moves halfway
		// from (2.5, 3.5), giving (1.75, 2.25).
		t.Apply(skeleton, 0, 3f, null, 0.5f);
		Assert.Equal((1.75f, 2.25f), (bone.scaleX, bone.scaleY));
	}

	[Fact]
	public void RotateTimelineTurnsTheShortWayAtBetweenAndAfterItsFrames()
	{
		Skeleton skeleton = OneBone(10, 1);
		Bone bone = skeleton.bones.Items[0];
		RotateTimeline t = new RotateTimeline(2) { BoneIndex = 0 };
		t.SetFrame(0, 0, 20);
		t.SetFrame(1, 1, 340);
		t.Apply(skeleton, 0, 0, null, 1);
		// Key values are added to the setup 10, so 10 + 20 = 30. From 20 to 340 the short way runs
		// through 0, with 340 read as -20, so halfway is 0 and the bone shows 10.
		Assert.Equal(30f, bone.rotation);
		t.Apply(skeleton, 0, 0.5f, null, 1);
		Assert.Equal(10f, bone.rotation);
		t.Apply(skeleton, 0, 2, null, 1);
		Assert.Equal(-10f, bone.rotation);
		// After the end the target is 10 - 20 = -10. Alpha 0.5 takes the bone halfway from -10 to
		// 10, reaching 0.
		t.Apply(skeleton, 0, 0.5f, null, 0.5f);
		Assert.Equal(0f, bone.rotation);
	}

	[Fact]
	public void SpineGaugeAppliesItsAnimationAtTheFillPoint()
	{
		GameObject go = new GameObject("Gauge");
		SkeletonRenderer renderer = go.AddComponent<SkeletonRenderer>();
		renderer.skeletonDataAsset = new Spine.Unity.SkeletonDataAsset();
		renderer.skeletonDataAsset.data.bones.Add(new BoneData("fill"));
		ScaleTimeline fill = new ScaleTimeline(2);
		fill.SetFrame(0, 0, 0, 1);
		fill.SetFrame(1, 1, 1, 1);
		renderer.skeletonDataAsset.data.Declare("Fill", 1).timelines.Add(fill);
		SpineGauge gauge = go.AddComponent<SpineGauge>();
		gauge.fillAnimationName = "Fill";
		gauge.fill = 0.25f;
		Run("frames 2");
		Assert.Equal(0.25f, renderer.skeleton.bones.Items[0].scaleX);
	}
}
