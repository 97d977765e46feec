using UnityEngine;

/// <summary>
/// One power of the selected character: pay Cost to get Effect with Value. A resource cost (P, M,
/// S, E, pet) is paid by using that resource on the power (UseResourceMode); a PV, tempdown or F
/// cost is paid by clicking the power, the way ClicToPlay pays those activation costs. Nothing in
/// the code or the texts limits how often a power is used, so it can be used whenever its cost can
/// be paid.
/// </summary>
public class CharacterPower : Button
{
    public string Cost;
    public string Effect;
    public int Value;
    public bool Available;

    /// <summary>
    /// Sets the power and shows it like a card's activation: the cost icon, the effect icon and
    /// its value.
    /// </summary>
    public void Init(string cost, string effect, int value)
    {
        Cost = cost;
        Effect = effect;
        Value = value;
        ShowIcon(transform.Find("cost"), cost);
        ShowIcon(transform.Find("effect"), effect, Utils.StatToString(effect, value));
    }

    /// <summary>
    /// Marks which powers can be paid now; the others are greyed.
    /// </summary>
    public static void CheckAvailabilties()
    {
        foreach (CharacterPower power in FindObjectsOfType<CharacterPower>())
        {
            power.Available = !string.IsNullOrEmpty(power.Cost) && CanPay(power.Cost);
            power.GetComponent<SpriteRenderer>().color = power.Available ? Color.white : Color.grey;
        }
    }

    static bool CanPay(string cost)
    {
        switch (cost)
        {
            // A power never costs the last health point.
            case "PV": return Health.Instance().HP > 1;
            case "tempdown": return !TemperatureManager.IsMinTemp();
            // A resource cost is paid by a resource in use, which UseResourceMode matches with
            // the cost; that resource may come from a card, a power or an event.
            default: return true;
        }
    }

    protected override void OnClic()
    {
        // A mode (payment, target, popup) has the click, as it has for cards.
        if (ClicToPlay.Instance().GetComponent<Mode>() != null)
            return;

        CheckAvailabilties();
        if (!Available || (Cost != "PV" && Cost != "tempdown" && Cost != "F"))
        {
            SoundManager.SPlaySound("Error");
            return;
        }

        if (Cost == "PV")
            Health.Instance().AffectHP(-1);
        else if (Cost == "tempdown")
            TemperatureManager.Instance().AffectTemperature(-1);
        else
            Hand.Instance().AddFatigueFromNowhere();

        CardEffectManager.ApplyEffect(Effect, Value);
        CheckAvailabilties();
        base.OnClic();
    }

    /// <summary>
    /// Lights while a resource that pays it is being used.
    /// </summary>
    public override void LightUp(string res)
    {
        if (Available && res == Cost)
            base.LightUp(res);
    }
}
