using UnityEngine;

/// <summary>
/// Ends the turn, like the space key (Hand.Update).
/// </summary>
public class EndTurnButton : Button {

	protected override void OnClic () {
		// As with the space key, a mode on ClicToPlay blocks it.
		if (ClicToPlay.Instance().GetComponent<Mode>() != null)
			return;

		Hand.Instance().NEWTURN();
		TutorialManager.TUTORIAL_DONE("endturn");
		base.OnClic();
	}

	/// <summary>
	/// Lights for the tutorial's end-turn step, and when nothing in hand can be played
	/// (ClicToPlay.EffectApplied).
	/// </summary>
	public override void LightUp (string res) {
		if (res == "endturn" || res == "nothing")
			base.LightUp(res);
	}
}
