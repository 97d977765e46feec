using UnityEngine;

/// <summary>
/// Travels to the next region. Hand.TRAVEL itself goes on only when the region is complete, and
/// its NewPlace reports the tutorial's "travel" step.
/// </summary>
public class TravelButton : Button {

	protected override void Start () {
		SetAvailable(false);
		base.Start();
	}

	/// <summary>
	/// Full colour once the region is complete (DropCardManager), faded until then. Only the look
	/// changes: a loaded game may start on a complete region.
	/// </summary>
	public void SetAvailable (bool available) {
		iTween.FadeTo(gameObject, available ? 1f : 0.3f, 0.5f);
	}

	protected override void OnClic () {
		// Like the other board buttons, a mode on ClicToPlay blocks it.
		if (ClicToPlay.Instance().GetComponent<Mode>() != null)
			return;

		Hand.Instance().TRAVEL();
		SetAvailable(false);
		base.OnClic();
	}

	public override void LightUp (string res) {
		if (res == "travel")
			base.LightUp(res);
	}
}
