/*
 * Collects used event cards as data and redraws its card-back stack after each change; EventDeck
 * reads DISCARDED and calls Reinit when it takes the cards back.
 */
using UnityEngine;
using System.Collections.Generic;
using HutongGames.PlayMaker;

public class EventDiscard : Deck
{
	public List<EventCardInfo> DISCARDED;


	public static EventDiscard Instance()
	{
		return FindObjectOfType<EventDiscard>();
	}
	public void SaveDeck()
	{
		PlayerPrefs.SetInt("EVENTDISCARDCOUNT", DISCARDED.Count);
		for (int i = 0; i < DISCARDED.Count; i++)
		{
			GLOBALS.SaveEventCard(DISCARDED [i], "EVENTDISCARD", i);
		}
	}

	private void LoadDeck()
	{
		DISCARDED = new List<EventCardInfo> ();
		int count = PlayerPrefs.GetInt("EVENTDISCARDCOUNT");
		for (int i = 0; i < count; i++)
		{
			DISCARDED.Add (GLOBALS.LoadEventCard ("EVENTDISCARD", i));
		}
	}

	void Start()
	{
		// On a loaded game, the saved "EVENTDISCARD" entries replace the list.
		if (GLOBALS.LOADED_GAME)
			LoadDeck();
	}

	public void AddCard(EventCardInfo info)
	{
		DISCARDED.Add(info);
		DisplayBacks(DISCARDED.Count, true);
	}

	public void Reinit()
	{
		// Empties the list and clears the back display.
		DISCARDED = new List<EventCardInfo>();
		DisplayBacks(0, false);
	}

}
