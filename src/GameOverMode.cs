/*
 * Runs the end-of-game sequence. Start slows time, fades to white, clears the saved-game flag and
 * plays the win or lose sound. Update then counts down a fixed number of frames while the base
 * Mode input handling keeps running. When the count reaches zero it awards Steam achievements,
 * restores normal time and loads the next scene. GameoverState.WIN steers the sound, the
 * achievements and the scene choice alike.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOverMode : Mode {

    /// <summary>
    /// Counted in Update calls, not seconds, so it lasts 180 frames whatever Time.timeScale is set
    /// to.
    /// </summary>
    float timer = 3 * 60;

    protected override void Start() 
    {
        Time.timeScale = 0.2f;
        FadeToWhite.FADE_TO_STATE(string.Empty, 2.0f);
        GLOBALS.EXITING_STATE = true;
        // Zeroing this key marks that there is no saved game to resume once the game has ended.
        PlayerPrefs.SetInt("IS_GAME_SAVED", 0);

        if (GameoverState.WIN)
            SoundManager.SPlaySound("win", 1, false);
        else
            SoundManager.SPlaySound("lose", 1, false);
    }

    protected override void Update() 
    {
        // One frame per call. Time.timeScale scales deltaTime and physics, not how often Update
        // runs, so the 0.2 slowdown does not lengthen the wait.
        timer--;

        if (timer <= 0) 
        {
            // Runs before the scene load so the achievement checks still see the ended game's
            // deck, hand, discard pile and health.
            CheckAchievements();
            Time.timeScale = 1;
            GLOBALS.EXITING_STATE = false;
            string next_scene = string.Empty;
            // Empty scenario in endless play goes to EndlessOverState. Empty scenario otherwise,
            // or any loss, goes to GameOverState. Only a won named scenario reaches Outro, so a
            // lost scenario gives GameOverState even when ENDLESS is set.
            if (GLOBALS.SCENARIO == string.Empty && GLOBALS.ENDLESS)
                next_scene = "EndlessOverState";
            else if (GLOBALS.SCENARIO == string.Empty || !GameoverState.WIN)
                next_scene = "GameOverState";
            else
                next_scene = "Outro";
            SceneManager.LoadScene(next_scene);
            // Skipping base.Update here means no mouse input is handled on the frame that starts
            // the scene load.
            return;
        }

        base.Update();
    }

    void CheckAchievements()
    {
        // Achievements are granted only in Steam builds, outside the tutorial, and only on a win.
        if (!GLOBALS.IS_STEAM)
            return;

        if (TutorialManager.IS_TUTORIAL)
            return;

        if (GameoverState.WIN)
        {
            //Win the game
            SteamHandler.GetAchievement("WINGAME");

            //Difficulty-based win
            int diff = Mathf.FloorToInt(GLOBALS.DIFF_FACTOR);
            // VERY_EASY wins over the computed tier. Otherwise DIFF_FACTOR is floored, so 2.7
            // gives 2 and WINMED, and anything from 4 up gives WINIMPOSSIBLE.
            if (ObjectiveDeck.VERY_EASY || diff <= 1)
                SteamHandler.GetAchievement("WINEASY");
            else if (diff == 2)
                SteamHandler.GetAchievement("WINMED");
            else if (diff == 3)
                SteamHandler.GetAchievement("WINHARD");
            else
                SteamHandler.GetAchievement("WINIMPOSSIBLE");

            //Win for each scenario
            if (GLOBALS.SCENARIO == "Hunter")
                SteamHandler.GetAchievement("WINHUNTER");

            // Each check compares the same SCENARIO string, so at most one scenario achievement is
            // granted per game.
            if (GLOBALS.SCENARIO == "Leader")
                SteamHandler.GetAchievement("WINLEADER");

            if (GLOBALS.SCENARIO == "Tracker")
                SteamHandler.GetAchievement("WINTRACKER");

            if (GLOBALS.SCENARIO == "Meditator")
                SteamHandler.GetAchievement("WINMEDI");

            if (GLOBALS.SCENARIO == "Priest")
                SteamHandler.GetAchievement("WINPRIEST");

            if (GLOBALS.SCENARIO == "Frigo") 
                SteamHandler.GetAchievement("WINFRIGO");

            if (GLOBALS.SCENARIO == "Skeptic")
                SteamHandler.GetAchievement("WINSKEPTIC");

            if (GLOBALS.SCENARIO == "Recruiter") 
                SteamHandler.GetAchievement("WINRECRUITER");

            if (GLOBALS.SCENARIO == "Guide") 
                SteamHandler.GetAchievement("WINGUIDE");


            //Extra conditions
            if (ObjectiveDeck.CURRENT_DIFFICULTY == "medium" && ObjectiveDeck.OBJECTIVE_COUNT == 0)
                SteamHandler.GetAchievement("NOREFUGE");

            //NOONE - no S anywhere
            if (PlayerDeck.Instance().GetResourceCount("S") == 0 && Hand.Instance().GetResourceCount("S") == 0 && DiscardPile.Instance().GetResourceCount("S") == 0)
                SteamHandler.GetAchievement("NOONE");

            //NOIDEA - no idea anywhere
            if (!PlayerDeck.Instance().IsThereAnIdea() && !Hand.Instance().IsThereAnIdea() && !DiscardPile.Instance().IsThereAnIdea())
                SteamHandler.GetAchievement("NOIDEA");

            //FROSTCLOSE
            if (Frost.SAW_THE_FROST == true)
                SteamHandler.GetAchievement("FROSTCLOSE");

            //HP == 1
            if (Health.Instance().HP == 1)
                SteamHandler.GetAchievement("ONEHP");

            //NOFATIGUE
            if (PlayerDeck.Instance().GetFatigueCount() == 0 && Hand.Instance().GetFatigueCount() == 0 && DiscardPile.Instance().GetFatigueCount() == 0)
                SteamHandler.GetAchievement("NOFATIGUE");
        }
    }
}
