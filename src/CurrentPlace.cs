using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The region in play: its data and the PlaceCard shown at this object's position. When a game
/// that is not endless runs out of regions, the Refuge is reached and the game ends.
/// </summary>
public class CurrentPlace : MonoBehaviour
{
	/// <summary>
	/// A property, so the engine's serializer leaves it empty until the first region is drawn.
	/// It keeps the last region after the Refuge, so late readers (TemperatureManager) still
	/// find one.
	/// </summary>
	public PlaceCardInfo Info { get; private set; }

	private GameObject card;

	public static CurrentPlace Instance()
	{
		return FindObjectOfType<CurrentPlace>();
	}

	/// <summary>
	/// The tutorial shows its first region only at its "fulfill" step (ReplacePlace), the way it
	/// deals its first hand late.
	/// </summary>
	void Start()
	{
		if (TutorialManager.IS_TUTORIAL)
			return;

		if (GLOBALS.LOADED_GAME)
			LoadPlace();
		else
			DrawNewPlace();
	}

	public void SavePlace()
	{
		PlayerPrefs.SetString("CURRENTPLACE_ID", Info.ID);
		PlayerPrefs.SetString("CURRENTPLACE_NAME", Info.Name);
		for (int j = 0; j < 3; j++)
		{
			PlayerPrefs.SetInt("CURRENTPLACE_INITNEEDED_" + j, Info.initNeeded[j]);
			PlayerPrefs.SetInt("CURRENTPLACE_NEEDED_" + j, Info.Needed[j]);
		}
		PlayerPrefs.SetInt("CURRENTPLACE_ISLEGEND", Info.IsLegendary ? 1 : 0);
		PlayerPrefs.SetString("CURRENTPLACE_SPECIAL", Info.Special);
		PlayerPrefs.SetInt("CURRENTPLACE_SPECVAL", Info.SpecialValue);
	}

	void LoadPlace()
	{
		int[] initNeeded = new int[3] {
			PlayerPrefs.GetInt("CURRENTPLACE_INITNEEDED_0"),
			PlayerPrefs.GetInt("CURRENTPLACE_INITNEEDED_1"),
			PlayerPrefs.GetInt("CURRENTPLACE_INITNEEDED_2"),
		};
		Info = new PlaceCardInfo(
			PlayerPrefs.GetString("CURRENTPLACE_NAME"),
			PlayerPrefs.GetString("CURRENTPLACE_ID"),
			initNeeded,
			PlayerPrefs.GetInt("CURRENTPLACE_ISLEGEND") == 1,
			PlayerPrefs.GetString("CURRENTPLACE_SPECIAL"),
			PlayerPrefs.GetInt("CURRENTPLACE_SPECVAL")
		);
		// What was already paid stays paid; the locked cards themselves reload in
		// PlaceLockedResources.
		for (int j = 0; j < 3; j++)
			Info.Needed[j] = PlayerPrefs.GetInt("CURRENTPLACE_NEEDED_" + j);
		ShowPlace();
	}

	/// <summary>
	/// Place specials tempup/tempdown are counted by TemperatureManager.CalculateTemp, which the
	/// event drawn next runs.
	/// </summary>
	public void DrawNewPlace()
	{
		PlaceCardInfo info = PlaceDeck.Instance().DrawNewPlace();
		if (info == null)
		{
			ReachRefuge();
			return;
		}
		Info = info;
		ShowPlace();
	}

	void ShowPlace()
	{
		card = (GameObject)Instantiate(Resources.Load("PlaceCard"), transform.position, transform.rotation);
		card.transform.parent = transform;
		card.GetComponent<PlaceCard>().Init(Info);
	}

	/// <summary>
	/// Leaving the region by travel: it counts as travelled, the resources locked on it come back
	/// to the discard pile (a "killR" event has already taken them), and it goes to the place
	/// discard.
	/// </summary>
	public void RemoveCurrentPlace()
	{
		EndlessOverState.PLACES++;
		DistanceText.Instance().UpdateText(1);

		DiscardPile.Instance().TakeBackLockedResources();

		// Passing the Wall (Skeptic): the regions deck starts over and the event deck changes.
		// The Wall is discarded after the reshuffle, so it stays in the place discard as the mark
		// that it was passed.
		if (Info.Special == "wall")
		{
			PlaceDeck.Instance().ShuffleDiscardInDeck();
			EventDeck.Instance().ShuffleDiscardForSkeptic();
		}

		DiscardPlace();
	}

	/// <summary>
	/// Tutorial: puts the region shown (if any) in the discard and draws the next one.
	/// </summary>
	public void ReplacePlace()
	{
		if (card != null)
			DiscardPlace();
		DrawNewPlace();
	}

	/// <summary>
	/// A discarded region goes back to what it needs as printed, as PlaceDiscard saves it, so it can
	/// come back in an endless game.
	/// </summary>
	void DiscardPlace()
	{
		Info.Needed = (int[])Info.initNeeded.Clone();
		PlaceDiscard.Instance().AddCard(Info);
		DestroyImmediate(card);
	}

	/// <summary>
	/// The Refuge ends the game: won, or lost when the scenario's or the objectives' goal is unmet.
	/// </summary>
	void ReachRefuge()
	{
		if (RefugeGoalMet())
		{
			GameoverState.SET_REASON(GameoverState.GAME_OVER_REASON.WIN, false);
			Utils.PlayAppelFxOnPosition(transform.position, true);
		}
		else
		{
			// Reaching the Refuge counts as a semi-win, as any loss with fewer than 15 regions left.
			GameoverState.SET_REASON(GameoverState.GAME_OVER_REASON.OBJECTIVES, true);
			Utils.PlayAppelFxOnPosition(transform.position, false);
		}
		ClicToPlay.Instance().gameObject.AddComponent<GameOverMode>();
	}

	bool RefugeGoalMet()
	{
		List<CardInfo> cards = PlayerCards();
		switch (GLOBALS.SCENARIO)
		{
			case "Leader":
				foreach (string id in ScenarioManager.Instance().Family)
				{
					if (!cards.Exists(c => c.ID == id))
						return false;
				}
				return true;
			case "Recruiter":
				int survivors = 0;
				foreach (CardInfo c in cards)
					survivors += c.GetResourceCount("S");
				return survivors >= 10;
			case "Guide":
				return cards.FindAll(c => c.IsPet()).Count >= 4;
			case "Skeptic":
				return PlaceDiscard.Instance().DISCARDED.Exists(p => p.ID == "thewall");
			case "":
				// Medium and hard games: the Refuge is one of the objectives and ends the game, so
				// at most one may still be missing. Very easy and tutorial games have no deck.
				return ObjectiveDeck.Instance() == null || ObjectiveDeck.OBJECTIVE_COUNT <= 1;
		}
		return true;
	}

	/// <summary>
	/// Every card the player still owns: deck, hand and discard pile (locked ones are back in the
	/// discard pile by now).
	/// </summary>
	List<CardInfo> PlayerCards()
	{
		List<CardInfo> cards = new List<CardInfo>(PlayerDeck.Instance().CARDS);
		foreach (GameObject go in Hand.Instance().CARDS)
			cards.Add(go.GetComponent<Card>().Info);
		foreach (GameObject go in DiscardPile.Instance().DISCARDED)
			cards.Add(go.GetComponent<Card>().Info);
		return cards;
	}
}
