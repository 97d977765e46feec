using UnityEngine;

public class DisplayUnlockLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Read once at Start; later unlock changes are not shown.
		GetComponent<TextMesh>().text = Metagame.CURRENT_UNLOCK_LEVEL.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
