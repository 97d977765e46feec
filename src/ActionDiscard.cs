/*
 * Holds discarded action cards as CardInfo values and shows their backs at random rotations.
 * ActionDeck empties it through Reinit when reshuffling, and Start reloads the list from
 * PlayerPrefs for saved games.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActionDiscard : Deck {
	public List<CardInfo> DISCARDED;

	/// <summary>
	/// Searches the scene on every call; nothing is cached.
	/// </summary>
	public static ActionDiscard Instance(){
		return(FindObjectOfType(typeof(ActionDiscard)) as ActionDiscard);
	}

	public void AddCard(CardInfo info){
		DISCARDED.Add(info);
		DisplayBacks(DISCARDED.Count, true);
	}

	public void Reinit(){
		DISCARDED = new List<CardInfo>();
		DisplayBacks(0, true);
	}

	public void SaveDeck(){
		PlayerPrefs.SetInt("ACTIONDISCARD_COUNT", DISCARDED.Count);
		for(int i = 0 ; i < DISCARDED.Count ; i++){
			GLOBALS.SAVE_CARD(DISCARDED[i], "ACTIONDISCARD", i);
		}
	}
	private void LoadDeck(){
		DISCARDED = new List<CardInfo>();
		int c = PlayerPrefs.GetInt("ACTIONDISCARD_COUNT");
		
		for(int i = 0 ; i < c ; i++){
			DISCARDED.Add(GLOBALS.LoadCard("ACTIONDISCARD", i));
		}
	}

	// Use this for initialization
	void Start () {
		if(GLOBALS.LOADED_GAME){
			LoadDeck();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
