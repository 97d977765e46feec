/*
 * Holds the list of discarded place cards and draws their backs. Start always creates an empty
 * list and, for a loaded game, refills it from PLACEDISCARD_* PlayerPrefs keys. The save and load
 * use the same layout as PlaceDeck's, under a different prefix. PlaceDeck.ShuffleDiscardInDeck
 * reads DISCARDED and then calls Reinit to empty it.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlaceDiscard : Deck
{
	public List<PlaceCardInfo> DISCARDED;


	public static PlaceDiscard Instance()
	{
		return GameObject.FindObjectOfType<PlaceDiscard>();
	}
	void Start()
	{
		DISCARDED = new List<PlaceCardInfo>();
		if (GLOBALS.LOADED_GAME)
		{
			LoadDeck();
		}
	}

	/// <summary>
	/// The second argument to DisplayBacks is true in both AddCard and Reinit.
	/// </summary>
	public void AddCard(PlaceCardInfo info)
	{
		DISCARDED.Add(info);
		DisplayBacks(DISCARDED.Count, true);
	}

	/// <summary>
	/// Replaces the list rather than clearing it, so a caller still holding the old list keeps its
	/// contents.
	/// </summary>
	public void Reinit()
	{
		DISCARDED = new List<PlaceCardInfo>();
		DisplayBacks(DISCARDED.Count, true);
	}

	/// <summary>
	/// A missing count key reads as 0, which leaves the discard empty.
	/// </summary>
	void LoadDeck()
	{
		DISCARDED = new List<PlaceCardInfo>();
		int nbcards = PlayerPrefs.GetInt("PLACEDISCARD_COUNT");
		Debug.Log("loading place deck..." + nbcards + " cards found");
		for (int i = 0; i < nbcards; i++)
		{
			int[] initNeeded = new int[3] { 
				PlayerPrefs.GetInt("PLACEDISCARD_INITNEEDED_0_" + i),
				PlayerPrefs.GetInt("PLACEDISCARD_INITNEEDED_1_" + i),
				PlayerPrefs.GetInt("PLACEDISCARD_INITNEEDED_2_" + i),
			};
			PlaceCardInfo info = new PlaceCardInfo(
				PlayerPrefs.GetString("PLACEDISCARD_NAME_" + i),
				PlayerPrefs.GetString("PLACEDISCARD_ID_" + i),
				initNeeded,
				PlayerPrefs.GetInt("PLACEDISCARD_ISLEGEND_" + i) == 1,
				PlayerPrefs.GetString("PLACEDISCARD_SPECIAL_" + i),
				PlayerPrefs.GetInt("PLACEDISCARD_SPECVAL_" + i)
			);
			DISCARDED.Add(info);
		}
	}

	/// <summary>
	/// Saved entries are indexed by position in DISCARDED.
	/// </summary>
	public void SaveDeck()
	{
		PlayerPrefs.SetInt("PLACEDISCARD_COUNT", DISCARDED.Count);
		for (int i = 0; i < DISCARDED.Count; i++)
		{
			PlaceCardInfo info = DISCARDED[i];
			PlayerPrefs.SetString("PLACEDISCARD_ID_" + i, info.ID);
			PlayerPrefs.SetString("PLACEDISCARD_NAME_" + i, info.Name);
			for (int j = 0; j < 3; j++)
				PlayerPrefs.SetInt("PLACEDISCARD_INITNEEDED_" + j + "_" + i, info.initNeeded[j]);
			PlayerPrefs.SetInt("PLACEDISCARD_ISLEGEND_" + i, info.IsLegendary ? 1 : 0);
			PlayerPrefs.SetString("PLACEDISCARD_SPECIAL_" + i, info.Special);
			PlayerPrefs.SetInt("PLACEDISCARD_SPECVAL_" + i, info.SpecialValue);
		}
	}
}
