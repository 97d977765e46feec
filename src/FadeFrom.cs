using UnityEngine;

public class FadeFrom : MonoBehaviour {

	public float Time = 0.5f;

	// Use this for initialization
	void Start () {
		iTween.FadeFrom(gameObject,0f,Time);
		// Only the component is removed; the tween keeps running on the game object.
		Destroy(this);
	}
}
