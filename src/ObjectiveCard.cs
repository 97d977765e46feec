using UnityEngine;

/// <summary>
/// A goal card (OBJ1, OBJ2, or the scenario's card). Info.Value is what is still to do: each
/// validation takes from it, so the saved value keeps the progress. The scenario card is given
/// -1: it has no count and is never validated.
/// </summary>
public class ObjectiveCard : MonoBehaviour
{
	public ObjectiveInfo Info;
	public bool validated;

	public void Init(ObjectiveInfo info)
	{
		Info = info;
		// A goal saved once met comes back with nothing left to do.
		validated = Info.Value == 0;
		UpdateText();
	}

	/// <summary>
	/// Counts amount toward the goal; reaching it completes one objective of the deck, once.
	/// </summary>
	public void Validate(int amount)
	{
		Info.Value = Mathf.Max(0, Info.Value - amount);
		if (Info.Value == 0)
		{
			validated = true;
			ObjectiveDeck.Instance().GetObjective();
		}
		UpdateText();
	}

	/// <summary>
	/// Name and what is left to do. The scenario card keeps the title its AutoLocText shows.
	/// </summary>
	void UpdateText()
	{
		if (Info.Value < 0)
			return;
		transform.Find("title").GetComponent<TextMesh>().text = Info.Name;
		transform.Find("count").GetComponent<TextMesh>().text = Info.Value.ToString();
	}
}
