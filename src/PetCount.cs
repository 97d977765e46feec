/*
 * Shows the Guide scenario's total pet count, summed from the discard pile, hand and player deck,
 * and refreshes it each frame while Active is set; other scenarios destroy the object. Activate
 * flips that flag on the scene's instance.
 */
using UnityEngine;

public class PetCount : MonoBehaviour
{

	DiscardPile discardPile;
	Hand hand;
	PlayerDeck playerdeck;
	TextMesh petcount;
	public bool Active = true;

	public static void Activate(bool active)
	{

		if (FindObjectOfType<PetCount>() == null)
			return;

		FindObjectOfType<PetCount>().Active = active;

	}

	void Start()
	{
		if ( GLOBALS.SCENARIO != "Guide" )
		{
			Destroy ( gameObject );
			return;
		}

		petcount = transform.Find ("pet").GetComponent<TextMesh> ();
		discardPile = DiscardPile.Instance ();
		hand = Hand.Instance ();
		playerdeck = PlayerDeck.Instance ();
		UpdateTexts ();
	}

	void Update()
	{
		
		if ( !Active )
			return;

		UpdateTexts ();
	}


	/// <summary>
	/// Last shown total; because it starts at 0, a nonzero first total also plays the punch.
	/// </summary>
	int currentPet = 0;

	public void UpdateTexts()
	{
		int totalCount = 0;

		totalCount += discardPile.GetPetCount ();
		totalCount += hand.GetPetCount ();
		totalCount += playerdeck.GetPetCount ();
		
		petcount.text = totalCount.ToString();
		if(currentPet!=totalCount)
		{
			iTween.PunchScale(petcount.gameObject, new Vector3(0.1f,0.1f,0), 0.5f);
		}
		currentPet = totalCount;
	}

}
