/*
 * Endless-mode results screen. Start saves DAYS and PLACES as new records when they beat the
 * stored ones, reports places to SteamHandler, and shows this run beside the records. Any key then
 * returns to the main menu.
 */
using UnityEngine;

public class EndlessOverState : MonoBehaviour {

	public static int DAYS = 0;
	public static int PLACES;

	void Start () {
		// A missing pref reads as 0, so the first run records any positive count.
		if (DAYS > PlayerPrefs.GetInt("ENDLESS_DAYS"))
		{
			PlayerPrefs.SetInt("ENDLESS_DAYS", DAYS);
		}
		if (PLACES > PlayerPrefs.GetInt("ENDLESS_REGIONS"))
		{
			PlayerPrefs.SetInt("ENDLESS_REGIONS", PLACES);
		}
		SteamHandler.SetEndlessPlace(PLACES);

		GameObject.Find("dayscount").GetComponent<TextMesh>().text = DAYS.ToString();
		GameObject.Find("placescount").GetComponent<TextMesh>().text = PLACES.ToString();
		GameObject.Find("dayscountmax").GetComponent<TextMesh>().text = PlayerPrefs.GetInt("ENDLESS_DAYS").ToString();
		GameObject.Find("placescountmax").GetComponent<TextMesh>().text = PlayerPrefs.GetInt("ENDLESS_REGIONS").ToString();
	}
	void Update () {
		// A key pressed while a fade is running starts no further fade.
		if (Input.anyKeyDown && !FadeToWhite.IS_FADING)
		{
			FadeToWhite.FADE_TO_STATE("MainMenu", 1f);
		}
	}
}
