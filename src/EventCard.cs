using UnityEngine;

/// <summary>
/// An event card (prefabs Events/EventCard_trade, _contest and _weather): the one in play, the
/// ones an exploration shows, or one shown in a menu. CurrentEvent handles its payment.
/// </summary>
public class EventCard : BaseCard
{
	public EventCardInfo Info;

	const int COST_SLOTS = 2;
	const int EFFECT_SLOTS = 2;

	/// <summary>
	/// Name, picture, each payment option still owed as its letter's icon (barred when the paying
	/// cards are removed) with the number of letters, each effect with its value, and the special
	/// rule. Called again, it redraws the card after a payment.
	/// </summary>
	public void Init(EventCardInfo info)
	{
		Info = info;
		transform.Find("Name").GetComponent<TextMesh>().text = info.Name;
		transform.Find("Image").GetComponent<SpriteRenderer>().sprite = IconBank.GetIcon(info.IlluID);
		for (int i = 0; i < COST_SLOTS; i++)
		{
			// Every option in the sheet repeats a single letter, e.g. "EEE".
			bool shown = i < info.Cost.Count && info.Cost[i] != string.Empty;
			ShowIcon(transform.Find("Cost" + i),
			         shown ? (info.CostRemoval[i] ? "no" : string.Empty) + info.Cost[i][0] : string.Empty,
			         shown && info.Cost[i].Length > 1 ? info.Cost[i].Length.ToString() : string.Empty);
		}
		for (int i = 0; i < EFFECT_SLOTS; i++)
		{
			bool shown = i < info.Effect.Count;
			ShowIcon(transform.Find("Effect" + i), shown ? info.Effect[i] : string.Empty,
			         shown ? Utils.StatToString(info.Effect[i], info.EffectValue[i]) : string.Empty);
		}
		transform.Find("Special").GetComponent<TextMesh>().text = Localization.GetLocText(info.Special);
	}

	/// <summary>
	/// Lit by a resource one of its options asks for, and by the tutorial steps about events.
	/// </summary>
	public override void LightUp(string res)
	{
		if (res == "event" || res == "beat" || res == Info.Type || AsksFor(res))
			base.LightUp(res);
	}

	bool AsksFor(string res)
	{
		if (res.Length != 1)
			return false;
		foreach (string option in Info.Cost)
		{
			if (option.Contains(res))
				return true;
		}
		return false;
	}
}
