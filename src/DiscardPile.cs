/*
 * Keeps the player's discarded card objects as children of this pile and answers count queries
 * over them. Each new card is stacked at a slightly lower z with a random tilt. AddCard clones an
 * incoming card, destroys the original and animates the clone onto the pile; LoadDeck rebuilds the
 * pile from saved prefs through that same path. Clicking the pile enters a browse mode, in which
 * DisplayCards lays the cards out in rows and HideCards stacks them again. MoveCardsToPlayerDeck
 * flies every card to the player deck and empties the list at once. A coroutine then re-enables
 * the Stock and PetCount displays after the last card lands.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using HutongGames.PlayMaker;
using TMPro;

public class DiscardPile : Deck
{

	/// <summary>
	/// Cards currently in the pile, in the order they were added. A card's index sets its z offset
	/// when it is added and its save slot.
	/// </summary>
	public List<GameObject> DISCARDED;
	/// <summary>
	/// Holds the cards flying to the player deck while DISCARDED is already a fresh list; ToReinit
	/// clears it.
	/// </summary>
	List<GameObject> copy;
	/// <summary>
	/// True between DisplayCards and HideCards; HideCards does nothing while it is false.
	/// </summary>
	public bool displaying;

	/// <summary>
	/// Seconds left of the shuffle animation: MoveCardsToPlayerDeck sets it to 1 and Update counts
	/// it down each frame.
	/// </summary>
	public float Shuffling;

	public static DiscardPile Instance()
	{
		return FindObjectOfType<DiscardPile>();
	}

	void Start()
	{
		// Clears any cards placed in the scene first, so a loaded game holds only the saved cards.
		ReinitDiscardPile();
		if (GLOBALS.LOADED_GAME)
			LoadDeck();
	}

	public void SaveDeck()
	{
		// Writes the count, then each card under the "DISCARD" prefix with its index, which is the
		// layout LoadDeck reads back.
		PlayerPrefs.SetInt("DISCARD_COUNT", DISCARDED.Count);
		for (int i = 0; i < DISCARDED.Count; i++)
		{
			GLOBALS.SAVE_CARD(DISCARDED [i].GetComponent<Card>().Info, "DISCARD", i);
		}
	}

	private void LoadDeck()
	{
		int count = PlayerPrefs.GetInt("DISCARD_COUNT");
		for (int i = 0; i < count; i++)
		{
			// Each saved card becomes a temporary Card object that goes through AddCard, which
			// clones it and destroys this one.
			GameObject cardTemp = (GameObject)Instantiate(Resources.Load("Card"), new Vector3(1, 0, -1), Quaternion.identity);
			cardTemp.GetComponent<Card> ().Init (GLOBALS.LoadCard ("DISCARD", i));

			AddCard(cardTemp);
		}
	}

	public void ReinitDiscardPile()
	{
		foreach (GameObject obj in DISCARDED)
		{
			// DestroyImmediate removes the objects in the same frame, before the list is replaced.
			DestroyImmediate(obj);
		}
		DISCARDED = new List<GameObject>();

		Stock.Activate(true);
		PetCount.Activate(true);
	}


	public void AddCard(GameObject originalCard)
	{
		// Tweens on the card and its children are stripped before cloning, so the copy does not
		// inherit motion still moving the card elsewhere.
		foreach (iTween anim in originalCard.GetComponents<iTween>())
		{
			DestroyImmediate(anim);
		}
		foreach (iTween childAnim in originalCard.gameObject.GetComponentsInChildren<iTween>())
		{
			DestroyImmediate(childAnim);
		}
		originalCard.GetComponent<Card>().Unselect();
		// The pile keeps a clone, not the object passed in. The original is destroyed at once, so
		// callers must not use it after this call.
		GameObject newObj = Instantiate(originalCard, originalCard.transform.position, originalCard.transform.rotation);

		DestroyImmediate(originalCard);
		newObj.GetComponent<Card>().Disable();

		// Each card sits 0.1 lower in z than the one before it: with 3 cards already in the pile,
		// the new one goes to z offset -0.3.
		Vector3 tgt = transform.position + new Vector3(0, 0, DISCARDED.Count * -0.1f);
		iTween.MoveTo(newObj, tgt, 1);
		// Random tilt between -22.5 and 22.5 degrees around z.
		iTween.RotateTo(newObj, new Vector3(0 , 0, -22.5f + Random.value * 45) , 1);

		newObj.transform.parent = this.transform;

		DISCARDED.Add(newObj);
	}

	public void TakeBackLockedResources()
	{
		// Every locked card is moved here; the locked list is reset only after the loop.
		for (int i = 0; i < PlaceLockedResources.Instance().LOCKED.Count; i++)
		{
			AddCard(PlaceLockedResources.Instance().LOCKED[i]);
		}
		PlaceLockedResources.Instance().ReinitLockedResources();
	}

	public static void AnimateTakeBack(CardInfo res, float delay)
	{
		// Only visual: a card back spawns at the locked-resources spot and flies to this pile
		// after the given delay.
		GameObject temp = (GameObject)Instantiate(Resources.Load("CardBacks/Cardback"), PlaceLockedResources.Instance().transform.position, Quaternion.identity);
		iTween.MoveTo(temp, iTween.Hash("position", Instance().transform.position, "time", 1.0f, "delay", delay));
		TimedObject t = temp.AddComponent<TimedObject>();
		t.Timer = 1;
	}

	/// <summary>
	/// Sums the resource amount over all cards. A single null entry makes the method return 0
	/// instead of a partial sum.
	/// </summary>
	public int GetResourceCount(string res)
	{
		int count = 0;
		foreach (GameObject obj in DISCARDED)
		{
			if (obj == null)
				return 0;
			if (obj != null)
				count += obj.GetComponent<Card>().Info.GetResourceCount(res);
		}
		return count;
	}

	/// <summary>
	/// Counts fatigue cards; a null entry makes the result 0.
	/// </summary>
	public int GetFatigueCount()
	{
		int count = 0;
		foreach (GameObject obj in DISCARDED)
		{
			if (obj == null)
				return 0;
			if (obj != null)
			{
				if (obj.GetComponent<Card>().Info.IsFatigue())
				{
					count++;
				}
			}
		}
		return count;
	}

	/// <summary>
	/// Counts pet cards; a null entry makes the result 0.
	/// </summary>
	public int GetPetCount()
	{
		int count = 0;
		foreach (GameObject obj in DISCARDED)
		{
			if (obj == null)
				return 0;
			if (obj != null)
			{
				if (obj.GetComponent<Card>().Info.IsPet())
				{
					count++;
				}
			}
		}
		return count;
	}

	/// <summary>
	/// True as soon as any card is not a resource; false for an empty pile.
	/// </summary>
	public bool IsThereAnIdea()
	{
		foreach(GameObject obj in DISCARDED) {
			if (!obj.GetComponent<Card>().Info.IsResource)
				return true;
		}
		return false;
	}

	protected void Update()
	{
		if (Input.GetMouseButtonDown(0))
			TestClic();

		if (Shuffling > 0)
		{
			Shuffling -= Time.deltaTime;
		}
	}


	void TestClic()
	{
		// Clicks are ignored while ClicToPlay already has a Mode. Otherwise a ray of up to 1000
		// units must hit this pile's own collider.
		if (ClicToPlay.Instance().GetComponent<Mode>() != null)
			return;

		RaycastHit hit;
		hit = new RaycastHit();
		Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 1000);
		if (hit.collider == null)
			return;

		if (hit.collider.gameObject != this.gameObject)
			return;

		Debug.Log("CLIC");
		ClicToPlay.Instance().gameObject.AddComponent<CheckDiscardPileMode>();
	}

	public void DisplayCards()
	{
		// Lays cards out left to right in rows. The reset test is currInLine > maxInLine, so each
		// row holds six cards, and card 6 starts row 1 at x -1.88, y -7.68.
		int maxInLine = 5;
		int currInLine = 0;
		int currLineCount = 0;
		for (int i = 0; i < DISCARDED.Count; i++)
		{
			if (currInLine > maxInLine)
			{
				currInLine = 0;
				currLineCount++;
			}

			// Each card keeps its own z, so stacking order is the same in the grid.
			Vector3 tgt = new Vector3(-1.88f + 1.7f * currInLine ,-6.78f - 0.9f * currLineCount, DISCARDED[i].transform.position.z);

			iTween.MoveTo(DISCARDED[i], tgt, 1);
			iTween.RotateTo(DISCARDED[i], Vector3.zero, 1);
			currInLine++;
		}

		displaying = true;
		Debug.Log("displaying");
	}


	public void HideCards()
	{
		if (!displaying)
			return;

		Debug.Log("hiding");
		displaying = false;
		foreach (GameObject obj in DISCARDED)
		{
			// Returns cards to the pile's x and y only, keeping their z, with a fresh random tilt.
			iTween.MoveTo(obj, new Vector3(transform.position.x, transform.position.y, obj.transform.position.z), 1);
			iTween.RotateTo(obj, new Vector3(0, 0, -22.5f + Random.value * 45) , 1);
		}
	}


	public void MoveCardsToPlayerDeck()
	{
		Shuffling = 1;

		Stock.Activate(false);
		PetCount.Activate(false);
		// The cards move to copy and DISCARDED is replaced, so cards discarded during the
		// animation go into the new list and stay here.
		copy = DISCARDED;
		DISCARDED = new List<GameObject>();

		Vector3 deckPos = PlayerDeck.Instance().transform.position;
		Vector3 shufflingPos = new Vector3(0, -4.85f, -1);

		Vector3[] path = { shufflingPos, deckPos};

		float delays = 0.0f;
		foreach (GameObject obj in copy)
		{
			// Each card follows the path through the shuffle point to the deck, starting 0.05 s
			// after the card before it. The third card starts at 0.10 s and is destroyed at 1.15
			// s, just after its flight ends.
			iTween.MoveTo(obj, iTween.Hash("path", path, "time", 1.0f, "delay", delays));
			delays += 0.05f;
			Destroy(obj, 1 + delays);
		}
		// The wait covers the whole batch: 10 cards give 1.5 s before the displays come back.
		StartCoroutine(ToReinit(1 + copy.Count * 0.05f));

	}

	IEnumerator ToReinit(float delay)
	{
		yield return new WaitForSeconds(delay);
		copy = new List<GameObject>();

		Stock.Activate(true);
		PetCount.Activate(true);
	}
}
