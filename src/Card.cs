using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A player card on the board (prefab Card): in the hand, on the Idea offer (buy cost left), in
/// the discard pile or locked on the region (disabled), or shown in a menu. Init draws it from its
/// info on its children.
/// </summary>
public class Card : BaseCard
{
	public CardInfo Info;
	/// <summary>
	/// False for cards in piles, which can no longer be played or targeted.
	/// </summary>
	public bool Available = true;

	static readonly Color SELECTED = new Color(1f, 0.85f, 0.5f);
	const int COST_SLOTS = 4;
	const int EFFECT_SLOTS = 2;
	const int ACT_EFFECT_SLOTS = 3;

	/// <summary>
	/// The icon id shown in each cost slot, so HideCost can find a paid letter.
	/// </summary>
	List<string> costIcons = new List<string>();

	/// <summary>
	/// Name, picture, main effects (top), activation cost and effects (below ActivationLimit),
	/// buy cost while on offer, and the star of a Leader's family member.
	/// </summary>
	public void Init(CardInfo info)
	{
		Info = info;
		// Resources are named by their letter, which the localization turns into a word.
		transform.Find("Name").GetComponent<TextMesh>().text = info.IsResource ? Localization.GetLocText(info.Name) : info.Name;
		transform.Find("Image").GetComponent<SpriteRenderer>().sprite = IconBank.GetIcon(info.ID);
		ShowEffects("effect", info.Effect, info.EffectValue, EFFECT_SLOTS);
		ShowIcon(transform.Find("actCostImage"),
		         info.ActivationCost == string.Empty ? string.Empty : (info.ActivationRemoval ? "no" : string.Empty) + info.ActivationCost);
		ShowEffects("actEffect", info.ActivationEffect, info.ActivationValues, ACT_EFFECT_SLOTS);
		transform.Find("family").gameObject.SetActive(GLOBALS.SCENARIO != string.Empty && ScenarioManager.Instance() != null
		                                              && ScenarioManager.Instance().CheckFamily(info.ID));
		initAction();
	}

	void ShowEffects(string slot, List<string> effects, List<int> values, int slots)
	{
		for (int i = 0; i < slots; i++)
		{
			bool shown = effects != null && i < effects.Count;
			ShowIcon(transform.Find(slot + i), shown ? effects[i] : string.Empty,
			         shown ? Utils.StatToString(effects[i], values[i]) : string.Empty);
		}
	}

	/// <summary>
	/// Draws the cost still owed, one icon per letter, barred ("no" + letter) where the paying card
	/// is removed. The cost frame shows only while the card is on offer.
	/// </summary>
	public void initAction()
	{
		Transform frame = transform.Find("cadrecost");
		frame.gameObject.SetActive(Info.IsToBuy());
		costIcons = new List<string>();
		for (int i = 0; i < COST_SLOTS; i++)
		{
			string icon = string.Empty;
			if (i < Info.BuyCost.Length)
				icon = (Info.BuyCostRemoval[i] ? "no" : string.Empty) + Info.BuyCost[i];
			ShowIcon(frame.Find("cost" + i), icon);
			costIcons.Add(icon);
		}
	}

	/// <summary>
	/// Hides the first cost icon that is still shown for this id ("S", or "noS" when the paying
	/// card was removed); nothing happens when no such icon is left.
	/// </summary>
	public void HideCost(string icon)
	{
		int i = costIcons.IndexOf(icon);
		if (i < 0)
			return;
		costIcons[i] = string.Empty;
		transform.Find("cadrecost").Find("cost" + i).gameObject.SetActive(false);
	}

	public void Select()
	{
		GetComponent<SpriteRenderer>().color = SELECTED;
	}

	/// <summary>
	/// Also clears the red tint of a card being bought.
	/// </summary>
	public void Unselect()
	{
		GetComponent<SpriteRenderer>().color = Color.white;
	}

	public void Disable()
	{
		Available = false;
	}

	/// <summary>
	/// Shows the waiting effect while the activation cost of this card is being paid.
	/// </summary>
	public void FXWait(bool on)
	{
		transform.Find("FXWait").gameObject.SetActive(on);
	}

	/// <summary>
	/// "force" always lights the card; any other id only when this card is what it asks for.
	/// </summary>
	public override void LightUp(string res)
	{
		if (res == "force" || IsTarget(res))
			base.LightUp(res);
	}

	/// <summary>
	/// Whether the player may click this card for res: a resource or effect being used (the
	/// targets UseResourceMode accepts), the Idea offer, or the subject of a tutorial step. The
	/// card being played is never its own target.
	/// </summary>
	public bool IsTarget(string res)
	{
		if (!Available)
			return false;
		if (ClicToPlay.Instance() != null && ClicToPlay.Instance().selectedCard == gameObject)
			return false;

		bool toBuy = Info.IsToBuy();
		string pays = Info.GetResource();
		switch (res)
		{
		// A resource pays a letter of a card on offer, or the activation of an owned card.
		case "S":
		case "M":
		case "P":
		case "E":
			return toBuy ? Info.BuyCost.Contains(res) : Info.ActivationCost == res;
		case "D":
		case "sacrifice":
			return !toBuy && Info.IsSacrifiable();
		case "noF":
			return Info.IsFatigue();
		case "remove":
			return !toBuy;
		case "teach":
		case "salvage":
			return !toBuy && pays == "S";
		case "Retenir":
		case "removeidea":
		case "ideas":
		case "buy":
		case "zoomcard":
		case "secondcard":
			return toBuy;
		// A Fatigue card came into the hand: the cards that can remove one.
		case "tFatigue":
			return !toBuy && (Has(Info.Effect, "noF") || Has(Info.Effect, "killF")
			                  || Has(Info.ActivationEffect, "noF") || Has(Info.ActivationEffect, "killF"));
		case "fulfill":
			return !toBuy && (pays == "M" || pays == "P" || pays == "S");
		case "beat":
			return !toBuy && Has(Info.Effect, "E");
		case "activation":
			return Info.ActivationCost != string.Empty;
		case "terror":
			return Info.Name == "T";
		}
		return false;
	}

	static bool Has(List<string> effects, string effect)
	{
		return effects != null && effects.Contains(effect);
	}
}
