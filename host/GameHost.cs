// The host: the engine's part of the "Unity player". It points persistentDataPath at a folder,
// registers the scene builders, the build list and the prefabs, applies the inspector data from
// data/, runs the frame loop and delivers the user's input commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using AssetBundles;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static partial class GameHost
{
	/// <summary>Scene names in build order (LoaderPs4Manager loads index 1).</summary>
	public static readonly string[] BuildList =
	{
		"Loader", "MainMenu", "MainMenuNewGame", "Resources", "Battle", "Reward", "MissionSelection",
		"MissionComics", "Upgrades", "RoosterTales", "Wardrobe", "BlackMarket", "BossRaids"
	};

	public static string DataDir { get { return Path.Combine(AppContext.BaseDirectory, "data"); } }

	/// <summary>A fresh player: the game's folder, scenes, prefabs, bundles and platform set up, then the first scene.</summary>
	public static void Boot()
	{
		if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_DATA_PATH")))
			Environment.SetEnvironmentVariable("GAME_DATA_PATH", Path.Combine(Directory.GetCurrentDirectory(), ".game-data"));
		Engine.Reset();
		ResetStatics();
		AssetBundleManager.Reset();
		Engine.BuildList = BuildList.ToList();
		RegisterScenes();
		RegisterPrefabs();
		AssetBundleInitialization.initialized = true;
		Ralleno.Framework20.Platform.initialized = true;
		Engine.LoadScene("MainMenu");
	}

	/// <summary>Clears the game's static singletons, as a new process would have them.</summary>
	static void ResetStatics()
	{
		foreach (Type t in typeof(GameManager).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
				if (!f.IsLiteral && !f.IsInitOnly && (typeof(Object).IsAssignableFrom(f.FieldType) || typeof(Delegate).IsAssignableFrom(f.FieldType)))
					f.SetValue(null, null);
		GameInputManager.isInputEnabled = true;
	}

	/// <summary>Runs frames until the splash has shown the main menu (at most 30 seconds).</summary>
	public static void RunSplash()
	{
		for (int i = 0; i < 1500 && Object.FindObjectOfType<ClickManager_StartUp>() != null; i++) Engine.Frame();
	}

	// ---------- building objects ----------
	public static GameObject Obj(string name, string tag = null, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (tag != null) go.tag = tag;
		if (parent != null) go.transform.SetParent(parent.transform, false);
		if (!active) go.SetActive(false);
		return go;
	}

	/// <summary>A button as the scene wires it: its image, its Button, and the handler on another object as its onClick listener.</summary>
	static void Pressable(GameObject go, UnityEngine.Events.UnityAction handler)
	{
		go.AddComponent<Image>();
		go.AddComponent<Button>().onClick.AddListener(handler);
	}

	/// <summary>Adds a component, applies data/TYPE.json to it, and fills its empty engine references.</summary>
	public static T Add<T>(GameObject go, string dataKey = null) where T : Component
	{
		T c = (T)go.AddComponent(typeof(T));
		Apply(c, dataKey);
		Wire(c);
		return c;
	}

	public static string ReadData(string file) { return File.ReadAllText(Path.Combine(DataDir, file)); }

	/// <summary>A prefab of one object, named after the path's last part, holding one of the game's components.</summary>
	static GameObject Prefab<T>(string path, string tag = null) where T : Component
	{
		return Engine.Prefab(path, () => { GameObject go = Obj(path.Substring(path.LastIndexOf('/') + 1).TrimEnd('*'), tag); Add<T>(go); return go; });
	}

	public static void Apply(object target, string dataKey = null)
	{
		string file = Path.Combine(DataDir, target.GetType().Name + ".json");
		if (dataKey != null) file = Path.Combine(DataDir, dataKey + ".json");
		if (File.Exists(file)) JsonUtility.FromJsonOverwrite(File.ReadAllText(file), target);
	}

	/// <summary>Inspector data kept under a key of a JSON object: {"key": {fields}}.</summary>
	public static void ApplyEntry(object target, string file, string key)
	{
		string path = Path.Combine(DataDir, file + ".json");
		var node = System.Text.Json.Nodes.JsonNode.Parse(File.ReadAllText(path))[key];
		if (node != null) JsonUtility.FromJsonOverwrite(node.ToJsonString(), target);
	}

	static bool EngineType(Type t)
	{
		return t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && (t.Namespace ?? "").StartsWith("UnityEngine"))
			|| t == typeof(SkeletonAnimation) || t == typeof(SkeletonRenderer);
	}

	/// <summary>Each empty public or [SerializeField] reference to an engine object gets a child object named after the field.</summary>
	public static void Wire(Component c)
	{
		for (Type t = c.GetType(); t != null && t.Assembly == typeof(GameManager).Assembly; t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.IsInitOnly || !EngineType(f.FieldType)) continue;
				if ((Object)f.GetValue(c) != null) continue;
				GameObject child = Obj(f.Name, null, c.gameObject);
				if (f.FieldType == typeof(GameObject)) f.SetValue(c, child);
				else if (f.FieldType == typeof(Transform)) f.SetValue(c, child.transform);
				else f.SetValue(c, child.GetComponent(f.FieldType) ?? child.AddComponent(f.FieldType));
				if (f.FieldType == typeof(ParticleSystem)) child.AddComponent<Renderer>();
			}
	}

	/// <summary>Skeleton data is art, a blank placeholder: it declares the one-second clips the code plays with
	/// the keys the code listens for, spread over the clip (e.g. "OnHit" at 0.5 s, "OnComplete" at its end).</summary>
	static void Keys(SkeletonAnimation sa, IEnumerable<string> clips, params string[] keys)
	{
		foreach (string clip in clips)
		{
			Spine.Animation a = sa.skeleton.Data.Declare(clip, 1f);
			for (int i = 0; i < keys.Length; i++) a.Key((i + 1f) / keys.Length, keys[i]);
		}
	}

	static IEnumerable<string> Numbered(string prefix, int count) { return Enumerable.Range(1, count).Select(i => prefix + i); }

	public static T Find<T>(string objectName) where T : Component
	{
		GameObject go = GameObject.Find(objectName);
		return go ? go.GetComponent<T>() : null;
	}

	// ---------- commands ----------
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>Runs one input command; false when the host should stop.</summary>
	public static bool Command(string line)
	{
		string[] a = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return true;
		Console.WriteLine("> " + line.Trim());
		switch (a[0])
		{
			case "wait": Engine.Run(Number(a[1])); break;
			case "frames": for (int i = 0; i < (int)Number(a[1]) && !Engine.QuitRequested; i++) Engine.Frame(); break;
			case "mouse": Input.mousePosition = new Vector3(Number(a[1]), Number(a[2]), 0); break;
			case "press": Input.PressMouse(0); Engine.Frame(); break;
			case "key": Input.PressKey(Input.ParseKey(a[1])); Engine.Frame(); break;
			case "click": Click(a[1], a[2], a.Length > 3 ? string.Join(" ", a.Skip(3)) : null); break;
			case "type": TypeText(a[1], string.Join(" ", a.Skip(2))); break;
			case "screen": Console.Write(Screen()); break;
			case "quit": Application.Quit(); return false;
			default: Console.WriteLine("unknown command: " + a[0]); break;
		}
		return !Engine.QuitRequested;
	}

	/// <summary>Calls METHOD on the component of the active object named (else tagged) name that has it, as a wired button would.</summary>
	public static object Click(string name, string method, string arg = null)
	{
		GameObject go = GameObject.Find(name) ?? GameObject.FindGameObjectWithTag(name);
		// NAME#N: the N-th (from 0) of several active objects of the same name, e.g. rows made from one prefab.
		if (!go && name.Contains('#')) go = Engine.Live().Where(g => g.activeInHierarchy && g.name == name.Remove(name.LastIndexOf('#'))).ElementAtOrDefault(int.Parse(name.Substring(name.LastIndexOf('#') + 1)));
		if (!go) { Console.WriteLine("no active object " + name); return null; }
		foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
		{
			MethodInfo m = mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
			if (m == null) continue;
			// A handler that a button elsewhere carries as its listener is pressed through that button.
			Button wired = Engine.Live().SelectMany(g => g.GetComponents<Button>()).FirstOrDefault(b => b.onClick.Calls(mb, method));
			if (Refused(wired ? wired.gameObject : go)) return null;
			object[] args = null;
			if (arg != null)
			{
				Type pt = m.GetParameters()[0].ParameterType;
				args = new[] { pt == typeof(string) ? arg : pt.IsEnum ? Enum.Parse(pt, arg) : Convert.ChangeType(arg, pt, CultureInfo.InvariantCulture) };
			}
			try { return m.Invoke(mb, args); }
			catch (TargetInvocationException e) { Engine.Exceptions.Add(e.InnerException); Debug.LogException(e.InnerException); return null; }
		}
		if (Refused(go)) return null;
		// A button pressed: "click BUTTON onClick" calls its listeners.
		Button button = go.GetComponent<Button>();
		if (button && method == "onClick")
		{
			try { button.onClick.Invoke(); }
			catch (Exception e) { Engine.Exceptions.Add(e); Debug.LogException(e); }
			return null;
		}
		// A slider or scrollbar dragged: "click OBJECT value V" sets its value (its wired listener is clicked next).
		if (method == "value" && arg != null)
		{
			if (go.GetComponent<Slider>() is Slider slider) return slider.value = Number(arg);
			if (go.GetComponent<Scrollbar>() is Scrollbar bar) return bar.value = Number(arg);
		}
		Console.WriteLine("no method " + method + " on " + name);
		return null;
	}

	/// <summary>True, printing why, when the user could not press go: it is inactive, its Button (slider,
	/// scrollbar) is disabled or not interactable, or the code hid the button's image.</summary>
	static bool Refused(GameObject go)
	{
		Selectable s = go.GetComponent<Selectable>();
		Image image = go.GetComponent<Image>();
		string why = !go.activeInHierarchy ? "inactive" : s && !s.enabled ? "disabled" : s && !s.interactable ? "not interactable"
			: s && image && !image.enabled ? "hidden" : null;
		for (Transform t = go.transform; why == null && t; t = t.parent)
			if (t.GetComponent<CanvasGroup>() is CanvasGroup g && (!g.interactable || !g.blocksRaycasts)) why = "under " + t.name + ", which takes no presses";
		if (why != null) Console.WriteLine("refused: " + go.name + " is " + why);
		return why != null;
	}

	/// <summary>Typing into a text field: the active object named name shows the typed text.</summary>
	public static void TypeText(string name, string text)
	{
		Text t = Find<Text>(name);
		if (t) t.text = text; else Console.WriteLine("no active text " + name);
	}

	/// <summary>False under a disabled Canvas or a CanvasGroup faded to nothing.</summary>
	static bool Shown(GameObject go)
	{
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			Canvas c = t.GetComponent<Canvas>();
			CanvasGroup g = t.GetComponent<CanvasGroup>();
			if ((c && !c.enabled) || (g && g.alpha <= 0f)) return false;
		}
		return true;
	}

	/// <summary>The active scene, the text of every active Text and every named clip playing.</summary>
	public static string Screen()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.AppendLine("scene: " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		foreach (GameObject go in Engine.Live())
			if (go.activeInHierarchy)
				foreach (Text t in go.GetComponents<Text>())
					if (t.enabled && Shown(go) && !string.IsNullOrEmpty(t.text)) sb.AppendLine("  " + go.name + ": " + t.text.Replace("\n", " | "));
		foreach (GameObject go in Engine.Live())
			foreach (AudioSource a in go.GetComponents<AudioSource>())
				if (a.isPlaying && a.clip != null && !string.IsNullOrEmpty(a.clip.name)) sb.AppendLine("  playing: " + a.clip.name + " (" + go.name + ", volume " + a.volume.ToString(CultureInfo.InvariantCulture) + ")");
		return sb.ToString();
	}
}
