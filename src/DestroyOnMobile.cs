using UnityEngine;

/// <summary>
/// DestroyMobile true removes the object on mobile; false removes it everywhere else.
/// </summary>
public class DestroyOnMobile : MonoBehaviour {

	public bool DestroyMobile = true;
	// Use this for initialization
	void Awake () {
		// DestroyImmediate in Awake removes it before other scripts see it this frame.
		if(GLOBALS.MOBILE && DestroyMobile)
			DestroyImmediate(gameObject);
		else if(!GLOBALS.MOBILE && !DestroyMobile)
			DestroyImmediate(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
