using System.Collections.Generic;

/// <summary>
/// One event card's data. Cost holds the payment options (each a run of one letter, e.g. "EE" or
/// "C") still owed, CostRemoval whether each option's paying cards leave play, InitCost the
/// options as printed. Type is "trade", "contest" or "weather"; Special is "turn", "killA",
/// "killR" or empty.
/// </summary>
[System.Serializable]
public class EventCardInfo
{
	public string Name;
	public string IlluID;
	public List<string> Cost;
	public List<bool> CostRemoval;
	public List<string> InitCost;
	public List<string> Effect;
	public List<int> EffectValue;
	public string Type;
	public string Special;
	public string Subtype;

	/// <summary>
	/// cost is the initial cost; Cost starts as a separate copy of it, so paying never changes
	/// the initial cost or the sheet row it came from.
	/// </summary>
	public EventCardInfo(string name, string illuID, List<string> cost, List<bool> costRemoval, List<string> effect,
	                     List<int> effectValue, string type, string special, string subtype)
	{
		Name = name;
		IlluID = illuID;
		InitCost = new List<string>(cost);
		Cost = new List<string>(cost);
		CostRemoval = costRemoval;
		Effect = effect;
		EffectValue = effectValue;
		Type = type;
		Special = special;
		Subtype = subtype;
	}
}
