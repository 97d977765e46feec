/*
 * Draws up to count place cards on the Mode layers and lets the player keep one on top of the
 * place deck. The deck's text is refreshed after each change. The cards that are not chosen are
 * not returned to any deck here.
 */
using UnityEngine;
using System.Collections.Generic;

public class ExplorationMode : Mode
{
	public List<GameObject> PLACES;
	public void InitPlaces(int count)
	{
		PLACES = new List<GameObject>();

		_interface = (GameObject)GameObject.Instantiate(Resources.Load("Interfaces/ExplorationInterface"),
		                                                new Vector3(0, 0, -2.5f), Quaternion.identity);

		for(int i = 0; i < count; ++i)
		{
			PlaceCardInfo info = PlaceDeck.Instance().DrawNewPlace();
			// A null draw is skipped, so PLACES can hold fewer than count cards.
			if(info != null)
			{
				GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("PlaceCard"));
				PLACES.Add(go);
				go.GetComponent<PlaceCard>().Init(info);
				go.GetComponent<SpriteRenderer>().sortingLayerName = "Mode";
				go.layer = LayerMask.NameToLayer("Mode");
				foreach(Renderer r in go.GetComponentsInChildren<Renderer>())
				{
					r.sortingLayerName = "Mode";
				}
			}
		}

		// Same centring as for events: two places sit at x -2 and 2.
		float start = -(PLACES.Count - 1) * 2;

		for(int i = 0; i < PLACES.Count; ++i)
		{
			PLACES[i].transform.position = new Vector3(start + i * 4, 0f, -2.6f);
			PLACES[i].transform.parent = _interface.transform;
		}

		if(PLACES.Count == 1)
		{
			_interface.transform.Find("subtitle").GetComponent<TextMesh>().text = Localization.GetLocText("exploClick");
		}
	}

	protected override void MouseDown()
	{
		// A single place is kept on any click, with no raycast.
		if(PLACES.Count == 1)
		{
			PlaceDeck.Instance().CARDS.Insert(0,PLACES[0].GetComponent<PlaceCard>().Info);
			PlaceDeck.Instance().UpdateText();
			DestroyThis();
			return;
		}

		RaycastHit hit1 = new RaycastHit();
		Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit1, 1000, 256);
		if(hit1.collider == null)
			return;


    PlaceCard place = hit1.collider.gameObject.GetComponent<PlaceCard>();
    
    if(place == null)
      return;

		// Index 0 puts the chosen place on top, so it is the next one drawn from CARDS.
		PlaceDeck.Instance().CARDS.Insert(0, place.Info);
    PlaceDeck.Instance().UpdateText();
		
		DestroyThis();
	}
}
