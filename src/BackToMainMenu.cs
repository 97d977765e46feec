using UnityEngine;

/// <summary>
/// Leaves the current screen (menu page, codex, or the game from its options) for the main menu.
/// </summary>
public class BackToMainMenu : Button {

	protected override void OnClic () {
		FadeToWhite.FADE_TO_STATE("MainMenu");
		base.OnClic();
	}
}
