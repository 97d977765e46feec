using UnityEngine;

/// <summary>
/// Applies an effect code with its value. Codes that need a target open UseResourceMode (the same
/// codes CardInfo.NeedTarget answers true for); the others act at once. fromCard is true when a
/// played card waits for ClicToPlay.EffectApplied; event effects and character powers pass false,
/// so their target mode is direct.
/// </summary>
public class CardEffectManager : MonoBehaviour
{
    public static void ApplyEffect(string effect, int value, bool fromCard = false)
    {
        // Resources (a played resource card passes its name), damage and the target effects.
        if (CardInfo.NeedTarget(effect))
        {
            ClicToPlay.Instance().gameObject.AddComponent<UseResourceMode>().Init(!fromCard, effect, value);
            return;
        }

        switch (effect)
        {
            case "Pioche":
                for (int i = 0; i < value; i++)
                    Hand.Instance().DrawFromPlayerDeck();
                break;

            case "R":
                DrawResources(value);
                break;

            case "sP":
            case "sM":
            case "sS":
                int got = 0;
                for (int i = 0; i < value; i++)
                    if (FetchToHand(effect.Substring(1)))
                        got++;
                if (got == 0)
                    ZeroLoot();
                break;

            case "dP":
            case "dM":
            case "dS":
                Chance(effect.Substring(1), value);
                break;

            case "A":
                for (int i = 0; i < value; i++)
                    ActionOffer.Instance().addAction();
                ActionOffer.Instance().checkMaxActions();
                break;

            case "Explo":
                ClicToPlay.Instance().gameObject.AddComponent<ChoseExploMode>().Init(value);
                break;

            case "PV":
                Health.Instance().AffectHP(value);
                break;

            case "Frost":
                // The Meditator plays without the frost counter.
                if (Frost.Instance() != null)
                    Frost.Instance().AffectFrost(value);
                break;

            case "tempup":
                TemperatureManager.Instance().AffectTemperature(value);
                break;

            case "tempdown":
                TemperatureManager.Instance().AffectTemperature(-value);
                break;

            case "C":
                // Charisma pays the current event at once; an event that asks none refuses it.
                if (!CurrentEvent.Instance().testResourceAgainstEvent("C", value))
                    Refuse(fromCard);
                break;

            case "F":
                for (int i = 0; i < value; i++)
                    Hand.Instance().AddFatigueFromNowhere();
                break;

            case "T":
                for (int i = 0; i < value; i++)
                    Hand.Instance().AddCardFromInfo(new CardInfo("T", "T"), new Vector3(0, 0, -1));
                break;

            case "killF":
                SoundManager.SPlaySound("soupir");
                for (int i = 0; i < value; i++)
                    Hand.Instance().KillFatigueIfPossible();
                break;

            case "shortcut":
                for (int i = 0; i < value; i++)
                {
                    PlaceCardInfo place = PlaceDeck.Instance().DrawNewPlace();
                    if (place == null)
                    {
                        ZeroLoot();
                        break;
                    }
                    PlaceDiscard.Instance().AddCard(place);
                }
                break;

            case "reroll":
                // The event in play goes to the event discard before the new one is drawn.
                CurrentEvent.Instance().DrawNewEvent();
                break;

            case "WIN":
                ScenarioManager.COMPLETE_KILL_OBJECTIVE();
                break;

            case "father":
                // The talisman works only at the Frozen Sea; elsewhere it is refused and stays in hand.
                if (CurrentPlace.Instance().Info.ID == "frozensea")
                    ScenarioManager.COMPLETE_TRACKER_OBJECTIVE(false, true);
                else
                    Refuse(fromCard);
                break;

            case "cannibal":
                // The card shows "sP": the eaten survivor (its removed activation cost) becomes X
                // Food. Unlike sP the food is not taken from the resource deck, so it never fails.
                for (int i = 0; i < value; i++)
                    Hand.Instance().DrawFromResourceDeck(new CardInfo("P", "P"));
                break;

            default:
                Debug.LogWarning("Unknown effect " + effect);
                break;
        }
    }

    /// <summary>
    /// A played card whose effect cannot apply goes back to the hand, like an unpayable activation.
    /// </summary>
    static void Refuse(bool fromCard)
    {
        if (fromCard)
            ClicToPlay.Instance().CancelAction();
        SoundManager.SPlaySound("Error");
    }

    /// <summary>
    /// Draws count cards from the resource deck (refilled from its discard) into the hand. A death
    /// card is shown and discarded; nobody scavenged, so nobody dies, and that draw is lost.
    /// </summary>
    static void DrawResources(int count)
    {
        for (int i = 0; i < count; i++)
        {
            if (ResourceDeck.Instance().CARDS.Count == 0 && ResourcesDiscard.Instance().DISCARDED.Count == 0)
            {
                ZeroLoot();
                return;
            }
            CardInfo res = ResourceDeck.Instance().DrawCard();
            if (res.Name == "D")
            {
                ResourcesDiscard.Instance().AddCard(res);
                AnimatedDrawDeath(res);
                SoundManager.SPlaySound("mort");
            }
            else
            {
                Hand.Instance().DrawFromResourceDeck(res);
            }
        }
    }

    /// <summary>
    /// Fetches one card of this resource from the resource deck, else from its discard, into the
    /// hand. False when none is left.
    /// </summary>
    static bool FetchToHand(string res)
    {
        CardInfo info = ResourceDeck.Instance().fetchResource(res);
        if (info == null)
            info = ResourcesDiscard.Instance().fetchResource(res);
        if (info == null)
            return false;
        Hand.Instance().DrawFromResourceDeck(info);
        return true;
    }

    /// <summary>
    /// Read as Utils.StatToString shows it: above 100 the hundreds are tries and the rest the
    /// percentage (350 is 3 tries at 50%); otherwise one try at that percentage.
    /// </summary>
    static void Chance(string res, int value)
    {
        int tries = value > 100 ? value / 100 : 1;
        int percent = value > 100 ? value % 100 : value;
        int got = 0;
        for (int i = 0; i < tries; i++)
        {
            if (UnityEngine.Random.value * 100 < percent && FetchToHand(res))
                got++;
        }
        if (got == 0)
            ZeroLoot();
    }

    /// <summary>
    /// Shows a drawn death card: it leaves the resource deck, comes forward, then fades away.
    /// </summary>
    public static void AnimatedDrawDeath(CardInfo info)
    {
        GameObject go = Instantiate(PreloadBank.GetObject("Card"), ResourceDeck.Instance().transform.position, Quaternion.identity);
        go.GetComponent<Card>().Init(info);
        // Only a picture: it takes no clicks and no highlights.
        go.GetComponent<Collider>().enabled = false;
        DestroyImmediate(go.GetComponent<BaseCard>());
        go.AddComponent<TimedObject>().Timer = 2f;
        iTween.MoveTo(go, iTween.Hash("position", new Vector3(0, 0, -3), "time", 0.5f));
        iTween.FadeTo(go, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 1.5f));
    }

    /// <summary>
    /// Tells the player that an effect brought nothing: a "NOTHING" text that rises and fades.
    /// </summary>
    public static void ZeroLoot()
    {
        GameObject go = (GameObject)Instantiate(Resources.Load("FX/ZeroLoot"), new Vector3(0, 0, -3), Quaternion.identity);
        Utils.ChangeText(go, Localization.GetLocText("nothing"));
        SoundManager.SPlaySound("Error");
    }
}
