using UnityEngine;

/// <summary>
/// Rest: removes the fatigue from the hand and starts a new turn. Resting takes the whole turn, so
/// the button leaves view once a card is used (ClicToPlay.EffectApplied) and comes back when a
/// turn starts (Hand).
/// </summary>
public class RestButton : Button {

	bool shown = true;

	/// <summary>
	/// Hidden by moving out of view, like HideUntilTuto; Show moves it back by the exact opposite.
	/// </summary>
	public void Show () {
		if (shown) return;
		shown = true;
		transform.Translate(new Vector3(0, -20, -10));
	}

	public void Hide () {
		if (!shown) return;
		shown = false;
		transform.Translate(new Vector3(0, 20, 10));
	}

	protected override void OnClic () {
		// A mode on ClicToPlay blocks the rest, except the tutorial's BlockAllExceptRest.
		Mode mode = ClicToPlay.Instance().GetComponent<Mode>();
		if (mode != null && !(mode is BlockAllExceptRest))
			return;

		Hide();
		Hand.Instance().RemoveAllFatigueAndNewTurn();
		TutorialManager.TUTORIAL_DONE("rest");
		base.OnClic();
	}

	/// <summary>
	/// Lights for the tutorial's rest step, and when the new hand holds fatigue (Hand.NewHand).
	/// </summary>
	public override void LightUp (string res) {
		if (res == "rest" || res == "tFatigue")
			base.LightUp(res);
	}
}
