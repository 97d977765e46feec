/*
 * Fades the object in over half of Timer, fades it out over the second half while it rises 0.5
 * units, and destroys it after two seconds.
 */
using UnityEngine;

public class AppearDisappearDie : MonoBehaviour {

	public float Timer = 2f;

	// Use this for initialization
	void Start () {

		Destroy(gameObject,2f);

		iTween.FadeFrom(gameObject,0f,Timer/2f);
		iTween.FadeTo(gameObject,iTween.Hash("alpha",0,"time",Timer/2f,"delay",Timer/2f));
		iTween.MoveBy(gameObject,iTween.Hash("y",0.5f,"time",Timer));
	
	}	
}
