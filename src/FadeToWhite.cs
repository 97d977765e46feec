/*
 * Covers a scene change with a fade: FADE_TO_STATE spawns the FadeToWhite resource, and Init fades
 * it in over delay seconds, ignoring time scale, and then loads the named scene. Once the load
 * finishes, the fader fades out and destroys itself, and IS_FADING stays true until then.
 */
using UnityEngine;

using UnityEngine.SceneManagement;


public class FadeToWhite : MonoBehaviour {

	public static bool IS_FADING = false;

	private string nextState;

	public FadeToWhite()
	{

	}

	public void Init(string stateToLoad,float delay=1f)
	{
		// Keeps the fader alive through the scene load so it can fade out afterwards.
		DontDestroyOnLoad(this.gameObject);

		nextState = stateToLoad;

		iTween.FadeFrom(gameObject, iTween.Hash("oncomplete","loadState","oncompletetarget",this.gameObject,"alpha",0,"ignoretimescale",true,"time",delay));
		SceneManager.sceneLoaded += OnLevelFinishedLoading;
	}
	void loadState()
	{
		if(nextState == string.Empty)
			return;

		SceneManager.LoadScene(nextState);
	}

	void OnLevelFinishedLoading(Scene scene, LoadSceneMode mode)
	{
		iTween.FadeTo(this.gameObject, iTween.Hash("oncomplete","destroyThis","oncompletetarget",this.gameObject,"alpha",0));

		// Unsubscribing makes the fade-out run for the first loaded scene only.
		SceneManager.sceneLoaded -= OnLevelFinishedLoading;
	}

	void OnDisable()
	{
	}


	void destroyThis()
	{
		IS_FADING = false;
		Destroy(gameObject);
	}

	public static void FADE_TO_STATE(string state,float delay = 1f)
	{
		GameObject fadeOb = (GameObject)Instantiate(Resources.Load("FadeToWhite"));
		fadeOb.GetComponent<FadeToWhite>().Init(state,delay);
		IS_FADING = true;
	}

}
