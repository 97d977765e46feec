using UnityEngine;

/// <summary>
/// A region card (prefab PlaceCard): the region in play takes M, P and S until nothing is needed,
/// which allows travel. Exploration also shows regions with it.
/// </summary>
public class PlaceCard : BaseCard
{
	public PlaceCardInfo Info;

	/// <summary>
	/// The resource each Needed entry asks for, and the name of the child that shows it.
	/// </summary>
	static readonly string[] NEEDS = { "M", "P", "S" };

	/// <summary>
	/// Name, picture, the special rule with its value, and what is still needed.
	/// </summary>
	public void Init(PlaceCardInfo info)
	{
		Info = info;
		transform.Find("Name").GetComponent<TextMesh>().text = info.Name;
		transform.Find("Image").GetComponent<SpriteRenderer>().sprite = IconBank.GetIcon(info.ID);
		ShowIcon(transform.Find("Special"), info.Special, info.SpecialValue > 1 ? info.SpecialValue.ToString() : string.Empty);
		UpdateNeeds();
	}

	/// <summary>
	/// Each need shows its count while above zero.
	/// </summary>
	void UpdateNeeds()
	{
		for (int i = 0; i < NEEDS.Length; i++)
		{
			ShowIcon(transform.Find(NEEDS[i]), Info.Needed[i] > 0 ? NEEDS[i] : string.Empty, Info.Needed[i].ToString());
		}
	}

	/// <summary>
	/// Pays value of res toward the region; false when the region does not need res (any more).
	/// A specialist worth more than is left pays only what is left.
	/// </summary>
	public bool testResourceAgainstPlace(string res, int value)
	{
		int i = System.Array.IndexOf(NEEDS, res);
		if (i < 0 || Info.Needed[i] == 0)
			return false;

		Info.Needed[i] = Mathf.Max(0, Info.Needed[i] - value);
		UpdateNeeds();
		return true;
	}

	public bool IsCompleted()
	{
		foreach (int n in Info.Needed)
		{
			if (n > 0)
				return false;
		}
		return true;
	}

	/// <summary>
	/// Asked before travelling: true when nothing is needed any more, otherwise the error sound
	/// plays.
	/// </summary>
	public bool TestCompletion()
	{
		if (IsCompleted())
			return true;
		SoundManager.SPlaySound("Error");
		return false;
	}

	/// <summary>
	/// Lit by a resource it still needs, and by the tutorial step that fills it.
	/// </summary>
	public override void LightUp(string res)
	{
		int i = System.Array.IndexOf(NEEDS, res);
		if ((i >= 0 && Info.Needed[i] > 0) || res == "fulfill")
			base.LightUp(res);
	}
}
