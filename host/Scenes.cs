// The scenes and prefabs that the game loads by name, built in code with the objects, names,
// positions and components that its scripts look up. Art is a blank placeholder.
using UnityEngine;

namespace Host
{
	public static class Scenes
	{
		public static void RegisterAll()
		{
			EngineHost.RegisterScene("Splash", Splash);
			MenuScenes.Register();
			GameScene.Register();
		}

		/// <summary>The first scene: the title fades in; a click goes to the main menu.</summary>
		static void Splash()
		{
			Build.Camera();
			GameObject title = Build.Text("FrostTitle", string.Empty, null, 0, 1.5f).Box(6, 1.5f);
			title.AddComponent<SplashScreen>();
		}
	}
}
