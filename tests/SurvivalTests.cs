using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google2u;
using Host;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using static TestGame;

/// <summary>What ends a game (frost, health, terror, objectives, each scenario's goal) and the
/// character powers, played through the host's game scene with the player's input.</summary>
public class SurvivalTests
{
	/// <summary>A custom game with this many objectives (1 medium, 2 hard): its two goal cards set,
	/// its popup closed, the deck check open.</summary>
	static void StartObjectives(int count, ObjectiveInfo first, ObjectiveInfo second)
	{
		Boot("Splash");
		GLOBALS.SCENARIO = string.Empty;
		ObjectiveDeck.VERY_EASY = false;
		ObjectiveDeck.OBJECTIVE_COUNT = count;
		EngineHost.LoadScene("GameMobile");
		GameObject.Find("OBJ1").GetComponent<ObjectiveCard>().Init(first);
		GameObject.Find("OBJ2").GetComponent<ObjectiveCard>().Init(second);
		EngineHost.Play(1f);
		Player.Click("ok");
	}

	static CardInfo Pet(string name) { return Idea(name, "pet", 1); }

	/// <summary>The cards a scenario needs, one letter each: p a pet, f the Leader's family (F0, F1...),
	/// else that resource.</summary>
	static CardInfo[] Owned(string owned)
	{
		return owned.Select((c, i) => c == 'p' ? Pet("Pet" + i) : c == 'f' ? new CardInfo("S", "F" + i) : R(c.ToString())).ToArray();
	}

	/// <summary>Completes the region and travels on to the next.</summary>
	static void Leave()
	{
		CurrentPlace.Instance().Info.Needed = new int[3];
		Player.Click("TravelButton");
		EngineHost.Play(2f);
	}

	/// <summary>With the region deck empty, the next region is the Refuge.</summary>
	static void TravelToTheRefuge()
	{
		PlaceDeck.Instance().CARDS.Clear();
		Leave();
		EngineHost.Play(3f);
	}

	/// <summary>Skeptic: the Wall comes next and is passed; the regions left behind make a new deck.</summary>
	static void PassTheWall()
	{
		PlaceCardInfo left = CurrentPlace.Instance().Info;
		PlaceCardInfo wall = PlaceDeck.Instance().CARDS.Single(p => p.ID == "thewall");
		PlaceDeck.Instance().CARDS = new List<PlaceCardInfo> { wall };
		CurrentPlace.Instance().ReplacePlace();
		CurrentEvent.Instance().DrawNewEvent(Event(EVENTS.rowIds.sanctuary)); // nothing strikes on leaving
		Leave();
		Assert.Same(left, CurrentPlace.Instance().Info);
	}

	static string Shown(string name) { return Player.TextOf(GameObject.Find(name)); }

	// ---- what the player does ----

	[Fact]
	public void WeatherSetsTheHandSizeAndTheFrostEndsTheGame()
	{
		StartGame(() => EventDeck.Instance().CARDS.Insert(0, Event(EVENTS.rowIds.blizzard)));
		Deal(R("M"), R("P"), R("S"), R("S"), R("M"));
		Assert.Equal(-2, TemperatureManager.TEMPERATURE);
		Assert.Equal("3", Shown("dcount"));
		Assert.Equal(new[] { "M", "P", "S" }, HandNames());
		Frost.Instance().AffectFrost(-6);
		Player.Key("Space");
		Assert.Equal(1, Frost.Instance().TIME_BEFORE_FROST);
		Assert.True(Frost.SAW_THE_FROST);
		Assert.Equal("GameMobile", EngineHost.SceneName);
		Player.Key("Space");
		EngineHost.Play(4f);
		Assert.Equal("GameOverState", EngineHost.SceneName);
		Assert.Equal("YOU LOSE. THE FROST TOOK YOU.", Shown("expla"));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void DamageTakesASurvivorAPetOrHealthAndDeathEndsTheGame()
	{
		StartGame(() => EventDeck.Instance().CARDS.Insert(0, Event(EVENTS.rowIds.wolfpack)));
		Deal(R("M"), R("M"), R("M"), R("M"), R("M"), R("S"), R("S"), R("P"), R("P"), R("P"), Pet("Dog"), R("M"), R("M"), R("M"), R("M"));
		Player.Key("Space"); // the Wolf Pack strikes at every new turn: a survivor dies instead
		Click(HandCard("S"));
		Assert.Equal(new[] { "S", "P", "P", "P" }, HandNames());
		Assert.Equal(4, Health.Instance().HP);
		Player.Key("Space");
		Click(HandCard("Dog"));
		Assert.Equal(new[] { "S", "Dog" }, ResourcesDiscard.Instance().DISCARDED.Select(c => c.Name));
		Player.Key("Space");
		Player.Click("Health");
		Assert.Equal("3", Shown("HP"));
		Health.Instance().AffectHP(-2);
		Player.Key("Space");
		Player.Click("Health");
		EngineHost.Play(4f);
		Assert.Equal("YOU LOSE. YOU DIED.", Shown("expla"));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void AThirdTerrorInHandLosesTheGame()
	{
		StartGame(() => ResourceDeck.Instance().CARDS.Insert(0, R("T")));
		Deal(R("T"), R("T"), R("S"), R("M"));
		EngineHost.Play(1f);
		Assert.Null(Object.FindObjectOfType<GameOverMode>());
		Click(HandCard("S"));
		Click(GameObject.Find("ResourceDeck"));
		Assert.Equal(3, HandNames().Count(n => n == "T"));
		EngineHost.Play(4f);
		Assert.Equal("GameOverState", EngineHost.SceneName);
		Assert.Equal("YOU LOSE. TERROR WAS TOO STRONG.", Shown("expla"));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void HardObjectivesValidatedOneByOneWinTheGame()
	{
		StartObjectives(2, new ObjectiveInfo("Farm", "", "P", 2, true), new ObjectiveInfo("Fight", "", "K", 1, false));
		Assert.Equal("hard", ObjectiveDeck.CURRENT_DIFFICULTY);
		Deal(R("P"), R("P"), Idea("Spear", "E", 1), R("S"));
		CurrentEvent.Instance().DrawNewEvent(Event(EVENTS.rowIds.wolf));
		Click(HandCard("P"));
		Click(GameObject.Find("OBJ1"));
		Assert.Equal("1", Player.TextOf(GameObject.Find("OBJ1").transform.Find("count").gameObject));
		Click(HandCard("P"));
		Click(GameObject.Find("OBJ1"));
		Assert.Equal("Objectives: 1", Shown("ObjCount"));
		Assert.Equal(new[] { "P", "P" }, ResourcesDiscard.Instance().DISCARDED.Select(c => c.Name));
		Assert.Null(Object.FindObjectOfType<GameOverMode>());
		Click(HandCard("Spear"));
		Click(EventCardObject());
		Assert.Equal("Objectives: 0", Shown("ObjCount"));
		EngineHost.Play(4f);
		Assert.Equal("YOU WIN. YOU COMPLETED OBJECTIVES.", Shown("expla"));
		Assert.Equal(15, PlayerPrefs.GetInt("MODE_UNLOCK"));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void GoalsCountedAgainAfterContinue()
	{
		string prefs = Path.Combine(Path.GetTempPath(), "goals-save-" + Guid.NewGuid() + ".txt");
		StartObjectives(1, new ObjectiveInfo("Fire", "", "fire", 1, false), new ObjectiveInfo("Pet", "", "pet", 1, false));
		PlayerPrefs.FilePath = prefs;
		Deal(R("M"));
		QuitAndContinue(prefs);
		Assert.Equal("Objectives: 1", Shown("ObjCount"));
		File.Delete(prefs);
	}

	/// <summary>The scenarios won at the Refuge, with what each must bring there: the Leader's family
	/// (f), the Recruiter's ten survivors, the Guide's four pets (p), the Skeptic the Wall passed.</summary>
	[Theory]
	[InlineData("Leader", "fff")]
	[InlineData("Recruiter", "SSSSSSSSSS")]
	[InlineData("Guide", "pppp")]
	[InlineData("Skeptic", "M")]
	public void ScenariosWonAtTheRefugeWithTheirGoal(string scenario, string owned)
	{
		StartScenario(scenario);
		Deal(Owned(owned));
		if (scenario == "Skeptic")
			PassTheWall();
		TravelToTheRefuge();
		Assert.True(GameoverState.WIN);
		Assert.Equal("Outro", EngineHost.SceneName);
		Assert.Empty(EngineHost.Errors);
	}

	/// <summary>The scenarios won on the way: the Bear God killed, the 50th travel, the 5th legendary
	/// region left at the highest heat, the 10th day at the lowest.</summary>
	[Theory]
	[InlineData("Hunter")]
	[InlineData("Meditator")]
	[InlineData("Priest")]
	[InlineData("Frigo")]
	public void ScenariosWonOnTheWay(string scenario)
	{
		StartScenario(scenario);
		Deal(Idea("Axe", "E", 6), R("M"));
		CurrentEvent.Instance().DrawNewEvent(Event(EVENTS.rowIds.sanctuary)); // nothing strikes on leaving
		switch (scenario)
		{
			case "Hunter":
				CurrentEvent.Instance().DrawNewEvent(EventDeck.Instance().CARDS.Single(e => e.IlluID == "beargod"));
				Click(HandCard("Axe"));
				Click(EventCardObject());
				break;
			case "Meditator":
				Assert.Null(Frost.Instance());
				EndlessOverState.PLACES = 49;
				Leave();
				break;
			case "Priest":
				Assert.Equal(1, TemperatureManager.TEMPERATURE);
				ScenarioManager.PRIEST_PLACES = 1;
				CurrentPlace.Instance().Info.IsLegendary = true;
				Leave(); // not at the highest heat: not counted
				Assert.False(GameoverState.WIN);
				CurrentPlace.Instance().Info.IsLegendary = true;
				TemperatureManager.Instance().AffectTemperature(8);
				Leave();
				break;
			case "Frigo":
				TemperatureManager.Instance().AffectTemperature(-4);
				Object.FindObjectOfType<DayText>().UpdateText(8); // eight cold days behind
				Player.Key("Space");
				Assert.False(GameoverState.WIN);
				Player.Key("Space");
				break;
		}
		EngineHost.Play(4f);
		Assert.True(GameoverState.WIN);
		Assert.Equal("Outro", EngineHost.SceneName);
		Assert.Empty(EngineHost.Errors);
	}

	/// <summary>A continued game shows what it showed when it was saved: the Priest's hand size, the
	/// Frigo's day (which counts only at the lowest temperature).</summary>
	[Theory]
	[InlineData("Priest", "dcount")]
	[InlineData("Frigo", "DayText")]
	public void AScenarioGameContinuesAsItWasSaved(string scenario, string counter)
	{
		string prefs = Path.Combine(Path.GetTempPath(), scenario + "-save-" + Guid.NewGuid() + ".txt");
		StartScenario(scenario);
		PlayerPrefs.FilePath = prefs;
		Deal(R("M"));
		string shown = Shown(counter);
		QuitAndContinue(prefs);
		Assert.Equal(shown, Shown(counter));
		File.Delete(prefs);
	}

	[Fact]
	public void PowersArePaidWithAPetOrAClick()
	{
		StartScenario("Guide");
		Deal(Pet("Cat"), R("M"), R("S"));
		ResourceDeck.Instance().CARDS.Insert(0, R("P"));
		Click(HandCard("Cat")); // a Guide's pet pays for the power: draw a resource
		Player.Click("Power1");
		Assert.Equal(new[] { "M", "S", "P" }, HandNames());
		Assert.Equal("Cat", DiscardPile.Instance().DISCARDED.Single().GetComponent<Card>().Info.Name);
		Health.Instance().AffectHP(-1);
		Player.Click("Power2"); // a click: without a pet in play it is refused
		Assert.Equal(3, Health.Instance().HP);

		StartScenario("Hunter");
		Deal(R("M"), R("P"));
		CurrentEvent.Instance().DrawNewEvent(Event(EVENTS.rowIds.wolf));
		Player.Click("Power2"); // PV: a weapon, used on the wolf
		Click(EventCardObject());
		Assert.Equal(4, Health.Instance().HP);
		Assert.Null(CurrentEvent.Instance().Info);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void APowerEndsWhenNoCardIsLeftToTakeIt()
	{
		StartScenario("Frigo");
		Deal(R("M"));
		Player.Click("Power1"); // remove 2, with one card in hand
		Click(HandCard("M"));
		Assert.Null(ClicToPlay.Instance().GetComponent<UseResourceMode>());
		StartScenario("Recruiter");
		Deal(R("P"), R("M"));
		Click(HandCard("P"));
		Player.Click("Power1"); // teach, with no survivor in hand
		Assert.Null(ClicToPlay.Instance().GetComponent<UseResourceMode>());
		Assert.Equal(new[] { "M" }, HandNames());
		Assert.Empty(EngineHost.Errors);
	}

	// ---- the rules they rest on ----

	[Fact]
	public void EffectsClampTheTemperatureAndEachEventRebuildsItFromTheBase()
	{
		StartGame();
		Deal(R("M"));
		TemperatureManager.Instance().AffectTemperature(9);
		Assert.Equal("9", Shown("dcount"));
		TemperatureManager.Instance().AffectTemperature(-20);
		Assert.Equal("1", Shown("dcount"));
		Assert.True(TemperatureManager.IsMinTemp());
		// What effects did is gone with the next event: base, its weather and the region's special.
		CurrentPlace.Instance().Info.Special = "tempup";
		CurrentPlace.Instance().Info.SpecialValue = 2;
		CurrentEvent.Instance().DrawNewEvent(Event(EVENTS.rowIds.sun));
		Assert.Equal(3, TemperatureManager.TEMPERATURE);
		Assert.Equal("8", Shown("dcount"));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void FrostStaysOnItsDialAndOnlyTheTutorialIsSparedAtZero()
	{
		Boot("Splash");
		TutorialManager.IS_TUTORIAL = true;
		EngineHost.LoadScene("GameMobile");
		EngineHost.Play(1f);
		Frost.Instance().AffectFrost(-9);
		Assert.Equal(1, Frost.Instance().TIME_BEFORE_FROST);
		Assert.Null(Object.FindObjectOfType<GameOverMode>());

		StartGame();
		Frost.Instance().AffectFrost(5);
		Assert.Equal(8, Frost.Instance().TIME_BEFORE_FROST);
		Frost.Instance().AffectFrost(-9);
		Assert.Equal(0, Frost.Instance().TIME_BEFORE_FROST);
		Assert.NotNull(Object.FindObjectOfType<GameOverMode>());
		Assert.Equal(("YOU LOSE. THE FROST TOOK YOU.", false), (GameoverState.WHY, GameoverState.SEMI_WIN));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void HealthStaysWithinItsMaximumAndDyingLateIsASemiWin()
	{
		StartGame();
		Deal(R("M"));
		Health.Instance().AffectHP(2);
		Assert.Equal("4", Shown("HP"));
		PlaceDeck.Instance().CARDS.RemoveRange(0, 5); // 14 regions left
		Health.Instance().AffectHP(-9);
		Assert.Equal("0", Shown("HP"));
		Assert.True(GameoverState.SEMI_WIN);
		EngineHost.Play(4f);
		Assert.Equal("YOU LOSE. YOU DIED.", Shown("expla"));
		Assert.Equal(1, PlayerPrefs.GetInt("UNLOCK"));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void AGoalTakesOnlyItsOwnCodeAndCountsOnceWhenMet()
	{
		StartObjectives(2, new ObjectiveInfo("Rest", "", "fatigue", 1, false), new ObjectiveInfo("Farm", "", "P", 3, true));
		Deal(R("F"), R("F"), R("M"), R("P"), R("S"));
		Click(HandCard("M"));
		Click(GameObject.Find("OBJ2"));
		Assert.Equal("3", Player.TextOf(GameObject.Find("OBJ2").transform.Find("count").gameObject));
		Player.Click("OBJ2", 1);
		Assert.Contains("M", HandNames());
		Player.Click("RestButton"); // two fatigue removed: the goal asked one, and counts once
		Assert.True(GameObject.Find("OBJ1").GetComponent<ObjectiveCard>().validated);
		Assert.Equal(1, ObjectiveDeck.OBJECTIVE_COUNT);
		Assert.Equal(2, ResourcesDiscard.Instance().DISCARDED.Count(c => c.Name == "F"));
		Assert.Null(Object.FindObjectOfType<GameOverMode>());
		Assert.Empty(EngineHost.Errors);
	}

	/// <summary>At the Refuge an unmet goal loses (a semi-win): objectives left beside the Refuge,
	/// too few survivors or pets, a family member missing. One objective left is the Refuge itself: a win.</summary>
	[Theory]
	[InlineData("", 2, "M", false)]
	[InlineData("", 1, "M", true)]
	[InlineData("Recruiter", 0, "SSSSSSSSS", false)]
	[InlineData("Guide", 0, "ppp", false)]
	[InlineData("Leader", 0, "ff", false)]
	public void TheRefugeIsLostWithAGoalUnmet(string scenario, int objectives, string owned, bool win)
	{
		if (scenario == string.Empty)
			StartObjectives(objectives, new ObjectiveInfo("Fight", "", "K", 10, false), new ObjectiveInfo("Health", "", "HP", 12, false));
		else
			StartScenario(scenario);
		Deal(Owned(owned));
		TravelToTheRefuge();
		Assert.Equal((win, !win), (GameoverState.WIN, GameoverState.SEMI_WIN));
		Assert.Equal("GameOverState", EngineHost.SceneName);
		Assert.Equal(win ? "YOU WIN. YOU COMPLETED OBJECTIVES." : "YOU LOSE. YOU MISSED AT LEAST ONE OBJECTIVE.", Shown("expla"));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void TheLeaderLosesAtOnceWhenAMemberOfTheFamilyDies()
	{
		StartScenario("Leader");
		Deal(new CardInfo("S", "F0"), R("S"), R("M"));
		CardEffectManager.ApplyEffect("D", 1);
		Click(HandCard("S")); // the family member comes first
		Assert.Equal("YOU LOSE. YOU MISSED AT LEAST ONE OBJECTIVE.", GameoverState.WHY);
		EngineHost.Play(4f);
		Assert.Equal("GameOverState", EngineHost.SceneName);
		Assert.Empty(EngineHost.Errors);
	}
}
