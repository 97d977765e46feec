/*
 * SET_REASON stores the outcome text and win flags in statics before this scene loads, and Start
 * reads them to show the result. Outside the tutorial, Start adds unlock points, records the best
 * difficulty won, saves, syncs to Steam when relevant, and reveals cards, a character and an event
 * unlocked by the gain. The first click finishes those fade-ins and the next returns to the main
 * menu.
 */
using UnityEngine;
using System.Collections.Generic;
using Google2u;

public class GameoverState : MonoBehaviour {
  /// <summary>
  /// These are static so they outlive the scene change; SET_REASON fills them before Start reads
  /// them.
  /// </summary>
  public static bool SEMI_WIN = false;
	public static bool WIN = false;
  public static string WHY = "LOSE";

	public enum GAME_OVER_REASON
	{
    WIN,
    FROST,
    LIFE,
    OBJECTIVES,
    CHEAT,
    TERROR
	};

  /// <summary>
  /// These two flags decide whether a click skips the reveal animations or leaves the scene.
  /// </summary>
  private bool clickedOnce = false;
  private bool noUnlock = false;

  public static void SET_REASON(GAME_OVER_REASON reason, bool semiWin = false)
  {
    switch(reason)
    {
      case GAME_OVER_REASON.FROST:
        WHY = "YOU LOSE. THE FROST TOOK YOU.";
        WIN = false;
        break;
      case GAME_OVER_REASON.LIFE:
        WHY = "YOU LOSE. YOU DIED.";
        WIN = false;
        break;
      case GAME_OVER_REASON.WIN:
        WHY = "YOU WIN. YOU COMPLETED OBJECTIVES.";
        WIN = true;
        break;
      case GAME_OVER_REASON.OBJECTIVES:
        WHY = "YOU LOSE. YOU MISSED AT LEAST ONE OBJECTIVE.";
        WIN = false;
        break;
      // CHEAT sets WIN, so it earns the win's unlock points and difficulty progress like a real
      // win.
      case GAME_OVER_REASON.CHEAT:
        WHY = "YOU CHEATED. CHEATER.";
        WIN = true;
        break;
      case GAME_OVER_REASON.TERROR:
        WHY = "YOU LOSE. TERROR WAS TOO STRONG.";
        WIN = false;
        break;
    }

    // SEMI_WIN is set whatever the reason, so a loss can still earn the semi-win point.
    SEMI_WIN = semiWin;
  }

	// Use this for initialization
	void Start () {
    GameObject.Find("expla").GetComponent<TextMesh>().text = WHY;

    if(TutorialManager.IS_TUTORIAL)
    {
      GameObject.Find("unlock").SetActive(false);
      GameObject.Find("CharacterImage").SetActive(false);
    }
    else
    {
      // A win replaces the semi-win value rather than adding to it, so both flags together give 2,
      // not 3.
      int xp = 0;
      if(SEMI_WIN)
        xp = 1;
      if(WIN)
        xp = 2;

      int previousXp = PlayerPrefs.GetInt("UNLOCK");

      // The total is capped at MAX_UNLOCK. For example, if MAX_UNLOCK were 10, a win at 9 would
      // store 10, not 11.
      PlayerPrefs.SetInt("UNLOCK", Mathf.Min(GLOBALS.MAX_UNLOCK, previousXp + xp));
      int modeXp = 0;
      if(WIN)
      {
        // Difficulty maps to easy 5, medium 10 and hard 15; any other value gives 0. MODE_UNLOCK
        // only rises, so winning on easy after hard leaves it at 15.
        switch(ObjectiveDeck.CURRENT_DIFFICULTY)
        {
          case "easy":
            modeXp = 5;
            break;
          case "medium":
            modeXp = 10;
            break;
          case "hard":
            modeXp = 15;
            break;
        }
        if(modeXp > PlayerPrefs.GetInt("MODE_UNLOCK"))
          PlayerPrefs.SetInt("MODE_UNLOCK", modeXp);
        
      }
      PlayerPrefs.Save();

      if(GLOBALS.IS_STEAM)
      {
        SteamHandler.SaveUnlockToCloud(previousXp + xp, Mathf.Max(modeXp, PlayerPrefs.GetInt("MODE_UNLOCK")));
      }

      // Unlocks are revealed for levels in the range (previous, new]. For example, a win from 3
      // reveals items at levels 4 and 5.
      ShowUnlocks(previousXp, previousXp + xp);

      if(WIN)
      {
        GameObject.Find("illuDeath").SetActive(false);
        GameObject.Find("Title").GetComponent<TextMesh>().text = Localization.GetLocText("gamewin");
        GameObject.Find("Title").GetComponent<AutoLocText>().locId = "gamewin";
      }
      else
      {
        GameObject.Find("illuWin").SetActive(false);
      }
     
    }
	}

  void ShowUnlocks(int prevXp, int newXp)
  {
    // Collects action cards whose _block falls in (prevXp, newXp].
    List<CardInfo> cards = new List<CardInfo>();
    foreach(ACTIONSRow actionRow in ACTIONS.Instance.Rows)
    {
      if(actionRow._block > prevXp &&
         actionRow._block <= newXp)
      {
        cards.Add(new CardInfo(actionRow._name,
                               actionRow._illuID,
                               false,
                               actionRow._buycost,
                               actionRow._buycostremoval,
                               actionRow._effect,
                               actionRow._effectvalue,
                               actionRow._activation,
                               actionRow._activationremoval,
                               actionRow._activationeffect,
                               actionRow._activationeffectval,
                               actionRow._buycondition));
      }
    }

    // At most three cards are shown, 2 units apart. With 3 cards, start is -1.5 - 0.71 = -2.21,
    // giving x -2.21, -0.21 and 1.79, fading in at 2, 2.5 and 3 seconds.
    float start = -(cards.Count / 2.0f) - 0.71f;
    float delay = 0f;
    for(int i = 0; i < Mathf.Min(3, cards.Count); ++i)
    {
      GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Card"),
                                                      new Vector3(start + i*2, -2.6f, -1),
                                                      Quaternion.identity);
      go.GetComponent<Card>().Init(cards[i]);
      iTween.FadeFrom(go, iTween.Hash("alpha", 0, "delay", 2f + i * 0.5f));
      // delay grows by 0.5 per card shown, so the event card fades in after the cards; with three
      // cards it fades at 4.5 seconds.
      delay += 0.5f;
    }




    CharacterSelectionImage image = FindObjectOfType<CharacterSelectionImage>();
    bool hasCharFound = false;
    // If several characters unlock in the range, the image ends on the last matching row.
    foreach(CHARACTERSRow charRow in CHARACTERS.Instance.Rows)
    {
      if(charRow._unlock > prevXp &&
         charRow._unlock <= newXp)
      {
        image.ChangeImage(charRow._name);
        hasCharFound = true;
        iTween.FadeFrom(image.gameObject, iTween.Hash("alpha", 0, "delay", 1));
      }
    }
    if(!hasCharFound)
    {
      Destroy(image.gameObject);
    }


    EventCardInfo eventInfo = null;
    // Likewise, only the last matching event row is kept and shown.
    foreach(EVENTSRow eventRow in EVENTS.Instance.Rows)
    {
      if(eventRow._block > prevXp &&
         eventRow._block <= newXp)
      {
        eventInfo = new EventCardInfo(eventRow._name,
                           eventRow._illuID,
                           eventRow._cost,
                           eventRow._costremoval,
                           eventRow._effect,
                           eventRow._effectvalue,
                           eventRow._type,
                           eventRow._special, string.Empty);
      }
    }

    if(eventInfo != null)
    {
      GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Events/EventCard_" + eventInfo.Type),
                                                      new Vector3(4.3f, -2.56f, -1),
                                                      Quaternion.Euler(0,0,90));
      go.GetComponent<EventCard>().Init(eventInfo);
      iTween.FadeFrom(go, iTween.Hash("alpha", 0, "delay", 3f + delay));
    }

    // With nothing revealed, noUnlock lets the first click leave at once. The unlock label then
    // shows the all-unlocked text only when UNLOCK has reached MAX_UNLOCK.
    if(cards.Count == 0 && !hasCharFound && eventInfo == null)
    {
      noUnlock = true;
      if(PlayerPrefs.GetInt("UNLOCK") >= GLOBALS.MAX_UNLOCK)
      {
        GameObject.Find("unlock").SetActive(true);
        GameObject.Find("unlock").GetComponent<TextMesh>().text = Localization.GetLocText("unlockedall");
      }
      else
      {
        GameObject.Find("unlock").SetActive(false);
      }

      if(GameObject.Find("demo"))
      {
        Destroy(GameObject.Find("demo"));
      }
      
    }
    else
    {
      iTween.FadeFrom(GameObject.Find("unlock"), iTween.Hash("alpha", 0));
      noUnlock = false;
    }

  }
	
	// Update is called once per frame
	void Update () {
    // The first click, when something was revealed, removes every running iTween in the scene and
    // brings those objects to full opacity in 0.1 seconds. Any later click fades to the main menu.
    if(Input.GetMouseButtonDown(0))
    {
      if(!clickedOnce && !noUnlock)
      {
        clickedOnce = true;
        foreach(iTween tween in FindObjectsOfType<iTween>())
        {
          GameObject go = tween.gameObject;
          DestroyImmediate(tween);
          iTween.FadeTo(go, 1f, 0.1f);
        }
      }
      else
      {
        FadeToWhite.FADE_TO_STATE("MainMenu");
      }
    }
	}
}
