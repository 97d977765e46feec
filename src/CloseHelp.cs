/*
 * A button that tells the HelpMenuMode in the scene to quit when clicked.
 */
using UnityEngine;

public class CloseHelp : Button
{
	protected override void OnClic()
	{
    FindObjectOfType<HelpMenuMode>().Quit();
	}
}
