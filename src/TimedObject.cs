/*
 * Destroys its object once Timer, counted down by frame time, reaches zero or less.
 */
using UnityEngine;

/// <summary>
/// simple destroyable object
/// </summary>
public class TimedObject : MonoBehaviour {

    public float Timer;
    void Start()
    {

    }

	void Update () {
        Timer -= Time.deltaTime;
        if (Timer <= 0f) Destroy(gameObject);
	}
}
