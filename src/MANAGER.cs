using UnityEngine;
using HutongGames.PlayMaker;

/// <summary>
/// Board input controller: a left click either starts buy mode on a card with a buy cost or picks
/// the card up to drag it, and releasing drops it on a place, the resource deck, or back where it
/// started.
/// </summary>
public class MANAGER : MonoBehaviour {

	private float distance;
	private bool dragging = false; // per default the mouse is up
	private GameObject draggedObject;
	private Vector3 initLocalPos;
	private DiscardPile discardPile;
	private PlaceLockedResources lockedResources;

	void Start () {
		discardPile = FindObjectOfType<DiscardPile> ();
		lockedResources = FindObjectOfType<PlaceLockedResources> ();
	}

	void Update () {
        // While a PaymentMode component is attached, clicks and drags are ignored, so buying and
        // dragging never overlap.
        if (GetComponent<PaymentMode>() != null) return;

		// check for mousedown event	
		if (Input.GetMouseButtonDown(0)) {
			MouseDown();
		}
		
		// check for mouseup event
		if (Input.GetMouseButtonUp(0)) {
			MouseUp();
		}
		
		// Do the actual dragging
		if (dragging) {
			// Convert the mouse position (pixel values) into world coordinates
			Vector3 objPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Set the position of the selected GameObject to the position inside the world
			// (the position of the mouse)
			draggedObject.transform.position = new Vector3(objPosition.x, objPosition.y, 0);		
		}
	}

    void goOnBuyMode(Card c)
    {
        // Adding PaymentMode is what suspends this script's Update until that component is
        // removed.
        PaymentMode pm = gameObject.AddComponent<PaymentMode>();
        pm.cardToBuy = c;
        c.GetComponent<SpriteRenderer>().color = Color.red;
    }

	void MouseDown() {
		// get the "mouse position" from a ray from the scene camera through the mouse position
		RaycastHit ray = new RaycastHit ();
		// The 1000-unit ray length bounds how far from the camera a card can be and still be
		// picked.
		Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out ray, 1000);
		
		// if the ray hits nothing do nothing
		if (ray.collider == null) return;
		
		// if we didn't click a card
		if (ray.collider.GetComponent<Card>() == null || !ray.collider.GetComponent<Card>().Available) return;

        // if this is a buyable card (a mode of ClicToPlay, such as a resource used on the card,
        // has the click instead)
        if (ray.collider.GetComponent<Card>().Info.BuyCost != string.Empty)
        {
            if (GetComponent<Mode>() == null)
                goOnBuyMode(ray.collider.GetComponent<Card>());
            return;
        }

		// we draguem a card
		dragging = true;
		
		// save the object we're dragging
		draggedObject = ray.collider.gameObject;

		//save card initial position to easily reput it back
		initLocalPos = ray.collider.transform.localPosition;
		
		// disable the ability to drop onto itself
		this.draggedObject.GetComponent<Collider2D>().enabled = false;
		
	}
	
	void MouseUp() {
		// do nothing if we haven't got a card (or a mode removed it on the press: a sacrifice)
		if (!dragging || draggedObject == null) { dragging = false; return; }
		
		// get the "mouse position" from a ray from the scene camera through the mouse position
		RaycastHit drop = new RaycastHit();
		Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out drop, 1000);

		//if there's no collider, replace card
		if (drop.collider == null) {
			reinitDraggedObject();
		} 
		else // if we drop the card onto a card place
		if (drop.collider.GetComponent<PlaceCard>() != null) {
			dropCardOnPlace(drop.collider.GetComponent<PlaceCard>());
		}
		else
		// if we drop it to resource deck
		if (drop.collider.GetComponent<ResourceDeck>() != null) {
			dropCardOnResourceDeck();
		}
		else
		{
			reinitDraggedObject();
		}

		// The collider is re-enabled before the object is released; on a successful drop the
		// object is already queued for Destroy, which only takes effect at frame end.
		draggedObject.GetComponent<Collider2D>().enabled = true; // re-enable the collider
		dragging = false;
		draggedObject = null;
	}

	void dropCardOnResourceDeck () {
		//check resource
		if (draggedObject.GetComponent<Card>().Info.GetResource() != "S") {
			reinitDraggedObject();
			return;
		}
		//otherwise give a new card and add dragged card to discard
		CardInfo c = ResourceDeck.Instance().DrawCard();
		Hand.Instance().CARDS.Remove(draggedObject);

		// A drawn card named "D" goes straight to the resource discard together with the traded
		// card, and nothing reaches the hand.
		if (c.Name == "D") {
			ResourcesDiscard.Instance().AddCard(c);
			ResourcesDiscard.Instance().AddCard(draggedObject.GetComponent<Card>().Info);
		} 
		else {
			Hand.Instance().DrawFromResourceDeck(c);
			discardPile.AddCard(Instantiate(draggedObject));
		}

		endUse();
		Destroy(draggedObject);
	}

	// The press also selected the card for ClicToPlay and opened its use: a completed drop ends both.
	void endUse() {
		if (GetComponent<UseResourceMode>() != null) GetComponent<UseResourceMode>().TriggerDestroy();
		ClicToPlay.Instance().CancelAction();
	}

	void dropCardOnPlace(PlaceCard place) {
		Card c = draggedObject.GetComponent<Card>();

		// A place that rejects the card's resource sends the card back to its start position.
		if (!place.testResourceAgainstPlace(c.Info.GetResource(), 1)) {
			reinitDraggedObject();
			return;
		}
		// The piles keep a copy: the dragged card is destroyed below.
		lockedResources.AddCard(Instantiate(draggedObject));
		Hand.Instance().CARDS.Remove(draggedObject);

		endUse();
		Destroy(draggedObject);
	}

	void reinitDraggedObject() { // local position to stay in the card zone
		draggedObject.transform.localPosition = initLocalPos;
	}
}
