using UnityEngine;

/// <summary>
/// Ends the mode whose interface holds it; Mode.AssignLeaveModeButton sets tMode.
/// </summary>
public class LeaveModeButton : Button {

	public Mode tMode;

	/// <summary>
	/// Set on the game-start popup's button (Interfaces/Popup): ClicToPlay.Start shows the popup
	/// instead of the deck check, so closing it goes on to the deck check, which deals the hand.
	/// </summary>
	public bool ThenCheckDeck = false;

	/// <summary>
	/// Set on the stuck popup's "yes" (Interfaces/PopupStuck): the resources locked on the region
	/// go back to the discard pile, as the "stuck" text offers.
	/// </summary>
	public bool TakeBackLocked = false;

	protected override void OnClic () {
		if (TakeBackLocked)
			DiscardPile.Instance().TakeBackLockedResources();

		tMode.TriggerDestroy();

		if (ThenCheckDeck)
			ClicToPlay.Instance().DisplayCheckDeck();
		base.OnClic();
	}
}
