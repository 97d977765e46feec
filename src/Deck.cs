/*
 * Base for piles. DisplayBacks destroys the previous card backs and stacks count new ones under
 * this transform.
 */
using UnityEngine;
using System.Collections.Generic;

public class Deck : MonoBehaviour {

	private List<GameObject> cards;

	public GameObject CardObject;

	protected virtual void DisplayBacks(int count, bool bordel = false){
		if(cards != null){
			foreach(GameObject c in cards){
				Destroy(c);
			}
		}
		cards = new List<GameObject>();
		for(int i = 0 ; i < count ; i++){
			GameObject go = Instantiate( CardObject );
			go.transform.parent = transform;
			// Back i is offset -0.01*i on each axis; bordel adds a random z rotation.
			go.transform.localPosition = new Vector3(-i*0.01f, -i*0.01f, -0.01f*i);
			if(bordel){
				go.transform.Rotate(new Vector3(0, 0, Random.value * 360));
			}
			cards.Add(go);
		}
	}
}
