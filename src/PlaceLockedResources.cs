/*
 * Keeps the card GameObjects locked onto the current place and stacks them on this object. AddCard
 * clones an incoming card, destroys the original, disables the clone and animates it onto the
 * stack. Saving goes through GLOBALS.SAVE_CARD, and loading rebuilds each card from the "Card"
 * prefab and passes it through AddCard. RemoveAllCards returns each card to the resource or action
 * discard, while ReinitLockedResources only destroys them.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlaceLockedResources : Deck
{
	public List<GameObject> LOCKED;


	public static PlaceLockedResources Instance()
	{
		return GameObject.FindObjectOfType<PlaceLockedResources>();
	}

	public void SaveDeck()
	{
		PlayerPrefs.SetInt("PLACELOCKED_COUNT", LOCKED.Count);
		for (int i = 0; i < LOCKED.Count; i++)
		{
			GLOBALS.SAVE_CARD(LOCKED[i].GetComponent<Card>().Info, "PLACELOCKED", i);
		}
	}

	void LoadDeck()
	{
		// LOCKED must exist before AddCard runs, because AddCard reads LOCKED.Count for the stack
		// depth.
		LOCKED = new List<GameObject>();
		int nbcards = PlayerPrefs.GetInt("PLACELOCKED_COUNT");
		Debug.Log("loading locked res..." + nbcards + " cards found");
		for (int i = 0; i < nbcards; i++)
		{
			GameObject go = (GameObject)Instantiate(Resources.Load("Card"), new Vector3(0, 0, -1), Quaternion.identity);
			go.GetComponent<Card>().Init(GLOBALS.LoadCard("PLACELOCKED", i));
			AddCard(go);
		}
	}

	void Start()
	{
		if (GLOBALS.LOADED_GAME)
		{
			LoadDeck();
		}
	}

	/// <summary>
	/// Resource cards go to ResourcesDiscard and all others go to ActionDiscard, and then each
	/// object is destroyed.
	/// </summary>
	public void RemoveAllCards()
	{
		foreach (GameObject go in LOCKED)
		{
			CardInfo info = go.GetComponent<Card>().Info;
			if (info.IsResource)
				ResourcesDiscard.Instance().AddCard(info);
			else
				ActionDiscard.Instance().AddCard(info);
			DestroyImmediate(go);
		}
		LOCKED = new List<GameObject>();
	}

	public void ReinitLockedResources()
	{
		foreach (GameObject card in LOCKED)
		{
			DestroyImmediate(card);
		}
		LOCKED = new List<GameObject>();
	}

	public void AddCard(GameObject originalCard)
	{
		// iTween components are removed from the card and its children before cloning, because
		// Instantiate copies components and would carry running tweens onto the clone.
		foreach(iTween it in originalCard.GetComponents<iTween>()){
			DestroyImmediate(it);
		}
		foreach(iTween it in originalCard.gameObject.GetComponentsInChildren<iTween>()){
			DestroyImmediate(it);
		}	
		originalCard.GetComponent<Card>().Unselect();
		GameObject card = Instantiate(originalCard, originalCard.transform.position, originalCard.transform.rotation);
		DestroyImmediate(originalCard);
		card.GetComponent<Card>().Disable();
		// Each new card sits 0.05 further along negative z. The third card, with Count 2, is
		// offset by -0.1.
		Vector3 endPos = base.transform.position + new Vector3(0, 0, LOCKED.Count * -0.05f);
		iTween.MoveTo(card, endPos, 1f);
		// Tilt is random within [-22.5, 22.5] degrees.
		iTween.RotateTo(card, new Vector3(0, 0, -22.5f + Random.value * 45), 1);
		card.transform.parent = base.transform;
		LOCKED.Add(card);
	}

	public int GetResourceCount(string res)
	{
		int r = 0;
		foreach (GameObject card in LOCKED)
		{
			if (card.GetComponent<Card>().Info.GetResource() == res) r++;
		}
		return r;
	}
}
