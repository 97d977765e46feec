using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The event in play: its data and the EventCard shown at this object's position. Resources used
/// on it pay one of its cost options ("EE|C" gives the options "EE" and "C", one letter a
/// resource). A paid trade gives its effect and can be paid again; a paid contest is defeated.
/// </summary>
public class CurrentEvent : MonoBehaviour
{
	/// <summary>
	/// A property, so the engine's serializer leaves it null: there is no event before the first
	/// draw, in the tutorial until its "event" step, and between a travel and the next draw.
	/// </summary>
	public EventCardInfo Info { get; private set; }

	private GameObject card;
	bool init;

	public static CurrentEvent Instance()
	{
		return FindObjectOfType<CurrentEvent>();
	}

	void Update()
	{
		// The first event waits for the first Update, so every Start in the scene has run: the
		// region is drawn and the temperature set before CalculateTemp reads them.
		if (!init)
		{
			init = true;
			if (GLOBALS.LOADED_GAME)
				LoadEvent();
			else
				DrawNewEvent();
		}
	}

	public void SaveEvent()
	{
		PlayerPrefs.SetInt("CURRENTEVENT_COUNT", Info != null ? 1 : 0);
		if (Info != null)
			GLOBALS.SaveEventCard(Info, "CURRENTEVENT", 0);
	}

	void LoadEvent()
	{
		if (PlayerPrefs.GetInt("CURRENTEVENT_COUNT") == 0)
			return;
		Info = GLOBALS.LoadEventCard("CURRENTEVENT", 0);
		ShowEvent();
	}

	/// <summary>
	/// The event shown (if any) goes to the discard first. In the tutorial, events come only from
	/// its "event" step on.
	/// </summary>
	public void DrawNewEvent(EventCardInfo force = null)
	{
		if (TutorialManager.IS_TUTORIAL && !TutorialManager.IS_EVENT_OK)
			return;

		DestroyCurrentEvent();
		Info = force == null ? EventDeck.Instance().DrawEvent() : force;
		ShowEvent();
	}

	/// <summary>
	/// Weather takes effect while its card is in play: the temperature is rebuilt from the base,
	/// this event and the region.
	/// </summary>
	void ShowEvent()
	{
		card = (GameObject)Instantiate(Resources.Load("Events/EventCard_" + Info.Type), transform.position, transform.rotation);
		card.transform.parent = transform;
		card.GetComponent<EventCard>().Init(Info);
		TemperatureManager.Instance().CalculateTemp();
	}

	public void DestroyCurrentEvent()
	{
		if (Info != null)
			EventDiscard.Instance().AddCard(Info);
		if (card != null)
			Destroy(card);
		Info = null;
	}

	/// <summary>
	/// Pays value letters res, one at a time, on the first cost option that still holds res.
	/// A card paying an option marked for removal is removed (as for ideas). False when the event
	/// takes no res.
	/// </summary>
	public bool testResourceAgainstEvent(string res, int value)
	{
		if (Info == null)
			return false;

		bool used = false;
		for (int v = 0; v < value; v++)
		{
			int option = Info.Cost.FindIndex(c => c.Contains(res));
			if (option == -1)
				break;

			Info.Cost[option] = Info.Cost[option].Remove(Info.Cost[option].IndexOf(res), 1);
			if (Info.CostRemoval[option])
				ClicToPlay.Instance().KillUsedCard();
			used = true;

			if (Info.Cost[option] == string.Empty)
			{
				if (Info.Type == "contest")
				{
					Defeated();
					return true;
				}
				Trade();
			}
		}

		if (used)
			card.GetComponent<EventCard>().Init(Info);
		return used;
	}

	/// <summary>
	/// A paid trade gives its effect, and its cost starts over for the next trade. (The tutorial's
	/// "trade" step ends after its two travels, which use up its three events before the wolves,
	/// so a trade does not end it.)
	/// </summary>
	void Trade()
	{
		Info.Cost = new List<string>(Info.InitCost);
		CardEffectManager.ApplyEffect(Info.Effect[0], Info.EffectValue[0]);
	}

	/// <summary>
	/// A defeated contest leaves play (so its effect no longer applies) and gives its loot, the
	/// second effect if it has one ("WIN" for a scenario's boss).
	/// </summary>
	void Defeated()
	{
		EventCardInfo beaten = Info;
		DestroyCurrentEvent();

		if (ObjectiveDeck.Instance() != null)
			ObjectiveDeck.Instance().CheckObjective("K");
		if (TutorialManager.IS_TUTORIAL)
			TutorialManager.TUTORIAL_DONE("beat");

		if (beaten.Effect.Count > 1)
			CardEffectManager.ApplyEffect(beaten.Effect[1], beaten.EffectValue[1]);
	}
}
