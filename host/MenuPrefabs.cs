// The pages and interfaces the main menu loads: the character choice and its cards, the custom game
// page, the options menu (also opened in a game) and the help pages.
using UnityEngine;

namespace Host
{
	public static partial class MenuScenes
	{
		/// <summary>The character choice; CharacterSelection fills it with cards.</summary>
		static GameObject CharCards()
		{
			GameObject root = Build.Obj("CHAR_CARDS");
			CharacterSelection s = root.AddComponent<CharacterSelection>();
			s.CARDS_SPACE = 1.5f;
			s.CARDS_Z_SPACE = 0.1f;
			return root;
		}

		static GameObject CharacterCard()
		{
			GameObject root = Build.Obj("CharacterCard").Box(1.3f, 1.9f);
			root.AddComponent<CharacterButton>();
			Transform card = Build.Obj("Card", root.transform).Sprite().transform;
			Build.Text("title", string.Empty, card, 0, 0.7f, -0.05f);
			Build.Obj("illu", card, 0, 0, -0.02f).Sprite();
			Build.Obj("check", root.transform, 0.45f, -0.7f, -0.05f).Sprite().GetComponent<SpriteRenderer>().enabled = false;
			return root;
		}

		/// <summary>The Next and Back cards: a card-size box on the root, the text on a child that
		/// CharacterSelection scales down.</summary>
		static GameObject SmallCard(string name, string locId)
		{
			GameObject root = Build.Obj(name).Box(1.3f, 1.9f);
			Build.Loc("MainMenuCard", locId, root.transform, 0, 0, -0.05f);
			return root;
		}

		static GameObject NextCard()
		{
			GameObject root = SmallCard("NextCard", "next");
			root.AddComponent<MenuButton>().Action = MenuButton.MenuAction.NextPage;
			return root;
		}

		static GameObject BackCard()
		{
			GameObject root = SmallCard("BackCard", "back");
			root.AddComponent<BackToMainMenu>();
			return root;
		}

		/// <summary>The custom game page: four settings with -/+ buttons, the stock tick, the difficulty,
		/// play and back.</summary>
		static GameObject Custom()
		{
			GameObject root = Build.Obj("CUSTOM");
			Transform t = root.transform;
			Build.Loc("customgame", "customgame", t, 0, 4f);
			Setting(t, "distance", CustomMenuItem.CustomMenuVariable.Distance, 20, 2.6f);
			Setting(t, "legends", CustomMenuItem.CustomMenuVariable.Legends, 1, 1.8f);
			Setting(t, "objectives", CustomMenuItem.CustomMenuVariable.Objectives, 1, 1.0f);
			Setting(t, "pets", CustomMenuItem.CustomMenuVariable.PetCount, 1, 0.2f);
			Build.Loc("usestock", "usestock", t, -3f, -0.8f);
			Build.Text("tick", "[ ]", t, 2.5f, -0.8f).Box(0.8f, 0.6f).AddComponent<CustomMenuTick>();
			Build.Loc("difficulty", "difficulty", t, -3f, -1.8f);
			Build.Text("difficultyvalue", string.Empty, t, 2.5f, -1.8f).AddComponent<CustomMenuDifficultyReport>();
			Item("play", "play", t, 2.5f, -3.4f).AddComponent<CustomPlayButton>();
			Item("back", "back", t, -2.5f, -3.4f).AddComponent<CustomMenuLeave>();
			return root;
		}

		static void Setting(Transform page, string locId, CustomMenuItem.CustomMenuVariable variable, int value, float y)
		{
			GameObject item = Build.Loc(locId, locId, page, -3f, y);
			CustomMenuItem c = item.AddComponent<CustomMenuItem>();
			c.Variable = variable;
			c.Value = value;
			Build.Text("value", string.Empty, item.transform, 5.5f, 0);
			Build.Text(locId + "-", "-", item.transform, 4.5f, 0).Box(0.6f, 0.6f).AddComponent<CustomMenuButton>().More = false;
			Build.Text(locId + "+", "+", item.transform, 6.5f, 0).Box(0.6f, 0.6f).AddComponent<CustomMenuButton>().More = true;
		}

		/// <summary>The options (BaseMode "OptionsMenu", in the menu and in a game): volumes, language,
		/// night mode, double touch, instructions, leave, quit and close.</summary>
		static GameObject OptionsMenu()
		{
			GameObject root = Build.Obj("OptionsMenu");
			Transform t = root.transform;
			Build.Backdrop(t, 9f, 10f);
			Build.Loc("title", "options", t, 0, 4.3f);
			Volume(t, "music", true, 3.4f);
			Volume(t, "sfx", false, 2.6f);
			Item("language", "language", t, 0, 1.6f).AddComponent<MenuButton>().Action = MenuButton.MenuAction.Language;
			GameObject night = Item("nightmode", "nightmode", t, 0, 0.8f);
			night.AddComponent<DestroyOnMobile>();
			night.AddComponent<MenuButton>().Action = MenuButton.MenuAction.NightMode;
			Item("doubletouch", "doubletouch", t, 0, 0f).AddComponent<MenuButton>().Action = MenuButton.MenuAction.DoubleTouch;
			Item("instructions", "instructions", t, 0, -0.8f).AddComponent<MenuButton>().Action = MenuButton.MenuAction.Help;
			Item("leave", "leavegame", t, 0, -1.6f).AddComponent<LanguageTester>();
			// Not "exit": the main menu's own exit item stays behind the options.
			Item("quit", "exit", t, 0, -2.4f).AddComponent<MenuButton>().Action = MenuButton.MenuAction.Quit;
			Item("close", "close", t, 0, -3.6f).AddComponent<LeaveModeButton>();
			return root;
		}

		/// <summary>A volume row: label, -, the percent shown, +.</summary>
		static void Volume(Transform t, string locId, bool music, float y)
		{
			Build.Loc(locId, locId, t, -2.5f, y);
			AdjustVolumeButton down = Build.Text(locId + "down", "-", t, 0, y).Box(0.6f, 0.6f).AddComponent<AdjustVolumeButton>();
			down.IsMusic = music;
			down.Increase = false;
			Build.Text(locId + "volume", string.Empty, t, 1f, y).AddComponent<VolumeText>().IsMusic = music;
			AdjustVolumeButton up = Build.Text(locId + "up", "+", t, 2f, y).Box(0.6f, 0.6f).AddComponent<AdjustVolumeButton>();
			up.IsMusic = music;
			up.Increase = true;
		}

		/// <summary>A help page (HelpMenuMode): the first page has a title only, the others the title
		/// and two explanations HelpMenuMode fills in.</summary>
		static GameObject HelpMenu(string name, bool explanations)
		{
			GameObject root = Build.Obj(name);
			Transform t = root.transform;
			Build.Backdrop(t, 18f, 10f);
			if (explanations)
			{
				Build.Text("desc", string.Empty, t, 0, 3.8f);
				Build.Text("desc01", string.Empty, t, -4.5f, 1.5f).AddComponent<LocText>().ManualWidth = 8f;
				Build.Text("desc02", string.Empty, t, 4.5f, 1.5f).AddComponent<LocText>().ManualWidth = 8f;
			}
			else
				Build.Loc("title", "instructions", t, 0, 3.8f);
			Item("nextbtn", "next", t, 6f, -4f).AddComponent<HelpMenuButton>();
			Item("close", "close", t, -6f, -4f).AddComponent<CloseHelp>();
			return root;
		}
	}
}
