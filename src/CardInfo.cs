using System.Collections.Generic;

/// <summary>
/// One player card's data: a resource (S, M, P, F, T, D), a pet or an Idea. BuyCost holds one
/// letter per resource still owed, and BuyCostRemoval says for each letter whether the paying card
/// leaves play; InitBuyCost and initBCRemoval are what the card costs when it comes back on offer.
/// </summary>
[System.Serializable]
public class CardInfo
{
	public string Name;
	public string ID;
	public bool IsResource;
	public string BuyCost;
	public string InitBuyCost;
	public List<bool> BuyCostRemoval;
	public List<bool> initBCRemoval;
	public List<string> Effect;
	public List<int> EffectValue;
	public string ActivationCost;
	public bool ActivationRemoval;
	public List<string> ActivationEffect;
	public List<int> ActivationValues;

	/// <summary>
	/// buyCost and buyCostRemoval are the initial cost; the cost still owed starts as a copy, so
	/// paying it never touches the initial one. buyCondition is taken for the sheet's column, but
	/// no rule reads it (every row leaves it empty).
	/// </summary>
	public CardInfo(string name, string id, bool isResource = true, string buyCost = "", List<bool> buyCostRemoval = null,
	                List<string> effect = null, List<int> effectValue = null, string activationCost = "",
	                bool activationRemoval = false, List<string> activationEffect = null, List<int> activationValues = null,
	                string buyCondition = "")
	{
		Name = name;
		ID = id;
		IsResource = isResource;
		InitBuyCost = buyCost;
		initBCRemoval = buyCostRemoval;
		Effect = effect;
		EffectValue = effectValue;
		ActivationCost = activationCost;
		ActivationRemoval = activationRemoval;
		ActivationEffect = activationEffect;
		ActivationValues = activationValues;
		reinitCost();
	}

	/// <summary>
	/// A resource pays with its own name. A specialist is an Idea whose first effect is S, M or P,
	/// and pays with that letter; other cards pay nothing.
	/// </summary>
	public string GetResource()
	{
		if (IsResource)
			return Name;
		if (Effect != null && Effect.Count > 0 && (Effect[0] == "S" || Effect[0] == "M" || Effect[0] == "P"))
			return Effect[0];
		return string.Empty;
	}

	/// <summary>
	/// How many of res this card is worth: 1 for a resource, the effect value for a specialist
	/// (a Couple counts as 2 Survivors).
	/// </summary>
	public int GetResourceCount(string res)
	{
		if (GetResource() != res)
			return 0;
		if (IsResource)
			return 1;
		return EffectValue[0];
	}

	/// <summary>
	/// Fatigue and Terror cards: they cannot be played.
	/// </summary>
	public bool IsFatigue()
	{
		return Name == "F" || Name == "T";
	}

	public bool IsPet()
	{
		return Effect != null && Effect.Count > 0 && Effect[0] == "pet";
	}

	/// <summary>
	/// A damage may take a Survivor (or a specialist, who pays as one) or a pet instead of a
	/// Health Point.
	/// </summary>
	public bool IsSacrifiable()
	{
		return GetResource() == "S" || IsPet();
	}

	/// <summary>
	/// True while part of the buy cost is still owed, that is while the card is on offer.
	/// </summary>
	public bool IsToBuy()
	{
		return BuyCost != string.Empty;
	}

	/// <summary>
	/// Pays one letter of the cost with res, wherever it stands in BuyCost. Removal is the flag
	/// of the paid letter: the paying card leaves play.
	/// </summary>
	public ResourceUsedInfo PayCost(string res)
	{
		int i = res.Length == 1 ? BuyCost.IndexOf(res) : -1;
		if (i < 0)
			return new ResourceUsedInfo(false, false);

		bool removal = BuyCostRemoval[i];
		BuyCost = BuyCost.Remove(i, 1);
		BuyCostRemoval.RemoveAt(i);
		return new ResourceUsedInfo(true, removal);
	}

	/// <summary>
	/// Puts the whole initial cost back, for a card drawn again from the Idea deck.
	/// </summary>
	public void reinitCost()
	{
		BuyCost = InitBuyCost;
		BuyCostRemoval = initBCRemoval == null ? null : new List<bool>(initBCRemoval);
	}

	/// <summary>
	/// For a card owned from the start: no cost now, this one once it comes back on offer.
	/// </summary>
	public void SetOnlyInitCost(string cost)
	{
		InitBuyCost = cost;
	}

	/// <summary>
	/// Sends a card removed from play to the pile it is drawn again from: resources and pets to the
	/// resources discard (pets are dealt from the resource deck), Ideas to the Idea discard.
	/// </summary>
	public void Discard()
	{
		if (IsResource || IsPet())
			ResourcesDiscard.Instance().AddCard(this);
		else
			ActionDiscard.Instance().AddCard(this);
	}

	/// <summary>
	/// The effects that wait for the player to pick a target (UseResourceMode); the action ends
	/// when the target is used, not when the effect is applied.
	/// </summary>
	public static bool NeedTarget(string effect)
	{
		switch (effect)
		{
		case "S":
		case "M":
		case "P":
		case "E":
		case "D":
		case "noF":
		case "Retenir":
		case "remove":
		case "teach":
		case "pet":
			return true;
		}
		return false;
	}
}
