/*
 * Builds and serves the draw pile of place cards. On Awake the pile is filled in one of three
 * ways: a fixed tutorial sequence, a pile restored from PLACEDECK_* PlayerPrefs keys, or a new
 * pile generated from the LIEUX rows. DrawNewPlace takes cards from the front; in endless mode an
 * empty pile is first refilled from PlaceDiscard. SaveDeck and LoadDeck share the same key scheme,
 * and UpdateText refreshes the PLACES_LEFT label after setup and after each draw.
 */
using UnityEngine;
using System.Collections.Generic;
using Google2u;

public class PlaceDeck : Deck
{
	public List<PlaceCardInfo> CARDS;

	public static PlaceDeck Instance()
	{
		return GameObject.FindObjectOfType<PlaceDeck>();
	}

	/// <summary>
	/// The French text is used only when the language is exactly "FR"; every other language gets
	/// _Nom.
	/// </summary>
	private string GetLocName(LIEUXRow row)
	{
		if (GLOBALS.CURRENT_LANG == "FR")
			return row._fr;
		return row._Nom;
	}

	/// <summary>
	/// Builds a fixed, unshuffled 19-card sequence so every tutorial run meets the same places in
	/// the same order. These cards are never legendary and use the constructor without special
	/// fields.
	/// </summary>
	void TutorialDeck()
	{
		CARDS = new List<PlaceCardInfo>();
		LIEUXRow row = LIEUX.Instance.GetRow(LIEUX.rowIds.river);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
		row = LIEUX.Instance.GetRow(LIEUX.rowIds.road);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
		row = LIEUX.Instance.GetRow(LIEUX.rowIds.toundra);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
		row = LIEUX.Instance.GetRow(LIEUX.rowIds.mountain);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
		row = LIEUX.Instance.GetRow(LIEUX.rowIds.cliff);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
		row = LIEUX.Instance.GetRow(LIEUX.rowIds.toundra);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
		row = LIEUX.Instance.GetRow(LIEUX.rowIds.river);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
		row = LIEUX.Instance.GetRow(LIEUX.rowIds.ice);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
		row = LIEUX.Instance.GetRow(LIEUX.rowIds.plane);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
		row = LIEUX.Instance.GetRow(LIEUX.rowIds.mountain);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
		row = LIEUX.Instance.GetRow(LIEUX.rowIds.road);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
		row = LIEUX.Instance.GetRow(LIEUX.rowIds.toundra);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
		row = LIEUX.Instance.GetRow(LIEUX.rowIds.river);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
		row = LIEUX.Instance.GetRow(LIEUX.rowIds.ice);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
		row = LIEUX.Instance.GetRow(LIEUX.rowIds.plane);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
		row = LIEUX.Instance.GetRow(LIEUX.rowIds.mountain);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
		row = LIEUX.Instance.GetRow(LIEUX.rowIds.road);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
		row = LIEUX.Instance.GetRow(LIEUX.rowIds.toundra);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
		row = LIEUX.Instance.GetRow(LIEUX.rowIds.river);
		CARDS.Add(new PlaceCardInfo(GetLocName(row), row._imageId, new int[] { row._M, row._P, row._S }, false));
	}

	/// <summary>
	/// Each LIEUX row gives _count identical cards, split into legendary and normal pools. Both
	/// pools are shuffled, and the first nbplaces normal cards are taken. Legends are then mixed in
	/// near the end of the pile.
	/// </summary>
	void BasicDeck()
	{
		//normal cards
		List<PlaceCardInfo> ALLN = new List<PlaceCardInfo>();
		List<PlaceCardInfo> ALLL = new List<PlaceCardInfo>();
		foreach (LIEUXRow row in LIEUX.Instance.Rows)
		{
			for (int i = 0; i < row._count; i++)
			{
				// In the Tracker scenario the third requirement value is forced to 0 for every
				// card.
				PlaceCardInfo info = new PlaceCardInfo(GetLocName(row), row._imageId, new int[3] { row._M, row._P, GLOBALS.SCENARIO == "Tracker" ? 0 : row._S }, row._isLegendary, row._special, row._specval);
				if (info.IsLegendary)
				{
					ALLL.Add(info);
				}
				else
				{
					ALLN.Add(info);
				}
			}
		}

		ALLN.Shuffle();
		ALLL.Shuffle();

		// With no scenario, the legend count comes from settings. Any other scenario uses 2, and
		// Priest and Author use every legendary card.
		int legendsCount = GLOBALS.SCENARIO == string.Empty ? GLOBALS.LEGENDS_COUNT : 2;
		if (GLOBALS.SCENARIO == "Priest" || GLOBALS.SCENARIO == "Author")
			legendsCount = ALLL.Count;
		
		// nbplaces starts as the total pile size and becomes the normal-card count after legends
		// are subtracted. For Author, ALLN.Count + legends - legends leaves every normal card in
		// the pile.
		int nbplaces = ObjectiveDeck.VERY_EASY ? 20 : GLOBALS.PLACES_COUNT;
		if (GLOBALS.SCENARIO != string.Empty){
			nbplaces = 25;
			if (GLOBALS.SCENARIO == "WindTracer")
				nbplaces = 15;
			if (GLOBALS.SCENARIO == "Author")
				nbplaces = ALLN.Count + legendsCount;
		}

		nbplaces -= legendsCount;

		Debug.Log("init place deck..." + GLOBALS.PLACES_COUNT + ":" + GLOBALS.LEGENDS_COUNT + ":" + ALLN.Count);
		// The normal pool must hold at least nbplaces cards, or ALLN[i] goes past its end.
		for (int i = 0; i < nbplaces; i++)
		{
			CARDS.Add(ALLN[i]);
		}
		// Each legend goes at a random index in [from, min(Count, from+10)), and the upper bound
		// is exclusive. Example: 30 places and 3 legends give 27 normal cards and from = 17, so
		// legends land at indices 17 to 26, among the last ten normal cards. When nbplaces is
		// under 10, from is negative and the range starts at 0.
		int from = nbplaces - 10;
		for (int i = 0; i < legendsCount; i++)
		{
			CARDS.Insert(Random.Range(Mathf.Max(0, from), Mathf.Min(CARDS.Count, from + 10)), ALLL[i]);
		}
	}

	/// <summary>
	/// A missing PLACEDECK_COUNT key reads as 0, so the pile stays empty. Cards are rebuilt in
	/// saved order, so the saved front card is drawn first.
	/// </summary>
	void LoadDeck()
	{
		CARDS = new List<PlaceCardInfo>();
		int nbcards = PlayerPrefs.GetInt("PLACEDECK_COUNT");
		Debug.Log("loading place deck..." + nbcards + " cards found");
		for (int i = 0; i < nbcards; i++)
		{
			int[] initNeeded = new int[3] { 
				PlayerPrefs.GetInt("PLACEDECK_INITNEEDED_0_" + i),
				PlayerPrefs.GetInt("PLACEDECK_INITNEEDED_1_" + i),
				PlayerPrefs.GetInt("PLACEDECK_INITNEEDED_2_" + i),
			};
			PlaceCardInfo info = new PlaceCardInfo(
				PlayerPrefs.GetString("PLACEDECK_NAME_" + i),
				PlayerPrefs.GetString("PLACEDECK_ID_" + i),
				initNeeded,
				PlayerPrefs.GetInt("PLACEDECK_ISLEGEND_" + i) == 1,
				PlayerPrefs.GetString("PLACEDECK_SPECIAL_" + i),
				PlayerPrefs.GetInt("PLACEDECK_SPECVAL_" + i)
			);
			CARDS.Add(info);
		}
	}

	/// <summary>
	/// Keys are indexed by pile position. Entries left past the new count by an earlier, larger
	/// save are ignored, because loading reads only up to PLACEDECK_COUNT.
	/// </summary>
	public void SaveDeck()
	{
		PlayerPrefs.SetInt("PLACEDECK_COUNT", CARDS.Count);
		for (int i = 0; i < CARDS.Count; i++)
		{
			PlaceCardInfo info = CARDS[i];
			PlayerPrefs.SetString("PLACEDECK_ID_" + i, info.ID);
			PlayerPrefs.SetString("PLACEDECK_NAME_" + i, info.Name);
			for (int j = 0; j < 3; j++)
				PlayerPrefs.SetInt("PLACEDECK_INITNEEDED_" + j + "_" + i, info.initNeeded[j]);
			PlayerPrefs.SetInt("PLACEDECK_ISLEGEND_" + i, info.IsLegendary ? 1 : 0);
			PlayerPrefs.SetString("PLACEDECK_SPECIAL_" + i, info.Special);
			PlayerPrefs.SetInt("PLACEDECK_SPECVAL_" + i, info.SpecialValue);
		}
	}

	/// <summary>
	/// The tutorial takes priority over a loaded game, and a loaded game takes priority over a
	/// fresh deal. Whichever path runs must leave CARDS set before the backs and label are drawn.
	/// </summary>
	void Awake()
	{
		if (TutorialManager.IS_TUTORIAL)
		{
			TutorialDeck();
		}
		else if (GLOBALS.LOADED_GAME)
		{
			LoadDeck();
		}
		else
		{
			BasicDeck();
		}
		DisplayBacks(CARDS.Count);
		UpdateText();
	}

	/// <summary>
	/// The discard list is emptied after its cards are appended, so no card ends up in both piles.
	/// </summary>
	public void ShuffleDiscardInDeck()
	{
		foreach (PlaceCardInfo info in PlaceDiscard.Instance().DISCARDED)
			CARDS.Add(info);
		CARDS.Shuffle();
		PlaceDiscard.Instance().Reinit();
	}

	/// <summary>
	/// Returns null when the pile is empty and cannot be refilled: either not endless, or endless
	/// with an empty discard too.
	/// </summary>
	public PlaceCardInfo DrawNewPlace()
	{
		if (CARDS.Count == 0 && GLOBALS.ENDLESS)
			ShuffleDiscardInDeck();
		if (CARDS.Count == 0)
			return null;
		PlaceCardInfo res = CARDS.PopAt(0);
		DisplayBacks(CARDS.Count);
		UpdateText();
		return res;
	}

	/// <summary>
	/// Does nothing when the scene has no PLACES_LEFT object.
	/// </summary>
	public void UpdateText()
	{
		if (GameObject.Find("PLACES_LEFT") == null)
			return;

		if (GLOBALS.SCENARIO == "Meditator")
		{
			GameObject.Find("PLACES_LEFT").GetComponent<TextMesh>().text = Localization.GetLocText("travels") + " " + EndlessOverState.PLACES;
			// The Meditator win is checked each time the label refreshes, once
			// EndlessOverState.PLACES reaches 50.
			if (EndlessOverState.PLACES >= 50)
			{
				ScenarioManager.WIN_SCENARIO();
			}
		}
		else if (GLOBALS.SCENARIO == "Priest")
		{
			GameObject.Find("PLACES_LEFT").GetComponent<TextMesh>().text = Localization.GetLocText("regions") + " " + ScenarioManager.PRIEST_PLACES;
		}
		else if (GLOBALS.ENDLESS)
		{
			GameObject.Find("PLACES_LEFT").GetComponent<TextMesh>().text = string.Empty;
		}
		else
		{
			// The shown distance is one more than the cards still in the pile.
			GameObject.Find("PLACES_LEFT").GetComponent<TextMesh>().text = Localization.GetLocText("distanceleft") + " " + (CARDS.Count + 1);
		}
	}

	void Update()
	{
	}
}
