/*
 * Resets the per-run statics each time the main menu loads and pulls unlocks from the Steam cloud
 * when on Steam. With cheats on, it grants full unlock progress and sets the six named keys, and R
 * wipes all PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuState : MonoBehaviour {

	// Use this for initialization
	void Start () {
    TutorialManager.IS_TUTORIAL = false;
    CharacterManager.SELECTED_CHARACTER = string.Empty;
		GLOBALS.SCENARIO = string.Empty;
		GLOBALS.ENDLESS = false;
		GLOBALS.LOADED_GAME = false;
		CharacterSelection.STARTING_CARD = 0;
    GLOBALS.PET_COUNT = 1;
    EndlessOverState.DAYS = 0;
		EndlessOverState.PLACES = 0;

    if(GLOBALS.IS_STEAM)
    {
      SteamHandler.RetrieveUnlockFromCloud();
    }

    if(GLOBALS.CHEAT_ON)
    {
      PlayerPrefs.SetInt("UNLOCK", GLOBALS.MAX_UNLOCK);
      PlayerPrefs.SetInt("Recruiter", 1);
      PlayerPrefs.SetInt("Tracker", 1);
      PlayerPrefs.SetInt("Leader", 1);
      PlayerPrefs.SetInt("Skeptic", 1);
      PlayerPrefs.SetInt("Frigo", 1);
      PlayerPrefs.SetInt("Hunter", 1);
    }
	}
	
	// Update is called once per frame
	void Update () {
    if(GLOBALS.CHEAT_ON && Input.GetKeyDown(KeyCode.R))
    {
      PlayerPrefs.DeleteAll();
      PlayerPrefs.Save();
      Debug.LogWarning("DELETED ALL SAVES");
      // Reloading runs Start again, which with cheats on immediately rewrites those keys after the
      // wipe.
      SceneManager.LoadScene("MainMenu");
    }
	}
}
