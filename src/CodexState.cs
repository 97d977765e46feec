/*
 * Pages through a codex grid of either ACTIONS rows (idea view, 14 per page over 7 columns) or
 * EVENTS rows (event view, 10 per page over 5 columns). updateCards chooses the view, destroys the
 * previous page's cards and lays out the page starting at currentIndex. A row whose _block exceeds
 * the unlock level shows a card back. NextPage, also bound to Space, steps currentIndex by one
 * page and wraps to 0 after the last page. currentIndex is shared by both views, so switching
 * keeps the offset unless backToFirstPage is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class CodexState : MonoBehaviour {

	int currentIndex = 0;
	int cardsPerPage = 14;
	List<GameObject> CARDS = new List<GameObject>();
	string currentView;

	void Start () {
		updateCards("idea");
	}

	/// <summary>
	/// An empty view redraws currentView. An unrecognised name draws nothing, leaves the old cards
	/// in place, and still becomes currentView.
	/// </summary>
	public void updateCards (string view = "", bool backToFirstPage = false) {

		if (backToFirstPage)
		{
			currentIndex = 0;
		}

		string v = view;
		if (view == string.Empty) v = currentView;

		switch (v)
		{
		case "idea":
			updateIdeaCards();
			break;
		case "event":
			updateEventCards();
			break;
		}

		currentView = v;
	}

	void reinitList () {
		foreach (GameObject go in CARDS)
		{
			Destroy(go);
		}

		CARDS = new List<GameObject>();
	}

	void updateEventCards () {
		// cardsPerPage is set before drawing because NextPage steps by the value of the last view
		// drawn.
		cardsPerPage = 10;
		reinitList();
		displayEventCards();
	}

	void updateIdeaCards () {
		cardsPerPage = 14;
		reinitList();
		displayCards();
	}

	void displayEventCards () {
		// Demo mode treats the unlock level as 0, so only block-0 rows show their faces.
		int unlock_index = (GLOBALS.DEMO_MODE) ? 0 : GLOBALS.GET_CURRENT_UNLOCK();

		int starting_x = -2;
		int max_x = 2;
		int space_x = 3;

		int curr_x = starting_x;
		int curr_ind = 0;
		
		// The window is [currentIndex, currentIndex + cardsPerPage), clamped to the table: 23
		// events at index 20 draws rows 20 to 22.
		for (int i = currentIndex; i < Mathf.Min(currentIndex + cardsPerPage, Google2u.EVENTS.Instance.Rows.Count); i++)
		{
			Google2u.EVENTSRow c = Google2u.EVENTS.Instance.Rows[i];

			GameObject card = null;
			
			if (c._block <= unlock_index)
			{
				card = (GameObject) Instantiate(Resources.Load("Events/EventCard_" + c._type));
				card.GetComponent<EventCard>().Init (new EventCardInfo (GetEventLocName (c), c._illuID, c._cost, c._costremoval, c._effect, c._effectvalue, c._type, c._special, string.Empty));
			}
			else
			{
				card = (GameObject) Instantiate(Resources.Load("CardBacks/landCardBack"));
			}
			
			// There are five columns (x -6 to 6, 3 apart); a sixth card wraps to a new row 3
			// lower, at x -6 and y -1.35.
			card.transform.position = new Vector3(curr_x * space_x, 1.65f - (curr_ind) * 3, -1.2f);
			// Each card slides in from an x between 5 and 6, randomised per card, to its laid-out
			// position.
			iTween.MoveFrom(card,iTween.Hash("x", 5f + Random.value));
			
			CARDS.Add(card);
			
			curr_x += 1;
			
			if (curr_x > max_x)
			{
				curr_x = starting_x;
				curr_ind += 1;
			}
		}
	}

	void displayCards () {
		int unlock_index = (GLOBALS.DEMO_MODE) ? 0 : GLOBALS.GET_CURRENT_UNLOCK();

		int starting_x = -3;
		int max_x = 3;
		int space_x = 2;

		int curr_x = starting_x;
		int curr_ind = 0;

		for (int i = currentIndex; i < Mathf.Min(currentIndex + cardsPerPage, Google2u.ACTIONS.Instance.Rows.Count); i++)
		{
			Google2u.ACTIONSRow c = Google2u.ACTIONS.Instance.Rows[i];

			GameObject card = null;

			if (c._block <= unlock_index)
			{
				card = (GameObject) Instantiate(Resources.Load("Card"));
				card.GetComponent<Card>().Init (new CardInfo (GetLocName(c), c._illuID, false, c._buycost, c._buycostremoval, c._effect, c._effectvalue, c._activation, c._activationremoval, c._activationeffect, c._activationeffectval, c._buycondition));
			}
			else
			{
				card = (GameObject) Instantiate(Resources.Load("CardBacks/CardBack"));
			}

			// There are seven columns at spacing 2, x -6 to 6. Card 7 starts the second row at y
			// -1.35, so 14 cards fill two rows.
			card.transform.position = new Vector3(curr_x * space_x, 1.65f - (curr_ind) * 3, -1.2f);
			iTween.MoveFrom(card,iTween.Hash("x", 5f + Random.value));

			CARDS.Add(card);

			curr_x += 1;

			if (curr_x > max_x)
			{
				curr_x = starting_x;
				curr_ind += 1;
			}
		}
	}

	string GetLocName (Google2u.ACTIONSRow row)
	{
		// Only FR reads the _fr column; any other language gets _name.
		if (GLOBALS.CURRENT_LANG == "FR")
		{
			return row._fr;
		}
		return row._name;
	}
	
	string GetEventLocName (Google2u.EVENTSRow row)
	{
		if (GLOBALS.CURRENT_LANG == "FR")
		{
			return row._fr;
		}
		return row._name;
	}

	public void NextPage() {
		// With 30 actions and 14 per page, index 14 moves to 28 (28 < 30) and shows rows 28 and
		// 29. Index 28 gives 42, which is not below 30, so it wraps to 0. An unknown view leaves
		// maxCount 0 and always wraps.
		int increment = currentIndex + cardsPerPage;
		int maxCount = 0;
		switch (currentView)
		{
		case "idea": maxCount = Google2u.ACTIONS.Instance.Rows.Count; break;
		case "event": maxCount = Google2u.EVENTS.Instance.Rows.Count; break;
		}


		if (increment < maxCount)
		{
			currentIndex += cardsPerPage;
			updateCards(string.Empty);
		}
		else {
			currentIndex = 0;
			updateCards(string.Empty);
		}
	}

	void Update () {
		if (Input.GetKeyDown(KeyCode.Space))
		{
			NextPage();
		}
	}
}
