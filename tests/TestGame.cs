using System;
using System.Collections.Generic;
using System.Linq;
using Google2u;
using Host;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>Starts a test from a known state: the game's statics as at launch, then the host's boot.</summary>
static class TestGame
{
	public static void Boot(string scene, bool desktop = false, bool steam = false, bool demo = false, bool cheat = false)
	{
		GLOBALS.DOUBLETOUCH = GLOBALS.ENDLESS = GLOBALS.LOADED_GAME = GLOBALS.USE_STOCK = false;
		GLOBALS.EXITING_STATE = GLOBALS.NIGHT_MODE = false;
		GLOBALS.EVENT_JOKERS = 0;
		GLOBALS.SCENARIO = "Leader";
		GLOBALS.PLACES_COUNT = 20;
		GLOBALS.LEGENDS_COUNT = GLOBALS.PET_COUNT = 1;
		GLOBALS.CURRENT_LANG = string.Empty;
		GLOBALS.DIFF_FACTOR = 1f;
		TutorialManager.IS_TUTORIAL = TutorialManager.IS_EVENT_OK = TutorialManager.IS_ACTION_OK = false;
		ObjectiveDeck.CURRENT_DIFFICULTY = null;
		ObjectiveDeck.OBJECTIVE_COUNT = 0;
		ObjectiveDeck.VERY_EASY = true;
		CharacterManager.SELECTED_CHARACTER = null;
		EndlessOverState.DAYS = EndlessOverState.PLACES = 0;
		GameoverState.SEMI_WIN = GameoverState.WIN = false;
		GameoverState.WHY = "LOSE";
		TemperatureManager.TEMPERATURE = 0;
		Frost.SAW_THE_FROST = false;
		ScenarioManager.PRIEST_PLACES = 5;
		ScenarioManager.TRACKER_KILLED_NMI = ScenarioManager.TRACKER_FOUND_PLACE = false;
		FadeToWhite.IS_FADING = false;
		CharacterSelection.STARTING_CARD = 0;
		SoundManager.MusicVolume = SoundManager.SFXVolume = 0.9f;
		Program.Boot(scene, null, desktop, steam, demo, cheat);
	}

	// ---- shared setup: the decks and the hand a test needs, instead of a shuffle ----

	/// <summary>A plain game (no scenario, very easy, no event jokers). setup runs once every script
	/// is awake, before the first Start: the place to stack a deck.</summary>
	public static void StartGame(Action setup = null)
	{
		TestGame.Boot("Splash");
		GLOBALS.SCENARIO = string.Empty;
		EngineHost.LoadScene("GameMobile");
		GLOBALS.EVENT_JOKERS = 0;
		setup?.Invoke();
		EngineHost.Play(1f);
	}

	/// <summary>A scenario game with its popup closed: the deck check is open, Deal deals.</summary>
	public static void StartScenario(string scenario)
	{
		Boot("Splash");
		GLOBALS.SCENARIO = scenario;
		EngineHost.LoadScene("GameMobile");
		EngineHost.Play(1f);
		Player.Click("ok");
	}

	/// <summary>Stacks the player deck and closes the deck check, which deals the hand from its top.</summary>
	public static void Deal(params CardInfo[] cards)
	{
		PlayerDeck.Instance().CARDS = new List<CardInfo>(cards);
		Player.Click("ok");
		EngineHost.Play(1f);
	}

	/// <summary>Quits (which saves), starts the host again with the same --prefs and continues from the menu.</summary>
	public static void QuitAndContinue(string prefs)
	{
		EngineHost.Quit();
		Boot("Splash");
		PlayerPrefs.FilePath = prefs;
		EngineHost.LoadScene("MainMenu");
		EngineHost.Play(1f);
		Player.Click("cont");
		EngineHost.Play(3f);
	}

	public static CardInfo R(string name) { return new CardInfo(name, name); }

	public static CardInfo Idea(string name, string effect, int value, string actCost = "", string actEffect = null, int actValue = 1)
	{
		return new CardInfo(name, name, false, string.Empty, null, new List<string> { effect }, new List<int> { value },
		                    actCost, false, actEffect == null ? null : new List<string> { actEffect }, new List<int> { actValue });
	}

	public static EventCardInfo Event(EVENTS.rowIds id)
	{
		EVENTSRow r = EVENTS.Instance.GetRow(id);
		return new EventCardInfo(r._name, r._illuID, r._cost, r._costremoval, r._effect, r._effectvalue, r._type, r._special, r._subtype);
	}

	public static GameObject HandCard(string name) { return Hand.Instance().CARDS.First(c => c.GetComponent<Card>().Info.Name == name); }
	public static List<string> HandNames() { return Hand.Instance().CARDS.Select(c => c.GetComponent<Card>().Info.Name).ToList(); }
	public static GameObject Region() { return Object.FindObjectOfType<PlaceCard>().gameObject; }
	public static GameObject EventCardObject() { return Object.FindObjectOfType<EventCard>().gameObject; }
	public static string Index(GameObject go) { return Player.Visible().IndexOf(go).ToString(); }
	public static void Click(GameObject go) { Player.Click(Index(go)); }

	/// <summary>A click on a point of the board rather than on an object's centre.</summary>
	public static void ClickAt(Vector3 world)
	{
		EngineHost.MoveMouse(Camera.main.WorldToScreenPoint(world));
		EngineHost.Press(0);
		EngineHost.Frame();
		EngineHost.Release(0);
		EngineHost.Play(1f);
	}

}
