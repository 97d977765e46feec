/*
 * Lets the player discard cards from the action offer until it is back within its limit.
 */
using UnityEngine;
public class RemoveActionsMode : Mode {

    protected override void Start()
    {
        base.Start();
        _interface = (GameObject)Instantiate(Resources.Load("Interfaces/RemoveActionMode"),new Vector3(0,0,-2), Quaternion.identity);
        // Lights the cards that can be removed.
        EventManager.LightUpAll("removeidea");
    }

    protected override void MouseDown() 
	{
		RaycastHit hit = new RaycastHit();
		Physics.Raycast (Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 1000f);
		if (hit.collider == null)
			return;

        Card cardHeld = hit.collider.GetComponent<Card>();

        if (cardHeld == null)
            return;

        // Only cards still for sale can be removed.
        if (!cardHeld.Info.IsToBuy())
            return;

        ActionDiscard.Instance().AddCard(cardHeld.GetComponent<Card>().Info);
        cardHeld.LightDown();
        ClicToPlay.DisappearCard(cardHeld.gameObject, false, true);

        ActionOffer.Instance().orderGOs();

        // Each click removes one card. An offer holding MAX_ACTION + 2 needs two clicks before the
        // lights clear and the mode ends.
        if (ActionOffer.Instance().ACTIONS.Count <= ActionOffer.MAX_ACTION)
        {
            EventManager.LightDownAll();
            DestroyThis();
        }

    }
}
