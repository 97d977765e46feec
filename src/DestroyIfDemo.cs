using UnityEngine;

public class DestroyIfDemo : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Object exists only in demo mode.
		if(!GLOBALS.DEMO_MODE)
			Destroy(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
