/*
 * Plays a captioned cutscene. Background prefabs come from SCENES, and caption lines come from the
 * SCENES table keyed SceneId plus an index. Each step is an iTween fade whose completion callback
 * calls nextScene or nextText again. After caption MaxText it fades to the game state and removes
 * this component. A left click shows the current caption fully or moves to the next one; holding
 * 0.8 s, right click or Escape skips the rest.
 */
using UnityEngine;

public class FrostSceneManager : MonoBehaviour {

	public GameObject[] SCENES;
	public float TimeBetweenScenes = 30;
	public string SceneId = "intro";
	public int MaxText = 4;
	public bool JustifyMiddle = false;

	private int currentSceneId = 0;
	private GameObject currentScene;

	private int currentTextId = 0;
	private GameObject currentText;

	private GameObject skipText;
	private float skipTimer = 0;
	private bool isclicking = false;


	void Start () {
		// nextScene must run first, because nextText positions the caption at the current scene's
		// SLOT child.
		nextScene();
		nextText();
		skipText = GameObject.Find("Skip");
		skipText.SetActive(false);
	}

	/// <summary>
	/// currentSceneId already names the scene to show. With TimeBetweenScenes 30 and several
	/// scenes, it fades in over 5 s, starts fading out at 25 s and then calls itself for the next
	/// scene, wrapping to 0. A single scene only fades in and stays.
	/// </summary>
	void nextScene () {
		if (currentScene)
		{
			DestroyImmediate (currentScene);
		}
		currentScene = Instantiate(SCENES[currentSceneId], Vector3.zero, Quaternion.identity);

		if (SCENES.Length > 1)
		{
			//FADE
			iTween.FadeFrom(currentScene, 0, TimeBetweenScenes/6f);
			iTween.FadeTo(currentScene, iTween.Hash("alpha",0, "delay",TimeBetweenScenes-5, "time", 5, "oncompletetarget", gameObject, "oncomplete", "nextScene"));
			
			currentSceneId ++;
			
			if (currentSceneId >= SCENES.Length)
			{
				currentSceneId = 0;
			}
		}
		else
		{
			//FADE
			iTween.FadeFrom(currentScene, 0, 5);
		}
	}

	void nextText () {
		// Captions run from index 0 through MaxText inclusive, so MaxText 4 shows five lines
		// before the cutscene ends.
		if (currentTextId > MaxText)
		{
			FadeToWhite.FADE_TO_STATE(GLOBALS.GetGameStateId(), 1f);
			Destroy(this);
			return;
		}
		if (currentText)
		{
			DestroyImmediate (currentText);
		}
		currentText = (GameObject) Instantiate(Resources.Load("FOND_TXT"), currentScene.transform.Find ("SLOT").transform.position, Quaternion.identity);
		string str = string.Empty;

		if (GLOBALS.CURRENT_LANG == "FR")
		{
			str = Google2u.SCENES.Instance.GetRow (SceneId + currentTextId.ToString())._fr;
		}
		else
		{
			str = Google2u.SCENES.Instance.GetRow (SceneId + currentTextId.ToString())._text;
		}

		currentText.transform.Find("text").GetComponent<TextMesh>().text = str;
		if (JustifyMiddle) currentText.transform.Find("text").GetComponent<TextMesh>().alignment = TextAlignment.Center;
		currentText.transform.Find("text").GetComponent<LocText>().ForceWrapper();

		//FADE
		iTween.FadeFrom(currentText, 0, 3);
		// A caption fades in over 3 s, begins fading out at 6 s, and calls nextText at 9 s.
		iTween.FadeTo(currentText, iTween.Hash("alpha",0, "delay",6, "time", 3, "oncompletetarget", gameObject, "oncomplete", "nextText"));

		currentTextId++;
	}

	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			isclicking = true;
			skipText.SetActive(true);
			iTween.FadeFrom(skipText, 0, 2);

			// An iTween still present means the caption is mid-fade. Removing all of them,
			// children included, also drops the pending nextText callback, so the caption is shown
			// fully and the next one waits for another click.
			if (currentText.GetComponent<iTween>())
			{
				foreach (iTween it in currentText.GetComponents<iTween>())
				{
					DestroyImmediate(it);
				}

				foreach (iTween it in currentText.GetComponentsInChildren<iTween>())
				{
					DestroyImmediate(it);
				}
				iTween.FadeTo(currentText, 1, 0.1f);
			}
			else
			{
				nextText();
			}
		}

		if (Input.GetMouseButtonUp(0)){
			isclicking = false;
			skipTimer = 0;
		}

		if (isclicking)
		{
			skipTimer += Time.deltaTime;
		}


		// skipTimer only grows while the left button stays down and resets on release, so a 0.8 s
		// hold skips the same way Escape or a right click does.
		if (Input.GetKeyDown(KeyCode.Escape) || Input.GetMouseButtonDown(1) || skipTimer >= 0.8f){
			FadeToWhite.FADE_TO_STATE(GLOBALS.GetGameStateId(), 1f);
			Destroy(this);
		}
	}
}
