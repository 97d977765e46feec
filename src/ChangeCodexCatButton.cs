/*
 * Codex tab button: a click sends ViewId to the CodexState found in Start and sends the view back
 * to its first page.
 */
using UnityEngine;

public class ChangeCodexCatButton : TextButton {

	private CodexState _state;
	public string ViewId;
	
	protected override void Start () {
		_state = GameObject.FindObjectOfType<CodexState>();
		base.Start();
	}

	protected override void OnClic () {
		_state.updateCards(ViewId, true);

		base.OnClic ();
	}

	protected override void Hover (bool on) {
		hoverScale(on);
	}
}
