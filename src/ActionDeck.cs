/*
 * Builds and holds the action draw pile, with index 0 as the top card. Awake fills it from the
 * tutorial set, from PlayerPrefs, or from the ACTIONS table filtered by unlock level and scenario,
 * then redraws the card backs. DrawCard refills the pile from ActionDiscard when it runs empty.
 * SaveDeck and LoadDeck share the ACTIONDECK key prefix.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActionDeck : Deck {

	public static ActionDeck INSTANCE = null;
	
	public List<CardInfo> CARDS;

	/// <summary>
	/// Caches the first ActionDeck found in INSTANCE, so later calls skip the scene search.
	/// </summary>
	public static ActionDeck Instance(){
		if(INSTANCE == null){
			INSTANCE = FindObjectOfType(typeof(ActionDeck)) as ActionDeck;
		}
		return(INSTANCE);
	}

	private string GetLocName(Google2u.ACTIONSRow row){
		if(GLOBALS.CURRENT_LANG == "FR"){
			return row._fr;
		}
		else{
			return row._name;
		}
	}

	private void BasicDeck(){
		// Demo mode uses unlock level 0, which admits only rows whose _block is 0 or lower.
		int unlock = GLOBALS.DEMO_MODE ? 0 : GLOBALS.GET_CURRENT_UNLOCK();
		Debug.Log("currrent action unlock..." + unlock);
		foreach (Google2u.ACTIONSRow row in Google2u.ACTIONS.Instance.Rows) {
			// Rows whose first effect is "pet" never enter; in "Tracker", neither do rows whose
			// first effect is "S". Each admitted row adds _count copies.
			if(row._effect != null && row._effect.Count > 0 && row._effect[0] == "pet") continue;
			if(GLOBALS.SCENARIO == "Tracker" && row._effect != null && row._effect.Count > 0 && row._effect[0] == "S") continue;
			if(row._block <= unlock){
				for(int i = 0 ; i < row._count ; i++){
					CardInfo info = new CardInfo( GetLocName(row),
					                              row._illuID, false,
					                              row._buycost, row._buycostremoval, row._effect,  row._effectvalue,
					                              row._activation, row._activationremoval, row._activationeffect, row._activationeffectval,
		                                         row._buycondition);
					CARDS.Add(info);
				}
			}
		}

		CARDS.Shuffle();
		// Shuffling first makes the cut random: 50 cards give trim 10, and RemoveRange(39, 10)
		// drops indices 39 to 48, leaving 40. "Author" keeps every card.
		if(CARDS.Count > 40 && GLOBALS.SCENARIO != "Author"){
			int trim = CARDS.Count - 40;
			CARDS.RemoveRange(39, trim);
		}
	}

	/// <summary>
	/// Not shuffled, so draws come out in the order added: Assegai first, Sling last.
	/// </summary>
	void TutorialDeck(){
		//Assegai
		CardInfo info = new CardInfo(Localization.GetLocText("Assegai"), "spear", false, "M", new List<bool> { true }, new List<string> { "E" }, new List<int> { 1 },
		                             string.Empty, true, null, null, string.Empty);
		CARDS.Add(info);

		//Feu
		Google2u.ACTIONSRow actRow = Google2u.ACTIONS.Instance.GetRow(Google2u.ACTIONS.rowIds.fire);
		info = new CardInfo( GetLocName(actRow),
		                    actRow._illuID, false,
		                    actRow._buycost, actRow._buycostremoval, actRow._effect,  actRow._effectvalue,
		                    actRow._activation, actRow._activationremoval, actRow._activationeffect, actRow._activationeffectval,
		                    actRow._buycondition);
		CARDS.Add(info);

		//Provisions
		actRow = Google2u.ACTIONS.Instance.GetRow(Google2u.ACTIONS.rowIds.provisions);
		info = new CardInfo( GetLocName(actRow),
		                    actRow._illuID, false,
		                    actRow._buycost, actRow._buycostremoval, actRow._effect,  actRow._effectvalue,
		                    actRow._activation, actRow._activationremoval, actRow._activationeffect, actRow._activationeffectval,
		                    actRow._buycondition);
		CARDS.Add(info);

		//Sling
		info = new CardInfo(Localization.GetLocText("Sling"), "sling", false, "S", new List<bool> { false }, null, null,
		                             "M", false, new List<string> { "E" }, new List<int> { 1 },
		                             string.Empty);
		CARDS.Add(info);
	}

	public void SaveDeck(){
		PlayerPrefs.SetInt("ACTIONDECK_COUNT", CARDS.Count);
		for(int i = 0 ; i < CARDS.Count ; i++){
			GLOBALS.SAVE_CARD(CARDS[i], "ACTIONDECK", i);
		}
	}
	private void LoadDeck(){
		CARDS = new List<CardInfo>();
		// A missing count key reads as 0, which gives an empty pile.
		int c = PlayerPrefs.GetInt("ACTIONDECK_COUNT");
		
		for(int i = 0 ; i < c ; i++){
			CARDS.Add(GLOBALS.LoadCard("ACTIONDECK", i));
		}
	}

	// Use this for initialization
	void Awake(){
		// Filled in Awake so the pile exists before ActionOffer.Start draws from it.
		CARDS = new List<CardInfo>();
		if(TutorialManager.IS_TUTORIAL){
			TutorialDeck();
		}else{
			if (GLOBALS.LOADED_GAME) {
				LoadDeck();
			} else {
				BasicDeck();
			}
		}
		DisplayBacks(CARDS.Count);


	}

	public CardInfo DrawCard(){
		// Refills from the discard when empty; if both are empty the result is null, which
		// addAction treats as nothing to add.
		if(CARDS.Count == 0){
			ShuffleDiscardInDeck();
		}
		
		if(CARDS.Count == 0){
			return null;
		}
		
		CardInfo ret = CARDS.PopAt(0);
		ret.reinitCost();
		DisplayBacks(CARDS.Count);
		return ret;
	}

	void ShuffleDiscardInDeck(){
		// Reinit empties the discard after the copy, so no card sits in both lists.
		foreach(CardInfo ci in ActionDiscard.Instance().DISCARDED){
			CARDS.Add(ci);
		}
		ActionDiscard.Instance().Reinit();
		CARDS.Shuffle();
	}

	/// <summary>
	/// Leaves the found card in the pile; returns null when no ID matches.
	/// </summary>
	public CardInfo FetchCard(string id){
		foreach(CardInfo card in CARDS){
			if(card.ID == id) return(card);
		}
		return(null);
	}

	//Used in scenarios
	public CardInfo FetchSpecialist(){
		CardInfo ret;
		for(int i = 0 ; i < CARDS.Count ; i++){
			if(CARDS[i].Effect != null && CARDS[i].Effect.Count > 0 && CARDS[i].Effect[0] == "S"){
				ret = CARDS.PopAt(i);
				CARDS.Shuffle();
				return ret;
			}
		}
		for(int j = 0 ; j < ActionDiscard.Instance().DISCARDED.Count ; j++){
			CardInfo aDiscard = ActionDiscard.Instance().DISCARDED[j];
			if(aDiscard.Effect != null && aDiscard.Effect.Count > 0 && aDiscard.Effect[0] == "S"){
				// A specialist in the discard is removed first; the rest of the discard then moves
				// into the pile and is shuffled.
				ret = ActionDiscard.Instance().DISCARDED.PopAt(j);
				ShuffleDiscardInDeck();
				return ret;
			}
		}
		return null;
	}
}
