// Stand-in for the Unity engine's services (UnityEngine): time, logging, application and
// platform, PlayerPrefs saved as a file, Resources, plain assets, screen, cursor, input, JSON,
// yield instructions and the script attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		/// <summary>
		/// Grows only by the simulated frame steps, so it always equals unscaledTime, where Unity
		/// reads the real clock.
		/// </summary>
		public static float realtimeSinceStartup { get { return unscaledTime; } }
		internal static void Advance(float dt)
		{
			unscaledDeltaTime = dt; unscaledTime += dt;
			deltaTime = dt * timeScale; time += deltaTime;
		}
		internal static void Reset() { timeScale = 1f; time = deltaTime = unscaledTime = unscaledDeltaTime = 0f; }
	}

	public static class Debug
	{
		/// <summary>Every line logged, in order (the host prints them as they come).</summary>
		public static readonly List<string> Lines = new List<string>();
		public static bool Echo = true;
		/// <summary>
		/// Always false in this stub, where Unity returns true in the editor and in development
		/// builds.
		/// </summary>
		public static bool isDebugBuild { get { return false; } }
		static void Write(string s) { Lines.Add(s); if (Echo) Console.WriteLine(s); }
		public static void Log(object message) { Write(Convert.ToString(message)); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Write("Warning: " + message); }
		public static void LogError(object message) { Write("Error: " + message); }
		public static void LogException(Exception e) { Write("Exception: " + e); }
	}

	public enum RuntimePlatform { WindowsPlayer, OSXPlayer, LinuxPlayer, WindowsEditor, PS4, Switch }
	public enum SystemLanguage { English, Spanish, German, Russian, French, Unknown }

	public static class Application
	{
		internal static string loadedLevelNameValue = "";
		/// <summary>
		/// These are fixed values here, where Unity reports whether it runs in the editor and on
		/// which platform.
		/// </summary>
		public static bool isEditor { get { return false; } }
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		/// <summary>The folder named by the environment variable GAME_DATA_PATH, else ~/.game-data.</summary>
		public static string persistentDataPath
		{
			get
			{
				string p = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
				if (string.IsNullOrEmpty(p)) p = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".game-data");
				Directory.CreateDirectory(p);
				return p;
			}
		}
		[Obsolete("use SceneManager.GetActiveScene().name")]
		public static string loadedLevelName { get { return loadedLevelNameValue; } }
		[Obsolete("use SceneManager.LoadScene")]
		public static void LoadLevel(string name) { Engine.RequestScene(name); }
		[Obsolete("use SceneManager.LoadScene")]
		public static void LoadLevel(int index) { Engine.RequestScene(Engine.BuildList[index]); }
		public static void Quit() { Debug.Log("Application.Quit"); Engine.Quit(); }
		/// <summary>
		/// Only logs the URL, where Unity opens it in the system browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	/// <summary>Kept in memory and written to PlayerPrefs.json under persistentDataPath on each change.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> values;
		static string loadedFrom;
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }
		static Dictionary<string, JsonElement> Values
		{
			get
			{
				if (values == null || loadedFrom != FilePath)
				{
					loadedFrom = FilePath;
					values = File.Exists(FilePath)
						? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
						: new Dictionary<string, JsonElement>();
				}
				return values;
			}
		}
		static void Set(string key, object v) { Values[key] = JsonSerializer.SerializeToElement(v); Save(); }
		static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(Values)); }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteAll() { Values.Clear(); Save(); }
		public static void SetInt(string key, int v) { Set(key, v); }
		public static void SetString(string key, string v) { Set(key, v); }
		public static string GetString(string key, string d = "") { return Values.TryGetValue(key, out var e) && e.ValueKind == JsonValueKind.String ? e.GetString() : d; }
	}

	public class TextAsset : Object
	{
		public string text = "";
		public TextAsset() { }
		public TextAsset(string text) { this.text = text; }
	}
	public class Texture2D : Object { }
	public class Sprite : Object { }
	public class Font : Object { }
	public class Material : Object { }
	public class AudioClip : Object
	{
		public float length;
	}

	/// <summary>Returns what the host registered for a path, else a blank placeholder of the asked type.</summary>
	public static class Resources
	{
		public static Object Load(string path) { return Load(path, typeof(GameObject)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		/// <summary>
		/// Unity gives null when nothing is found at the path, but here a miss yields either a
		/// registered empty GameObject prefab or a new blank object named after the text after the
		/// last slash.
		/// </summary>
		public static Object Load(string path, Type type)
		{
			Object found = Engine.FindAsset(path);
			if (found != null && type.IsInstanceOfType(found)) return found;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if (type == typeof(GameObject) || type == typeof(Object)) return Engine.Prefab(path, () => new GameObject(name));
			Object blank = (Object)Activator.CreateInstance(type);
			blank.name = name;
			return blank;
		}
	}

	public struct Resolution
	{
		public int width, height, refreshRate;
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
		/// <summary>
		/// The refresh rate is fixed at 60 and the only resolution listed is the current one, where
		/// Unity reports the display's real modes.
		/// </summary>
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
		public static Resolution[] resolutions { get { return new[] { currentResolution }; } }
		/// <summary>
		/// The full-screen flag and the refresh rate are ignored, where Unity applies both.
		/// </summary>
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; }
		public static void SetResolution(int w, int h, bool full, int refreshRate) { SetResolution(w, h, full); }
	}

	public enum CursorMode { Auto, ForceSoftware }
	public static class Cursor
	{
		public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode mode) { }
	}

	public enum KeyCode
	{
		None, Return, Escape, Space, Home, Equals, Minus,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		UpArrow, DownArrow, LeftArrow, RightArrow, Joystick1Button0
	}

	/// <summary>Input that the host sets for the next frame: a key or button is down for one frame and up the next.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static readonly HashSet<int> mouseDown = new HashSet<int>(), mouseUp = new HashSet<int>();
		static readonly List<KeyCode> releaseNext = new List<KeyCode>();
		static readonly List<int> releaseMouseNext = new List<int>();
		public static Vector3 mousePosition;
		public static Vector2 mouseScrollDelta;

		public static void PressKey(KeyCode key) { down.Add(key); }
		public static void PressMouse(int button) { mouseDown.Add(button); }
		internal static void EndFrame()
		{
			up.Clear(); mouseUp.Clear();
			foreach (KeyCode k in releaseNext) up.Add(k);
			foreach (int b in releaseMouseNext) mouseUp.Add(b);
			releaseNext.Clear(); releaseMouseNext.Clear();
			releaseNext.AddRange(down); releaseMouseNext.AddRange(mouseDown);
			down.Clear(); mouseDown.Clear();
			mouseScrollDelta = Vector2.zero;
		}
		internal static void Clear() { down.Clear(); up.Clear(); mouseDown.Clear(); mouseUp.Clear(); releaseNext.Clear(); releaseMouseNext.Clear(); }

		public static KeyCode ParseKey(string name)
		{
			if (name == "=") return KeyCode.Equals;
			if (name.Length == 1 && char.IsDigit(name[0])) return (KeyCode)Enum.Parse(typeof(KeyCode), "Alpha" + name);
			return Enum.TryParse(name.Replace(" ", ""), true, out KeyCode k) ? k : KeyCode.None;
		}
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		/// <summary>
		/// A name ParseKey does not know maps to KeyCode.None and so gives false, where Unity
		/// throws an exception for an unknown key name.
		/// </summary>
		public static bool GetKeyDown(string name) { return down.Contains(ParseKey(name)); }
		public static bool GetMouseButtonDown(int button) { return mouseDown.Contains(button); }
		public static bool GetMouseButtonUp(int button) { return mouseUp.Contains(button); }
		public static bool anyKeyDown { get { return down.Count > 0 || mouseDown.Count > 0; } }
	}

	/// <summary>Hands on to System.Text.Json over public and [SerializeField] fields; a missing string comes back as "".</summary>
	public static class JsonUtility
	{
		public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }
		public static object FromJson(string json, Type type)
		{
			object o = Activator.CreateInstance(type, true);
			FromJsonOverwrite(json, o);
			return o;
		}
		public static void FromJsonOverwrite(string json, object target) { Fill(target, JsonNode.Parse(json) as JsonObject); }

		static IEnumerable<FieldInfo> Fields(Type t) { return Engine.SerializedFields(t); }

		static void Fill(object target, JsonObject obj)
		{
			foreach (FieldInfo f in Fields(target.GetType()))
			{
				if (obj != null && obj.TryGetPropertyValue(f.Name, out JsonNode node))
					f.SetValue(target, Read(node, f.FieldType, f.GetValue(target)));
				else if (f.FieldType == typeof(string) && f.GetValue(target) == null)
					f.SetValue(target, "");
			}
		}

		static object Read(JsonNode node, Type type, object existing)
		{
			if (node == null) return type == typeof(string) ? "" : null;
			if (type == typeof(string)) return node.GetValue<string>();
			if (type.IsEnum) return node is JsonValue v && v.TryGetValue(out string s) ? Enum.Parse(type, s) : Enum.ToObject(type, node.GetValue<int>());
			if (type.IsPrimitive || type == typeof(decimal)) return node.Deserialize(type);
			if (typeof(Object).IsAssignableFrom(type)) return existing;
			if (type.IsArray)
			{
				JsonArray a = node.AsArray();
				Array arr = Array.CreateInstance(type.GetElementType(), a.Count);
				for (int i = 0; i < a.Count; i++) arr.SetValue(Read(a[i], type.GetElementType(), null), i);
				return arr;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(type);
				foreach (JsonNode e in node.AsArray()) list.Add(Read(e, type.GetGenericArguments()[0], null));
				return list;
			}
			object o = existing ?? Activator.CreateInstance(type, true);
			Fill(o, node as JsonObject);
			return o;
		}

		public static string ToJson(object obj) { return Write(obj).ToJsonString(); }
		static JsonNode Write(object v)
		{
			if (v == null) return null;
			Type t = v.GetType();
			if (v is string || t.IsPrimitive) return JsonValue.Create(v);
			if (t.IsEnum) return JsonValue.Create(Convert.ToInt32(v));
			if (v is Object) return null;
			if (v is IList list) { JsonArray a = new JsonArray(); foreach (object e in list) a.Add(Write(e)); return a; }
			JsonObject o = new JsonObject();
			foreach (FieldInfo f in Fields(t)) o[f.Name] = Write(f.GetValue(v));
			return o;
		}
	}

	public class YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public class WaitForEndOfFrame : YieldInstruction { }
	public class WaitForFixedUpdate : YieldInstruction { }

	public static class GUI
	{
		/// <summary>
		/// Button never reports a click and TextArea hands back its text unchanged, with maxLength
		/// ignored, since nothing is drawn.
		/// </summary>
		public static bool Button(Rect position, string text) { return false; }
		public static string TextArea(Rect position, string text, int maxLength) { return text; }
	}

	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	[AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
	[AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }
}
