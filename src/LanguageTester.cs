/*
 * A back button that records the language at Start. If the language has changed by the time it is
 * clicked, it fades to the main menu instead of doing its usual back action.
 */
using UnityEngine;

public class LanguageTester : BackToMainMenu
{
    private string prevLang;

    protected override void Start()
    {
        this.prevLang = GLOBALS.CURRENT_LANG;
        base.Start();
    }

    protected override void OnClic()
    {
        if (GLOBALS.CURRENT_LANG != this.prevLang)
        {
            FadeToWhite.FADE_TO_STATE("MainMenu");
        }
        else
        {
            base.OnClic();
        }
    }
}
