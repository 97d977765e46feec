/*
 * Draws count event cards and lays them out in a row on the Mode layers. One click keeps a card:
 * it goes back on top of the event deck, and the other cards go to the event discard. With a
 * single card, any click keeps it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ExploEventMode : Mode {

	public List<GameObject> PLACES;
	public void InitPlaces(int count)
	{
		PLACES = new List<GameObject>();

		_interface = (GameObject)GameObject.Instantiate(Resources.Load("Interfaces/ExplorationInterface"),
		                                                new Vector3(0, 0, -2), Quaternion.identity);
		_interface.transform.Find("subtitle").GetComponent<AutoLocText>().ChangeLocId("exploEvent");

		for(int i = 0; i < count; ++i)
		{
			EventCardInfo info = EventDeck.Instance().DrawEvent();
			GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Events/EventCard_" + info.Type));
			PLACES.Add(go);
			go.GetComponent<EventCard>().Init(info);
			foreach(Renderer r in go.GetComponentsInChildren<Renderer>())
      {
    	  r.sortingLayerName = "Mode";
      }
      go.layer = LayerMask.NameToLayer("Mode");
		}

		// Cards sit 4 apart and are centred on x 0. For example, three cards start at -4, giving x
		// -4, 0 and 4.
		float start = -(PLACES.Count - 1) * 2;

		for(int i = 0; i < PLACES.Count; ++i)
		{
			PLACES[i].transform.position = new Vector3(start + i * 4, 0f, -2.2f);
			PLACES[i].transform.parent = _interface.transform;
		}

		if(PLACES.Count == 1)
		{
			_interface.transform.Find("subtitle").GetComponent<TextMesh>().text = Localization.GetLocText("exploClick");
		}
	}

	protected override void MouseDown()
	{
		if(PLACES.Count == 1)
		{
			// With one card there is no choice, so it goes back on top of the deck without a
			// raycast and nothing is discarded.
			EventDeck.Instance().CARDS.Insert(0,PLACES[0].GetComponent<EventCard>().Info);
			DestroyThis();
			return;
		}

		RaycastHit hit1 = new RaycastHit();
		Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit1, 1000, 256);
		if(hit1.collider == null)
			return;


    	// A click on a collider that has no EventCard leaves the mode open.
    	EventCard place = hit1.collider.gameObject.GetComponent<EventCard>();
    
    	if(place == null)
      		return;

		foreach(GameObject PLACE in PLACES)
		{
			// Every card except the clicked one is discarded; the clicked card is matched by
			// component identity.
			if(place != PLACE.GetComponent<EventCard>())
			{
				EventDiscard.Instance().AddCard(PLACE.GetComponent<EventCard>().Info);
			}
		}

		EventDeck.Instance().CARDS.Insert(0, place.Info);

		DestroyThis();
	}
}
