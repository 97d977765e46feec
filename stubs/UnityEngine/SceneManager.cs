// Stand-in for the engine's scene manager: LoadScene swaps the scene at the end of the frame (all but
// DontDestroyOnLoad objects go), then raises sceneLoaded.
using UnityEngine;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static event System.Action<Scene, LoadSceneMode> sceneLoaded;

		public static void LoadScene(string sceneName) { EngineHost.RequestScene(sceneName); }

		internal static void RaiseLoaded(string name)
		{
			if (sceneLoaded != null) sceneLoaded(new Scene { name = name }, LoadSceneMode.Single);
		}

		internal static void ClearHandlers() { sceneLoaded = null; }
	}
}
