/*
 * Fades in over the first half of Timer and out over the second half, with a punch, then is
 * destroyed at Timer.
 */
using UnityEngine;

public class RedBarPunch : MonoBehaviour {

    public float Timer = 2;

	void Start ()
    {
        Destroy(gameObject,Timer);

        iTween.FadeFrom(gameObject, 0, Timer/2);
        iTween.FadeTo(gameObject, iTween.Hash("alpha", 0, "time", Timer/2, "delay", Timer / 2));

        iTween.PunchScale(gameObject, new Vector3(1.1f, 1.1f, 1), 0.5f);
	}

}
