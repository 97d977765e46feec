// The menu scenes around a game: the scenario intro slideshow, the codex, and the three screens after
// a game (GameOverState, EndlessOverState, Outro); with the intro and card back prefabs.
using System;
using UnityEngine;

namespace Host
{
	public static partial class MenuScenes
	{
		static void RegisterOtherPrefabs()
		{
			// One intro per scenario; its captions are the SCENES rows named after it in lower case.
			EngineHost.RegisterPrefab("Scenes/Intro", () => IntroPrefab("Intro", "intro"));
			foreach (Google2u.CHARACTERSRow c in Google2u.CHARACTERS.Instance.Rows)
			{
				if (c._name == "Guy") continue;
				string name = c._name + "Intro", id = c._name.ToLowerInvariant();
				EngineHost.RegisterPrefab("Scenes/" + name, () => IntroPrefab(name, id));
			}
			EngineHost.RegisterPrefab("FOND_TXT", CaptionPrefab);
			EngineHost.RegisterPrefab("CardBacks/CardBack", () => Build.Obj("CardBack").Sprite().Box(1.4f, 2.2f));
			EngineHost.RegisterPrefab("CardBacks/landCardBack", () => Build.Obj("landCardBack").Sprite().Box(2.6f, 1.8f));
			EngineHost.RegisterPrefab("CardBacks/Cardback", () => Build.Obj("Cardback").Sprite());
		}

		// ---- intro ----

		static void Intro()
		{
			Build.Camera();
			Build.Loc("Skip", "skip", null, 6.5f, -4.9f, -2f);
			Build.Obj("SceneState").AddComponent<SceneState>();
		}

		/// <summary>FrostSceneManager with two blank scene pictures (assets, each with a caption SLOT)
		/// and the captions sceneId0 .. sceneIdN of the SCENES table.</summary>
		static GameObject IntroPrefab(string name, string sceneId)
		{
			int max = -1;
			while (Array.IndexOf(Google2u.SCENES.Instance.rowNames, sceneId + (max + 1)) >= 0) max++;
			GameObject[] scenes = new GameObject[2];
			for (int i = 0; i < scenes.Length; i++)
			{
				scenes[i] = Build.Obj(sceneId + "_scene" + i).Sprite();
				Build.Obj("SLOT", scenes[i].transform, 0, -3.6f, -1f);
			}
			GameObject root = Build.Obj(name);
			FrostSceneManager m = root.AddComponent<FrostSceneManager>();
			m.SCENES = scenes;
			m.SceneId = sceneId;
			m.MaxText = max;
			return root;
		}

		/// <summary>A caption: a blank backing with the wrapped text on a child.</summary>
		static GameObject CaptionPrefab()
		{
			GameObject root = Build.Obj("FOND_TXT").Sprite();
			Build.Text("text", string.Empty, root.transform, 0, 0, -0.1f).AddComponent<LocText>().ManualWidth = 16f;
			return root;
		}

		// ---- codex ----

		static void Codex()
		{
			Build.Camera();
			Build.Sound();
			Build.Obj("CodexState").AddComponent<CodexState>();
			Item("ideas", "ideas", null, -2f, 4.6f).AddComponent<ChangeCodexCatButton>().ViewId = "idea";
			Item("events", "events", null, 2f, 4.6f).AddComponent<ChangeCodexCatButton>().ViewId = "event";
			Item("next", "next", null, 7.5f, -4.6f).AddComponent<NextPageCodexButton>();
			Item("back", "back", null, -7.5f, -4.6f).AddComponent<BackToMainMenu>();
		}

		// ---- after a game ----

		static void GameOver()
		{
			Build.Camera();
			Build.Portraits();
			Build.Obj("SteamHandler").AddComponent<SteamHandler>();
			Build.Loc("Title", "gameover", null, 0, 4.3f);
			Build.Text("expla", string.Empty, null, 0, 3.4f);
			Build.Obj("illuDeath", null, 0, 1f).Sprite();
			Build.Obj("illuWin", null, 0, 1f).Sprite();
			Build.Loc("unlock", "unlocked", null, 0, -0.8f);
			Build.Obj("CharacterImage", null, -4.3f, -2.56f, -1f).Sprite().AddComponent<CharacterSelectionImage>();
			Build.Loc("demo", "demomode", null, 0, -4.6f).AddComponent<DestroyIfDemo>();
			// Last, so it starts after the texts above and its own texts stay.
			Build.Obj("GameoverState").AddComponent<GameoverState>();
		}

		static void EndlessOver()
		{
			Build.Camera();
			Build.Loc("endless", "endless", null, 0, 3.5f);
			Build.Loc("days", "days", null, -3f, 1.5f);
			Build.Text("dayscount", string.Empty, null, -1f, 1.5f);
			Build.Loc("bestdays", "best", null, 1.5f, 1.5f);
			Build.Text("dayscountmax", string.Empty, null, 3f, 1.5f);
			Build.Loc("regions", "regions", null, -3f, 0.5f);
			Build.Text("placescount", string.Empty, null, -1f, 0.5f);
			Build.Loc("bestregions", "best", null, 1.5f, 0.5f);
			Build.Text("placescountmax", string.Empty, null, 3f, 0.5f);
			Build.Obj("EndlessOverState").AddComponent<EndlessOverState>();
		}

		static void Outro()
		{
			Build.Camera();
			Build.Portraits();
			Build.Obj("Portrait", null, -5f, 0.5f).AddComponent<SpriteRenderer>();
			Build.Text("text", string.Empty, null, 1f, 1f).AddComponent<AutoLocText>();
			Build.Loc("unlock", "charaplayable", null, 0, -2f);
			Transform stats = Build.Obj("MeditatorStats", null, 0, -3.5f).transform;
			Build.Loc("medlast", "days", stats, -3f, 0);
			Build.Text("medlastc", string.Empty, stats, -1.5f, 0);
			Build.Loc("medbest", "best", stats, 1f, 0);
			Build.Text("medbestc", string.Empty, stats, 2.5f, 0);
			Build.Obj("OutroState").AddComponent<OutroState>();
		}
	}
}
