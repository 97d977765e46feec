/*
 * Opens the options menu as a BaseMode on the ClicToPlay object, from a click or the Escape key.
 */
using UnityEngine;

public class OptionsButton : Button {

    protected override void OnClic() 
    {
        // If any Mode is already active there, no options menu opens.
        if (ClicToPlay.Instance().GetComponent<Mode>())
            return;

        BaseMode cm = ClicToPlay.Instance().gameObject.AddComponent<BaseMode>();
        cm.Init("OptionsMenu");
    }

    /// <summary>
    /// Empty override, so this button never lights up.
    /// </summary>
    public override void LightUp(string res)
    {
    }

    protected override void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            OnClic();
        base.Update();
    }
}
