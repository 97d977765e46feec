/*
 * Double-tap zoom: two clicks on empty space within 0.4 seconds toggle the camera between size
 * 2.7, centred on the tap, and the default size 5.4 at the origin. The setting defaults to on for
 * mobile, and the object persists across scene loads.
 */
using UnityEngine;

public class MobileZoom : MonoBehaviour
{
	private bool touchedOnce = false;
	private float doubleTouchTime = 0f;
	private float timeForDoubleTouche = 0.4f;

	bool zoomed = false;

	// Use this for initialization
	void Start ()
	{
		// -1 means the setting was never saved, so the default is written once and a later choice
		// is kept.
		if(PlayerPrefs.GetInt("DOUBLETOUCH", -1) == -1)
		{
			PlayerPrefs.SetInt("DOUBLETOUCH", GLOBALS.MOBILE ? 1 : 0);
		}
		GLOBALS.DOUBLETOUCH = PlayerPrefs.GetInt("DOUBLETOUCH") == 1;
		GameObject.DontDestroyOnLoad(this.gameObject);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!GLOBALS.DOUBLETOUCH)
			return;

		if(Input.GetMouseButtonDown(0))
		{

			RaycastHit hit1 = new RaycastHit();
			Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit1, 1000);
			// Taps that hit any collider belong to the game, so they don't count toward a double
			// tap.
			if(hit1.collider != null)
				return;
			if(!touchedOnce)
			{
				touchedOnce = true;
				doubleTouchTime = timeForDoubleTouche;
			}
			else
			{
				touchedOnce = false;
				onDoubleTouch();
			}
		}

		// The window counts down each frame. A second tap 0.5 seconds after the first comes after
		// touchedOnce has reset, so it opens a new window instead of zooming.
		if(touchedOnce && doubleTouchTime > 0)
		{
			doubleTouchTime -= Time.deltaTime;
			if(doubleTouchTime <= 0)
				touchedOnce = false;
		}
	}

	void onDoubleTouch()
	{
		zoomed = !zoomed;
		Camera cam = FindObjectOfType<Camera>();
		if(zoomed)
		{
			cam.orthographicSize = 2.7f;
			Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			pos.z = cam.transform.position.z;
			// The clamp keeps the zoomed view inside the unzoomed one vertically: 2.6 + 2.7 = 5.3,
			// which is under 5.4.
			pos.x = Mathf.Clamp(pos.x, -4.8f, 4.8f);
			pos.y = Mathf.Clamp(pos.y, -2.6f, 2.6f);
			cam.transform.position = pos;
		}
		else
		{
			FindObjectOfType<Camera>().orthographicSize = 5.4f;
			cam.transform.position = new Vector3(0, 0, -10);
		}
	}
}
