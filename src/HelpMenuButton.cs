/*
 * Advances the help pages of the HelpMenuMode found in the scene.
 */
using UnityEngine;

public class HelpMenuButton : Button {

	protected override void OnClic()
	{
		FindObjectOfType<HelpMenuMode>().ChangePage();
	}
}
