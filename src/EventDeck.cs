/*
 * Holds the event draw pile as plain EventCardInfo data, shown on screen only as a stack of card
 * backs. Awake builds the pile in one of three ways: from fixed tutorial rows, from saved prefs,
 * or from spreadsheet rows filtered by unlock level and scenario and then shuffled. DrawEvent
 * takes cards from the front of the pile. When the pile is empty it refills it from EventDiscard,
 * and a joker can send a contest event straight to the discard. Saving and loading use a count key
 * plus indexed "EVENTDECK" entries.
 */
using UnityEngine;
using System.Collections.Generic;
using HutongGames.PlayMaker;

public class EventDeck : Deck
{
	public List<EventCardInfo> CARDS;
	/// <summary>
	/// Filled by the first Instance() call that finds an EventDeck; while none is found it stays
	/// null and the next call searches again.
	/// </summary>
	public static EventDeck INSTANCE = null;

	public static EventDeck Instance() {
		if (INSTANCE == null)
			INSTANCE = FindObjectOfType<EventDeck> ();
		return INSTANCE;
	}

	string GetLocName(Google2u.EVENTSRow row)
	{
		// Uses the French name when the language is FR, the default name otherwise.
		if (GLOBALS.CURRENT_LANG == "FR")
			return row._fr;
		return row._name;
	}

	public void SaveDeck()
	{
		PlayerPrefs.SetInt("EVENTDECKCOUNT", CARDS.Count);
		for (int i = 0; i < CARDS.Count; i++)
		{
			GLOBALS.SaveEventCard(CARDS [i], "EVENTDECK", i);
		}
	}

	private void LoadDeck()
	{
		CARDS = new List<EventCardInfo> ();
		int count = PlayerPrefs.GetInt("EVENTDECKCOUNT");
		for (int i = 0; i < count; i++)
		{
			CARDS.Add (GLOBALS.LoadEventCard ("EVENTDECK", i));
		}
	}

	void BasicDeck()
	{
		// Only rows whose block is at or below this unlock level go into the deck; demo mode
		// allows block 0 only.
		int maxID = GLOBALS.DEMO_MODE ? 0 : GLOBALS.GET_CURRENT_UNLOCK();

		foreach (Google2u.EVENTSRow row in Google2u.EVENTS.Instance.Rows)
		{
			// The Hunter scenario keeps only contest events.
			if (GLOBALS.SCENARIO == "Hunter" && row._type != "contest")
				continue;

			if (row._block <= maxID)
			{
				// Copies made from each row: a moral row with count 2 gives 6 copies in Recruiter.
				// Tracker drops human rows, and WindTracer drops every row that isn't wind.
				int multiply = row._count;
				if (GLOBALS.SCENARIO == "Recruiter" && row._subtype == "moral") {
					multiply *= 3;
				}
				if (GLOBALS.SCENARIO == "Tracker" && row._subtype == "human") {
					multiply = 0;
				}
				if (GLOBALS.SCENARIO == "WindTracer" && row._subtype != "wind") {
					multiply = 0;
				}


				for (int i = 0; i < multiply; i++)
				{
					CARDS.Add(new EventCardInfo(GetLocName(row), row._illuID,
						row._cost, row._costremoval, row._effect, row._effectvalue, row._type, row._special, row._subtype));
				}
			}
		}
		MyExtensions.Shuffle(CARDS);
	}

	void TutorialDeck()
	{
		Google2u.EVENTSRow row = Google2u.EVENTS.Instance.GetRow(Google2u.EVENTS.rowIds.wolf);

		// Three fixed cards, not shuffled, so the tutorial draws them in this order.
		row = Google2u.EVENTS.Instance.GetRow(Google2u.EVENTS.rowIds.survivors);
		CARDS.Add(new EventCardInfo(GetLocName(row), row._illuID,
			row._cost, row._costremoval, row._effect, row._effectvalue, row._type, row._special, string.Empty));

		row = Google2u.EVENTS.Instance.GetRow(Google2u.EVENTS.rowIds.crate);
		CARDS.Add(new EventCardInfo(GetLocName(row), row._illuID,
			row._cost, row._costremoval, row._effect, row._effectvalue, row._type, row._special, string.Empty));

		row = Google2u.EVENTS.Instance.GetRow(Google2u.EVENTS.rowIds.farmers);
		CARDS.Add(new EventCardInfo(GetLocName(row), row._illuID,
			row._cost, row._costremoval, row._effect, row._effectvalue, row._type, row._special, string.Empty));
	}

	public void AddWolfCard()
	{
		// Appends four wolf cards to the end of the pile without shuffling.
		Google2u.EVENTSRow row = Google2u.EVENTS.Instance.GetRow(Google2u.EVENTS.rowIds.wolf);
		CARDS.Add(new EventCardInfo(GetLocName(row), row._illuID,
			row._cost, row._costremoval, row._effect, row._effectvalue, row._type, row._special, string.Empty));
		row = Google2u.EVENTS.Instance.GetRow(Google2u.EVENTS.rowIds.wolf);
		CARDS.Add(new EventCardInfo(GetLocName(row), row._illuID,
			row._cost, row._costremoval, row._effect, row._effectvalue, row._type, row._special, string.Empty));
		row = Google2u.EVENTS.Instance.GetRow(Google2u.EVENTS.rowIds.wolf);
		CARDS.Add(new EventCardInfo(GetLocName(row), row._illuID,
			row._cost, row._costremoval, row._effect, row._effectvalue, row._type, row._special, string.Empty));
		row = Google2u.EVENTS.Instance.GetRow(Google2u.EVENTS.rowIds.wolf);
		CARDS.Add(new EventCardInfo(GetLocName(row), row._illuID,
			row._cost, row._costremoval, row._effect, row._effectvalue, row._type, row._special, string.Empty));
	}

	void Awake()
	{
		CARDS = new List<EventCardInfo>();
		if (TutorialManager.IS_TUTORIAL)
		{
			TutorialDeck();
		} else if (GLOBALS.LOADED_GAME) {
			LoadDeck();
		} else {
			BasicDeck();
		}

		// Sizes the back display once the pile is built.
		DisplayBacks(CARDS.Count, false);

		// Very easy games outside the tutorial start with three jokers for DrawEvent.
		if (ObjectiveDeck.VERY_EASY && !TutorialManager.IS_TUTORIAL) {
			GLOBALS.EVENT_JOKERS = 3;
		}
	}

	void ShuffleDiscardInDeck()
	{
		// Moves every discarded event back in, clears the discard and shuffles the combined pile.
		foreach (EventCardInfo info in EventDiscard.Instance().DISCARDED)
		{
			CARDS.Add(info);
		}
		EventDiscard.Instance().Reinit();
		MyExtensions.Shuffle(CARDS);
	}

	public void ShuffleDiscardForSkeptic()
	{
		// Only weather or human events come back, plus one new wall brigade card; the other
		// discarded events go when the discard is cleared.
		foreach (EventCardInfo info in EventDiscard.Instance().DISCARDED)
		{
			if (info.Type == "weather" || info.Subtype == "human") {
				CARDS.Add(info);
			}
		}
		Google2u.EVENTSRow row = Google2u.EVENTS.Instance.GetRow(Google2u.EVENTS.rowIds.wallbrigade);
		CARDS.Add(new EventCardInfo(GetLocName(row), row._illuID,
			row._cost, row._costremoval, row._effect, row._effectvalue, row._type, row._special, string.Empty));

		EventDiscard.Instance().Reinit();
		MyExtensions.Shuffle(CARDS);
	}

	public EventCardInfo DrawEvent()
	{
		if (CARDS.Count == 0)
			ShuffleDiscardInDeck();

		// A joker sends a contest event straight to the discard and returns the next card instead,
		// refilling the pile when that was the last one.
		if (GLOBALS.EVENT_JOKERS > 0 && CARDS[0].Type == "contest") {
			EventDiscard.Instance().AddCard(CARDS.PopAt(0));
			GLOBALS.EVENT_JOKERS--;
			if (CARDS.Count == 0)
				ShuffleDiscardInDeck();
		}
		// Shows the count after removal.
		DisplayBacks(CARDS.Count - 1, false);
		return CARDS.PopAt(0);
	}
}
