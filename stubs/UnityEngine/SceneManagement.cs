// Stand-in for the Unity engine's scene manager (UnityEngine.SceneManagement): loads go through
// the engine stand-in's scene builders.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public struct Scene
	{
		public string name { get; internal set; }
		public int buildIndex { get; internal set; }
	}

	public static class SceneManager
	{
		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
		public static Scene GetActiveScene() { return new Scene { name = Application.loadedLevelNameValue, buildIndex = Engine.BuildList.IndexOf(Application.loadedLevelNameValue) }; }
		public static void LoadScene(string name) { Engine.RequestScene(name); }
		public static void LoadScene(int index) { Engine.RequestScene(Engine.BuildList[index]); }
		internal static void RaiseLoaded(string name, int index) { sceneLoaded?.Invoke(new Scene { name = name, buildIndex = index }, LoadSceneMode.Single); }
		internal static void Reset() { sceneLoaded = null; }
	}
}
