using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
    // Fades the title in from transparent over 3 seconds.
    iTween.FadeFrom(GameObject.Find("FrostTitle"),0, 3f);
	}
	
	// Update is called once per frame
	void Update () {
    if(Input.GetMouseButtonDown(0))
    {
      SceneManager.LoadScene("MainMenu");
    }
	}
}
