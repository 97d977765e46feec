/*
 * Handles buying a card by paying its BuyCost one resource card at a time. Each click on an
 * available resource card whose first letter matches the next cost letter consumes that letter and
 * moves the resource out of the hand. When the cost string is empty, BuyOK moves the bought card
 * into the hand. Clicking the card being bought cancels the purchase.
 */
using UnityEngine;
public class PaymentMode : Mode {

    /// <summary>
    /// Its Info is changed in place as the cost is paid.
    /// </summary>
    public Card cardToBuy;
    protected override void Start()
    {
        _interface = (GameObject)Instantiate(Resources.Load("payText"));
        _interface.transform.position = Vector3.zero;
    }

    protected override void MouseDown() 
	{
		RaycastHit hit = new RaycastHit();
		Physics.Raycast (Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 1000f);
		if (hit.collider == null)
			return;

		if (hit.collider.gameObject == cardToBuy.gameObject)
        {
            CancelBuy();
            return;
        }

        if (hit.collider.GetComponent<Card>() == null || !hit.collider.GetComponent<Card>().Available)
            return;

        if (hit.collider.GetComponent<Card>().Info.GetResource() == string.Empty)
            return;

        CardInfo newCard = hit.collider.GetComponent<Card>().Info;
        string buyRes = hit.collider.GetComponent<Card>().Info.GetResource();
        CardInfo toBuy = cardToBuy.Info;

        // BuyCost holds one letter per resource still owed, paid from the front. For "SSI",
        // clicking an S card leaves "SI". BuyCostRemoval holds a matching flag for each letter and
        // loses its first entry on every payment.
        if (toBuy.BuyCost[0] == buyRes[0])
        {
            bool removal = toBuy.BuyCostRemoval[0];
            toBuy.BuyCostRemoval.RemoveAt(0);
            Debug.Log(toBuy.BuyCost + ":" + toBuy.BuyCost.Length);
            if(toBuy.BuyCost.Length > 1)
            {
                toBuy.BuyCost = toBuy.BuyCost.Substring(1, toBuy.BuyCost.Length-1);
                // Refreshes the card so it shows the smaller remaining cost.
                cardToBuy.initAction();
            }
            else
                toBuy.BuyCost = string.Empty;
            Debug.Log(toBuy.BuyCost);
            if (removal)
            {
                // A removed resource goes to ResourcesDiscard as info only and its object is
                // destroyed. A kept one moves to the discard pile as an object.
                ResourcesDiscard.Instance().AddCard(newCard);
                DestroyImmediate(hit.collider.gameObject);
                Hand.Instance().OrderCardGOs();
            }
            else
            {
                DiscardPile.Instance().AddCard(hit.collider.gameObject);
                Hand.Instance().OrderCardGOs();
            }

            if (toBuy.BuyCost == string.Empty)
            {
                BuyOK();
            }
      
        }

    }

    protected void CancelBuy()
    {
		// Unlike DestroyThis, this also unselects the card and clears every light.
		cardToBuy.GetComponent<Card>().Unselect ();
        EventManager.LightDownAll();
        Destroy(_interface);
        Destroy(this);
    }

    protected virtual void BuyOK()
    {
        // The bought card is recreated in the hand from its info at its current position, then the
        // original is destroyed and the offer row closes the gap.
        Hand.Instance().AddCardFromInfo(cardToBuy.Info, cardToBuy.transform.position, 0f, false);
        DestroyImmediate(cardToBuy.gameObject);
        ActionOffer.Instance().orderGOs();
        // As a purchase paid by dropping resources on the card does (DropCardManager).
        TutorialManager.TUTORIAL_DONE("buy");
        DestroyThis();
    }
}
