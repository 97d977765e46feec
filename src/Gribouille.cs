/*
 * Jitters the object randomly around its starting position every frame while Active is true, and
 * destroys it after Time seconds unless Time is -1.
 */
using UnityEngine;

public class Gribouille : MonoBehaviour {

	public Vector3 Shake;

	public float Time = 1f;

	public float Interval = 0.1f;

	public bool Active = true;

	Vector3 initPos;

	// Use this for initialization
	void Start () {
	
		if(Time != -1f)
			Destroy(gameObject,Time);

		initPos = transform.position;
	}
	
	void shake() {
		Vector3 newPos = new Vector3(
			initPos.x + ( -Shake.x + Shake.x * 2f * Random.value ),
			initPos.y + ( -Shake.y + Shake.y * 2f * Random.value ),
			initPos.z + ( -Shake.z + Shake.z * 2f * Random.value ) );
		iTween.MoveTo(gameObject,iTween.Hash("position",newPos,"time",Interval,"oncomplete","shake","oncompletetarget",gameObject));
	}

	void Update() {

		if(!Active)
			return;

		// Each axis gets an offset in [-Shake, Shake]: with Shake.x = 0.1 and Random.value = 0.25,
		// the x offset is -0.05.
		Vector3 newPos = new Vector3(
			initPos.x + ( -Shake.x + Shake.x * 2f * Random.value ),
			initPos.y + ( -Shake.y + Shake.y * 2f * Random.value ),
			initPos.z + ( -Shake.z + Shake.z * 2f * Random.value ) );
		transform.position = newPos;
	}
}
