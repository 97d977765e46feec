/*
 * Shows the scenario's outro text and portrait. A first win marks the scenario as done and keeps
 * the unlock notice, and any win updates the day-count record. Any key or click, when no fade is
 * running, returns to the main menu.
 */
using UnityEngine;

public class OutroState : MonoBehaviour {

	// Use this for initialization
	void Start () {
    GameObject.Find("text").GetComponent<AutoLocText>().ChangeLocId(GLOBALS.SCENARIO + "Outro");
		GameObject.Find("Portrait").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<PortraitBank>().GetPortrait(GLOBALS.SCENARIO);

		// The unlock notice is removed on a loss or when the scenario was already marked, so it
		// only appears on the first win.
		if(GameoverState.WIN && PlayerPrefs.GetInt(GLOBALS.SCENARIO) == 0)
    {     
      PlayerPrefs.SetInt(GLOBALS.SCENARIO, 1);
    }
    else
    {
      Destroy(GameObject.Find("unlock"));
    }

    if(GameoverState.WIN)
    {
      updateStats();
    }
    else
    {
      Destroy(GameObject.Find("MeditatorStats"));
    }
	}

  void patchMediSaveFile()
  {
    // Copies MEDI_ENDLESS_DAYS into Meditator_BESTRUN when it is lower. Both keys default to 999,
    // so an unset key never wins.
    if(PlayerPrefs.GetInt("MEDI_ENDLESS_DAYS", 999) < PlayerPrefs.GetInt("Meditator_BESTRUN", 999))
    {
      PlayerPrefs.SetInt("Meditator_BESTRUN", PlayerPrefs.GetInt("MEDI_ENDLESS_DAYS", 999));
    }            
  }

  void updateStats()
  {
    patchMediSaveFile();
    // The best run is the lowest day count; because the default is 999, the first win always sets
    // it.
    if(EndlessOverState.DAYS < PlayerPrefs.GetInt(GLOBALS.SCENARIO + "_BESTRUN", 999))
    {
      PlayerPrefs.SetInt(GLOBALS.SCENARIO + "_BESTRUN", EndlessOverState.DAYS);
    }

    GameObject.Find("medlastc").GetComponent<TextMesh>().text = EndlessOverState.DAYS.ToString();
    GameObject.Find("medbestc").GetComponent<TextMesh>().text = PlayerPrefs.GetInt(GLOBALS.SCENARIO + "_BESTRUN").ToString();
  }
	
	// Update is called once per frame
	void Update () {
		if(!FadeToWhite.IS_FADING && Input.anyKeyDown)
		{
			FadeToWhite.FADE_TO_STATE("MainMenu");
		}
	}
}
