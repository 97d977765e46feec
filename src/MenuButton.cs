using UnityEngine;

/// <summary>
/// A menu item that does the one thing its Action names: start a game of some kind, open the
/// character or custom game pages, change a setting, open the codex or the help pages, quit, or
/// answer the tutorial text's OK.
/// </summary>
public class MenuButton : TextButton {

	public enum MenuAction { Tutorial, Continue, Classic, Endless, Scenarios, NextPage, Custom, Language, NightMode, DoubleTouch, Codex, Help, Quit, TutorialOK };
	public MenuAction Action = MenuAction.Classic;

	protected override void Start () {
		// Continue is offered only while a game is saved (GLOBALS.SAVE_ALL on quit).
		if (Action == MenuAction.Continue && PlayerPrefs.GetInt("IS_GAME_SAVED") != 1)
		{
			Destroy(gameObject);
			return;
		}
		base.Start();
	}

	protected override void OnClic () {
		switch (Action)
		{
		case MenuAction.Tutorial:
			TutorialManager.IS_TUTORIAL = true;
			FadeToWhite.FADE_TO_STATE(GLOBALS.GetGameStateId(), 1f);
			break;
		case MenuAction.Continue:
			// The decks and ScenarioManager load the saved game when this is set.
			GLOBALS.LOADED_GAME = true;
			FadeToWhite.FADE_TO_STATE(GLOBALS.GetGameStateId(), 1f);
			break;
		case MenuAction.Classic:
		case MenuAction.Endless:
			// Classic and endless play on the very-easy settings; like CustomPlayButton, unlocked
			// characters are offered first.
			ObjectiveDeck.VERY_EASY = true;
			GLOBALS.ENDLESS = Action == MenuAction.Endless;
			if (Utils.IsThereAtLeastOneCharacterUnlocked(false))
				showCharacters(false);
			else
				FadeToWhite.FADE_TO_STATE(GLOBALS.GetGameStateId(), 1f);
			break;
		case MenuAction.Scenarios:
			// Scenarios also play on the very-easy settings (Stock keeps the stock for Recruiter).
			ObjectiveDeck.VERY_EASY = true;
			showCharacters(true);
			break;
		case MenuAction.NextPage:
			// The Next card is a child of the shown page, which is rebuilt from the next start.
			bool scenario = GetComponentInParent<CharacterSelection>().IsScenario;
			CharacterSelection.NEXT_PAGE(scenario);
			showCharacters(scenario);
			break;
		case MenuAction.Custom:
			// The custom game page (CustomMenuItem, CustomPlayButton, CustomMenuLeave) replaces
			// the menu, as the character pages do.
			Destroy(transform.parent.gameObject);
			Instantiate(Resources.Load("MainMenu/CUSTOM"));
			break;
		case MenuAction.Language:
			FindObjectOfType<Language>().ChangeLanguage();
			break;
		case MenuAction.NightMode:
			// The saved setting is the one toggled: NightMode reads it on desktop only.
			GLOBALS.NIGHT_MODE = PlayerPrefs.GetInt("NMODE") != 1;
			PlayerPrefs.SetInt("NMODE", GLOBALS.NIGHT_MODE ? 1 : 0);
			break;
		case MenuAction.DoubleTouch:
			GLOBALS.DOUBLETOUCH = PlayerPrefs.GetInt("DOUBLETOUCH") != 1;
			PlayerPrefs.SetInt("DOUBLETOUCH", GLOBALS.DOUBLETOUCH ? 1 : 0);
			break;
		case MenuAction.Codex:
			FadeToWhite.FADE_TO_STATE("Codex", 1f);
			break;
		case MenuAction.Help:
			// One mode at a time on ClicToPlay: the help pages replace the options menu.
			Mode open = ClicToPlay.Instance().GetComponent<Mode>();
			if (open != null)
				open.TriggerDestroy();
			ClicToPlay.Instance().gameObject.AddComponent<HelpMenuMode>();
			break;
		case MenuAction.Quit:
			// In a game, SaveManager saves it on quit.
			Application.Quit();
			break;
		case MenuAction.TutorialOK:
			// A text is answered once; the old text stays a moment while it fades out.
			TutorialManager.OK();
			gameObject.SetActive(false);
			break;
		}
		base.OnClic();
	}

	void showCharacters (bool scenario) {
		Destroy(transform.parent.gameObject);
		GameObject page = (GameObject)Instantiate(Resources.Load("MainMenu/CHAR_CARDS"));
		page.GetComponent<CharacterSelection>().IsScenario = scenario;
	}
}
