/*
 * Sets up and tracks the objectives of a scenario game. Awake loads saved globals, removes the
 * component when no scenario is set, picks the hero, builds the objective card and restores saved
 * variables. On the first Update, secondInit sets up temperature and, for a new game only, inserts
 * scenario cards into the decks and turns on endless mode. Static objective methods share static
 * flags and counters, and each win path ends in WIN_SCENARIO. SaveVariables and LoadVariables
 * persist that state through PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;


public class ScenarioManager : MonoBehaviour
{

    public List<string> Family;
    /// <summary>
    /// Places left for the Priest to complete at maximum temperature. It is reset to 5 for a new
    /// Priest game and read from PlayerPrefs for a loaded one.
    /// </summary>
    public static int PRIEST_PLACES = 5; 
    public static bool TRACKER_KILLED_NMI;
    public static bool TRACKER_FOUND_PLACE;
    /// <summary>
    /// Makes Update run secondInit on the first frame only.
    /// </summary>
    bool init;

    /// <summary>
    /// Searches the scene on every call, so it gives null once Awake has removed the component.
    /// </summary>
    public static ScenarioManager Instance() { return FindObjectOfType<ScenarioManager>(); }

    /// <summary>
    /// Each flag stays true once set, so the win can come from separate calls in either order:
    /// (true,false) and then (false,true) wins on the second call.
    /// </summary>
    public static void COMPLETE_TRACKER_OBJECTIVE(bool killed, bool place)
    {
        if (GLOBALS.SCENARIO == string.Empty) return;
        if (killed) TRACKER_KILLED_NMI = true;
        if (place) TRACKER_FOUND_PLACE = true;
        if (TRACKER_KILLED_NMI && TRACKER_FOUND_PLACE) WIN_SCENARIO();
    }

    /// <summary>
    /// The Tracker needs a kill and a found place. The Hunter wins on any kill. Other scenarios
    /// ignore kills.
    /// </summary>
    public static void COMPLETE_KILL_OBJECTIVE()
    {
        if (GLOBALS.SCENARIO == string.Empty) return;
        if (GLOBALS.SCENARIO == "Tracker") COMPLETE_TRACKER_OBJECTIVE(true, false);
        if (GLOBALS.SCENARIO =="Hunter")
        {
            WIN_SCENARIO();
        }
    }
    public static void WIN_SCENARIO()
    {
        if (GLOBALS.SCENARIO == string.Empty) return;

        // The order matters: the win reason is recorded before the effect plays and before
        // GameOverMode is added to the ClicToPlay object.
        GameoverState.SET_REASON(GameoverState.GAME_OVER_REASON.WIN, false);
        Utils.PlayAppelFxOnPosition(ObjectiveDeck.Instance().transform.position, true);
        ClicToPlay.Instance().gameObject.AddComponent<GameOverMode>();
    }

    /// <summary>
    /// A place counts only at the maximum temperature (4). For example, five completions at 4 take
    /// the counter from 5 to 0 and win. Any other completion only refreshes the deck text.
    /// </summary>
    public static void PRIEST_COMPLETE_PLACE()
    {
        if (TemperatureManager.Instance().IsMaxTemp())
            PRIEST_PLACES--;
        PlaceDeck.Instance().UpdateText();
        if (PRIEST_PLACES <= 0)
            WIN_SCENARIO();
        Debug.Log("Priest Places remaining..." + PRIEST_PLACES);
    }

    public void SaveVariables()
    {
        PlayerPrefs.SetInt("S_TRACKER_KILLED_NMI", TRACKER_KILLED_NMI ? 1 : 0);
        PlayerPrefs.SetInt("S_TRACKER_FOUND_PLACE", TRACKER_FOUND_PLACE ? 1 : 0);
        // Family is stored as a count plus one indexed key per entry. LoadVariables reads it back
        // from the same keys.
        PlayerPrefs.SetInt("S_LEADER_FAMILY_COUNT",Family.Count);
        for(int i=0;i<Family.Count;i++)
        {
            PlayerPrefs.SetString("S_LEADER_FAMILY_"+i,Family[i]);
        }
        PlayerPrefs.SetInt("S_PRIEST_PLACES", PRIEST_PLACES);
      
    }

    void LoadVariables()
    {
        TRACKER_KILLED_NMI = PlayerPrefs.GetInt("S_TRACKER_KILLED_NMI")==1;
        TRACKER_FOUND_PLACE = PlayerPrefs.GetInt("S_TRACKER_FOUND_PLACE") == 1;
        Family = new List<string>();
        // The count is read from PlayerPrefs again on every pass, and each entry is added in saved
        // order.
        for (int i = 0; i < PlayerPrefs.GetInt("S_LEADER_FAMILY_COUNT"); i++)
        {
            Family.Add(PlayerPrefs.GetString("S_LEADER_FAMILY_" + i));
        }
        PRIEST_PLACES = PlayerPrefs.GetInt("S_PRIEST_PLACES");
    }

    void Awake()
    {
        //load globlals, set Hero type
        if (GLOBALS.LOADED_GAME)
        {
            // Must come first, so that GLOBALS.SCENARIO holds the saved scenario before the empty
            // check below.
            GLOBALS.LOAD_GLOBALS();
        }

        if (GLOBALS.SCENARIO == string.Empty)
        {
			// Removes only this component, so the game object stays.
			Destroy(this);
            return;
        }
        CharacterManager.SELECTED_CHARACTER = GLOBALS.SCENARIO;
        Family = new List<string>();
        InitScenario();



        // Runs after InitScenario, so the saved Family replaces the empty list made above.
        if (GLOBALS.LOADED_GAME)
        {
            LoadVariables();
        }
    }

    void InitScenario()
    {
        // Needs an object named baseObjo with a child named title. Text ids are built from the
        // scenario name, for example "objHunter" and "objHunterLong".
        GameObject objo = GameObject.Find("baseObjo");
        objo.transform.Find("title").GetComponent<AutoLocText>().ChangeLocId("obj" + GLOBALS.SCENARIO);
        objo.AddComponent<Zoomable>();
        ObjectiveCard objcard = objo.AddComponent<ObjectiveCard>();
        objcard.Init(new ObjectiveInfo(Localization.GetLocText("obj" + GLOBALS.SCENARIO), Localization.GetLocText("obj" + GLOBALS.SCENARIO + "Long"), "SCN", -1, false));
    }

    void Update()
    {
        if (!init)
        {
            secondInit();
            init = true;
        }
    }

    void secondInit()
    {
        // Priest starts at temperature 1, a loaded game too, so reaching the maximum of 4 needs +3
        // from events or places.
        if (GLOBALS.SCENARIO == "Priest") TemperatureManager.Instance().baseTemperature = 1;
        // Loaded games stop here, so the inserts and flag resets below happen only when a new game
        // starts.
        if (GLOBALS.LOADED_GAME) return;
        switch (GLOBALS.SCENARIO)
        {
            
            case "Skeptic":
                // Int Random.Range leaves out its upper bound, so the wall goes at an index from
                // 15 to 22. The deck must hold at least that many cards, or Insert throws.
                PlaceDeck.Instance().CARDS.Insert(UnityEngine.Random.Range(15, 23), new PlaceCardInfo(Localization.GetLocText("thewall"), "thewall", new int[] { 6, 2, 3 }, true, "wall", 0));
                break;
            case "Tracker":
                GLOBALS.ENDLESS = true;
                TRACKER_KILLED_NMI = false;
                TRACKER_FOUND_PLACE = false;
                // The Frozen Sea goes at an index from 15 to 19.
                PlaceDeck.Instance().CARDS.Insert(UnityEngine.Random.Range(15, 20), new PlaceCardInfo(Localization.GetLocText("FrozenSea"), "frozensea", new int[] {9,9,9} , true, string.Empty, 0));
                // The index is Count-2 or Count-1. With 10 cards that is 8 or 9, so the card ends
                // up second or third from the bottom. An empty deck gives index 0.
                EventDeck.Instance().CARDS.Insert(UnityEngine.Random.Range(Mathf.Max(0,EventDeck.Instance().CARDS.Count-2), EventDeck.Instance().CARDS.Count), new EventCardInfo(Localization.GetLocText("TheShadow"), "theshadow", new List<string>() { "EEE", "CC" }, new List<bool>() { false, false }, new List<string>() { "D", "WIN" }, new List<int>() { 1, 1 }, "contest", "turn",string.Empty));
                break;
            case "Hunter":
                GLOBALS.ENDLESS = true;
                EventDeck.Instance().CARDS.Insert(UnityEngine.Random.Range(Mathf.Max(0,EventDeck.Instance().CARDS.Count-2), EventDeck.Instance().CARDS.Count), new EventCardInfo(Localization.GetLocText("BearGod"), "beargod", new List<string>() { "EEEEEE" }, new List<bool>() { false }, new List<string>() { "D", "WIN" }, new List<int>() { 1, 1 }, "contest",string.Empty,string.Empty));
                Health.Instance().ChangeMaxHP(5);
                break;
            case "Meditator":
                GLOBALS.ENDLESS = true;
                break;
            case "Priest":
                // ReinitTemp copies the new baseTemperature of 1 into TEMPERATURE and redraws the
                // gauge.
                TemperatureManager.Instance().ReinitTemp();
                GLOBALS.ENDLESS = true;
                PRIEST_PLACES = 5;
                break;
		    case "Frigo":
                GLOBALS.ENDLESS = true; 
		        break;
        }
        PlaceDeck.Instance().UpdateText();
    }

    /// <summary>
    /// Linear search with exact string equality. An empty Family gives false.
    /// </summary>
    public bool CheckFamily(string id)
    {
        foreach (string ci in Family)
        {
            if (ci == id) return true;
        }
        return false;
    }

}
