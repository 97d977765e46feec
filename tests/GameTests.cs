/*
 * Plays the game scene through simulated clicks, drags and keys, then asserts the state held by
 * the game's singletons: hand, decks, discards, offer, current region and event, frost and days.
 * Each test starts a game with StartGame. Some tests pass StartGame a callback that edits a deck.
 * Each test then hands Deal the cards it needs and drives input through Click, ClickAt,
 * Player.Drag and Player.Key, with EngineHost.Play letting time pass where a move needs it. The
 * helpers come from TestGame through the static using, and every test ends by asserting that
 * EngineHost recorded no error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google2u;
using Host;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using static TestGame;

/// <summary>A game, played through the host's game scene with the player's input.</summary>
public class GameTests
{
	// ---- what the player does ----

	[Fact]
	public void StartShowsPopupOrDeckCheckThenDealsTheHandByTemperature()
	{
		// With no scenario chosen the test expects the deck check and no popup; the "(Clone)"
		// suffix is how Unity names instantiated prefabs.
		StartGame();
		Assert.Null(GameObject.Find("Popup(Clone)"));
		Assert.NotNull(GameObject.Find("CheckDeck(Clone)"));
		List<CardInfo> deck = PlayerDeck.Instance().CARDS;
		// The starting deck holds 2 F, 4 S, 2 P and 2 M, ten cards, which the hand of 7 and the 3
		// left in the deck below add up to.
		Assert.Equal(new[] { 2, 4, 2, 2 }, new[] { "F", "S", "P", "M" }.Select(n => deck.Count(c => c.Name == n)));
		// Unlock level 0: only block 0 events.
		Assert.All(EventDeck.Instance().CARDS, e => Assert.Equal(0, EVENTS.Instance.Rows.First(r => r._name == e.Name)._block));
		// The hand size asserted after ok, 7, is taken with the temperature raised by 2 first.
		TemperatureManager.Instance().AffectTemperature(2);
		Player.Click("ok");
		Assert.Equal(7, Hand.Instance().CARDS.Count);
		Assert.Equal(3, PlayerDeck.Instance().CARDS.Count);
		// The on-screen pdeckcount label must match the 3 cards left in the deck.
		Assert.Equal("3", Player.TextOf(GameObject.Find("pdeckcount")));

		TestGame.Boot("GameMobile"); // the Leader scenario: its popup, then the deck check
		EngineHost.Play(1f);
		// After a second of play the newly booted game's deck holds the card with ID F0.
		Assert.Contains(PlayerDeck.Instance().CARDS, c => c.ID == "F0");
		Player.Click("ok");
		// Dismissing that popup still leads to the deck check.
		Assert.NotNull(GameObject.Find("CheckDeck(Clone)"));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void ResourcesPlayedOnTheRegionCompleteItAndEnableTravel()
	{
		StartGame();
		Deal(R("M"), R("P"), R("S"));
		PlaceCard region = Region().GetComponent<PlaceCard>();
		// Needed is overwritten to 1, 1 and 0, so the M and then the P used below are exactly what
		// the region asks for.
		region.Info.Needed = new[] { 1, 1, 0 };
		Click(HandCard("M"));
		Click(region.gameObject);
		// One of the two needed is still missing after the M, so the region is not complete.
		Assert.False(region.IsCompleted());
		Click(HandCard("P"));
		Click(region.gameObject);
		Assert.True(region.IsCompleted());
		// Both resources stay locked on the region rather than going to a discard.
		Assert.Equal(2, PlaceLockedResources.Instance().LOCKED.Count);
		Assert.Equal(new[] { "S" }, HandNames());
		// An alpha of 1 on the travel button's text goes with a completed region; the rules tests
		// see 0.3 while it is unfinished.
		Assert.Equal(1f, GameObject.Find("TravelButton").GetComponent<TextMesh>().color.a, 2);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void TradeWithTheEventThenFightOne()
	{
		// The callback puts Story Stone at index 0 of the event deck, and it is that event the M
		// is then used on.
		StartGame(() => EventDeck.Instance().CARDS.Insert(0, Event(EVENTS.rowIds.stone)));
		Deal(R("M"), R("F"), Idea("Spear", "E", 1));
		// Story Stone: a Material (removed) buys "remove a fatigue".
		Click(HandCard("M"));
		Click(EventCardObject());
		Assert.Equal(new[] { "Spear" }, HandNames());
		// The paid M and the removed F both land in ResourcesDiscard, F first.
		Assert.Equal(new[] { "F", "M" }, ResourcesDiscard.Instance().DISCARDED.Select(c => c.Name));
		// The Wolf is forced in as the current event, and half a second of play runs before the
		// Spear is used on it.
		CurrentEvent.Instance().DrawNewEvent(Event(EVENTS.rowIds.wolf));
		EngineHost.Play(0.5f);
		Click(HandCard("Spear"));
		Click(EventCardObject());
		// Beating the Wolf leaves no current event, and both events end in EventDiscard in the
		// order they were met.
		Assert.Null(CurrentEvent.Instance().Info);
		Assert.Equal(new[] { "Story Stone", "Wolf" }, EventDiscard.Instance().DISCARDED.Select(e => e.Name));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void BuyAnIdeaFromTheOfferCardByCard()
	{
		// Steel costs M then P; its removal list flags the M and not the P, which decides the
		// discard each payment goes to below.
		CardInfo steel = new CardInfo("Steel", "steel", false, "MP", new List<bool> { true, false }, new List<string> { "E" }, new List<int> { 2 });
		StartGame(() => ActionDeck.Instance().CARDS.Insert(0, steel));
		Deal(R("M"), R("P"), R("S"));
		// Clicking the first offered idea opens payment, shown by the payText prompt.
		Click(ActionOffer.Instance().ACTIONS[0]);
		Assert.NotNull(GameObject.Find("payText(Clone)"));
		Click(HandCard("M"));
		// Paying M strips that letter, leaving P as the cost still owed.
		Assert.Equal("P", steel.BuyCost);
		Click(HandCard("P"));
		// With the cost paid, Steel joins the hand after the S and the prompt closes.
		Assert.Equal(new[] { "S", "Steel" }, HandNames());
		Assert.Null(GameObject.Find("payText(Clone)"));
		Assert.Single(ActionOffer.Instance().ACTIONS);
		// The M, flagged for removal, goes to ResourcesDiscard, while the unflagged P goes to
		// DiscardPile as a card object.
		Assert.Equal("M", ResourcesDiscard.Instance().DISCARDED.Single().Name);
		Assert.Equal("P", DiscardPile.Instance().DISCARDED.Single().GetComponent<Card>().Info.Name);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void ACardLockedOnTheRegionNeitherPaysNorDrags()
	{
		CardInfo steel = new CardInfo("Steel", "steel", false, "S", new List<bool> { false }, new List<string> { "E" }, new List<int> { 2 });
		StartGame(() => ActionDeck.Instance().CARDS.Insert(0, steel));
		Deal(R("S"), R("M"));
		// The region wants 2 at its third place, so the one S placed there stays locked on it.
		Region().GetComponent<PlaceCard>().Info.Needed = new[] { 0, 0, 2 };
		Click(HandCard("S"));
		Click(Region());
		GameObject locked = PlaceLockedResources.Instance().LOCKED.Single();
		Click(ActionOffer.Instance().ACTIONS[0]);
		// Clicking the locked S while paying leaves the cost at S: a locked card does not pay.
		Click(locked);
		Assert.Equal("S", steel.BuyCost);
		Click(ActionOffer.Instance().ACTIONS[0]);
		// Dragging the locked card to the resource deck neither unlocks it nor discards it.
		Player.Drag(Index(locked), "ResourceDeck");
		Assert.Same(locked, PlaceLockedResources.Instance().LOCKED.Single());
		Assert.Empty(DiscardPile.Instance().DISCARDED);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void ActivateCardsPayingTheirCostAndPickingAnEffect()
	{
		CardInfo trance = new CardInfo("Trance", "dream", false, string.Empty, null, new List<string>(), new List<int>(), "P", true,
		                               new List<string> { "R", "Explo", "Pioche" }, new List<int> { 3, 2, 3 });
		StartGame();
		Deal(trance, R("P"), Idea("Organizer", "S", 1, "F", "Pioche", 1), R("S"), R("S"), R("M"), R("M"), R("M"), R("M"));
		Click(HandCard("Trance"));
		Click(HandCard("P"));
		// Single throws unless exactly one EffectCard offers Pioche, so the test also checks there
		// is one such choice.
		EffectCard draw = Object.FindObjectsOfType<EffectCard>().Single(e => e.Info.Effect == "Pioche");
		Click(draw.gameObject);
		// Picking Pioche leaves three M in hand, the value 3 paired with Pioche in Trance's lists.
		Assert.Equal(3, HandNames().Count(n => n == "M"));
		// The P spent on the activation is the only card in ResourcesDiscard.
		Assert.Equal("P", ResourcesDiscard.Instance().DISCARDED.Single().Name);
		// Below its ActivationLimit a card pays its activation: here a fatigue, for one more card.
		GameObject organizer = HandCard("Organizer");
		// The point is given in the card's local space and turned into world space, so the click
		// lands on the same spot of the card wherever the hand places it.
		ClickAt(organizer.transform.TransformPoint(new Vector3(0, -0.8f, 0)));
		// Sorting with the ordinal comparer makes the check independent of hand order; against the
		// three M above, one more M and an F are now in hand and Organizer is gone.
		Assert.Equal(new[] { "F", "M", "M", "M", "M", "S", "S" }, HandNames().OrderBy(n => n, StringComparer.Ordinal));
		// Both activated cards end in DiscardPile in the order they were used.
		Assert.Equal(new[] { "Trance", "Organizer" }, DiscardPile.Instance().DISCARDED.Select(c => c.GetComponent<Card>().Info.Name));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void AnActivationPaidWithACardClosesItsModeAndTheGameGoesOn()
	{
		StartGame();
		Deal(Idea("Fire", "Pioche", 1, "M", "Pioche", 3), R("M"), R("S"), R("P"), R("P"), R("P"), R("S"), R("S"));
		// The click on the card's lower spot opens the pay-activation mode that the next click
		// cancels.
		ClickAt(HandCard("Fire").transform.TransformPoint(new Vector3(0, -0.8f, 0)));
		Click(HandCard("Fire")); // the card itself calls the activation off
		// Cancelling removes the PayActivationMode component, hides the card's FXWait child and
		// clears the selected card.
		Assert.Null(ClicToPlay.Instance().GetComponent<PayActivationMode>());
		Assert.False(HandCard("Fire").transform.Find("FXWait").gameObject.activeSelf);
		Assert.Null(ClicToPlay.Instance().selectedCard);
		ClickAt(HandCard("Fire").transform.TransformPoint(new Vector3(0, -0.8f, 0)));
		// The second time, the M pays the activation and the mode closes as well.
		Click(HandCard("M"));
		Assert.Null(ClicToPlay.Instance().GetComponent<PayActivationMode>());
		// The paying M reaches DiscardPile before Fire itself.
		Assert.Equal(new[] { "M", "Fire" }, DiscardPile.Instance().DISCARDED.Select(c => c.GetComponent<Card>().Info.Name));
		Assert.Equal(new[] { "S", "P", "P", "P", "S", "S" }, HandNames());
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void AnAttackPaysAnActivationWhoseEffectIsThenPicked()
	{
		CardInfo trap = new CardInfo("Trap", "trap", false, string.Empty, null, new List<string>(), new List<int>(), "E", false,
		                             new List<string> { "R", "Pioche" }, new List<int> { 1, 1 });
		StartGame();
		Deal(Idea("Spear", "E", 1), trap, R("M"), R("M"), R("M"), R("P"));
		Click(HandCard("Spear"));
		Click(HandCard("Trap"));
		Click(Object.FindObjectsOfType<EffectCard>().Single(e => e.Info.Effect == "Pioche").gameObject);
		// Both cards end in DiscardPile, the attacking Spear first, and the hand keeps its dealt
		// order.
		Assert.Equal(new[] { "Spear", "Trap" }, DiscardPile.Instance().DISCARDED.Select(c => c.GetComponent<Card>().Info.Name));
		Assert.Equal(new[] { "M", "M", "M", "P" }, HandNames());
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void EffectsExploreRememberRerollShortcut()
	{
		StartGame();
		// Torch and Lamp carry Explo with 2 and 1; Scribe, Tactics and Shortcut carry Retenir,
		// reroll and shortcut with 1.
		Deal(Idea("Torch", "Explo", 2), Idea("Scribe", "Retenir", 1), Idea("Tactics", "reroll", 1), Idea("Shortcut", "shortcut", 1), Idea("Lamp", "Explo", 1));
		Click(HandCard("Torch"));
		// Clicking Places with Torch attaches ExplorationMode, whose PLACES list holds the regions
		// to choose from.
		Click(GameObject.Find("Places"));
		GameObject chosen = ClicToPlay.Instance().GetComponent<ExplorationMode>().PLACES[1];
		PlaceCardInfo next = chosen.GetComponent<PlaceCard>().Info;
		// The region at index 1 becomes the top of the place deck once picked.
		Click(chosen);
		Assert.Same(next, PlaceDeck.Instance().CARDS[0]);
		GameObject idea = ActionOffer.Instance().ACTIONS[0];
		CardInfo remembered = idea.GetComponent<Card>().Info;
		Click(HandCard("Scribe"));
		// Scribe used on the first offered idea puts that idea's data in RememberedAction.
		Click(idea);
		Assert.Same(remembered, RememberedAction.Instance().GetComponentInChildren<Card>().Info);
		EventCardInfo before = CurrentEvent.Instance().Info;
		// Tactics discards the current event on its own click, with no target.
		Click(HandCard("Tactics"));
		Assert.Same(before, EventDiscard.Instance().DISCARDED.Single());
		int places = PlaceDeck.Instance().CARDS.Count;
		// Shortcut moves one region from the place deck to PlaceDiscard.
		Click(HandCard("Shortcut"));
		Assert.Equal(places - 1, PlaceDeck.Instance().CARDS.Count);
		Assert.Single(PlaceDiscard.Instance().DISCARDED);
		string shown = Player.TextOf(GameObject.Find("PLACES_LEFT"));
		Click(HandCard("Lamp")); // a single region goes back as it came
		Click(GameObject.Find("Places"));
		// Picking the only region Lamp shows leaves the PLACES_LEFT label as it was.
		Click(ClicToPlay.Instance().GetComponent<ExplorationMode>().PLACES[0]);
		Assert.Equal(shown, Player.TextOf(GameObject.Find("PLACES_LEFT")));
		EngineHost.Quit(); // saves: the offer holds no destroyed card
		Assert.Equal(1, PlayerPrefs.GetInt("IS_GAME_SAVED"));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void ASurvivorOnTheResourceDeckScavengesOrDies()
	{
		// Inserting D and then M at index 0 leaves M on top and D under it.
		StartGame(() => { ResourceDeck.Instance().CARDS.Insert(0, R("D")); ResourceDeck.Instance().CARDS.Insert(0, R("M")); });
		Deal(R("S"), R("S"));
		Click(Hand.Instance().CARDS[0]);
		// The first S used on the resource deck draws the top M and goes itself to DiscardPile.
		Click(GameObject.Find("ResourceDeck"));
		Assert.Equal(new[] { "S", "M" }, HandNames());
		Assert.Equal("S", DiscardPile.Instance().DISCARDED.Single().GetComponent<Card>().Info.Name);
		Click(HandCard("S"));
		// The second S, used through DrawResource, meets the D: both go to ResourcesDiscard, D
		// first, and only the M stays in hand.
		Click(GameObject.Find("DrawResource"));
		Assert.Equal(new[] { "M" }, HandNames());
		Assert.Equal(new[] { "D", "S" }, ResourcesDiscard.Instance().DISCARDED.Select(c => c.Name));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void DragACardOntoTheRegionOrTheResourceDeck()
	{
		StartGame(() => ResourceDeck.Instance().CARDS.Insert(0, R("P")));
		Deal(R("M"), R("S"));
		PlaceCard region = Region().GetComponent<PlaceCard>();
		region.Info.Needed = new[] { 1, 0, 0 };
		// Player.Drag takes hand card and region by Index, and the resource deck by object name.
		Player.Drag(Index(HandCard("M")), Index(region.gameObject));
		Assert.True(region.IsCompleted());
		Assert.Equal("M", PlaceLockedResources.Instance().LOCKED.Single().GetComponent<Card>().Info.Name);
		Assert.Null(ClicToPlay.Instance().GetComponent<UseResourceMode>()); // the drop leaves no use pending
		// Dropping S on the resource deck matches the click pair of the test above: S to
		// DiscardPile, the stacked P drawn.
		Player.Drag(Index(HandCard("S")), "ResourceDeck");
		Assert.Equal(new[] { "P" }, HandNames());
		Assert.Equal("S", DiscardPile.Instance().DISCARDED.Single().GetComponent<Card>().Info.Name);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void EndTurnBySpaceOrButton()
	{
		StartGame();
		// Ten cards are dealt; after the first end of turn five are discarded and the hand holds
		// the last five in dealt order.
		Deal(R("M"), R("P"), R("S"), R("S"), R("M"), R("P"), R("P"), R("S"), R("S"), R("M"));
		int ideas = ActionOffer.Instance().ACTIONS.Count;
		// Space ends the turn: frost to 7, one more idea on offer, days to 2.
		Player.Key("Space");
		Assert.Equal(7, Frost.Instance().TIME_BEFORE_FROST);
		Assert.Equal(ideas + 1, ActionOffer.Instance().ACTIONS.Count);
		Assert.Equal(5, DiscardPile.Instance().DISCARDED.Count);
		Assert.Equal(new[] { "P", "P", "S", "S", "M" }, HandNames());
		Assert.Equal(2, EndlessOverState.DAYS);
		// The button ends a second turn, each counter moving one more: frost 6, days 3.
		Player.Click("EndTurnButton");
		Assert.Equal(6, Frost.Instance().TIME_BEFORE_FROST);
		Assert.Equal(5, Hand.Instance().CARDS.Count);
		Assert.Equal(3, EndlessOverState.DAYS);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void RestRemovesTheFatigueAndStartsANewTurn()
	{
		StartGame();
		Deal(R("F"), R("M"), R("F"), R("S"), R("P"));
		Player.Click("RestButton");
		EngineHost.Play(1f);
		// Resting moves both F to ResourcesDiscard in dealt order and keeps M, P and S.
		Assert.Equal(new[] { "F", "F" }, ResourcesDiscard.Instance().DISCARDED.Select(c => c.Name));
		Assert.Equal(new[] { "M", "P", "S" }, HandNames().OrderBy(n => n, StringComparer.Ordinal));
		// Frost 7 and days 2 match the counters after one end of turn in the test above.
		Assert.Equal(7, Frost.Instance().TIME_BEFORE_FROST);
		Assert.Equal(2, EndlessOverState.DAYS);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void TravelDrawsANewRegionEventOfferAndHand()
	{
		StartGame(() => EventDeck.Instance().CARDS.Insert(0, Event(EVENTS.rowIds.depression)));
		Deal(R("M"), R("P"), R("S"), R("S"), R("M"), R("P"), R("M"));
		// Frost is lowered by 3 before travel; it reads 6 afterwards.
		Frost.Instance().AffectFrost(-3);
		PlaceCardInfo left = CurrentPlace.Instance().Info;
		// A Needed of three zeros lets travel go with nothing placed.
		left.Needed = new int[3];
		// The offer's card data is kept to compare with ActionDiscard after travel.
		List<CardInfo> offer = ActionOffer.Instance().ACTIONS.Select(a => a.GetComponent<Card>().Info).ToList();
		Player.Click("TravelButton");
		EngineHost.Play(2f);
		Assert.Same(left, PlaceDiscard.Instance().DISCARDED.Single());
		Assert.NotSame(left, Region().GetComponent<PlaceCard>().Info);
		Assert.Equal("Depression", EventDiscard.Instance().DISCARDED.Single().Name);
		Assert.NotNull(CurrentEvent.Instance().Info);
		Assert.Equal(offer, ActionDiscard.Instance().DISCARDED);
		// The whole old offer goes to ActionDiscard, in order, and a fresh offer of 2 ideas is
		// laid.
		Assert.Equal(2, ActionOffer.Instance().ACTIONS.Count);
		// Leaving the Depression contest unbeaten gives its 3 fatigue, on top of the new hand.
		Assert.Equal(8, Hand.Instance().CARDS.Count);
		// The 8 cards are a new hand of 5 plus the 3 F.
		Assert.Equal(3, HandNames().Count(n => n == "F"));
		Assert.Equal(6, Frost.Instance().TIME_BEFORE_FROST);
		Assert.Equal(2, EndlessOverState.DAYS);
		// Only the prefix is checked; the total after the slash is left open.
		Assert.StartsWith("Distance travelled: 1/", Player.TextOf(GameObject.Find("DistanceText")));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void AJokerSkipsTheLastContestEventOfThePile()
	{
		StartGame(() => EventDeck.Instance().CARDS.Insert(0, Event(EVENTS.rowIds.survivors)));
		Deal(R("M"), R("P"), R("S"), R("S"), R("M"));
		// After the start the event deck is replaced by a single Wolf and one joker is given.
		EventDeck.Instance().CARDS = new List<EventCardInfo> { Event(EVENTS.rowIds.wolf) };
		GLOBALS.EVENT_JOKERS = 1;
		CurrentPlace.Instance().Info.Needed = new int[3];
		Player.Click("TravelButton");
		EngineHost.Play(2f);
		// Travel spends the joker; a new event is current while the Wolf is still the one card in
		// the deck.
		Assert.Equal(0, GLOBALS.EVENT_JOKERS);
		Assert.NotNull(CurrentEvent.Instance().Info);
		Assert.Single(EventDeck.Instance().CARDS);
		Assert.Empty(EngineHost.Errors);
	}

}
