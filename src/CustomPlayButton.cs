/*
 * Starts a custom game at normal objectives. With a character unlocked it swaps its parent menu
 * for the character cards; otherwise it fades straight into the game state.
 */
using UnityEngine;

public class CustomPlayButton : TextButton {

	protected override void OnClic (){
		ObjectiveDeck.VERY_EASY = false;

		if (Utils.IsThereAtLeastOneCharacterUnlocked(false))
		{
			Destroy (transform.parent.gameObject);
			Instantiate(Resources.Load("MainMenu/CHAR_CARDS"));
		}
		else	
		{
			FadeToWhite.FADE_TO_STATE(GLOBALS.GetGameStateId(), 1f);
		}
		base.OnClic ();
	}
}
