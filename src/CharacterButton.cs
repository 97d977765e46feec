using UnityEngine;

/// <summary>
/// A character card of the character choice (CharacterSelection sets Id and IsScenario). In
/// scenario mode the character is also the scenario, and its intro plays before the game.
/// </summary>
public class CharacterButton : Button {

	public string Id;
	public bool IsScenario = false;

	protected override void OnClic () {
		CharacterManager.SELECTED_CHARACTER = Id;
		if (IsScenario)
		{
			GLOBALS.SCENARIO = Id;
			FadeToWhite.FADE_TO_STATE("Intro", 1f);
		}
		else
		{
			FadeToWhite.FADE_TO_STATE(GLOBALS.GetGameStateId(), 1f);
		}
		base.OnClic();
	}
}
