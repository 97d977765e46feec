/*
 * Holds the discarded resource cards as CardInfo data and shows them as backs. ResourceDeck
 * empties it back into its own pile through DISCARDED and Reinit.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResourcesDiscard : Deck {
	
	public static ResourcesDiscard INSTANCE = null;
	
	public List<CardInfo> DISCARDED;

	public static ResourcesDiscard Instance(){
		if(INSTANCE == null)
			INSTANCE = GameObject.FindObjectOfType<ResourcesDiscard>();
		return INSTANCE;
	}

	public void AddCard(CardInfo info){
		DISCARDED.Add(info);	
		DisplayBacks(DISCARDED.Count, true);
	}
	
	public void Reinit(){
		// Swaps in a new list rather than clearing the old one.
		DISCARDED = new List<CardInfo>();
		DisplayBacks(DISCARDED.Count, true);
	}
	
	/// <summary>
	/// Removes and returns the first card with that Name, or null.
	/// </summary>
	public CardInfo fetchResource(string r){
		for(int i = 0; i < DISCARDED.Count; i++){
			if(DISCARDED[i].Name == r)
				return DISCARDED.PopAt(i);
		}
		return null;
	}
		
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
