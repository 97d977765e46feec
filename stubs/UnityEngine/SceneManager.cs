// Stand-in for the engine's scene manager: LoadScene swaps the scene at the end of the frame (all but
// DontDestroyOnLoad objects go), then raises sceneLoaded.
using UnityEngine;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single }

	public struct Scene { }

	public static class SceneManager
	{
		public static event System.Action<Scene, LoadSceneMode> sceneLoaded;

		public static void LoadScene(string sceneName) { EngineHost.RequestScene(sceneName); }

		internal static void RaiseLoaded()
		{
			if (sceneLoaded != null) sceneLoaded(new Scene(), LoadSceneMode.Single);
		}

		internal static void ClearHandlers() { sceneLoaded = null; }
	}
}
