/*
 * Offers a choice between exploring places or events for a given count. It then adds
 * ExplorationMode or ExploEventMode to the same GameObject, passing that count on.
 */
using UnityEngine;

public class ChoseExploMode : Mode {

	int value;

	bool noPlaceLeft = false;

	public void Init(int val)
	{
		value = val;
	}

	// Use this for initialization
	protected override void Start ()
	{
		_interface = (GameObject)GameObject.Instantiate(Resources.Load("Interfaces/ChoseExploInterface"),
		                                                new Vector3(0, 0, -2), Quaternion.identity);
		base.Start();
		// When the place deck is empty, the Places option is dimmed and lowered, and clicks on it
		// are ignored.
		if(PlaceDeck.Instance().CARDS.Count == 0)
		{
			GameObject _go = _interface.transform.Find("Places").gameObject;
			iTween.FadeTo(_go, 0.2f, 1f);
			iTween.MoveBy(_go, iTween.Hash("y", -0.15f));
			noPlaceLeft = true;
		}

	}

	protected override void MouseDown()
	{
		RaycastHit hit1 = new RaycastHit();
		// Mask 256 is 1 << 8, so the ray only hits colliders on layer 8.
		Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit1, 1000, 256);
		if(hit1.collider == null)
			return;

		if(!noPlaceLeft && hit1.collider.name == "Places")
		{
			// The next mode is added and initialised before this one is destroyed, so the chosen
			// count carries over.
			ExplorationMode explo = gameObject.AddComponent<ExplorationMode>();
			explo.InitPlaces(value);
			DestroyThis();
		}
		else if(hit1.collider.name == "Events")
		{
			ExploEventMode explo = gameObject.AddComponent<ExploEventMode>();
			explo.InitPlaces(value);
			DestroyThis();
		}
	}
}
