// Stand-ins for the outside libraries other than the engine and Spine:
//   Steamworks (the Steam client API: no client runs here; unlocked achievements are kept in memory),
//   AssetBundles (the asset-bundle manager: bundles hold no files here and load as empty placeholders),
//   Ralleno.Build / Ralleno.Framework20 / Kittehface.Framework20 (the port's platform framework),
//   Rewired (an input library: the game imports its namespace and uses none of its members).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Rewired
{
	/// <summary>Only the namespace is imported by the game; this empty class makes it exist.</summary>
	public static class ReInput { }
}

namespace Steamworks
{
	public static class SteamApps
	{
		/// <summary>No Steam client is running, so no game language is set.</summary>
		public static string GetCurrentGameLanguage() { return ""; }
	}

	public static class SteamUserStats
	{
		public static readonly HashSet<string> Unlocked = new HashSet<string>();
		public static bool SetAchievement(string name) { Unlocked.Add(name); Debug.Log("Steam achievement " + name); return true; }
		public static bool StoreStats() { return true; }
	}
}

namespace AssetBundles
{
	/// <summary>An empty bundle: it holds no files.</summary>
	public class LoadedAssetBundle { }

	public static class AssetBundleInitialization
	{
		/// <summary>True once the manager is set up (the host does it at start).</summary>
		public static bool initialized;
	}

	/// <summary>An operation that is done after the frame it was asked in; yielding it waits for that.</summary>
	public abstract class AssetBundleLoadOperation : IEnumerator
	{
		int frames;
		public object Current { get { return null; } }
		public bool MoveNext() { if (!IsDone()) { frames++; Progress(frames); } return !IsDone(); }
		public void Reset() { }
		protected abstract void Progress(int frame);
		public abstract bool IsDone();
	}

	public class AssetBundleLoadAssetOperation : AssetBundleLoadOperation
	{
		readonly string path;
		readonly Type type;
		UnityEngine.Object asset;
		bool done;
		internal AssetBundleLoadAssetOperation(string bundle, string name, Type type) { path = name; this.type = type; }
		protected override void Progress(int frame) { asset = Resources.Load(path, type); done = true; }
		public override bool IsDone() { return done; }
		public T GetAsset<T>() where T : UnityEngine.Object { if (!done) Progress(1); return asset as T; }
	}

	public class AssetBundleLoadLevelOperation : AssetBundleLoadOperation
	{
		readonly string level;
		bool done;
		internal AssetBundleLoadLevelOperation(string level) { this.level = level; }
		// The level loads when the frame's scene load runs, as Unity activates it later, not inside the caller.
		protected override void Progress(int frame) { Engine.RequestScene(level); done = true; }
		public override bool IsDone() { return done; }
	}

	public static class AssetBundleManager
	{
		static readonly Dictionary<string, LoadedAssetBundle> loaded = new Dictionary<string, LoadedAssetBundle>();
		public static void Reset() { loaded.Clear(); }
		public static void LoadAssetBundle(string name) { loaded[name] = new LoadedAssetBundle(); }
		public static LoadedAssetBundle GetLoadedAssetBundle(string name, out string error)
		{
			error = null;
			return loaded.TryGetValue(name, out LoadedAssetBundle b) ? b : null;
		}
		public static AssetBundleLoadAssetOperation LoadAssetAsync(string bundle, string name, Type type)
		{
			LoadAssetBundle(bundle);
			return new AssetBundleLoadAssetOperation(bundle, name, type);
		}
		public static AssetBundleLoadOperation LoadLevelAsync(string bundle, string level, bool isAdditive, bool allowSceneActivation)
		{
			LoadAssetBundle(bundle);
			return new AssetBundleLoadLevelOperation(level);
		}
	}
}

namespace Ralleno.Build
{
	public static class Utilities
	{
		/// <summary>This is not a cheat build.</summary>
		public static bool isCheatBuild { get { return false; } }
		/// <summary>True when value is a whole multiple of divisor.</summary>
		public static bool IsDivisble(int value, int divisor) { return value % divisor == 0; }
	}
}

namespace Ralleno.Framework20
{
	public enum Language { English, Spanish, German, Russian, French, Unknown }

	public static class LanguageExtensions
	{
		public static SystemLanguage ToSystemLanguage(this Language l)
		{
			return Enum.TryParse(l.ToString(), out SystemLanguage s) ? s : SystemLanguage.Unknown;
		}
	}

	public static class Platform
	{
		/// <summary>True once the host has set the platform up.</summary>
		public static bool initialized;
		/// <summary>The machine's language, from its culture.</summary>
		public static Language systemLanguage
		{
			get
			{
				string n = CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0];
				return Enum.TryParse(n, out Language l) ? l : Language.Unknown;
			}
		}
	}

	public static class Profiles
	{
		public class Profile { }
		public static readonly List<Profile> ActiveProfiles = new List<Profile> { new Profile() };
	}

	/// <summary>Controller buttons set down from outside; nothing moves a stick or releases a button here.</summary>
	public static class UserInput
	{
		public static readonly HashSet<string> Down = new HashSet<string>();
		public static float GetAxis(Profiles.Profile profile, string id) { return 0f; }
		public static bool GetButtonDown(Profiles.Profile profile, string id) { return Down.Contains(id); }
		public static bool GetButtonUp(Profiles.Profile profile, string id) { return false; }
	}

	public static class ModuleController
	{
		public enum ControllerType { DefaultController, TouchController, MouseController }
	}
}

namespace Kittehface.Framework20
{
	public class AchievementData { }
}

/// <summary>The port's platform save slot (global name in the platform framework); the desktop build keeps none.</summary>
public class FsSaveData { }
