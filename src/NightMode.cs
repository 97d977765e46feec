/*
 * Loads the saved night-mode flag and toggles this mesh with it each frame; mobile destroys it.
 */
using UnityEngine;

public class NightMode : MonoBehaviour
{
	MeshRenderer r;

	void Start()
	{
		if ( GLOBALS.MOBILE )
		{
			Destroy (gameObject );
			return;
		}

		GLOBALS.NIGHT_MODE = PlayerPrefs.GetInt ("NMODE") == 1;
		r = GetComponent<MeshRenderer> ();
	}


	void Update ()
	{
		r.enabled = GLOBALS.NIGHT_MODE;	
	}
}
