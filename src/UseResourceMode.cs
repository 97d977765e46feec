/*
 * Runs one "spend a resource" step of play, from Init until the uses run out or the player
 * cancels. Init stores the resource code and use count, shows the cursor and highlights, and on
 * mobile spawns a counter overlay. Each mouse press casts a ray and sends the hit object to the
 * one Test handler that matches Resource. The handler then spends one use through Used, ends the
 * mode through ToDestroy, or backs out through Cancel. DIRECT decides whether right-click or
 * clicking the selected card may cancel, and whether ClicToPlay is told the effect was applied.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;
using UnityEngine.UI;

public class UseResourceMode : Mode
{
    /// <summary>
    /// When true, right-click and clicking the selected card do not cancel, and ToDestroy does not
    /// call ClicToPlay.EffectApplied.
    /// </summary>
    public bool DIRECT;
    /// <summary>
    /// Code that picks the handler in MouseDown and is compared with CharacterPower.Cost and Card
    /// ActivationCost.
    /// </summary>
    public string Resource;
    /// <summary>
    /// Uses left. Used takes one per successful click, while some targets receive the whole count
    /// in one call and end the mode.
    /// </summary>
    public int Times;

    /// <summary>
    /// Snapshot of Times taken in Init. Cancel compares against it to tell whether any use has
    /// already been spent.
    /// </summary>
    int initTimes;

    public UseResourceMode()
    {

    }

    /// <summary>
    /// On mobile, the overlay must exist before its icon is set and before updateCount writes to
    /// it. Times must be set before updateCount reads it.
    /// </summary>
    public void Init(bool direct, string res, int times = 1)
    {
        if (GLOBALS.MOBILE)
        {
            _interface = (GameObject)Instantiate(Resources.Load("Interfaces/UseResourceMode"), new Vector3(0, 0, -5), Quaternion.identity);
        }


        Resource = res;
        Times = times;
        initTimes = Times;

        if (GLOBALS.MOBILE)
        {

            _interface.transform.Find("image").GetComponent<SpriteRenderer>().sprite = IconBank.GetIcon(res);
        }

        UseCursor.SetCursorActive(true, res);

        DIRECT = direct;

        LightUpRes();
        updateCount();
    }

    protected override void Update()
    {
        // The damage targets are re-lit every frame while the mode lives, not only once from Init.
        if (Resource == "D")
        {
            EventManager.LightUpAll("D");
        }
        // A direct effect whose targets are cards ends, bringing nothing, once no card takes it.
        if (DIRECT && (Resource == "noF" || Resource == "Retenir" || Resource == "remove" || Resource == "teach")
            && !Array.Exists(FindObjectsOfType<Card>(), c => c.IsTarget(Resource)))
        {
            CardEffectManager.ZeroLoot();
            ToDestroy();
            return;
        }
        // Reached only when the mode did not end above, so a mode that has just ended does not
        // also run the base frame logic.
        base.Update();
    }

    public void LightUpRes()
    {
        EventManager.LightUpAll(Resource);
    }

    protected override void DestroyThis()
    {
        EventManager.LightDownAll();

        // Only the last live UseResourceMode hides the cursor, so a second active mode keeps it
        // visible.
        if (GameObject.FindObjectsOfType<UseResourceMode>().Length == 1)
        {
            UseCursor.SetCursorActive(false, "");
        }

        if (Resource == "D" && TutorialManager.IS_TUTORIAL)
        {
            TutorialManager.TUTORIAL_DONE("damage");
        }
        base.DestroyThis();
    }

    protected override void RightClic()
    {
        // A direct effect cannot be dismissed by right-click and must be resolved by clicking.
        if (!DIRECT)
        {
            Cancel();
        }
    }

    protected override void MouseUp()
    {
    }

    protected override void MouseDown()
    {
        RaycastHit hit = new RaycastHit();
        // The ray reaches at most 1000 units. When it hits nothing, hit keeps its default value
        // with a null collider.
        Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 1000);

        if (hit.collider == null) { return; }

        if (!DIRECT && hit.collider.gameObject == ClicToPlay.Instance().selectedCard)
        {
            Cancel();
            return;
        }

        // These checks are not chained with else, but Resource holds one code, so at most one
        // handler runs. "M" and "P" share TestMP, and any other code makes the click do nothing.
        if (Resource == "D") { TestD(hit.collider.gameObject); }

        if (Resource == "noF") { TestF(hit.collider.gameObject); }

        if (Resource == "S") { TestS(hit.collider.gameObject); }

        if (Resource == "M" || Resource == "P") { TestMP (hit.collider.gameObject);}

        if (Resource == "Retenir") { TestRetenir(hit.collider.gameObject);}

        if (Resource == "E") { TestE(hit.collider.gameObject); }

        if (Resource == "remove") { TestRemove(hit.collider.gameObject); }

        if (Resource == "teach") { TestTeach(hit.collider.gameObject); }

        if (Resource == "pet") { TestPet(hit.collider.gameObject); }
    }

    void updateCount()
    {
        // Shows the count only above one, so a single use shows an empty label.
        if (GLOBALS.MOBILE)
            _interface.transform.Find("count").GetComponent<TextMesh>().text = Times > 1 ? Times.ToString() : "";
    }

    void Cancel()
    {
        // Once at least one use is spent, a cancel keeps what was already done. For example, Init
        // with 3 then one Used leaves 2, which differs from 3, so the mode ends through ToDestroy
        // instead of undoing the action.
        if (initTimes != Times)
        {
            ToDestroy();
            return;
        }

        ClicToPlay.Instance().CancelAction();
        DestroyThis();
        SoundManager.SPlaySound("Error");
    }

    void Used()
    {
        // Times can reach zero here, and the <= test also ends the mode if it is somehow already
        // below zero.
        Times--;
        updateCount();

        if (Times <= 0)
        {
            ToDestroy();
        }
    }

    void ToDestroy()
    {
        // Teardown runs first. For a card-driven mode, ClicToPlay is then told the effect was
        // applied.
        DestroyThis();
        if (!DIRECT)
        {
            ClicToPlay.Instance().EffectApplied();
        }
    }

    bool testCharaPower(GameObject clicked)
    {
        // A character power matches only when it is available and its Cost equals the resource
        // code exactly.
        CharacterPower chara = clicked.GetComponent<CharacterPower>();
        if (chara == null)
            return false;

        if (!chara.Available)
            return false;

        if (chara.Cost != Resource)
            return false;

        return true;
    }

    void useCharaPower(GameObject clicked)
    {
        // For P, M and S, the played card is removed when a character power consumes the resource.
        if (Resource == "P" || Resource == "M" || Resource == "S")
            ClicToPlay.Instance().KillUsedCard();
        // The mode is torn down before the power's effect is applied.
        ToDestroy();
        CardEffectManager.ApplyEffect(clicked.GetComponent<CharacterPower>().Effect, clicked.GetComponent<CharacterPower>().Value);
    }

    void DropCardOnCard(Card card)
    {
        // The played card is removed only when the target card's info asks for ActivationRemoval.
        // The payment then continues on the target card.
        if (card.Info.ActivationRemoval)
            ClicToPlay.Instance().KillUsedCard();

        ToDestroy();

        ClicToPlay.Instance().JumpToPaymentDone(card);
    }

    void HunterScenarioSpecial()
    {
        if (GLOBALS.SCENARIO == "Hunter")
        {
            CardInfo rewardRes;
            // Random.value spans 0 to 1, so the draw picks P or M about evenly. When the deck
            // returns null, nothing is given.
            if (UnityEngine.Random.value <= 0.5F)
            {
                rewardRes = ResourceDeck.Instance().fetchResource("P");
            }
            else
            {
                rewardRes = ResourceDeck.Instance().fetchResource("M");
            }

            if (rewardRes != null)
            {
                Hand.Instance().AddCardFromInfo(rewardRes, new Vector3(0, 0, -1));
            }
        }
    }

    void TestE(GameObject clicked)
    {
        if (clicked.GetComponent<EventCard>() != null)
        {
            // All remaining uses are tested against the event at once. A failed test leaves the
            // mode open for another click, with no cancel.
            if (CurrentEvent.Instance().testResourceAgainstEvent(Resource, Times))
            {
                Instantiate(Resources.Load("FX/FX_HIT"), CurrentEvent.Instance().transform.position + new Vector3(0, 0, -1), Quaternion.identity);
                SoundManager.SPlaySound("hit");
                HunterScenarioSpecial();


                ToDestroy();
            }

        }
        else if (clicked.GetComponent<Card>() != null && !clicked.GetComponent<Card>().Info.IsToBuy() && clicked.GetComponent<Card>().Info.ActivationCost == Resource)
        {
            DropCardOnCard(clicked.GetComponent<Card>());
        }
        else if (testCharaPower(clicked))
        {
            useCharaPower(clicked);
        }
        else
        {
            Cancel();
        }
    }

    void TestPet(GameObject clicked)
    {
        if (testCharaPower(clicked))
        {
            useCharaPower(clicked);
        }
        else
        {
            Cancel();
        }
    }

    void TestRetenir(GameObject clicked)
    {
        Card card = clicked.GetComponent<Card>();

        if (card == null) { Cancel(); return; }
        // Only a card still on offer, meaning IsToBuy, can be remembered. Any other click cancels.
        if (!card.Info.IsToBuy()) { Cancel(); return; }

        RememberedAction.Instance().ReplaceAction(card.Info, clicked.transform.position);

        // Destroyed immediately, not at the end of the frame, so the object is gone before
        // orderGOs runs.
        DestroyImmediate(clicked);
        ActionOffer.Instance().orderGOs();

        Used();
    }

    void TestMP(GameObject clicked)
    {
        if (clicked.GetComponent<PlaceCard>() != null)
        {
            // M and P hand their whole count to the place or event in one call and end the mode on
            // success.
            if (DropCardManager.DropCardOnPlaceCard(Resource, Times))
            {
                ToDestroy();
            }
            else
            {
                Cancel();
            }

        }
        else if (clicked.GetComponent<EventCard>() != null)
        {
            if (DropCardManager.DropCardOnEventCard(Resource, Times))
            {
                ToDestroy();
            }
            else
            {
                Cancel();
            }
        }
        else if (clicked.GetComponent<Card>() != null && !clicked.GetComponent<Card>().Info.IsToBuy() && clicked.GetComponent<Card>().Info.ActivationCost == Resource)
        {
            DropCardOnCard(clicked.GetComponent<Card>());
        }
        else if (clicked.GetComponent<Card>() != null && clicked.GetComponent<Card>().Info.IsToBuy())
        {
            bool success = false;
            // Tries one purchase per use. The mode ends if any attempt succeeds, and if none does
            // it stays open without cancelling.
            for (int i = 0; i < Times; i++)
            {
                if (DropCardManager.DropCardOnCardToBuy(clicked, Resource))
                {
                    success = true;
                }
            }

            if (success)
            {
                ToDestroy();
            }
        }
        else if (clicked.GetComponent<ObjectiveCard>() != null)
        {
            // On success the played card is also removed. A failed drop leaves the mode open.
            if (DropCardManager.DropCardOnObjective(clicked.GetComponent<ObjectiveCard>(), Resource, Times))
            {
                ClicToPlay.Instance().KillUsedCard();
                ToDestroy();
            }
        }
        else if (testCharaPower(clicked))
        {
            useCharaPower(clicked);
        }
        else
        {
            Cancel();
        }
    }

    void TestS(GameObject clicked)
    {
        if (clicked.GetComponent<ResourceDeck>() != null || clicked.GetComponent<DrawResource>() != null)
        {
            // A salvage onto the deck spends one use. A failed drop is ignored and the mode stays.
            if (DropCardManager.DropCardOnResourceDeck())
            {
                if (TutorialManager.IS_TUTORIAL)
                {
                    TutorialManager.TUTORIAL_DONE("salvage");
                }
                Used();
            }
        }
        else if (clicked.GetComponent<Card>() != null && !clicked.GetComponent<Card>().Info.IsToBuy() && clicked.GetComponent<Card>().Info.ActivationCost == Resource)
        {
            DropCardOnCard(clicked.GetComponent<Card>());
            return;
        }
        else if (clicked.GetComponent<PlaceCard>() != null)
        {
            if (DropCardManager.DropCardOnPlaceCard(Resource, Times))
            {
                ToDestroy();
            }
            else
            {
                Cancel();
            }

        }
        else if (clicked.GetComponent<EventCard>() != null)
        {
            // Unlike M and P, salvage gives an event one unit per click. With Times 3, three
            // successful clicks are needed before Used ends the mode.
            if (DropCardManager.DropCardOnEventCard(Resource, 1))
            {
                Used();
            }
            else
            {
                Cancel();
            }
        }
        else if (clicked.GetComponent<Card>() != null && clicked.GetComponent<Card>().Info.IsToBuy())
        {
            if (DropCardManager.DropCardOnCardToBuy(clicked, Resource))
            {
                Used();
            }
            else
            {
                Cancel();
            }
        }
        else if (testCharaPower(clicked))
        {
            useCharaPower(clicked);
        }
        else
        {
            Cancel();
        }
    }

    void TestF(GameObject clicked)
    {
        Card card = clicked.GetComponent<Card>();
        // Only a fatigue card can be cleared. Its info goes to the resource discard before the
        // object disappears.
        if (card != null && card.Info.IsFatigue())
        {
            ResourcesDiscard.Instance().AddCard(card.Info);
            ClicToPlay.DisappearCard(card.gameObject, true);

            SoundManager.SPlaySound("soupir");
            Hand.Instance().OrderCardGOs();

            // The objective check is skipped when no objective deck exists.
            if (ObjectiveDeck.Instance() != null)
                ObjectiveDeck.Instance().CheckObjective("fatigue");

            Used();
        }
        else
        {
            Cancel();
        }
    }

    void TestD(GameObject clicked)
    {
        Card card = clicked.GetComponent<Card>();
        // A sacrifice target must be sacrificable, available and not on offer. It is discarded and
        // counts as one use.
        if (card != null && card.Info.IsSacrifiable() && card.Available && !card.Info.IsToBuy())
        {
            clicked.GetComponent<Card>().Info.Discard();
            ClicToPlay.DisappearCard(card.gameObject, true);
            Hand.Instance().OrderCardGOs();

            Used();
            TutorialManager.TUTORIAL_DONE("sacrifice");

            SoundManager.SPlaySound("mort");
            return;
        }

        // While the tutorial waits for a sacrifice, clicks on anything other than a valid
        // sacrifice are ignored, so no health can be hit.
        if (TutorialManager.IS_TUTORIAL && TutorialManager.Instance().currentTutoValidation == "sacrifice")
        {
            return;
        }

        Health health = clicked.GetComponent<Health>();
        // Anything with Health loses 1 HP per use. A click on anything else does nothing, because
        // this handler never cancels.
        if (health != null)
        {
            health.AffectHP(-1);
            Used();
            return;
        }
    }

    void TestRemove(GameObject clicked)
    {
        Card card = clicked.GetComponent<Card>();
        // Any available card that is not on offer can be removed. An invalid click is ignored
        // without cancelling.
        if (card != null && card.Available && !card.Info.IsToBuy())
        {
            clicked.GetComponent<Card>().Info.Discard();
            ClicToPlay.DisappearCard(card.gameObject, true, true);

            Hand.Instance().OrderCardGOs();

            Used();
        }
    }

    void TestTeach(GameObject clicked)
    {
        Card card = clicked.GetComponent<Card>();
        // Only an available, owned card whose resource is "S" can be taught.
        if (card != null && card.Available && !card.Info.IsToBuy() && card.Info.GetResource() == "S")
        {
            CardInfo actionCard = ActionDeck.Instance().FetchSpecialist();
            if (actionCard != null)
            {
                // The specialist's BuyCost is cleared before the card goes to the hand. The action
                // deck is shuffled after the draw.
                actionCard.BuyCost = "";
                clicked.GetComponent<Card>().Info.Discard();
                ClicToPlay.DisappearCard(card.gameObject, true);

                Hand.Instance().OrderCardGOs();
                Hand.Instance().AddCardFromInfo(actionCard, new Vector3(0, 0, -1));
                ActionDeck.Instance().CARDS.Shuffle();

                Used();
            }
            else
            {
                // With no specialist left, no use is spent and the card stays; a direct effect ends.
                CardEffectManager.ZeroLoot();
                if (DIRECT)
                    ToDestroy();
            }

        }
    }
}
