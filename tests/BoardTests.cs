using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google2u;
using Host;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;
using Object = UnityEngine.Object;
using static TestGame;

/// <summary>Zoom, discard pile, counters, the offer's limit, save and continue,
/// the tutorial, the cheats and the screen effects; then the rules they rest on.</summary>
public class BoardTests
{
	// ---- what the player does ----

	[Fact]
	public void RightClickZoomsACardWithItsExplanations()
	{
		StartGame();
		Deal(Idea("Organizer", "S", 1, "F", "Pioche", 1), R("M"));
		GameObject card = HandCard("Organizer");
		Vector3 home = card.transform.position;
		Player.Click(Index(card), 1);
		Assert.NotNull(ClicToPlay.Instance().GetComponent<ZoomOnCardMode>());
		Assert.Equal(0f, Vector3.Distance(new Vector3(0, 0, -3), card.transform.position), 2);
		Assert.Equal(2f, card.transform.localScale.x, 2);
		PointingLine[] lines = Object.FindObjectsOfType<PointingLine>();
		Assert.Equal(new[] { "actcost", "acteffect", "Pioche", "S" }.Select(Localization.GetLocText),
		             lines.Select(l => l.transform.parent.Find("title").GetComponent<TextMesh>().text));
		// Each explanation points at the part it explains, the cost at the activation cost.
		LineRenderer toCost = lines[0].GetComponent<LineRenderer>();
		Assert.True(toCost.enabled);
		Assert.Equal(0f, Vector3.Distance(card.transform.Find("actCostImage").position, toCost.GetPosition(1)), 2);
		ClickAt(new Vector3(3.5f, 2.5f, 0)); // any left click leaves the zoom
		Assert.Null(ClicToPlay.Instance().GetComponent<ZoomOnCardMode>());
		Assert.Empty(Object.FindObjectsOfType<PointingLine>());
		Assert.Equal(0f, Vector3.Distance(home, card.transform.position), 2);
		Player.Click(Index(card), 1);
		GameObject other = HandCard("M");
		Vector3 at = other.transform.position;
		Player.Click(Index(other), 1); // a right click on another card closes the zoom, and that card stays
		Assert.Null(ClicToPlay.Instance().GetComponent<ZoomOnCardMode>());
		Assert.Equal(0f, Vector3.Distance(at, other.transform.position), 2);
		Assert.Equal(1f, other.transform.localScale.x, 2);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void ATouchOnAGoalZoomsItOnMobile()
	{
		Boot("Splash");
		GLOBALS.SCENARIO = string.Empty;
		ObjectiveDeck.VERY_EASY = false;
		EngineHost.LoadScene("GameMobile");
		EngineHost.Play(1f);
		Player.Click("ok");
		Player.Click("ok");
		Player.Click("OBJ1");
		Assert.NotNull(ClicToPlay.Instance().GetComponent<ZoomOnCardMode>());
		Assert.Equal(0f, Vector3.Distance(new Vector3(0, 0, -3), GameObject.Find("OBJ1").transform.position), 2);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void TheDiscardPileShowsBelowTheBoard()
	{
		StartDesktop();
		Deal(R("M"), R("P"), R("S"), R("F"), R("S"), R("M"), R("P"), R("S"), R("F"), R("S"));
		Player.Key("Space");
		List<GameObject> pile = DiscardPile.Instance().DISCARDED;
		Assert.Equal(5, pile.Count);
		// The mouse held at the bottom of the screen: the camera goes down to the spread pile.
		EngineHost.MoveMouse(new Vector3(960, 5, 0));
		EngineHost.Play(3.5f);
		Assert.Equal(-5.5f, Camera.main.transform.position.y, 2);
		Assert.Equal(new[] { -1.88f, -0.18f, 1.52f, 3.22f, 4.92f }, pile.Select(c => (float)Math.Round(c.transform.position.x, 2)));
		Assert.All(pile, c => Assert.Equal(-6.78f, c.transform.position.y, 2));
		EngineHost.MoveMouse(new Vector3(960, 540, 0));
		EngineHost.Play(2f);
		Assert.Equal(0f, Camera.main.transform.position.y, 2);
		Assert.All(pile, c => Assert.Equal(5f, c.transform.position.x, 2));
		// A click on the pile shows it the same way, until the next click.
		Player.Click("DiscardPile");
		EngineHost.Play(1f);
		Assert.NotNull(ClicToPlay.Instance().GetComponent<CheckDiscardPileMode>());
		Assert.Equal(-5.5f, Camera.main.transform.position.y, 2);
		Assert.All(pile, c => Assert.Equal(-6.78f, c.transform.position.y, 2));
		Click(pile[0]);
		Assert.Null(ClicToPlay.Instance().GetComponent<CheckDiscardPileMode>());
		Assert.Equal(0f, Camera.main.transform.position.y, 2);
		Player.Key("Space"); // the game goes on
		Assert.Equal(3, EndlessOverState.DAYS);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void StockCountsTheResourcesOwnedAndPetCountThePets()
	{
		StartGame();
		Deal(R("P"), R("M"), R("M"), R("S"), R("F"), R("S"));
		Transform stock = GameObject.Find("Stock").transform;
		Func<string, string> count = n => stock.Find(n).GetComponent<TextMesh>().text;
		Assert.Equal(new[] { "1", "2", "2", "1" }, new[] { "P", "M", "S", "F" }.Select(count));
		Region().GetComponent<PlaceCard>().Info.Needed = new[] { 1, 0, 0 };
		Click(HandCard("M"));
		Click(Region());
		Assert.Equal("1", count("M")); // locked on the region, no longer owned
		Assert.Null(GameObject.Find("PetCount"));

		TestGame.Boot("Splash");
		GLOBALS.SCENARIO = "Guide";
		EngineHost.LoadScene("GameMobile");
		EngineHost.Play(1f);
		ResourceDeck.Instance().CARDS.Insert(0, Idea("Wolfdog", "pet", 1));
		Player.Click("ok"); // the scenario's popup, then the deck check
		Deal(Idea("Husky", "pet", 1), R("S"), R("M"));
		TextMesh pets = GameObject.Find("PetCount").transform.Find("pet").GetComponent<TextMesh>();
		Assert.Equal("1", pets.text);
		Click(HandCard("S"));
		Click(GameObject.Find("DrawResource")); // scavenging finds the Wolfdog
		Assert.Equal("2", pets.text);
		Assert.Null(GameObject.Find("Stock"));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void OverFiveIdeasThePlayerRemovesOne()
	{
		StartGame(() => EventDeck.Instance().CARDS.Insert(0, Event(EVENTS.rowIds.stone)));
		Deal(R("M"), R("P"), R("S"), R("S"), R("M"));
		for (int i = 0; i < 4; i++)
			Player.Key("Space"); // an idea more each turn: 2 + 4
		Assert.Equal(6, ActionOffer.Instance().ACTIONS.Count);
		Assert.NotNull(ClicToPlay.Instance().GetComponent<RemoveActionsMode>());
		Assert.Equal(Localization.GetLocText("removeideas"), Player.TextOf(GameObject.Find("RemoveActionMode(Clone)").transform.Find("title").gameObject));
		Player.Key("Space"); // the turn waits for the choice
		Assert.Equal(5, EndlessOverState.DAYS);
		CardInfo removed = ActionOffer.Instance().ACTIONS[2].GetComponent<Card>().Info;
		Click(ActionOffer.Instance().ACTIONS[2]);
		Assert.Equal(ActionOffer.MAX_ACTION, ActionOffer.Instance().ACTIONS.Count);
		Assert.Same(removed, ActionDiscard.Instance().DISCARDED.Single());
		Assert.Null(ClicToPlay.Instance().GetComponent<RemoveActionsMode>());
		Assert.Null(GameObject.Find("RemoveActionMode(Clone)"));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void AGameSavedOnQuitComesBackWithContinue()
	{
		string prefs = Path.Combine(Path.GetTempPath(), "board-save-" + Guid.NewGuid() + ".txt");
		CardInfo steel = new CardInfo("Steel", "steel", false, "MP", new List<bool> { true, false }, new List<string> { "E" }, new List<int> { 2 },
		                              "S", true, new List<string> { "Pioche" }, new List<int> { 2 });
		StartGame(() => { PlayerPrefs.FilePath = prefs; ActionDeck.Instance().CARDS.Insert(2, steel);
		                  EventDeck.Instance().CARDS.InsertRange(0, new[] { Event(EVENTS.rowIds.stone), Event(EVENTS.rowIds.grizzly) }); });
		Deal(R("M"), R("P"), R("S"), R("S"), R("M"), R("P"), R("F"), R("M"), Idea("Spear", "E", 2), R("S"));
		PlaceCardInfo left = Region().GetComponent<PlaceCard>().Info;
		left.Needed = new int[3];
		left.Special = "tempup"; // a special region in the place discard
		left.SpecialValue = 2;
		Player.Click("TravelButton");
		EngineHost.Play(2f);
		Click(ActionOffer.Instance().ACTIONS[0]); // the Steel half paid: its M is gone
		Click(HandCard("M"));
		Click(ActionOffer.Instance().ACTIONS[0]);
		Region().GetComponent<PlaceCard>().Info.Needed = new[] { 0, 2, 0 };
		Click(HandCard("P"));
		Click(Region());
		Click(HandCard("Spear")); // the Grizzly's EEE: one E left
		Click(EventCardObject());
		Health.Instance().AffectHP(-1);
		string before = GameState();
		QuitAndContinue(prefs);
		Assert.Equal("GameMobile", EngineHost.SceneName);
		Assert.Equal(before, GameState());
		Assert.Equal("3", GameObject.Find("Health").transform.Find("HP").GetComponent<TextMesh>().text);
		Assert.Empty(EngineHost.Errors);
		File.Delete(prefs);
	}

	[Fact]
	public void TheTutorialGoesStepByStepToTheEnd()
	{
		StartTutorial();
		TutorialManager tuto = TutorialManager.Instance();
		Assert.Equal(TUTOTEXTS.Instance.GetRow("t1")._mob_en, TutoText());
		Assert.Null(Object.FindObjectOfType<PlaceCard>());
		OK();
		// An OK step blocks the board: the end of turn waits.
		Assert.NotNull(ClicToPlay.Instance().GetComponent<BlockForTutorialMode>());
		int day = EndlessOverState.DAYS;
		Player.Key("Space");
		Assert.Equal(day, EndlessOverState.DAYS);
		OK(); OK(); // t4: fill the region, no OK button
		Assert.False(Object.FindObjectsOfType<MenuButton>().Any(b => b.Action == MenuButton.MenuAction.TutorialOK));
		TutoTravel(); // t4 done by the region, t5 by the travel
		Assert.Equal(6, tuto.currentTuto);
		Assert.Equal(16f, Hand.Instance().transform.position.y, 2); // hidden until the scavenging
		OK(); OK(); OK();
		Assert.Equal(-4f, Hand.Instance().transform.position.y, 2);
		Click(HandCard("S"));
		Click(GameObject.Find("DrawResource"));
		OK(); TutoTravel(); TutoTravel(); // t11: two regions
		OK(); OK(); // t14: only the rest
		Assert.IsType<BlockAllExceptRest>(ClicToPlay.Instance().GetComponent<Mode>());
		Player.Click("RestButton");
		EngineHost.Play(1f);
		Assert.Equal(15, tuto.currentTuto);
		OK(); TutoTravel(); TutoTravel(); // t16: two regions, then the wolf
		Assert.Equal("Wolf", CurrentEvent.Instance().Info.Name);
		TutoTravel(); // its damage on leaving
		Player.Click("Health");
		TutoTravel();
		Click(HandCard("S")); // t20: sacrifice a survivor
		OK(); OK();
		Click(ActionOffer.Instance().ACTIONS[0]); // t23: buy the spear
		Click(HandCard("M"));
		EngineHost.Play(1f);
		Click(Hand.Instance().CARDS.First(c => c.GetComponent<Card>().Info.ID == "spear"));
		Click(EventCardObject()); // t24: beat the wolf
		TutoTravel();
		Player.Click(Index(ActionOffer.Instance().ACTIONS[0]), 1); // t26, t27: zoom in and out
		ClickAt(new Vector3(3.5f, 2.5f, 0));
		Player.Click(Index(ActionOffer.Instance().ACTIONS.Last()), 1);
		ClickAt(new Vector3(3.5f, 2.5f, 0));
		OK(); TutoTravel(); TutoTravel(); // t29: two regions
		Assert.Equal(30, tuto.currentTuto);
		OK(); OK(); OK(); OK();
		Assert.Null(TutorialManager.Instance());
		Assert.False(TutorialManager.IS_TUTORIAL);
		Assert.Null(ClicToPlay.Instance().GetComponent<Mode>());
		int days = EndlessOverState.DAYS;
		Player.Key("Space"); // a game like any other now
		Assert.Equal(days + 1, EndlessOverState.DAYS);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void OnDesktopTheBoardCoverComesBackAtTheNextOKStep()
	{
		StartTutorial(true);
		SpriteRenderer cover = GameObject.Find("CacheTutorial").GetComponent<SpriteRenderer>();
		OK(); OK(); OK();
		TutoTravel(); // t4 and t5 act on the board: the cover fades out; t6 is an OK step
		Assert.Equal(6, TutorialManager.Instance().currentTuto);
		Assert.True(cover.enabled);
		Assert.Equal(1f, cover.color.a, 2);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void CheatWinOnCAndSaveResetOnR()
	{
		TestGame.Boot("MainMenu", cheat: true);
		PlayerPrefs.SetInt("IS_GAME_SAVED", 1);
		PlayerPrefs.SetInt("S_DAYS", 9);
		EngineHost.Play(1f);
		Assert.Equal(50, PlayerPrefs.GetInt("UNLOCK"));
		Assert.NotNull(Player.Find("cont"));
		Player.Key("R");
		Assert.Equal("MainMenu", EngineHost.SceneName);
		Assert.False(PlayerPrefs.HasKey("S_DAYS"));
		Assert.Null(GameObject.Find("cont"));
		Assert.Equal(50, PlayerPrefs.GetInt("UNLOCK"));

		GLOBALS.SCENARIO = string.Empty;
		EngineHost.LoadScene("GameMobile");
		EngineHost.Play(1f);
		Player.Click("ok");
		Player.Key("C");
		EngineHost.Play(4f);
		Assert.Equal("GameOverState", EngineHost.SceneName);
		Assert.True(GameoverState.WIN);
		Assert.Equal("YOU CHEATED. CHEATER.", GameoverState.WHY);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void ScreenEffectsRunThroughTravelFrostAndDamage()
	{
		StartDesktop(() => { EventDeck.Instance().CARDS.Insert(0, Event(EVENTS.rowIds.stone)); EventDeck.Instance().CARDS.Insert(1, Event(EVENTS.rowIds.stone)); });
		Deal(R("M"), R("P"), R("S"), R("S"), R("M"));
		Bloom bloom = Camera.main.GetComponent<Bloom>();
		float bloomBefore = bloom.bloomIntensity;
		Region().GetComponent<PlaceCard>().Info.Needed = new int[3];
		Player.Click("TravelButton");
		EngineHost.Play(2f);
		for (int i = 0; i < 7; i++)
		{
			if (ClicToPlay.Instance().GetComponent<RemoveActionsMode>() != null)
				Click(ActionOffer.Instance().ACTIONS[0]);
			Player.Key("Space");
		}
		EngineHost.Play(1f);
		Assert.Equal(1, Frost.Instance().TIME_BEFORE_FROST);
		Assert.NotEqual(bloomBefore, bloom.bloomIntensity);
		Assert.True(GameObject.Find("Frost").transform.Find("FX").GetComponent<Gribouille>().Active);
		Assert.Equal(0.9f, GameObject.Find("SND_FrostNappe").GetComponent<AudioSource>().volume, 2);
		Assert.Equal(0.35f, Camera.main.GetComponent<VignetteAndChromaticAberration>().blur, 2);
		Assert.Equal(0.875f, GameObject.Find("overlay_frost").GetComponent<SpriteRenderer>().color.a, 2);
		CardEffectManager.ApplyEffect("D", 1);
		EngineHost.Play(0.5f);
		Assert.True(Object.FindObjectOfType<UseCursor>().GetComponent<SpriteRenderer>().enabled);
		// The damage's target glows (desktop only).
		Assert.True(GameObject.Find("Health").transform.Find("glow").GetComponent<Renderer>().material.GetFloat("_Glow") > 0.4f);
		EngineHost.MoveMouse(Player.Aim("Health"));
		EngineHost.Press(0);
		EngineHost.Frame();
		EngineHost.Release(0);
		EngineHost.Play(0.2f);
		ScreenOverlay flash = Object.FindObjectOfType<ScreenOverlay>();
		Assert.True(flash.intensity > 0.5f); // the damage flash, then back to none
		EngineHost.Play(1f);
		Assert.Equal(0f, flash.intensity, 2);
		Assert.Equal(3, Health.Instance().HP);
		Assert.False(Object.FindObjectOfType<UseCursor>().GetComponent<SpriteRenderer>().enabled);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void TheEffectsOfLossHealActivationAndHitRunTheirScripts()
	{
		StartGame(() => EventDeck.Instance().CARDS.Insert(0, Event(EVENTS.rowIds.wolf)));
		Deal(Idea("Bandage", "S", 1, "F", "PV", 1), Idea("Spear", "E", 1), R("M"), R("F"));
		HashSet<string> seen = new HashSet<string>();
		Action look = () => seen.UnionWith(Object.FindObjectsOfType<MonoBehaviour>().Select(b => b.name + " " + b.GetType().Name));
		Action<Vector3> tap = at =>
		{
			EngineHost.MoveMouse(Camera.main.WorldToScreenPoint(at));
			EngineHost.Press(0);
			EngineHost.Frame();
			EngineHost.Release(0);
			look();
			EngineHost.Play(1f);
		};
		Hand.Instance().KillCardIfPossible("M"); // a card lost, a fatigue removed
		Hand.Instance().KillCardIfPossible("F");
		look();
		tap(HandCard("Bandage").transform.TransformPoint(new Vector3(0, -0.8f, 0))); // a paid activation that heals
		Click(HandCard("Spear"));
		tap(EventCardObject().transform.position); // a hit on the event
		EngineHost.Play(1f);
		Assert.Subset(seen, new HashSet<string> { "RedBar(Clone) RedBarPunch", "FX_GribouilleRed(Clone) Gribouille", "FX_GribouilleBlue(Clone) Gribouille",
		                                          "FX_Travel(Clone) TrailExplosion", "FX_HIT(Clone) FadeFrom", "HealFx(Clone) DestroyOnMinimumQuality" });
		Assert.Empty(EngineHost.Errors);
	}

	// ---- the rules they rest on ----

	[Fact]
	public void ATutorialStepIsDoneOnlyByItsOwnValidation()
	{
		StartTutorial();
		OK(); OK(); OK();
		TutorialManager tuto = TutorialManager.Instance();
		Assert.Equal("fulfill", tuto.currentTutoValidation);
		TutorialManager.TUTORIAL_DONE("travel"); // another step's report
		tuto.TutorialDone(3); // a late report of the step before
		TutorialManager.RegionDone(); // no region count on this step
		Assert.Equal(4, tuto.currentTuto);
		Region().GetComponent<PlaceCard>().Info.Needed = new[] { 1, 0, 0 };
		Click(HandCard("M"));
		Click(Region());
		Assert.Equal(5, tuto.currentTuto);
		Assert.Equal("travel", tuto.currentTutoValidation);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void RemovingIdeasGoesOnUntilTheOfferIsBackToFive()
	{
		StartGame(() => EventDeck.Instance().CARDS.Insert(0, Event(EVENTS.rowIds.stone)));
		Deal(Idea("Council", "A", 5), R("M"));
		Click(HandCard("Council")); // five more ideas: seven on offer
		Assert.Equal(7, ActionOffer.Instance().ACTIONS.Count);
		Click(HandCard("M")); // not an idea on offer
		Click(ActionOffer.Instance().ACTIONS[0]);
		Assert.Equal(6, ActionOffer.Instance().ACTIONS.Count);
		Assert.NotNull(ClicToPlay.Instance().GetComponent<RemoveActionsMode>());
		Click(ActionOffer.Instance().ACTIONS[0]);
		Assert.Equal(ActionOffer.MAX_ACTION, ActionOffer.Instance().ACTIONS.Count);
		Assert.Null(ClicToPlay.Instance().GetComponent<RemoveActionsMode>());
		Click(ActionOffer.Instance().ACTIONS[0]); // now a click on an idea buys it again
		Assert.NotNull(ClicToPlay.Instance().GetComponent<PaymentMode>());
		Assert.Equal(2, ActionDiscard.Instance().DISCARDED.Count);
		Assert.Empty(EngineHost.Errors);
	}

	// ---- helpers ----

	/// <summary>A plain game on desktop (the scene named Game).</summary>
	static void StartDesktop(Action setup = null)
	{
		TestGame.Boot("Splash", desktop: true);
		GLOBALS.SCENARIO = string.Empty;
		EngineHost.LoadScene("Game");
		GLOBALS.EVENT_JOKERS = 0;
		setup?.Invoke();
		EngineHost.Play(1f);
	}

	/// <summary>The main menu's Tutorial item.</summary>
	static void StartTutorial(bool desktop = false)
	{
		TestGame.Boot("MainMenu", desktop);
		EngineHost.Play(1f);
		Player.Click("tutorial");
		EngineHost.Play(3f);
	}

	static void OK() { Player.Click("OK"); }

	/// <summary>The tutorial's latest text, unwrapped.</summary>
	static string TutoText()
	{
		GameObject text = Object.FindObjectsOfType<LocText>().Last(t => t.name.StartsWith("TUTO_FloatingText")).gameObject;
		return text.GetComponent<TextMesh>().text.Replace("\n", " ");
	}

	/// <summary>Fills the region with one survivor and travels. A wolf's damage is taken on the
	/// health, except where the tutorial's step is about that damage.</summary>
	static void TutoTravel()
	{
		Region().GetComponent<PlaceCard>().Info.Needed = new[] { 0, 0, 1 };
		Hand.Instance().AddCardFromInfo(new CardInfo("S", "S9"), new Vector3(0, 0, -1));
		EngineHost.Play(1f);
		Click(Hand.Instance().CARDS.Last());
		Click(Region());
		Player.Click("TravelButton");
		EngineHost.Play(4f); // the new hand is dealt a card each half second
		string step = TutorialManager.Instance().currentTutoValidation;
		if (ClicToPlay.Instance().GetComponent<UseResourceMode>() != null && step != "damage" && step != "sacrifice")
			Player.Click("Health");
	}

	static string Seq<T>(List<T> l) { return l == null || l.Count == 0 ? "-" : string.Join(",", l); }

	static string CardText(CardInfo c)
	{
		return string.Join("/", c.Name, c.ID, c.IsResource, c.BuyCost, c.InitBuyCost, Seq(c.BuyCostRemoval), Seq(c.initBCRemoval), Seq(c.Effect),
		                   Seq(c.EffectValue), c.ActivationCost, c.ActivationRemoval, Seq(c.ActivationEffect), Seq(c.ActivationValues));
	}

	static string EventText(EventCardInfo e)
	{
		return string.Join("/", e.Name, e.IlluID, Seq(e.Cost), Seq(e.CostRemoval), Seq(e.InitCost), Seq(e.Effect), Seq(e.EffectValue), e.Type, e.Special, e.Subtype);
	}

	static string PlaceText(PlaceCardInfo p)
	{
		return string.Join("/", p.Name, p.ID, string.Join(",", p.Needed), string.Join(",", p.initNeeded), p.IsLegendary, p.Special, p.SpecialValue);
	}

	static string Cards(IEnumerable<CardInfo> cards) { return string.Join(" ", cards.Select(CardText)); }
	static string Cards(IEnumerable<GameObject> cards) { return Cards(cards.Select(c => c.GetComponent<Card>().Info)); }

	/// <summary>What a continued game must bring back: every deck SAVE_ALL saves, card by card and
	/// field by field, the cards shown on the board, health, frost and day.</summary>
	static string GameState()
	{
		return string.Join("\n", string.Join(" ", PlaceDeck.Instance().CARDS.Select(PlaceText)), string.Join(" ", PlaceDiscard.Instance().DISCARDED.Select(PlaceText)),
			PlaceText(CurrentPlace.Instance().Info), PlaceText(Region().GetComponent<PlaceCard>().Info), Cards(PlaceLockedResources.Instance().LOCKED),
			Cards(PlayerDeck.Instance().CARDS), Cards(Hand.Instance().CARDS), Cards(DiscardPile.Instance().DISCARDED), Cards(ActionDeck.Instance().CARDS),
			Cards(ActionDiscard.Instance().DISCARDED), Cards(ActionOffer.Instance().ACTIONS), string.Join(" ", EventDeck.Instance().CARDS.Select(EventText)),
			string.Join(" ", EventDiscard.Instance().DISCARDED.Select(EventText)), EventText(CurrentEvent.Instance().Info),
			EventText(EventCardObject().GetComponent<EventCard>().Info), Health.Instance().HP, Frost.Instance().TIME_BEFORE_FROST, EndlessOverState.DAYS,
			GameObject.Find("DayText").GetComponent<TextMesh>().text);
	}
}
