// Stand-in for the Unity engine's built-in components (UnityEngine): camera, audio, renderers,
// animator, particles, a plain rigid body and box colliders with ray casts. They keep their
// values; nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>Draws one world unit per screen unit: a screen point maps to the world point with the same x and y.</summary>
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Live())
					if (go.tag == "MainCamera" && go.activeInHierarchy)
						foreach (Camera c in go.GetComponents<Camera>()) if (c.enabled) return c;
				return null;
			}
		}
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(new Vector3(p.x, p.y, transform.position.z), Vector3.forward); }
	}

	public class AudioListener : Behaviour { }
	public class AudioLowPassFilter : Behaviour { }

	/// <summary>Plays until Stop; a source that does not loop also stops once its clip's length has played.
	/// One set to play on awake (off unless set) starts when its object wakes.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public bool playOnAwake;
		bool playing;
		float startedAt;
		public bool isPlaying { get { return playing && (loop || clip == null || clip.length <= 0 || Time.unscaledTime - startedAt < clip.length); } }
		public void Play() { playing = true; startedAt = Time.unscaledTime; }
		public void Stop() { playing = false; }
	}

	public class Animator : Behaviour
	{
		public void SetTrigger(string name) { }
		public void CrossFade(string name, float duration) { }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}
	public class MeshRenderer : Renderer { }

	public class ParticleSystem : Component
	{
		public void Play() { }
		public void Stop() { }
	}

	/// <summary>A plain body: forces change its velocity, gravity pulls it, it stops on the first collider it meets.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public void AddForce(Vector3 force) { velocity += force * Engine.FrameTime; }
	}

	public class Collider : Behaviour
	{
		public virtual bool Contains(Vector3 p) { return false; }
		internal virtual float Front { get { return transform.position.z; } }
		internal virtual bool Overlaps(Collider other) { return false; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal Vector3 Min { get { Vector3 c = transform.position + center; Vector3 h = Vector3.Scale(size, transform.lossyScale) / 2; return c - new Vector3(Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z)); } }
		internal Vector3 Max { get { Vector3 c = transform.position + center; Vector3 h = Vector3.Scale(size, transform.lossyScale) / 2; return c + new Vector3(Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z)); } }
		public override bool Contains(Vector3 p) { Vector3 a = Min, b = Max; return p.x >= a.x && p.x <= b.x && p.y >= a.y && p.y <= b.y; }
		internal override float Front { get { return Min.z; } }
		internal override bool Overlaps(Collider other)
		{
			if (!(other is BoxCollider o)) return false;
			Vector3 a = Min, b = Max, c = o.Min, d = o.Max;
			return a.x <= d.x && b.x >= c.x && a.y <= d.y && b.y >= c.y;
		}
	}

	public class Collision
	{
		public Collider collider;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public static class Physics
	{
		static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();
		static readonly HashSet<Rigidbody> landed = new HashSet<Rigidbody>();
		internal static void Reset() { ignored.Clear(); landed.Clear(); }

		public static void IgnoreLayerCollision(int a, int b, bool ignore = true)
		{
			if (ignore) { ignored.Add((a, b)); ignored.Add((b, a)); } else { ignored.Remove((a, b)); ignored.Remove((b, a)); }
		}

		static IEnumerable<Collider> Colliders()
		{
			return Engine.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled);
		}

		/// <summary>Hits the nearest enabled collider whose box holds the ray's x and y.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
		{
			hit = default(RaycastHit);
			Collider best = Colliders().Where(c => c.Contains(ray.origin)).OrderBy(c => c.Front).FirstOrDefault();
			if (best == null) return false;
			hit = new RaycastHit { collider = best, point = new Vector3(ray.origin.x, ray.origin.y, best.Front) };
			return true;
		}

		/// <summary>Moves the free bodies one frame and sends OnCollisionEnter on their first contact.</summary>
		internal static void SendCollisions()
		{
			float dt = Time.deltaTime;
			List<Collider> all = Colliders().ToList();
			foreach (Rigidbody rb in Engine.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Rigidbody>()).ToList())
			{
				if (rb.isKinematic || landed.Contains(rb)) continue;
				rb.velocity += new Vector3(0, -9.81f * dt, 0);
				rb.transform.position += rb.velocity * dt;
				Collider own = rb.GetComponent<Collider>();
				if (own == null) continue;
				Collider other = all.FirstOrDefault(c => c.gameObject != rb.gameObject && !ignored.Contains((c.gameObject.layer, rb.gameObject.layer)) && own.Overlaps(c));
				if (other == null) continue;
				landed.Add(rb);
				rb.velocity = Vector3.zero;
				rb.SendMessage("OnCollisionEnter", new Collision { collider = other });
				other.SendMessage("OnCollisionEnter", new Collision { collider = own });
			}
		}
	}
}
