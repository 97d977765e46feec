/*
 * Boots the menu and ending scenes one at a time through TestGame.Boot and checks what they show,
 * what they store in PlayerPrefs and GLOBALS, and which scene they move to. Clicks, keys and mouse
 * presses go through Player and EngineHost; EngineHost.Play runs a number of seconds between
 * steps. LastRequestedScene records a scene request while SceneName gives the scene loaded, and
 * the tests check whichever the step leads to. Some tests set PlayerPrefs after Boot and reload
 * the scene with EngineHost.LoadScene so the values are in place when it starts. The two Steam
 * tests point SteamAPI.Folder at a temporary folder, deleted first with its contents, so no file
 * from a previous run is found there.
 */
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Reads the shown text of the object with that name; GameObject.Find returns null when no
	/// active object has the name.
	/// </summary>
	static string Text(string name) { return Player.TextOf(GameObject.Find(name)); }

	[Fact]
	public void SplashClickAsksForTheMainMenu()
	{
		TestGame.Boot("Splash");
		Assert.NotNull(GameObject.Find("FrostTitle"));
		// A click on the title requests MainMenu; only the request is checked, not a load.
		Player.Click("FrostTitle");
		Assert.Equal("MainMenu", EngineHost.LastRequestedScene);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void MainMenuResetsStateShowsUnlockAndCheats()
	{
		TestGame.Boot("MainMenu");
		// These values are set after the first boot and the scene is loaded again, so the menu
		// starts with UNLOCK 3 and ENDLESS set.
		PlayerPrefs.SetInt("UNLOCK", 3);
		GLOBALS.ENDLESS = true;
		EngineHost.LoadScene("MainMenu");
		EngineHost.Play(1);
		// Starting the menu clears ENDLESS and empties SCENARIO.
		Assert.False(GLOBALS.ENDLESS);
		Assert.Equal(string.Empty, GLOBALS.SCENARIO);
		Assert.Equal("3", Text("DisplayUnlockLevel"));
		// At unlock level 3 the scenarios button sits off screen, above y 10, and no cont object
		// exists.
		Assert.True(GameObject.Find("scenarios").transform.position.y > 10);
		Assert.Null(GameObject.Find("cont"));

		// With CHEAT_ON set, the R key deletes ENDLESS_DAYS, sets UNLOCK to 50 and brings the
		// scenarios button to y 0.4.
		GLOBALS.CHEAT_ON = true;
		PlayerPrefs.SetInt("ENDLESS_DAYS", 9);
		Player.Key("R");
		Assert.False(PlayerPrefs.HasKey("ENDLESS_DAYS"));
		Assert.Equal(50, PlayerPrefs.GetInt("UNLOCK"));
		Assert.Equal(0.4f, GameObject.Find("scenarios").transform.position.y, 3);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void OptionsChangeVolumesNightModeDoubleTouchAndLanguage()
	{
		TestGame.Boot("MainMenu", desktop: true);
		// The language is set to EN and the scene reloaded before the options are used.
		PlayerPrefs.SetString("LANGUAGE", "EN");
		EngineHost.LoadScene("MainMenu");
		Player.Key("Escape");
		Player.Click("musicup");
		Player.Click("sfxdown");
		// After musicup the music label reads 100, and sfxdown leaves 0.8 in USER_SFX_VOLUME.
		Assert.Equal("100", Text("musicvolume"));
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("USER_SFX_VOLUME"), 3);
		Player.Click("nightmode");
		Assert.True(GameObject.Find("NightMode").GetComponent<MeshRenderer>().enabled);
		Player.Click("doubletouch");
		Assert.Equal(1, PlayerPrefs.GetInt("DOUBLETOUCH"));
		// Switching the language and leaving the options relabels the classic button, checked
		// after half a second.
		Player.Click("language");
		Player.Click("leave");
		EngineHost.Play(0.5f);
		Assert.Equal("Classique", Text("classic"));

		// A double touch on empty space zooms the camera in.
		EngineHost.MoveMouse(new Vector3(300, 900, 0));
		// Two press-and-release pairs, a frame after each step, make the double touch; the
		// camera's orthographic size ends at 2.7.
		for (int i = 0; i < 2; i++) { EngineHost.Press(0); EngineHost.Frame(); EngineHost.Release(0); EngineHost.Frame(); }
		Assert.Equal(2.7f, Camera.main.orthographicSize);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void CustomGameSetsTheGlobalsAndPlays()
	{
		TestGame.Boot("MainMenu");
		EngineHost.Play(1);
		Player.Click("custom");
		// Each name is clicked once in this order: legends+ twice, objectives+ twice, pets- and
		// distance+.
		foreach (string b in new[] { "legends+", "legends+", "objectives+", "objectives+", "pets-", "distance+" })
			Player.Click(b);
		Assert.Equal(3, GLOBALS.LEGENDS_COUNT);
		Assert.Equal(3, ObjectiveDeck.OBJECTIVE_COUNT);
		Assert.Equal(0, GLOBALS.PET_COUNT);
		Assert.Equal(21, GLOBALS.PLACES_COUNT);
		// With these settings the difficulty label reads Hard; ticking USE_STOCK turns it to Fair.
		Assert.Equal("Hard", Text("difficultyvalue"));
		Player.Click("tick");
		Assert.True(GLOBALS.USE_STOCK);
		Assert.Equal("Fair", Text("difficultyvalue"));
		// Play leaves VERY_EASY false and requests GameMobile.
		Player.Click("play");
		EngineHost.Play(0.5f);
		Assert.False(ObjectiveDeck.VERY_EASY);
		Assert.Equal("GameMobile", EngineHost.LastRequestedScene);
	}

	[Fact]
	public void CustomDistanceStaysAtOrAboveTheLegends()
	{
		TestGame.Boot("MainMenu");
		EngineHost.Play(1);
		Player.Click("custom");
		// The distance value is forced to 2 directly on its CustomMenuItem before the clicks.
		GameObject.Find("distance").GetComponent<CustomMenuItem>().Value = 2;
		foreach (string b in new[] { "distance-", "legends+", "legends+" })
			Player.Click(b);
		// From 2, after distance- and two legends+, the distance ends at 3 both in PLACES_COUNT
		// and in its value label.
		Assert.Equal(3, GLOBALS.PLACES_COUNT);
		Assert.Equal("3", Player.TextOf(GameObject.Find("distance").transform.Find("value").gameObject));
	}

	[Fact]
	public void ScenarioChoicePagesFiveAtATimeAndStartsTheIntro()
	{
		TestGame.Boot("MainMenu");
		PlayerPrefs.SetInt("UNLOCK", 50);
		// With the Leader key at 1, the first CharacterCard found shows its check sprite.
		PlayerPrefs.SetInt("Leader", 1);
		EngineHost.Play(1);
		Player.Click("scenarios");
		// The ids are read in the order FindObjectsOfType returns the buttons, which the asserts
		// take as page order.
		string[] ids = Object.FindObjectsOfType<CharacterButton>().Select(b => b.Id).ToArray();
		Assert.Equal(new[] { "Leader", "Meditator", "Guide", "Hunter", "Tracker" }, ids);
		Assert.True(GameObject.Find("CharacterCard(Clone)").transform.Find("check").GetComponent<SpriteRenderer>().enabled);
		EngineHost.Play(1);
		// NextCard replaces the page with the next five.
		Player.Click("NextCard");
		ids = Object.FindObjectsOfType<CharacterButton>().Select(b => b.Id).ToArray();
		Assert.Equal(new[] { "Priest", "Frigo", "Skeptic", "Recruiter", "WindTracer" }, ids);
		EngineHost.Play(1);
		// Choosing Skeptic stores it as SCENARIO and loads Intro, checked through SceneName rather
		// than a request.
		Player.Click("Skeptic");
		EngineHost.Play(0.5f);
		Assert.Equal("Skeptic", GLOBALS.SCENARIO);
		Assert.Equal("Intro", EngineHost.SceneName);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void ClassicPagesOfferEachUnlockedCharacterOnceThenWrap()
	{
		TestGame.Boot("MainMenu");
		// Six characters are marked in PlayerPrefs; Guy, never set here, still opens the first
		// page.
		foreach (string name in new[] { "Priest", "Frigo", "Skeptic", "Recruiter", "WindTracer", "Author" }) PlayerPrefs.SetInt(name, 1);
		EngineHost.Play(1);
		Player.Click("classic");
		string[] first = { "Guy", "Priest", "Frigo", "Skeptic", "Recruiter" };
		// Five on the first page, the last two on the second, and the third NextCard shows the
		// first page again; NextCard is also clicked after the last check.
		foreach (string[] page in new[] { first, new[] { "WindTracer", "Author" }, first })
		{
			Assert.Equal(page, Object.FindObjectsOfType<CharacterButton>().Select(b => b.Id).ToArray());
			EngineHost.Play(1);
			Player.Click("NextCard");
		}
	}

	[Fact]
	public void CodexPagesIdeasAndEventsAndZooms()
	{
		TestGame.Boot("MainMenu");
		EngineHost.Play(1);
		Player.Click("collection");
		EngineHost.Play(2);
		// The codex opens with 8 Card objects and 6 colliders named CardBack(Clone).
		Assert.Equal(8, Object.FindObjectsOfType<Card>().Length);
		Assert.Equal(6, Object.FindObjectsOfType<BoxCollider>().Count(b => b.name == "CardBack(Clone)"));
		Player.Click("events");
		// The events tab shows 6 EventCard objects, and its next page shows none.
		Assert.Equal(6, Object.FindObjectsOfType<EventCard>().Length);
		Player.Click("next");
		Assert.Empty(Object.FindObjectsOfType<EventCard>());
		Player.Click("ideas");
		// Player.Click with index 1 picks among objects named Card; it adds ZoomOnCardMode to
		// CodexState, and the following click on Card removes it.
		Player.Click("Card", 1);
		Assert.NotNull(GameObject.Find("CodexState").GetComponent<ZoomOnCardMode>());
		Player.Click("Card");
		Assert.Null(GameObject.Find("CodexState").GetComponent<ZoomOnCardMode>());
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void HelpPagesTurnAndClose()
	{
		TestGame.Boot("MainMenu");
		EngineHost.Play(1);
		Player.Click("options");
		Player.Click("instructions");
		// Opening the instructions removes the options menu and shows HelpMenu-1.
		Assert.Null(GameObject.Find("OptionsMenu(Clone)"));
		Assert.NotNull(GameObject.Find("HelpMenu-1(Clone)"));
		Player.Click("nextbtn");
		// The first nextbtn shows the English text of row title0; ten more clicks reach title10,
		// where nextbtn is gone.
		Assert.Equal(Google2u.EXPLANATIONS.Instance.GetRow("title0")._en, Text("desc"));
		for (int page = 1; page <= 10; page++) Player.Click("nextbtn");
		Assert.Equal(Google2u.EXPLANATIONS.Instance.GetRow("title10")._en, Text("desc"));
		Assert.Null(GameObject.Find("nextbtn"));
		// Closing removes the HelpMenuMode and leaves no HelpMenu0 object.
		Player.Click("close");
		Assert.Null(Object.FindObjectOfType<HelpMenuMode>());
		Assert.Null(GameObject.Find("HelpMenu0(Clone)"));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void IntroShowsCaptionsAndEscapeSkipsToTheGame()
	{
		TestGame.Boot("Intro");
		// SCENARIO is set after Boot and before the first second of play.
		GLOBALS.SCENARIO = "Hunter";
		EngineHost.Play(1);
		Assert.NotNull(GameObject.Find("HunterIntro(Clone)"));
		// Newlines in the shown caption become spaces and both sides are trimmed, so the wrapped
		// text compares with the sheet row.
		Assert.Equal(Google2u.SCENES.Instance.GetRow("hunter0")._text.Trim(), Text("text").Replace("\n", " ").Trim());
		// Nine more seconds bring the second caption.
		EngineHost.Play(9);
		Assert.Equal(Google2u.SCENES.Instance.GetRow("hunter1")._text.Trim(), Text("text").Replace("\n", " ").Trim());
		// A click on the caption shows Skip, and Escape then requests GameMobile.
		Player.Click("text");
		Assert.NotNull(GameObject.Find("Skip"));
		Player.Key("Escape");
		EngineHost.Play(0.5f);
		Assert.Equal("GameMobile", EngineHost.LastRequestedScene);
	}

	[Fact]
	public void GameOverShowsTheReasonAndWhatTheProgressUnlocked()
	{
		TestGame.Boot("GameOverState");
		PlayerPrefs.SetInt("UNLOCK", 14);
		// The reason is set to OBJECTIVES, with true as second argument, before the scene's first
		// second runs.
		GameoverState.SET_REASON(GameoverState.GAME_OVER_REASON.OBJECTIVES, true);
		EngineHost.Play(1);
		Assert.Equal("YOU LOSE. YOU MISSED AT LEAST ONE OBJECTIVE.", Text("expla"));
		// The unlock level goes from 14 to 15.
		Assert.Equal(15, PlayerPrefs.GetInt("UNLOCK"));
		// This loss shows no illuWin, one Card, one EventCard and the Guide portrait.
		Assert.Null(GameObject.Find("illuWin"));
		Assert.Single(Object.FindObjectsOfType<Card>());
		Assert.Single(Object.FindObjectsOfType<EventCard>());
		Assert.Equal("Guide", Object.FindObjectOfType<CharacterSelectionImage>().GetComponent<SpriteRenderer>().sprite.name);
		// The first click on the text requests no scene; the second leads to MainMenu.
		Player.Click("expla");
		Assert.Null(EngineHost.LastRequestedScene);
		Player.Click("expla");
		EngineHost.Play(0.5f);
		Assert.Equal("MainMenu", EngineHost.SceneName);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void EndlessOverKeepsTheRecordsAndLeavesOnAKey()
	{
		TestGame.Boot("EndlessOverState");
		PlayerPrefs.SetInt("ENDLESS_DAYS", 12);
		EndlessOverState.DAYS = 8;
		EndlessOverState.PLACES = 5;
		EngineHost.Play(1);
		// DAYS 8 is shown while the stored 12 stays the record shown; the 5 regions are shown and
		// stored in ENDLESS_REGIONS.
		Assert.Equal("8", Text("dayscount"));
		Assert.Equal("12", Text("dayscountmax"));
		Assert.Equal("5", Text("placescountmax"));
		Assert.Equal(5, PlayerPrefs.GetInt("ENDLESS_REGIONS"));
		Player.Key("Space");
		EngineHost.Play(0.5f);
		Assert.Equal("MainMenu", EngineHost.SceneName);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void OutroMarksTheScenarioWonAndKeepsTheBestRun()
	{
		TestGame.Boot("Outro");
		GLOBALS.SCENARIO = "Meditator";
		GameoverState.WIN = true;
		EndlessOverState.DAYS = 30;
		PlayerPrefs.SetInt("Meditator_BESTRUN", 40);
		EngineHost.Play(1);
		// The outro shows the English row MeditatorOutro and the Meditator portrait.
		Assert.Equal(Google2u.LOCALIZATION.Instance.GetRow("MeditatorOutro")._en, Text("text"));
		Assert.Equal("Meditator", GameObject.Find("Portrait").GetComponent<SpriteRenderer>().sprite.name);
		// Winning stores 1 under the scenario's name and shows the unlock object.
		Assert.Equal(1, PlayerPrefs.GetInt("Meditator"));
		Assert.NotNull(GameObject.Find("unlock"));
		// The best run shown is 30 though 40 was stored, so here fewer days make the better run.
		Assert.Equal("30", Text("medbestc"));
		Player.Key("Space");
		EngineHost.Play(0.5f);
		Assert.Equal("MainMenu", EngineHost.SceneName);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void UnlockGoesToTheCloudAndComesBack()
	{
		Steamworks.SteamAPI.Folder = Path.Combine(Path.GetTempPath(), "menutests_cloud");
		if (Directory.Exists(Steamworks.SteamAPI.Folder)) Directory.Delete(Steamworks.SteamAPI.Folder, true);
		TestGame.Boot("GameOverState", steam: true);
		// A win at hard difficulty with UNLOCK 44 is played through the game over scene with steam
		// on.
		PlayerPrefs.SetInt("UNLOCK", 44);
		GameoverState.SET_REASON(GameoverState.GAME_OVER_REASON.WIN);
		ObjectiveDeck.CURRENT_DIFFICULTY = "hard";
		EngineHost.Play(1);
		// Booting the menu again with steam on, the unlock level reads 46 and MODE_UNLOCK 15.
		TestGame.Boot("MainMenu", steam: true);
		EngineHost.Play(1);
		Assert.Equal(46, PlayerPrefs.GetInt("UNLOCK"));
		Assert.Equal(15, PlayerPrefs.GetInt("MODE_UNLOCK"));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void AnEndlessRunOfFortyRegionsGrantsEndless40()
	{
		Steamworks.SteamAPI.Folder = Path.Combine(Path.GetTempPath(), "menutests_endless40");
		if (Directory.Exists(Steamworks.SteamAPI.Folder)) Directory.Delete(Steamworks.SteamAPI.Folder, true);
		TestGame.Boot("MainMenu", steam: true);
		EngineHost.Play(1);
		EndlessOverState.PLACES = 40;
		EngineHost.LoadScene("EndlessOverState");
		EngineHost.Play(1);
		// PLACES is set to 40 before EndlessOverState loads, and the achievement file in the
		// folder must then name ENDLESS40.
		Assert.Contains("ENDLESS40", File.ReadAllText(Path.Combine(Steamworks.SteamAPI.Folder, "achievements.txt")));
	}
}
