// Stand-in for the Unity engine's scene manager (UnityEngine.SceneManagement): loads go through
// the engine stand-in's scene builders.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
		public static Scene GetActiveScene() { return new Scene { name = Application.loadedLevelNameValue }; }
		public static void LoadScene(string name) { Engine.RequestScene(name); }
		internal static void RaiseLoaded(string name) { sceneLoaded?.Invoke(new Scene { name = name }, LoadSceneMode.Single); }
		internal static void Reset() { sceneLoaded = null; }
	}
}
