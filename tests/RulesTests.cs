/*
 * Most tests start a game with StartGame, deal cards and click as a player would; the cost test
 * works on a CardInfo alone, without a scene. Target reads the UseResourceMode on ClicToPlay, and
 * several tests compare its Resource, Times and DIRECT as one tuple to see what the next click is
 * expected to hit. Top stacks chosen resources on the deck so later draws are known in advance.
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

/// <summary>The rules of the card data, the board, the effects, the powers and the buttons,
/// each on a path the other tests do not take.</summary>
public class RulesTests
{
	/// <summary>
	/// GetComponent gives null when no use mode is attached, which tests assert as the mode being
	/// closed.
	/// </summary>
	static UseResourceMode Target() { return ClicToPlay.Instance().GetComponent<UseResourceMode>(); }
	/// <summary>
	/// Finds the power button named Power plus the index, as Power1 or Power2.
	/// </summary>
	static CharacterPower Power(int i) { return GameObject.Find("Power" + i).GetComponent<CharacterPower>(); }
	/// <summary>Stacks the top of the resource deck.</summary>
	static void Top(params string[] names)
	{
		// Inserting from last to first at index 0 keeps the given order: Top("M", "P", "S") leaves
		// M, P, S from the top.
		for (int i = names.Length - 1; i >= 0; i--) ResourceDeck.Instance().CARDS.Insert(0, R(names[i]));
	}

	// ---- card data ----

	[Fact]
	public void ACostIsPaidLetterByLetterWithItsRemovalAndReinit()
	{
		// Tools costs S, M, M, with the S not removed and both M removed.
		CardInfo tools = new CardInfo("Tools", "tools", false, "SMM", new List<bool> { false, true, true },
		                              new List<string> { "M" }, new List<int> { 2 });
		// Paying M matches an M and reports removal; S then matches the S and reports none.
		ResourceUsedInfo paid = tools.PayCost("M");
		Assert.True(paid.Used && paid.Removal);
		paid = tools.PayCost("S");
		Assert.True(paid.Used && !paid.Removal);
		// P is not in the cost, so nothing is used; one M is still owed and the card is still to
		// buy.
		Assert.False(tools.PayCost("P").Used);
		Assert.Equal("M", tools.BuyCost);
		Assert.True(tools.IsToBuy());

		// reinitCost restores the full cost and its flags, and paying again leaves initBCRemoval
		// unchanged.
		tools.reinitCost();
		Assert.Equal("SMM", tools.BuyCost);
		Assert.Equal(new[] { false, true, true }, tools.BuyCostRemoval);
		Assert.True(tools.PayCost("M").Removal);
		Assert.Equal(new[] { false, true, true }, tools.initBCRemoval);
	}

	// ---- the region and the event; travel ----

	[Fact]
	public void TheRegionTakesOnlyWhatItNeedsAndTravelWaitsForIt()
	{
		StartGame();
		Deal(Idea("Hunters", "M", 2), R("S"), R("P"));
		PlaceCard region = Region().GetComponent<PlaceCard>();
		PlaceCardInfo here = region.Info;
		here.Needed = new[] { 1, 1, 0 };
		// Travel with the region unfinished changes nothing: same region, empty PlaceDiscard, hand
		// of 3, button text at alpha 0.3.
		Player.Click("TravelButton");
		EngineHost.Play(2f);
		Assert.Same(here, CurrentPlace.Instance().Info);
		Assert.Empty(PlaceDiscard.Instance().DISCARDED);
		Assert.Equal(3, Hand.Instance().CARDS.Count);
		Assert.Equal(0.3f, GameObject.Find("TravelButton").GetComponent<TextMesh>().color.a, 2);
		// A specialist worth 2 pays the 1 left; a resource not needed stays in hand.
		Click(HandCard("Hunters"));
		Click(region.gameObject);
		// Hunters is worth 2 of M against 1 needed, and the first count stops at 0.
		Assert.Equal(new[] { 0, 1, 0 }, here.Needed);
		Click(HandCard("S"));
		Click(region.gameObject);
		// S is not needed, so it stays in hand beside the P.
		Assert.Equal(new[] { "S", "P" }, HandNames());
		Assert.False(region.IsCompleted());
		Click(HandCard("P"));
		Click(region.gameObject);
		Assert.True(region.IsCompleted());
		// The locked cards are Hunters and P, in the order placed.
		Assert.Equal(new[] { "Hunters", "P" }, PlaceLockedResources.Instance().LOCKED.Select(c => c.GetComponent<Card>().Info.Name));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void CharismaPaysATradeAgainAndAgainButNoWeather()
	{
		StartGame(() => EventDeck.Instance().CARDS.Insert(0, Event(EVENTS.rowIds.merchants)));
		Deal(Idea("Bijou", "C", 1), Idea("Bijou", "C", 1), Idea("Bijou", "C", 1));
		Click(HandCard("Bijou"));
		// One Bijou trades for a P while the Merchants cost M, C stays on the event, so the trade
		// stays open.
		Assert.Equal(new[] { "Bijou", "Bijou", "P" }, HandNames());
		Assert.Equal(new[] { "M", "C" }, CurrentEvent.Instance().Info.Cost);
		Click(HandCard("Bijou"));
		Assert.Equal(new[] { "Bijou", "P", "P" }, HandNames());
		Assert.Equal(2, DiscardPile.Instance().DISCARDED.Count);
		// Under Rain a Bijou does nothing: hand and DiscardPile stay as they were.
		CurrentEvent.Instance().DrawNewEvent(Event(EVENTS.rowIds.rain));
		EngineHost.Play(0.5f);
		Click(HandCard("Bijou"));
		Assert.Equal(new[] { "Bijou", "P", "P" }, HandNames());
		Assert.Equal(2, DiscardPile.Instance().DISCARDED.Count);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void AContestFallsToOneOptionPaidInFullAndGivesItsLoot()
	{
		// Survivalists is current and M, P, S wait on top of the resource deck.
		StartGame(() => { EventDeck.Instance().CARDS.Insert(0, Event(EVENTS.rowIds.surivalists)); Top("M", "P", "S"); });
		Deal(Idea("Spear", "E", 1), Idea("Bijou", "C", 1));
		Click(HandCard("Spear"));
		UseResourceMode fight = Target();
		// The Spear's use wants E once and not direct, so it waits for a click on a target.
		Assert.Equal(("E", 1, false), (fight.Resource, fight.Times, fight.DIRECT));
		Click(EventCardObject());
		Assert.Equal(new[] { "E", "C" }, CurrentEvent.Instance().Info.Cost);
		// The Bijou's C settles the contest: the event is discarded and the three stacked
		// resources come to hand in order.
		Click(HandCard("Bijou"));
		Assert.Null(CurrentEvent.Instance().Info);
		Assert.Equal("Survivalists", EventDiscard.Instance().DISCARDED.Single().Name);
		Assert.Equal(new[] { "M", "P", "S" }, HandNames());
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void AContestPartlyPaidStillStrikesAtTravelWithADirectTarget()
	{
		StartGame(() => EventDeck.Instance().CARDS.Insert(0, Event(EVENTS.rowIds.surivalists)));
		Deal(Idea("Spear", "E", 1), R("M"));
		Click(HandCard("Spear"));
		Click(EventCardObject());
		// The region is made complete and travel starts with the contest only partly paid.
		CurrentPlace.Instance().Info.Needed = new int[3];
		Player.Click("TravelButton");
		UseResourceMode damage = Target();
		// Travel leaves a direct use of D once; the click on Health takes it, HP drops to 3 and
		// the use mode ends.
		Assert.Equal(("D", 1, true), (damage.Resource, damage.Times, damage.DIRECT));
		Player.Click("Health");
		Assert.Equal(3, Health.Instance().HP);
		Assert.Null(Target());
		Assert.Empty(EngineHost.Errors);
	}

	// ---- effects ----

	[Fact]
	public void DrawingResourcesLosesADeathAmongThem()
	{
		StartGame(() => Top("M", "D", "P"));
		Deal(Idea("Gatherer", "R", 3));
		Click(HandCard("Gatherer"));
		// The D is not kept: it goes to ResourcesDiscard while M and P reach the hand, and HP
		// reads 4.
		Assert.Equal(new[] { "M", "P" }, HandNames());
		Assert.Equal("D", ResourcesDiscard.Instance().DISCARDED.Single().Name);
		Assert.Equal(4, Health.Instance().HP);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void FetchingTakesTheResourceFromTheDeckThenItsDiscardElseNothing()
	{
		StartGame();
		Deal(Idea("Trader", "sM", 3), Idea("Trader", "sM", 1));
		// Every M leaves the deck, then one M goes to the bottom and one to the discard, so
		// exactly two can be fetched.
		ResourceDeck.Instance().CARDS.RemoveAll(c => c.Name == "M");
		ResourceDeck.Instance().CARDS.Add(R("M"));
		ResourcesDiscard.Instance().AddCard(R("M"));
		// The first Trader clicked fetches both, one from the deck and one from the discard, and
		// no ZeroLoot shows.
		Click(HandCard("Trader"));
		Assert.Equal(new[] { "Trader", "M", "M" }, HandNames());
		Assert.Empty(ResourcesDiscard.Instance().DISCARDED);
		Assert.Null(GameObject.Find("ZeroLoot(Clone)"));
		// The second Trader finds no M, and ZeroLoot shows.
		Click(HandCard("Trader"));
		Assert.Equal(new[] { "M", "M" }, HandNames());
		Assert.NotNull(GameObject.Find("ZeroLoot(Clone)"));
		Assert.Empty(EngineHost.Errors);
	}

	[Theory]
	[InlineData(100, 1)] // one try, sure
	[InlineData(0, 0)]   // one try, never
	[InlineData(999, 2)] // nine tries at 99%: both of the deck's two
	public void AChanceFetchesAsItsPercentShows(int value, int food)
	{
		StartGame();
		Deal(Idea("Picker", "dP", value));
		// The deck is set to two P after the deal, so no more than two can come.
		ResourceDeck.Instance().CARDS = new List<CardInfo> { R("P"), R("P") };
		Click(HandCard("Picker"));
		Assert.Equal(food, HandNames().Count(n => n == "P"));
		// ZeroLoot shows exactly when nothing was fetched.
		Assert.Equal(food == 0, GameObject.Find("ZeroLoot(Clone)") != null);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void CounterEffectsMoveHealthFrostAndTemperature()
	{
		StartGame();
		Deal(R("M"));
		Health.Instance().AffectHP(-2);
		CardEffectManager.ApplyEffect("PV", 1);
		// Losing 2 HP and then PV 1 leaves 3.
		Assert.Equal(3, Health.Instance().HP);
		Frost.Instance().AffectFrost(-3);
		CardEffectManager.ApplyEffect("Frost", 2);
		// Frost lowered by 3 and then raised by 2 reads 7.
		Assert.Equal(7, Frost.Instance().TIME_BEFORE_FROST);
		int temperature = TemperatureManager.TEMPERATURE;
		CardEffectManager.ApplyEffect("tempup", 2);
		CardEffectManager.ApplyEffect("tempdown", 1);
		// tempup 2 and tempdown 1 net one step up.
		Assert.Equal(temperature + 1, TemperatureManager.TEMPERATURE);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void TheTrackerWinsByKillingTheShadowAndBringingTheTalismanToTheFrozenSea()
	{
		StartScenario("Tracker");
		Deal(Idea("Talisman", "father", 1), Idea("Orator", "C", 2));
		// Single throws unless exactly one event has the IlluID theshadow.
		EventCardInfo shadow = EventDeck.Instance().CARDS.Single(e => e.IlluID == "theshadow");
		EventDeck.Instance().CARDS.Remove(shadow);
		CurrentEvent.Instance().DrawNewEvent(shadow);
		EngineHost.Play(0.5f);
		// Away from the Frozen Sea the talisman is refused and stays in hand.
		Click(HandCard("Talisman"));
		Assert.Equal(new[] { "Talisman", "Orator" }, HandNames());
		// Orator beats the shadow: no current event and TRACKER_KILLED_NMI set, but the game is
		// not won yet.
		Click(HandCard("Orator"));
		Assert.Null(CurrentEvent.Instance().Info);
		Assert.True(ScenarioManager.TRACKER_KILLED_NMI);
		Assert.False(GameoverState.WIN);
		// The Frozen Sea goes on top of the place deck before ReplacePlace, and the next talisman
		// click is accepted.
		PlaceDeck.Instance().CARDS.Insert(0, new PlaceCardInfo("Frozen Sea", "frozensea", new[] { 9, 9, 9 }, true));
		CurrentPlace.Instance().ReplacePlace();
		Click(HandCard("Talisman"));
		// The talisman sets the place flag and WIN, and GameOverMode appears.
		Assert.True(ScenarioManager.TRACKER_FOUND_PLACE);
		Assert.True(GameoverState.WIN);
		Assert.NotNull(Object.FindObjectOfType<GameOverMode>());
		Assert.Empty(EngineHost.Errors);
	}

	// ---- character powers ----

	[Fact]
	public void PowersCostingHealthOrFatigueArePaidByAClickWhileAffordable()
	{
		StartGame(() => CharacterManager.SELECTED_CHARACTER = "Author");
		Deal(R("M"), R("M"), R("M"), R("M"), R("M"), R("P"), R("P"), R("P"), R("P"));
		int offer = ActionOffer.Instance().ACTIONS.Count;
		Player.Click("Power1"); // PV: 4 cards
		Assert.Equal(3, Health.Instance().HP);
		// One HP is paid and the hand reads 9.
		Assert.Equal(9, Hand.Instance().CARDS.Count);
		Player.Click("Power2"); // F: 2 ideas
		Assert.Contains("F", HandNames());
		// The F paid lands in hand and the offer grows by two.
		Assert.Equal(offer + 2, ActionOffer.Instance().ACTIONS.Count);
		Health.Instance().AffectHP(-2);
		Assert.False(Power(1).Available);
		// At HP 1 Power1 is unavailable and its click does nothing: HP stays 1, and the hand of 10
		// is the 9 plus the F from Power2.
		Player.Click("Power1");
		Assert.Equal(1, Health.Instance().HP);
		Assert.Equal(10, Hand.Instance().CARDS.Count);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void PowersCostingWarmthArePaidByAClickUntilTheLowestTemperature()
	{
		StartGame(() => CharacterManager.SELECTED_CHARACTER = "Frigo");
		Deal(R("M"));
		Health.Instance().AffectHP(-1);
		int temperature = TemperatureManager.TEMPERATURE;
		Player.Click("Power2"); // tempdown: PV 1
		// Power2 restores one HP, to 4.
		Assert.Equal(4, Health.Instance().HP);
		Player.Click("Power1"); // tempdown: remove 2
		// Power1 lowers the temperature by 2 and leaves a direct use of remove twice.
		Assert.Equal(temperature - 2, TemperatureManager.TEMPERATURE);
		UseResourceMode remove = Target();
		Assert.Equal(("remove", 2, true), (remove.Resource, remove.Times, remove.DIRECT));
		// At TEMPERATURE -4, CheckAvailabilties marks both powers unavailable.
		TemperatureManager.TEMPERATURE = -4;
		CharacterPower.CheckAvailabilties();
		Assert.False(Power(1).Available || Power(2).Available);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void APowerCostingAResourceIsPaidByUsingThatResourceOnIt()
	{
		StartGame(() => CharacterManager.SELECTED_CHARACTER = "Priest");
		Deal(R("M"), R("S"), R("P"), R("S"), R("P"), R("F"), R("F"), R("F"));
		Player.Click("Power1"); // M: 3 cards
		// Before any M is used the click draws nothing, and the hand stays at 5.
		Assert.Equal(5, Hand.Instance().CARDS.Count);
		Click(HandCard("M"));
		// Paid with the M, the power draws 3: 5 − 1 + 3 = 7 cards.
		Player.Click("Power1");
		Assert.Equal(new[] { "F", "F", "F", "P", "P", "S", "S" }, HandNames().OrderBy(n => n, StringComparer.Ordinal));
		Assert.Equal("M", ResourcesDiscard.Instance().DISCARDED.Single().Name);
		// The M goes to ResourcesDiscard and nothing to DiscardPile.
		Assert.Empty(DiscardPile.Instance().DISCARDED);
		Assert.Empty(EngineHost.Errors);
	}

	// ---- buttons and menu parts ----

	[Fact]
	public void RestLeavesOnceACardIsPlayedAndComesBackWithTheTurn()
	{
		StartGame();
		Deal(R("M"), R("P"), R("S"), R("M"), R("P"), R("S"));
		Transform rest = GameObject.Find("RestButton").transform;
		Vector3 shown = rest.position;
		CurrentPlace.Instance().Info.Needed = new[] { 1, 1, 1 };
		Click(HandCard("M"));
		Click(Region());
		// Placing an M on the unfinished region moves the rest button above y 10.
		Assert.True(rest.position.y > 10);
		Player.Key("Space");
		// Ending the turn brings it back exactly to its first position.
		Assert.Equal(shown, rest.position);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void PickingAClassicCharacterSetsItAndNoScenario()
	{
		Boot("MainMenu");
		PlayerPrefs.SetInt("UNLOCK", 50);
		PlayerPrefs.SetInt("Hunter", 1);
		EngineHost.Play(1);
		Player.Click("classic");
		EngineHost.Play(1);
		Player.Click("Hunter");
		EngineHost.Play(0.5f);
		// Picking Hunter from the classic pages sets SELECTED_CHARACTER, leaves SCENARIO empty and
		// requests GameMobile.
		Assert.Equal("Hunter", CharacterManager.SELECTED_CHARACTER);
		Assert.Equal("", GLOBALS.SCENARIO);
		Assert.Equal("GameMobile", EngineHost.LastRequestedScene);
		Assert.Empty(EngineHost.Errors);
	}
}
