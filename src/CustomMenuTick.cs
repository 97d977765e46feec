/*
 * Checkbox button for GLOBALS.USE_STOCK. Start applies the inspector value; each click flips it,
 * redraws [x] or [ ] and recomputes difficulty.
 */
using UnityEngine;

public class CustomMenuTick : Button {

	public bool Tick = false;

	protected override void Start() {
		GLOBALS.USE_STOCK = Tick;
		base.Start();
	}

	void updateVisual () {
		GetComponent<TextMesh>().text = Tick ? "[x]" : "[ ]";
	}

	protected override void OnClic () {
		Tick = !Tick;

		updateVisual ();
		GLOBALS.USE_STOCK = Tick;
		GLOBALS.COMPUTE_DIFF();

		base.OnClic ();
	}
}
