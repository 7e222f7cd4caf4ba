// Stand-in for the Unity engine's player loop: the frame loop, messages by name, coroutines,
// Invoke, Destroy at the end of the frame, Instantiate, prefabs and scene loading. The host
// program drives it; nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(MonoBehaviour mb, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> methodCache = new Dictionary<(Type, string), MethodInfo>();
		static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
		// Looked up whatever the case, as the engine's Resources.Load does.
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
		static List<GameObject> pendingWake;
		static string pendingScene;
		static int frameCount;

		/// <summary>Exceptions thrown by the game's code; each is also logged, as Unity does.</summary>
		public static readonly List<Exception> Exceptions = new List<Exception>();
		/// <summary>Scene names in build order: Application.LoadLevel(int) and buildIndex read it.</summary>
		public static List<string> BuildList = new List<string>();
		/// <summary>Seconds between frames.</summary>
		public static float FrameTime = 0.02f;
		public static bool QuitRequested;
		internal static bool Building;

		public static IEnumerable<GameObject> Live() { return objects.Where(o => o.Alive).ToList(); }

		/// <summary>Forgets every object, coroutine, scene builder and asset (a fresh player).</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects) go.destroyed = true;
			objects.Clear(); coroutines.Clear(); invokes.Clear(); destroyQueue.Clear();
			sceneBuilders.Clear(); assets.Clear(); Exceptions.Clear();
			pendingScene = null; pendingWake = null; QuitRequested = false; Building = false;
			Time.Reset(); Input.Clear(); Physics.Reset();
			SceneManagement.SceneManager.Reset();
			Application.loadedLevelNameValue = "";
		}

		// ---------- registration ----------
		internal static void Register(GameObject go)
		{
			objects.Add(go);
			go.scene = Application.loadedLevelNameValue;
			if (pendingWake != null) pendingWake.Add(go);
		}

		public static void RegisterScene(string name, Action builder) { sceneBuilders[name] = builder; }
		public static void RegisterAsset(string path, Object asset) { assets[path] = asset; }

		/// <summary>Builds a prefab (objects that are not in any scene and get no messages) and registers it under path.</summary>
		public static GameObject Prefab(string path, Func<GameObject> build)
		{
			bool was = Building;
			Building = true;
			try { GameObject root = build(); RegisterAsset(path, root); return root; }
			finally { Building = was; }
		}

		internal static Object FindAsset(string path)
		{
			if (assets.TryGetValue(path, out Object o)) return o;
			foreach (var kv in assets)
				if (kv.Key.EndsWith("*") && path.StartsWith(kv.Key.TrimEnd('*'), StringComparison.OrdinalIgnoreCase)) return kv.Value;
			return null;
		}

		// ---------- messages ----------
		internal static MethodInfo FindMethod(Type type, string name)
		{
			if (methodCache.TryGetValue((type, name), out MethodInfo m)) return m;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
			{
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
				if (m != null) break;
			}
			methodCache[(type, name)] = m;
			return m;
		}

		/// <summary>Calls the message on the behaviour if its class has it; an exception is logged and kept.</summary>
		public static object Send(MonoBehaviour mb, string message, params object[] args)
		{
			MethodInfo m = FindMethod(mb.GetType(), message);
			if (m == null) return null;
			int n = m.GetParameters().Length;
			try { return m.Invoke(mb, n == 0 ? null : args.Take(n).ToArray()); }
			catch (TargetInvocationException e) { Report(e.InnerException); }
			catch (Exception e) { Report(e); }
			return null;
		}

		internal static void Report(Exception e)
		{
			Exceptions.Add(e);
			Debug.LogException(e);
		}

		internal static void SendMessage(GameObject go, string message, object value)
		{
			// A message that no behaviour on the object defines is dropped without a word, where
			// Unity's SendMessage by default logs an error when nothing receives it.
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
				Send(mb, message, value);
		}

		static IEnumerable<MonoBehaviour> Behaviours(GameObject go) { return go.components.OfType<MonoBehaviour>().Where(b => b.Alive).ToList(); }

		static void Wake(GameObject go)
		{
			foreach (AudioSource a in go.GetComponents<AudioSource>()) if (a.playOnAwake && a.enabled) a.Play();
			foreach (MonoBehaviour mb in Behaviours(go))
			{
				if (!go.activeInHierarchy || mb.destroyed) break;
				if (!mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
				if (mb.enabled && go.activeInHierarchy && !mb.destroyed) Send(mb, "OnEnable");
			}
		}

		internal static void ComponentAdded(Component c)
		{
			GameObject go = c.gameObject;
			if (go.isAsset || pendingWake != null || !(c is MonoBehaviour mb) || !go.activeInHierarchy) return;
			mb.awoken = true;
			Send(mb, "Awake");
			if (mb.enabled && go.activeInHierarchy) Send(mb, "OnEnable");
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			if (go.isAsset || (pendingWake != null && pendingWake.Contains(go))) return;
			foreach (GameObject g in Hierarchy(go))
			{
				if (g != go && !g.activeSelf) continue;
				if (nowActive) Wake(g);
				else
				{
					foreach (MonoBehaviour mb in Behaviours(g))
						if (mb.awoken && mb.enabled) Send(mb, "OnDisable");
					coroutines.RemoveAll(c => c.owner.gameObject == g);
				}
			}
		}

		static List<GameObject> Hierarchy(GameObject go)
		{
			List<GameObject> all = new List<GameObject> { go };
			foreach (Transform t in go.transform.children.ToList()) all.AddRange(Hierarchy(t.gameObject));
			return all;
		}

		// ---------- coroutines and Invoke ----------
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			Coroutine c = new Coroutine { owner = owner, methodName = methodName };
			c.stack.Push(routine);
			coroutines.Add(c);
			Step(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			foreach (Coroutine c in coroutines.Where(c => c.owner == owner && which(c)).ToList()) { c.done = true; coroutines.Remove(c); }
		}

		static void Step(Coroutine c)
		{
			c.waitingOn = null;
			while (c.stack.Count > 0)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Report(e); more = false; c.stack.Clear(); break; }
				if (c.done) return;
				if (!more) { c.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
				c.waitingOn = y ?? (object)frameCount;
				if (y is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
				else if (!(y is Coroutine || y is YieldInstruction)) c.waitingOn = frameCount;
				return;
			}
			c.done = true;
			coroutines.Remove(c);
		}

		static bool Ready(Coroutine c, string phase)
		{
			switch (c.waitingOn)
			{
				case WaitForEndOfFrame _: return phase == "end";
				case WaitForFixedUpdate _: return phase == "fixed";
				case WaitForSeconds _: return phase == "update" && Time.time >= c.resumeAt;
				case Coroutine inner: return phase == "update" && inner.done;
				case int frame: return phase == "update" && frame < frameCount;
				default: return phase == "update";
			}
		}

		static void RunCoroutines(string phase)
		{
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.done) continue;
				if (!c.owner || !c.owner.gameObject.activeInHierarchy) { c.done = true; coroutines.Remove(c); continue; }
				if (Ready(c, phase)) Step(c);
			}
		}

		internal static void Invoke(MonoBehaviour mb, string method, float delay) { invokes.Add((mb, method, Time.time + delay)); }

		// ---------- destroy and clone ----------
		internal static void ScheduleDestroy(Object obj, float delay) { destroyQueue.Add((obj, Time.time + delay)); }

		internal static void DestroyNow(Object obj)
		{
			if (!obj) return;
			if (obj is GameObject go)
			{
				List<GameObject> all = Hierarchy(go);
				foreach (GameObject g in all)
					if (g.activeInHierarchy)
						foreach (MonoBehaviour mb in Behaviours(g))
							if (mb.awoken && mb.enabled) Send(mb, "OnDisable");
				foreach (GameObject g in all)
					foreach (MonoBehaviour mb in Behaviours(g))
						if (mb.awoken) Send(mb, "OnDestroy");
				foreach (GameObject g in all)
				{
					foreach (Component c in g.components) c.destroyed = true;
					g.destroyed = true;
					coroutines.RemoveAll(c => c.owner.gameObject == g);
				}
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				objects.RemoveAll(o => o.destroyed);
			}
			else if (obj is Component comp)
			{
				if (comp is MonoBehaviour mb && mb.awoken)
				{
					if (mb.enabled && mb.gameObject.activeInHierarchy) Send(mb, "OnDisable");
					Send(mb, "OnDestroy");
				}
				comp.destroyed = true;
				comp.gameObject.components.Remove(comp);
				coroutines.RemoveAll(c => c.owner == comp);
			}
			else obj.destroyed = true;
		}

		internal static Object Clone(Object original)
		{
			if (original is Component comp)
			{
				GameObject copy = (GameObject)Clone(comp.gameObject);
				return copy.components[comp.gameObject.components.IndexOf(comp)];
			}
			if (!(original is GameObject src))
			{
				// Any other object gets a shallow copy whose reference fields still point at the
				// original's objects, where Unity's Instantiate duplicates the object's serialized
				// data.
				Object o = (Object)CloneMethod.Invoke(original, null);
				o.destroyed = false;
				return o;
			}
			Dictionary<object, object> map = new Dictionary<object, object>();
			bool was = Building;
			Building = false;
			List<GameObject> made;
			try { made = new List<GameObject>(); CloneTree(src, null, map, made); }
			finally { Building = was; }
			foreach (var kv in map)
				if (kv.Key is Component from && !(from is Transform)) CopyFields(from, kv.Value, map, 0);
			GameObject root = (GameObject)map[src];
			root.name = src.name + "(Clone)";
			foreach (GameObject g in made) if (g.activeInHierarchy) Wake(g);
			return root;
		}

		static readonly MethodInfo CloneMethod = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		static void CloneTree(GameObject src, Transform parent, Dictionary<object, object> map, List<GameObject> made)
		{
			GameObject go = new GameObject(src.name, false);
			go.tag = src.tag; go.layer = src.layer;
			made.Add(go);
			Transform t = go.transform;
			if (parent != null) t.SetParent(parent, false);
			t.localPosition = src.transform.localPosition;
			t.localScale = src.transform.localScale;
			t.localRotation = src.transform.localRotation;
			((RectTransform)t).sizeDelta = ((RectTransform)src.transform).sizeDelta;
			map[src] = go; map[src.transform] = t;
			if (!src.activeSelf) go.SetActiveSilently(false);
			foreach (Component c in src.components.Skip(1))
			{
				Component copy = go.AddComponentInternal((Component)Activator.CreateInstance(c.GetType(), true));
				if (c is Behaviour b) ((Behaviour)copy).SetEnabledSilently(b.enabled);
				map[c] = copy;
			}
			foreach (Transform child in src.transform.children) CloneTree(child.gameObject, t, map, made);
		}

		static bool Serialized(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsLiteral) return false;
			if (f.IsDefined(typeof(NonSerializedAttribute))) return false;
			return f.IsPublic || f.IsDefined(typeof(SerializeField));
		}

		internal static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (Serialized(f)) yield return f;
		}

		static void CopyFields(object from, object to, Dictionary<object, object> map, int depth)
		{
			foreach (FieldInfo f in SerializedFields(from.GetType()))
			{
				object v = f.GetValue(from);
				if (CopyValue(v, f.FieldType, map, depth, out object copy)) f.SetValue(to, copy);
			}
		}

		static bool CopyValue(object v, Type type, Dictionary<object, object> map, int depth, out object copy)
		{
			copy = null;
			if (v == null) return true;
			Type vt = v.GetType();
			if (v is Object uo) { copy = map.TryGetValue(uo, out object m) ? m : uo; return true; }
			if (vt.IsPrimitive || vt.IsEnum || v is string || vt.IsValueType) { copy = v; return true; }
			if (depth > 8) return false;
			if (v is Array arr)
			{
				Array a = Array.CreateInstance(vt.GetElementType(), arr.Length);
				for (int i = 0; i < arr.Length; i++)
					if (CopyValue(arr.GetValue(i), vt.GetElementType(), map, depth + 1, out object e)) a.SetValue(e, i);
				copy = a; return true;
			}
			if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(vt);
				foreach (object e in (IList)v)
					if (CopyValue(e, vt.GetGenericArguments()[0], map, depth + 1, out object ce)) list.Add(ce);
				copy = list; return true;
			}
			if (vt.IsDefined(typeof(SerializableAttribute), false) && vt.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
			{
				copy = Activator.CreateInstance(vt, true);
				CopyFields(v, copy, map, depth + 1);
				return true;
			}
			return false;
		}

		// ---------- scenes ----------
		internal static void RequestScene(string name) { pendingScene = name; }

		/// <summary>Loads a scene now: every root not kept with DontDestroyOnLoad is destroyed, the
		/// registered builder makes the scene's objects, they wake, then OnLevelWasLoaded and
		/// sceneLoaded follow.</summary>
		public static void LoadScene(string name)
		{
			pendingScene = null;
			foreach (GameObject go in Live().Where(g => g.transform.parent == null && !g.persistent).ToList())
				DestroyNow(go);
			Application.loadedLevelNameValue = name;
			List<GameObject> made = new List<GameObject>();
			pendingWake = made;
			try
			{
				// A name with no builder only logs a warning, and by then the old roots are
				// already destroyed and the level name is changed, where Unity reports an error
				// for a scene it cannot load and keeps the current one.
				if (sceneBuilders.TryGetValue(name, out Action build)) build();
				else Debug.LogWarning("Scene '" + name + "' has no builder");
			}
			catch (Exception e) { Report(e); }
			finally { pendingWake = null; }
			foreach (GameObject go in made) if (go.Alive && go.activeInHierarchy) Wake(go);
			int index = BuildList.IndexOf(name);
			foreach (GameObject go in Live())
				if (go.activeInHierarchy)
					foreach (MonoBehaviour mb in Behaviours(go))
						if (mb.awoken && mb.enabled) Send(mb, "OnLevelWasLoaded", index);
			SceneManagement.SceneManager.RaiseLoaded(name);
		}

		// ---------- the frame ----------
		/// <summary>Runs one frame: Start, FixedUpdate, mouse messages, Update, Invoke, coroutines,
		/// LateUpdate, a requested scene load, end-of-frame coroutines and the destroy queue.</summary>
		public static void Frame()
		{
			frameCount++;
			// Time moves by FrameTime every frame, whatever real time has passed, where Unity
			// measures each frame's real duration.
			Time.Advance(FrameTime);
			foreach (MonoBehaviour mb in Active().Where(b => !b.started).ToList())
				if (mb && !mb.started && mb.isActiveAndEnabled) { mb.started = true; Send(mb, "Start"); }
			// FixedUpdate runs exactly once per frame, on the same step as Update, where Unity
			// runs it zero or more times a frame at its own fixed timestep.
			ForEachActive("FixedUpdate");
			RunCoroutines("fixed");
			Physics.SendCollisions();
			// Only OnMouseDown is sent, for the left button, where Unity also sends OnMouseUp,
			// OnMouseDrag, OnMouseEnter, OnMouseOver and OnMouseExit.
			if (Input.GetMouseButtonDown(0) && Camera.main)
			{
				if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out RaycastHit hit))
					foreach (MonoBehaviour mb in Behaviours(hit.collider.gameObject)) if (mb.enabled) Send(mb, "OnMouseDown");
			}
			ForEachActive("Update");
			foreach (var inv in invokes.Where(i => i.at <= Time.time).ToList())
			{
				invokes.Remove(inv);
				if (inv.mb && inv.mb.gameObject.activeInHierarchy) Send(inv.mb, inv.method);
			}
			RunCoroutines("update");
			ForEachActive("LateUpdate");
			if (pendingScene != null) LoadScene(pendingScene);
			RunCoroutines("end");
			foreach (var d in destroyQueue.Where(d => d.at <= Time.time).ToList())
			{
				destroyQueue.Remove(d);
				DestroyNow(d.obj);
			}
			Input.EndFrame();
		}

		static List<MonoBehaviour> Active()
		{
			return objects.Where(o => o.Alive && o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static void ForEachActive(string message)
		{
			foreach (MonoBehaviour mb in Active())
				if (mb && mb.started && mb.isActiveAndEnabled) Send(mb, message);
		}

		/// <summary>Runs frames for the given seconds of unscaled time.</summary>
		public static void Run(float seconds)
		{
			int n = (int)Math.Ceiling(seconds / FrameTime - 1e-4);
			for (int i = 0; i < n && !QuitRequested; i++) Frame();
		}

		internal static void Quit()
		{
			foreach (GameObject go in Live())
				foreach (MonoBehaviour mb in Behaviours(go))
					Send(mb, "OnApplicationQuit");
			QuitRequested = true;
		}
	}
}
