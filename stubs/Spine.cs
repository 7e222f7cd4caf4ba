// Stand-in for the Spine runtime (namespace Spine) and the spine-unity components
// (SkeletonRenderer, SkeletonAnimation, SpriteAttacher, SpineAnimationAttribute in the global
// namespace; SkeletonDataAsset in Spine.Unity). Skeleton data is art: by default it is a blank
// placeholder whose animations are found by name, last one second and key no events; a
// placeholder may declare animations with their duration and keyed events.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Spine
{
	public class ExposedList<T>
	{
		public T[] Items = new T[0];
		public int Count;
		public void Add(T item)
		{
			if (Count == Items.Length) Array.Resize(ref Items, Math.Max(4, Count * 2));
			Items[Count++] = item;
		}
		public void Clear() { Count = 0; }
	}

	public class BoneData
	{
		public float rotation, scaleX = 1, scaleY = 1;
		/// <summary>
		/// The name is dropped here; Spine's BoneData keeps it as its Name.
		/// </summary>
		public BoneData(string name) { }
	}

	public class Bone
	{
		public BoneData data;
		public float rotation, scaleX, scaleY;
		public Bone(BoneData data) { this.data = data; rotation = data.rotation; scaleX = data.scaleX; scaleY = data.scaleY; }
	}

	public class Slot { }

	public class EventData
	{
		public string name;
		public int Int;
		public EventData(string name) { this.name = name; }
	}

	public class Event
	{
		public EventData Data { get; private set; }
		public float Time { get; private set; }
		public int Int { get { return Data.Int; } }
		public Event(float time, EventData data) { Time = time; Data = data; }
		public override string ToString() { return Data.name; }
	}

	public abstract class Timeline
	{
		public abstract void Apply(Skeleton skeleton, float lastTime, float time, ExposedList<Event> firedEvents, float alpha);
	}

	/// <summary>Eases the percent between two frames; no curve is set here, so each segment is linear.</summary>
	public abstract class CurveTimeline : Timeline
	{
		public CurveTimeline(int frameCount) { }
		public float GetCurvePercent(int frameIndex, float percent) { return percent; }
	}

	/// <summary>Frames are (time, x, y) triples; the subclasses apply them.</summary>
	public abstract class TranslateTimeline : CurveTimeline
	{
		public int boneIndex;
		public float[] frames;
		public TranslateTimeline(int frameCount) : base(frameCount) { frames = new float[frameCount * 3]; }
		public void SetFrame(int frameIndex, float time, float x, float y)
		{
			frameIndex *= 3;
			frames[frameIndex] = time; frames[frameIndex + 1] = x; frames[frameIndex + 2] = y;
		}
	}

	/// <summary>Fires the keyed events whose time falls in (lastTime, time].</summary>
	public class EventTimeline : Timeline
	{
		public readonly List<Event> events = new List<Event>();
		public override void Apply(Skeleton skeleton, float lastTime, float time, ExposedList<Event> firedEvents, float alpha)
		{
			if (firedEvents == null) return;
			foreach (Event e in events)
				if (e.Time > lastTime && e.Time <= time) firedEvents.Add(e);
		}
	}

	public class Animation
	{
		public string name;
		public float duration;
		public readonly List<Timeline> timelines = new List<Timeline>();
		public Animation(string name, float duration) { this.name = name; this.duration = duration; }

		/// <summary>Declares an event keyed at a time of this animation.</summary>
		public Animation Key(float time, string eventName)
		{
			EventTimeline t = timelines.OfType<EventTimeline>().FirstOrDefault();
			if (t == null) { t = new EventTimeline(); timelines.Add(t); }
			t.events.Add(new Event(time, new EventData(eventName)));
			return this;
		}

		public void Apply(Skeleton skeleton, float lastTime, float time, bool loop, ExposedList<Event> events)
		{
			if (loop && duration != 0) { time %= duration; if (lastTime > 0) lastTime %= duration; }
			foreach (Timeline t in timelines) t.Apply(skeleton, lastTime, time, events, 1);
		}

		/// <summary>The index of the first frame whose time is above target, with frames step values apart.</summary>
		public static int binarySearch(float[] values, float target, int step)
		{
			int low = 0, high = values.Length / step - 2;
			if (high == 0) return step;
			int current = high >> 1;
			while (true)
			{
				if (values[(current + 1) * step] <= target) low = current + 1;
				else high = current;
				if (low == high) return (low + 1) * step;
				current = (low + high) >> 1;
			}
		}
	}

	public class SkeletonData
	{
		public readonly List<Animation> animations = new List<Animation>();
		public readonly List<BoneData> bones = new List<BoneData>();
		/// <summary>A blank placeholder makes a one-second animation with no keys for any name it is asked for.</summary>
		public Animation FindAnimation(string name)
		{
			Animation a = animations.FirstOrDefault(x => x.name == name);
			if (a == null && !string.IsNullOrEmpty(name)) { a = new Animation(name, 1f); animations.Add(a); }
			return a;
		}
		public Animation Declare(string name, float duration)
		{
			Animation a = animations.FirstOrDefault(x => x.name == name);
			if (a == null) { a = new Animation(name, duration); animations.Add(a); }
			a.duration = duration;
			return a;
		}
	}

	public class Skeleton
	{
		public SkeletonData Data { get; private set; }
		public ExposedList<Bone> bones = new ExposedList<Bone>();
		public string skinName;
		public readonly Dictionary<string, string> attachments = new Dictionary<string, string>();
		public Skeleton(SkeletonData data)
		{
			Data = data;
			foreach (BoneData b in data.bones) bones.Add(new Bone(b));
		}
		/// <summary>
		/// Only the name is recorded; Spine looks the skin up in the skeleton's data and throws
		/// when none has that name.
		/// </summary>
		public void SetSkin(string name) { skinName = name; }
		/// <summary>
		/// Any pair is recorded; Spine throws when the slot or the attachment is not found.
		/// </summary>
		public void SetAttachment(string slotName, string attachmentName) { attachments[slotName] = attachmentName; }
		/// <summary>
		/// Does nothing here, unlike Spine, where it advances the skeleton's time.
		/// </summary>
		public void Update(float delta) { }
		/// <summary>
		/// Computes nothing here; Spine works out each bone's world transform from its parent.
		/// </summary>
		public void UpdateWorldTransform() { }
	}

	public class TrackEntry
	{
		public Animation Animation { get; internal set; }
		public bool Loop { get; set; }
		public float Time { get; set; }
		public float Delay { get; internal set; }
		internal float lastTime;
		internal bool begun;
		internal TrackEntry next;
		public override string ToString() { return Animation == null ? "<none>" : Animation.name; }
	}

	public class AnimationState
	{
		public delegate void StartEndDelegate(AnimationState state, int trackIndex);
		public delegate void EventDelegate(AnimationState state, int trackIndex, Event e);
		public event StartEndDelegate End;
		public event EventDelegate Event;

		readonly SkeletonData data;
		readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();
		public AnimationState(SkeletonData data) { this.data = data; }

		Animation Find(string name)
		{
			Animation a = data.FindAnimation(name);
			if (a == null) throw new ArgumentException("Animation not found: " + name);
			return a;
		}

		public TrackEntry GetCurrent(int trackIndex) { return tracks.TryGetValue(trackIndex, out TrackEntry e) ? e : null; }

		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
		{
			TrackEntry entry = new TrackEntry { Animation = Find(animationName), Loop = loop };
			SetCurrent(trackIndex, entry);
			return entry;
		}

		public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
		{
			TrackEntry entry = new TrackEntry { Animation = Find(animationName), Loop = loop };
			TrackEntry last = GetCurrent(trackIndex);
			if (last == null) { entry.Delay = delay; SetCurrent(trackIndex, entry); return entry; }
			while (last.next != null) last = last.next;
			last.next = entry;
			entry.Delay = delay <= 0 ? Math.Max(0, last.Animation.duration + delay) : delay;
			return entry;
		}

		internal void ClearTrack(int trackIndex)
		{
			TrackEntry current = GetCurrent(trackIndex);
			if (current == null) return;
			tracks.Remove(trackIndex);
			End?.Invoke(this, trackIndex);
		}

		void SetCurrent(int trackIndex, TrackEntry entry)
		{
			if (GetCurrent(trackIndex) != null) End?.Invoke(this, trackIndex);
			tracks[trackIndex] = entry;
		}

		/// <summary>Moves every track on by delta seconds: queued entries start after their delay,
		/// keyed events fire.</summary>
		public void Update(float delta)
		{
			foreach (int trackIndex in tracks.Keys.ToList())
			{
				TrackEntry current = GetCurrent(trackIndex);
				if (current == null) continue;
				current.lastTime = current.begun ? current.Time : -1e-6f;
				current.begun = true;
				current.Time += delta;
				if (current.next != null && current.Time >= current.next.Delay)
				{
					TrackEntry next = current.next;
					next.Time = current.Time - next.Delay;
					next.lastTime = -1e-6f;
					next.begun = true;
					SetCurrent(trackIndex, next);
					current = next;
				}
				Animation a = current.Animation;
				float from = current.lastTime, to = current.Time, d = a.duration;
				List<(float at, Event e)> fired = new List<(float, Event)>();
				foreach (Event e in a.timelines.OfType<EventTimeline>().SelectMany(t => t.events))
				{
					if (current.Loop && d > 0)
					{
						for (int k = Math.Max(0, (int)Math.Floor(from / d)); k * d + e.Time <= to; k++)
							if (k * d + e.Time > from) fired.Add((k * d + e.Time, e));
					}
					else if (e.Time > from && e.Time <= to) fired.Add((e.Time, e));
				}
				foreach (var f in fired.OrderBy(f => f.at)) Event?.Invoke(this, trackIndex, f.e);
			}
		}
	}
}

namespace Spine.Unity
{
	/// <summary>Holds the skeleton data (a blank placeholder unless the host declares one).</summary>
	public class SkeletonDataAsset : UnityEngine.Object
	{
		public Spine.SkeletonData data = new Spine.SkeletonData();
		public Spine.SkeletonData GetSkeletonData(bool quiet) { return data; }
	}
}

public class SkeletonRenderer : MonoBehaviour
{
	public Spine.Unity.SkeletonDataAsset skeletonDataAsset;
	Spine.Skeleton skeletonValue;
	protected Spine.SkeletonData Data
	{
		get
		{
			if (skeletonDataAsset == null) skeletonDataAsset = new Spine.Unity.SkeletonDataAsset();
			return skeletonDataAsset.GetSkeletonData(false);
		}
	}
	public Spine.Skeleton skeleton { get { return skeletonValue ?? (skeletonValue = new Spine.Skeleton(Data)); } }
}

public class SkeletonAnimation : SkeletonRenderer
{
	public bool loop;
	Spine.AnimationState stateValue;
	public Spine.AnimationState state { get { return stateValue ?? (stateValue = new Spine.AnimationState(Data)); } }

	/// <summary>The clip on track 0. Setting a new name plays it with the current loop flag; the same name again does nothing.</summary>
	public string AnimationName
	{
		get { Spine.TrackEntry e = state.GetCurrent(0); return e == null ? null : e.Animation.name; }
		set
		{
			if (value == AnimationName) return;
			if (string.IsNullOrEmpty(value)) state.ClearTrack(0);
			else state.SetAnimation(0, value, loop);
		}
	}

	/// <summary>
	/// Only the animation state moves on here; spine-unity's SkeletonAnimation also applies the
	/// state to the skeleton each frame, so no bone is ever posed in this stub.
	/// </summary>
	void Update() { state.Update(Time.deltaTime); }
}

public class SpriteAttacher : MonoBehaviour { }

[AttributeUsage(AttributeTargets.Field)]
public class SpineAnimation : Attribute
{
	/// <summary>
	/// Both arguments are ignored here; spine-unity's attribute keeps them to filter the animation
	/// names its inspector offers.
	/// </summary>
	public SpineAnimation(string startsWith = "", string dataField = "") { }
}
