/*
 * Keeps a LineRenderer's end point, at index 1, on the transform passed to InitPoint.
 */
using UnityEngine;

public class PointingLine : MonoBehaviour {

	Transform point;
	LineRenderer line;

	public void InitPoint(Transform t)
	{
		point = t;

		line = GetComponent<LineRenderer>();
	}

	void Update () {
	
		if(point == null) return;

		line.SetPosition(1,point.position);
	}
}
