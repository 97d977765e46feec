/*
 * Handles paying the activation cost of a card. Init stores the card, lights what can pay, and
 * puts the card in its waiting effect. DestroyThis undoes both. MouseDown turns clicks into a
 * decline, a cancel, an AutoDestruct or a one-resource payment. Each way out is reported to
 * ClicToPlay.
 */
using UnityEngine;

public class PayActivationMode : PaymentMode {
    protected override void Start()
    {
        // Replaces the PaymentMode interface. The prefab is created hidden.
        _interface = (GameObject)Instantiate(Resources.Load("PayForCard"), Vector2.zero, Quaternion.identity);
		_interface.SetActive (false);
    }

    public void Init(Card card)
    {
        cardToBuy = card;
        // AutoDestruct cards pay by clicking the card itself, so only that card is lit, with
        // "force". Other cards light every card able to pay the cost.
        if(card.Info.ActivationCost == "AutoDestruct")
            card.LightUp("force");
        else
            EventManager.LightUpAllPayable(cardToBuy.Info.ActivationCost);
        card.FXWait(true);
    }

    protected override void DestroyThis()
    {
        cardToBuy.FXWait(false);
        EventManager.LightDownAll();
        base.DestroyThis();
    }

    void notPaying() 
    {
        // Reports a declined payment before tearing the mode down.
        ClicToPlay.Instance().PaymentDone(false);
        DestroyThis();
    }

    protected override void BuyOK()
    {
        Debug.Log("payment done" + ClicToPlay.Instance().killCurrentCard);
        // Torn down first, so the lights and the card's wait effect are off before PaymentDone
        // runs.
        DestroyThis();
        ClicToPlay.Instance().PaymentDone(true);
    }

    protected override void MouseDown()
    {
        RaycastHit hit = new RaycastHit();
        Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 1000f);
        if (hit.collider == null)
            return;

        if (hit.collider.name == "no")
        {
            notPaying();
            return;
        }

        // Clicking the card being activated cancels the action, unless it is AutoDestruct.
        if (hit.collider.gameObject == cardToBuy.gameObject)
        {
            if(cardToBuy.Info.ActivationCost == "AutoDestruct")
            {
                //no need to pay for autodestruct card
                Debug.Log("AUTODESTRUCT");
                // The card is killed here and no resource is spent.
                ClicToPlay.Instance().KillUsedCard();
                BuyOK();
            }
            else
            {
                DestroyThis();
                ClicToPlay.Instance().CancelAction();
            }
            return;
        }

        if (hit.collider.GetComponent<Card>() == null || !hit.collider.GetComponent<Card>().Available)
            return;

        if (hit.collider.GetComponent<Card>().Info.GetResource() == string.Empty)
            return;
        

        CardInfo newCard = hit.collider.GetComponent<Card>().Info;
        string buyRes = hit.collider.GetComponent<Card>().Info.GetResource();
        CardInfo toBuy = cardToBuy.Info;

        // Only the first character of ActivationCost is compared with the clicked resource, so one
        // matching card pays the whole activation.
        if (toBuy.ActivationCost[0] == buyRes[0])
        {
            // With ActivationRemoval set, the paying card goes to ResourcesDiscard as info only
            // and its object is destroyed. Otherwise the card object moves to the discard pile.
            if (toBuy.ActivationRemoval)
            {
                ResourcesDiscard.Instance().AddCard(newCard);
                DestroyImmediate(hit.collider.gameObject);
            }
            else
                DiscardPile.Instance().AddCard(hit.collider.gameObject);
            // Re-lays out the hand after the paying card has left it.
            Hand.Instance().OrderCardGOs();
            BuyOK();
        }

    }
}
