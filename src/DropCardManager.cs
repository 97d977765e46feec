/*
 * Static handlers for dropping a picked card onto each kind of target: the resource deck, the
 * place card, the event card, a card on offer or an objective. Each returns whether the drop was
 * accepted.
 */
using UnityEngine;

public class DropCardManager : MonoBehaviour {

	public static GameObject LAST_SELECTED_HAND_CARD;

	/// <summary>
	/// Always accepted. A drawn card named "D" goes to ResourcesDiscard, is animated, plays "mort"
	/// and kills the used card; any other card goes into the hand.
	/// </summary>
	public static bool DropCardOnResourceDeck(){
		CardInfo res = ResourceDeck.Instance().DrawCard();
		if(res.Name == "D"){
			ResourcesDiscard.Instance().AddCard(res);
            CardEffectManager.AnimatedDrawDeath(res);
			ClicToPlay.Instance().KillUsedCard();//play
            SoundManager.SPlaySound("mort");
		}else{
			Hand.Instance().DrawFromResourceDeck(res);
		}
		return true;
	}

	public static bool DropCardOnPlaceCard(string pickedResource, int value = 1){
		PlaceCard place = GameObject.FindObjectOfType<PlaceCard>();
		// A resource the place rejects leaves everything untouched and reports failure.
		if(!place.testResourceAgainstPlace(pickedResource, value))
			return false;

		// The travel button is enabled only once this payment completes the place.
		if(place.IsCompleted()) 
			GameObject.FindObjectOfType<TravelButton>().SetAvailable(true);
		SoundManager.SPlaySound("resource", 0.5f, true);
		ClicToPlay.Instance().CardGoesToLockedResources(); //play
		return true;
	}

	public static bool DropCardOnEventCard(string pickedResource, int value = 1){
		if(!CurrentEvent.Instance().testResourceAgainstEvent(pickedResource, value))
			return false;
		return true;
	}

	public static bool DropCardOnCardToBuy(GameObject cardtobuy, string pickedresource){
		if(cardtobuy == null)
			return false;
		CardInfo info = cardtobuy.GetComponent<Card>().Info;

		if(!info.IsToBuy())
			return false;

		// Payment can leave part of the cost due. The result says whether the resource was used
		// and whether it was removed.
		ResourceUsedInfo rui = info.PayCost(pickedresource);
		if(rui.Used && rui.Removal) //donc tout casse
			ClicToPlay.Instance().KillUsedCard(); //play
		// Once fully paid, the card moves to the hand 2 units forward on z, and the offer row is
		// reordered to close the gap.
		if(!info.IsToBuy()){ //payed totally
			Hand.Instance().AddCardFromInfo(info, cardtobuy.transform.position + new Vector3(0, 0, -2));
			DestroyImmediate(cardtobuy);
			ActionOffer.Instance().orderGOs();

            if(TutorialManager.IS_TUTORIAL)
            { TutorialManager.TUTORIAL_DONE("buy"); }

		}else{ //still a part of the cost
			// The shown cost is hidden for this resource, prefixed with "no" when the payment
			// removed it.
			cardtobuy.GetComponent<Card>().HideCost((rui.Removal ? "no" : string.Empty) + pickedresource);
			iTween.PunchPosition(cardtobuy, new Vector3(0, 0.05f, 0), 0.5f);
		}
		return rui.Used;
	}

	public static bool DropCardOnObjective(ObjectiveCard card, string pickedresource, int amount){
		// Accepted only when the resource matches the objective's code and the objective isn't
		// validated yet, so a second drop is refused.
		if(card.Info.Code == pickedresource && !card.validated){
			card.Validate(amount);
			return true;
		}
		return false;
	}
}
