// The menu scenes (MainMenu, Intro, Codex, GameOverState, EndlessOverState, Outro) and their prefabs.
// This file: the registration, the main menu, and the small parts the menu files share.
// MenuPrefabs.cs: the pages and interfaces the main menu loads. MenuOther.cs: the other scenes.
using UnityEngine;

namespace Host
{
	public static partial class MenuScenes
	{
		public static void Register()
		{
			EngineHost.RegisterScene("MainMenu", MainMenu);
			EngineHost.RegisterScene("Intro", Intro);
			EngineHost.RegisterScene("Codex", Codex);
			EngineHost.RegisterScene("GameOverState", GameOver);
			EngineHost.RegisterScene("EndlessOverState", EndlessOver);
			EngineHost.RegisterScene("Outro", Outro);

			EngineHost.RegisterPrefab("FadeToWhite", FadeToWhitePrefab);
			EngineHost.RegisterPrefab("MainMenu/CHAR_CARDS", CharCards);
			EngineHost.RegisterPrefab("MainMenu/CharacterCard", CharacterCard);
			EngineHost.RegisterPrefab("MainMenu/NextCard", NextCard);
			EngineHost.RegisterPrefab("MainMenu/BackCard", BackCard);
			EngineHost.RegisterPrefab("MainMenu/CUSTOM", Custom);
			EngineHost.RegisterPrefab("Interfaces/OptionsMenu", OptionsMenu);
			EngineHost.RegisterPrefab("Interfaces/HelpMenu-1", () => HelpMenu("HelpMenu-1", false));
			EngineHost.RegisterPrefab("Interfaces/HelpMenu0", () => HelpMenu("HelpMenu0", true));
			RegisterOtherPrefabs();
		}

		/// <summary>The main menu: the items of MENU, the options item, the unlock level, and the
		/// objects the menu scripts look up.</summary>
		static void MainMenu()
		{
			// First, so its Start clears the scenario before HideAccordingToUnlock reads the unlock level.
			Build.Obj("MainMenuState").AddComponent<MainMenuState>();
			Build.Camera();
			Build.Sound();
			Build.Obj("Language").AddComponent<Language>();
			Build.Obj("Metagame").AddComponent<Metagame>();
			Build.Obj("SteamHandler").AddComponent<SteamHandler>();
			Build.Portraits();
			GameObject night = Build.Obj("NightMode", null, 0, 0, -8);
			night.AddComponent<MeshRenderer>();
			night.AddComponent<NightMode>();
			Build.MobileZoom();
			Build.Text("DisplayUnlockLevel", string.Empty, null, -8.8f, -4.9f).AddComponent<DisplayUnlockLevel>();
			// Holds the options and help modes; no card play here.
			Build.Obj("ClicToPlay").AddComponent<ClicToPlay>().isActive = false;
			Item("options", "options", null, 8.3f, -4.7f).AddComponent<OptionsButton>();

			Transform menu = Build.Obj("MENU").transform;
			MenuItem("tutorial", menu, 2.8f, MenuButton.MenuAction.Tutorial);
			MenuItem("cont", menu, 2.0f, MenuButton.MenuAction.Continue);
			MenuItem("classic", menu, 1.2f, MenuButton.MenuAction.Classic);
			MenuItem("scenarios", menu, 0.4f, MenuButton.MenuAction.Scenarios).AddComponent<HideAccordingToUnlock>().Block = 5;
			MenuItem("custom", menu, -0.4f, MenuButton.MenuAction.Custom);
			MenuItem("endless", menu, -1.2f, MenuButton.MenuAction.Endless);
			MenuItem("collection", menu, -2.0f, MenuButton.MenuAction.Codex);
			MenuItem("exit", menu, -2.8f, MenuButton.MenuAction.Quit);
		}

		static GameObject MenuItem(string locId, Transform menu, float y, MenuButton.MenuAction action)
		{
			GameObject go = Item(locId, locId, menu, 0, y);
			go.AddComponent<MenuButton>().Action = action;
			return go;
		}

		/// <summary>A white sprite in front of everything that fades in, covers the scene change and fades out.</summary>
		static GameObject FadeToWhitePrefab()
		{
			GameObject go = Build.Obj("FadeToWhite", null, 0, 0, -9).Sprite();
			go.AddComponent<FadeToWhite>();
			return go;
		}

		// ---- shared parts ----

		/// <summary>A clickable text.</summary>
		static GameObject Item(string name, string locId, Transform parent, float x, float y, float z = 0)
		{
			return Build.Loc(name, locId, parent, x, y, z).Box(3f, 0.6f);
		}
	}
}
