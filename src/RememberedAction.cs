using UnityEngine;

/// <summary>
/// The "Retenir" slot: one Idea taken from the offer waits here, still to buy, and does not leave
/// with the offer when the player travels. It is bought where it lies, like any offered Idea.
/// </summary>
public class RememberedAction : MonoBehaviour
{
	private GameObject card;

	public static RememberedAction Instance()
	{
		return FindObjectOfType<RememberedAction>();
	}

	/// <summary>
	/// Shows info in the slot, coming from pos; the Idea remembered before goes to the action
	/// discard.
	/// </summary>
	public void ReplaceAction(CardInfo info, Vector3 pos)
	{
		if (card != null)
		{
			ActionDiscard.Instance().AddCard(card.GetComponent<Card>().Info);
			ClicToPlay.DisappearCard(card, false, false);
		}

		card = (GameObject)Instantiate(Resources.Load("Card"), pos, Quaternion.identity);
		card.GetComponent<Card>().Init(info);
		card.transform.parent = transform;
		card.transform.localScale = Vector3.one;
		iTween.MoveTo(card, iTween.Hash("position", Vector3.zero, "islocal", true, "time", 1));
	}
}
