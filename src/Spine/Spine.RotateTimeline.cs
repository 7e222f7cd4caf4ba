/*
 * Keyframed Spine bone rotation stored as time and angle pairs; Apply turns the bone toward its
 * setup rotation plus the keyed angle, blended by alpha, wrapping each difference into -180 to 180
 * so it turns the short way.
 */
namespace Spine
{
	public class RotateTimeline : CurveTimeline
	{
		public RotateTimeline (int frameCount) : base(frameCount)
		{
			// Two floats per key, so 3 keys use 6 slots.
			this.frames = new float[frameCount << 1];
		}

		public int BoneIndex {
			get {
				return this.boneIndex;
			}
			set {
				this.boneIndex = value;
			}
		}

		public float[] Frames {
			get {
				return this.frames;
			}
			set {
				this.frames = value;
			}
		}

		public void SetFrame (int frameIndex, float time, float angle)
		{
			frameIndex <<= 1;
			this.frames [frameIndex] = time;
			this.frames [frameIndex + 1] = angle;
		}

		public override void Apply (Skeleton skeleton, float lastTime, float time, ExposedList<Event> firedEvents, float alpha)
		{
			float[] frames = this.frames;
			if (time < frames [0]) {
				return; // Time is before first frame.
			}

			Bone bone = skeleton.bones.Items [this.boneIndex];
			float amount;
			if (time >= frames [frames.Length - 2]) { // Time is after last frame.
				amount = bone.data.rotation + frames [frames.Length - 1] - bone.rotation;
				while (amount > 180) {
					amount -= 360;
				}
				while (amount < -180) {
					amount += 360;
				}
				bone.rotation += amount * alpha;
				return;
			}

			// Interpolate between the last frame and the current frame.
			int frameIndex = Animation.binarySearch (frames, time, 2);
			float lastFrameValue = frames [frameIndex - 1];
			float frameTime = frames [frameIndex];
			// frameIndex is the time slot of the key after time, and PREV_FRAME_TIME steps back to
			// the key before it; keys at 0 and 1 with time 0.25 give 1 - (0.25 - 1) / (0 - 1) =
			// 0.25.
			float percent = 1 - (time - frameTime) / (frames [frameIndex + PREV_FRAME_TIME] - frameTime);
			percent = GetCurvePercent ((frameIndex >> 1) - 1, percent < 0 ? 0 : (percent > 1 ? 1 : percent));

			// After wrapping, keys of 170 and -170 differ by 20 rather than -340.
			amount = frames [frameIndex + FRAME_VALUE] - lastFrameValue;
			while (amount > 180) {
				amount -= 360;
			}
			while (amount < -180) {
				amount += 360;
			}
			amount = bone.data.rotation + (lastFrameValue + amount * percent) - bone.rotation;
			while (amount > 180) {
				amount -= 360;
			}
			while (amount < -180) {
				amount += 360;
			}
			bone.rotation += amount * alpha;
		}

		protected const int PREV_FRAME_TIME = -2;
		protected const int FRAME_VALUE = 1;
		internal int boneIndex = 0;
		internal float[] frames;
	}
}
