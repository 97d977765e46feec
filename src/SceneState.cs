/*
 * Instantiates the current scenario's intro prefab, or the generic Intro when no scenario is set.
 * For example, a scenario named X loads Scenes/XIntro.
 */
using UnityEngine;

public class SceneState : MonoBehaviour {

	// Use this for initialization
	void Start () {

    	Debug.Log("Scenes/" + GLOBALS.SCENARIO + "Intro");

		if(GLOBALS.SCENARIO == string.Empty)
			GameObject.Instantiate(Resources.Load("Scenes/Intro"), Vector3.zero, Quaternion.identity);
		else
			GameObject.Instantiate(Resources.Load("Scenes/" + GLOBALS.SCENARIO + "Intro"), Vector3.zero, Quaternion.identity);
	}
}
