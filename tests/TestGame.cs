using Host;
using UnityEngine;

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
}
