/*
 * Button that fades back to the MainMenu state over one second.
 */
using UnityEngine;

public class CustomMenuLeave : Button {

	protected override void OnClic () {
		FadeToWhite.FADE_TO_STATE("MainMenu", 1f);
		base.OnClic ();
	}
}
