/*
 * Keyframed Spine bone scale read as time, x, y triples; Apply multiplies the bone's setup scale
 * by the keyed factors and blends toward the result by alpha.
 */
namespace Spine
{
	public class ScaleTimeline : TranslateTimeline
	{
		public ScaleTimeline (int frameCount) : base(frameCount)
		{
		}

		public override void Apply (Skeleton skeleton, float lastTime, float time, ExposedList<Event> firedEvents, float alpha)
		{
			float[] frames = this.frames;
			if (time < frames [0]) {
				return; // Time is before first frame.
			}

			Bone bone = skeleton.bones.Items [this.boneIndex];
			if (time >= frames [frames.Length - 3]) { // Time is after last frame.
				// Keyed values are factors of the setup scale: a setup scaleX of 2 with a last key
				// of 1.5 targets 3, and alpha 0.5 moves the bone halfway there.
				bone.scaleX += (bone.data.scaleX * frames [frames.Length - 2] - bone.scaleX) * alpha;
				bone.scaleY += (bone.data.scaleY * frames [frames.Length - 1] - bone.scaleY) * alpha;
				return;
			}

			// Interpolate between the last frame and the current frame.
			int frameIndex = Animation.binarySearch (frames, time, 3);
			float lastFrameX = frames [frameIndex - 2];
			float lastFrameY = frames [frameIndex - 1];
			float frameTime = frames [frameIndex];
			// frameIndex - 3 is the previous key's time, so percent runs from 0 at the previous
			// key to 1 at this one.
			float percent = 1 - (time - frameTime) / (frames [frameIndex - 3] - frameTime);
			percent = GetCurvePercent (frameIndex / 3 - 1, percent < 0 ? 0 : (percent > 1 ? 1 : percent));

			bone.scaleX += (bone.data.scaleX * (lastFrameX + (frames [frameIndex + 1] - lastFrameX) * percent) - bone.scaleX) * alpha;
			bone.scaleY += (bone.data.scaleY * (lastFrameY + (frames [frameIndex + 2] - lastFrameY) * percent) - bone.scaleY) * alpha;
		}
	}
}
