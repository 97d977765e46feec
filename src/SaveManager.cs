/*
 * Saves everything when the application quits, except in the tutorial, where the component removes
 * itself at Start.
 */
using UnityEngine;

public class SaveManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(TutorialManager.IS_TUTORIAL)
		{
			Destroy(this);
			return;
		}
	}

    void OnApplicationQuit()
    {
        GLOBALS.SAVE_ALL();
    }
}
