/*
 * Clones the "Trail" child Count times and moves the original and every clone by its own random,
 * fixed vector each frame, so Count + 1 trails spread out.
 */
using UnityEngine;
using System.Collections.Generic;

public class TrailExplosion : MonoBehaviour {

    private List<Transform> objects ;
    private List<Vector3> directions;

    public int Count = 3;
    public float Speed = 2;

	// Use this for initialization
	void Start () {

        var trailGO = transform.Find("Trail").gameObject ;

        objects = new List<Transform>();
        objects.Add(trailGO.transform);
        directions = new List<Vector3>();
        // The original trail's direction stays within ±0.5 per axis whatever Speed is; the clones
        // use ±Speed/2.
        var dir = new Vector3(Random.value - 0.5f, Random.value - 0.5f, 0);
        directions.Add(dir);
        for (int c = 0; c < Count; c++)
        {
            var go =Instantiate(trailGO, trailGO.transform.position, Quaternion.identity);
            go.transform.parent = transform;
            objects.Add(go.transform);
            dir = new Vector3(Random.value*Speed-Speed/2, Random.value * Speed - Speed / 2, 0);
            directions.Add(dir);
        }
	
	}
	
	// Update is called once per frame
	void Update () {
        for (int c = 0; c < objects.Count; c++)
        {
            // Translate uses local space, and the step is per frame, so the spread speed depends
            // on frame rate.
            objects[c].Translate(directions[c]);
        }
	}
}
