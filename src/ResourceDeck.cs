/*
 * Builds the shared resource draw pile and serves cards from its front. Awake fills it with the
 * fixed tutorial list or with BasicDeck, which uses the RESSOURCES and ACTIONS tables. When the
 * pile is empty, DrawCard first shuffles the ResourcesDiscard cards back in. PlayerDeck pulls
 * named cards out through fetchResource.
 */
using UnityEngine;
using System.Collections.Generic;
using Google2u;

public class ResourceDeck : Deck {

	public static ResourceDeck INSTANCE;
	public static int SURVIVORS_PORTRAITS_COUNT = 19;

	public List<CardInfo> CARDS;

	public static ResourceDeck Instance(){
		if(INSTANCE == null)
			INSTANCE = GameObject.FindObjectOfType<ResourceDeck>();
		return INSTANCE;
	}

	string GetLocName(ACTIONSRow row){
		if(GLOBALS.CURRENT_LANG == "FR")
			return row._fr;
		else
			return row._name;
	}

	void BasicDeck(){
		List<int> numbers = new List<int>();
		// The portrait indices 0..18 (0..12 for "Guide") are shuffled so that "S" cards get
		// distinct random IDs. For example, a row with _count 3 might give S7, S0 and S15.
		for(int i = 0, ci = GLOBALS.SCENARIO == "Guide" ? 13 : SURVIVORS_PORTRAITS_COUNT; i < ci; i++)
			numbers.Add(i);
		numbers.Shuffle();

		foreach(RESSOURCESRow res in RESSOURCES.Instance.Rows){
			// In "Tracker", rows named "S" or "D" are skipped entirely.
			if(GLOBALS.SCENARIO == "Tracker" && (res._name == "S" || res._name == "D"))
				continue;
			for(int i = 0; i < res._count; i++){
				CARDS.Add(new CardInfo(res._name, res._name == "S" ? res._name + numbers[i] : res._name));
			}
		}
		List<CardInfo> temp = new List<CardInfo>();
		foreach(Google2u.ACTIONSRow row in Google2u.ACTIONS.Instance.Rows){
			// Only ACTIONS rows whose first effect is "pet" become candidates.
			if(row._effect == null || row._effect.Count == 0 || row._effect[0] != "pet")
				continue;
			CardInfo ci = new CardInfo(
				GetLocName(row),
				row._illuID,
				false,
				string.Empty,
				null,
				row._effect,
				row._effectvalue,
				row._activation,
				row._activationremoval,
				row._activationeffect,
				row._activationeffectval,
				row._buycondition);
			temp.Add(ci);
			
		}

		temp.Shuffle();
		// The candidates are shuffled and the first PET_COUNT are kept, or 4 in "Guide".
		for(int i = 0, ci = GLOBALS.SCENARIO == "Guide" ? 4 : GLOBALS.PET_COUNT; i < ci; i++){
			CARDS.Add(temp[i]);
		}

		CARDS.Shuffle();
	}

	/// <summary>
	/// Removes and returns the first card with that Name, or null when none is left.
	/// </summary>
	public CardInfo fetchResource(string r){
		for(int i = 0; i < CARDS.Count; i++){
			if(CARDS[i].Name == r)
				return CARDS.PopAt(i);
		}
		return null;
	}

	void TutorialDeck(){
		CARDS.Add(new CardInfo("P","P"));
		CARDS.Add(new CardInfo("P","P"));
		CARDS.Add(new CardInfo("M","M"));
		CARDS.Add(new CardInfo("P","P"));
		CARDS.Add(new CardInfo("M","M"));
		CARDS.Add(new CardInfo("M","M"));
		CARDS.Add(new CardInfo("P","P"));
		CARDS.Add(new CardInfo("P","P"));
		CARDS.Add(new CardInfo("S","S6"));
		CARDS.Add(new CardInfo("M","M"));
		CARDS.Add(new CardInfo("F","F"));
		CARDS.Add(new CardInfo("P","P"));
		CARDS.Add(new CardInfo("P","P"));
		CARDS.Add(new CardInfo("S","S7"));
		CARDS.Add(new CardInfo("M","M"));
		CARDS.Add(new CardInfo("M","M"));
		CARDS.Add(new CardInfo("F","F"));
		CARDS.Add(new CardInfo("P","P"));
		CARDS.Add(new CardInfo("P","P"));
		CARDS.Add(new CardInfo("M","M"));
		CARDS.Add(new CardInfo("S","S8"));
		CARDS.Add(new CardInfo("M","M"));
		CARDS.Add(new CardInfo("F","F"));
		CARDS.Add(new CardInfo("P","P"));
		CARDS.Add(new CardInfo("S","S9"));
		CARDS.Add(new CardInfo("P","P"));
		CARDS.Add(new CardInfo("M","M"));
	}

	void Awake()
	{

		CARDS = new List<CardInfo>();
		
		if(TutorialManager.IS_TUTORIAL){
			TutorialDeck();
		}else{
			BasicDeck();
		}
		DisplayBacks(CARDS.Count);
	}
	
	public CardInfo DrawCard(){
		if(CARDS.Count == 0)
			ShuffleDiscardInDeck();
		// The counter shows the size after the draw.
		DisplayBacks(CARDS.Count-1);
		return CARDS.PopAt(0);
	}
	
	public void ShuffleDiscardInDeck(){
		// Moves every discarded card back into the pile, empties the discard through Reinit, then
		// shuffles.
		foreach(CardInfo go in ResourcesDiscard.Instance().DISCARDED)
			CARDS.Add(go);
		ResourcesDiscard.Instance().Reinit();
		CARDS.Shuffle();
	}
}
