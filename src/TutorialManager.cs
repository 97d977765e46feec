/*
 * Runs a numbered tutorial, one step per row "t1", "t2" and so on of the TUTOTEXTS table, and
 * removes itself at start unless the static IS_TUTORIAL flag is set. Each step shows a floating
 * text and, by its validation string, either keeps a child named OK visible or hides it and waits
 * for a reported action or a number of regions. Game code reports progress through the static
 * TUTORIAL_DONE, RegionDone and OK methods, which find the live manager and call TutorialDone.
 * That call moves to the next row, rereads its validation string and region count, and adds or
 * removes input-blocking components on the ClicToPlay object. It then refreshes the text, the
 * scene setup and the event highlights.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour
{
    /// <summary>
    /// Read once in Start, where false makes the component destroy itself; the "theend" step sets
    /// it back to false.
    /// </summary>
    public static bool IS_TUTORIAL = false;

    /// <summary>
    /// Reset at start and set true by the "event" step.
    /// </summary>
    public static bool IS_EVENT_OK = false;
    /// <summary>
    /// Reset at start and set true by the "setact", "zoomcard" and "secondcard" steps.
    /// </summary>
    public static bool IS_ACTION_OK = false;

    /// <summary>
    /// One-based step number that selects the table row, so step 3 reads row "t3".
    /// </summary>
    public int currentTuto = 1;
    /// <summary>
    /// Empty until the first advance, so step 1 keeps its OK child and waits for OK().
    /// </summary>
    public string currentTutoValidation = string.Empty;

    /// <summary>
    /// Regions still to be reported before the step completes; while it is above zero the OK child
    /// is hidden.
    /// </summary>
    public int currentRegions = 0;

    /// <summary>
    /// The text being faded out after a newer one replaced it.
    /// </summary>
    GameObject prevText;
    GameObject currentText;

    /// <summary>
    /// Cached in Start so the "theend" step can re-enable both buttons with SetActive(true).
    /// </summary>
    GameObject EndTurnButton;
    GameObject TravelButton;

	// Use this for initialization
	void Start () 
    {
        // Destroy only takes effect at the end of the frame, so the return is what skips the setup
        // below.
        if (!IS_TUTORIAL)
        {
            Destroy(this);
            return;
        }

        // Static fields keep their values between runs, so each tutorial starts with both flags
        // cleared.
        IS_EVENT_OK = false;
        IS_ACTION_OK = false;

        // Both buttons must exist here, since a failed lookup returns null and reading gameObject
        // from it throws.
        EndTurnButton = FindObjectOfType<EndTurnButton>().gameObject;
        TravelButton = FindObjectOfType<TravelButton>().gameObject;
        // The board cover's own colour, which each fade-in comes back to after a fade-out to zero.
        if (!GLOBALS.MOBILE)
            cacheColor = GameObject.Find("CacheTutorial").GetComponent<SpriteRenderer>().color;
        
        // Shows the text for step 1 without advancing the counter.
        DisplayText();
	}

    /// <summary>
    /// French columns are used when CURRENT_LANG is "FR" and English ones for any other value, each
    /// with its mobile variant when MOBILE is set.
    /// </summary>
    string GetLocText(Google2u.TUTOTEXTSRow row)
    {
        if (GLOBALS.CURRENT_LANG == "FR")
        {
            return GLOBALS.MOBILE ? row._mob_fr : row._fr;
        }
        else
        {
            return GLOBALS.MOBILE ? row._mob_en : row._en;
        }
    }

    void DisplayText()
    {
        // TutorialDone calls this before ManageScene handles "theend", so the last step spawns no
        // text of its own.
        if (currentTutoValidation == "theend")
            return;

        if (currentText != null)
        {
            prevText = currentText;
            // Stopping its entrance tweens first keeps them from fighting the exit, which slides
            // the text down 2 units and fades it over 1 second.
            iTween.Stop(prevText);
            iTween.MoveBy(prevText, iTween.Hash("y", -2, "time", 1));
            iTween.FadeTo(prevText, 0, 1);
            TimedObject timed = prevText.AddComponent<TimedObject>();
            timed.Timer = 3;
        }

        // For example, step 5 takes its text from row "t5".
        string s = GetLocText(Google2u.TUTOTEXTS.Instance.GetRow("t" + currentTuto));

        // Each step spawns a new text prefab at the same fixed world position.
        currentText = (GameObject)Instantiate(Resources.Load("TUTO_FloatingText"), new Vector3(4.3f, -0.1f, -2.5f), Quaternion.identity);
        
        currentText.GetComponent<TextMesh>().text = s;
        currentText.GetComponent<LocText>().ForceWrapper();
        if (hideOK() || currentRegions > 0)
        {
            currentText.transform.Find("OK").gameObject.SetActive(false);
        }

        //Cache Board

        if (!GLOBALS.MOBILE && !hideOK() && !cacheOn)
        {
            // On desktop the board cover appears only for OK steps and only while it is not
            // already shown. Its colour is restored because the last fade-out left its alpha at
            // zero, and then it fades in from transparent over 1 second.
            GameObject.Find("CacheTutorial").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("CacheTutorial").GetComponent<SpriteRenderer>().color = cacheColor;
            iTween.FadeFrom(GameObject.Find("CacheTutorial"), 0, 1); ;
            cacheOn = true;
        }

        if (!GLOBALS.MOBILE && hideOK() && cacheOn)
        {
            // A running cover tween is removed first so an unfinished fade-in cannot override the
            // fade-out.
            if (GameObject.Find("CacheTutorial").GetComponent<iTween>())
                Destroy(GameObject.Find("CacheTutorial").GetComponent<iTween>());
            iTween.FadeTo(GameObject.Find("CacheTutorial"), 0, 1);
            cacheOn = false;
        }


        //ANIM
        iTween.MoveFrom(currentText, iTween.Hash("y", 2, "time", 3));
        // The new text drops in from 2 units above while fading in over 3 seconds.
        iTween.FadeFrom(currentText, 0, 3);
    }

    /// <summary>
    /// Whether the board cover is currently shown, so consecutive steps of the same kind do not
    /// repeat the fade.
    /// </summary>
    bool cacheOn = false;
    Color cacheColor;

    /// <summary>
    /// Returns true when the step completes by something other than OK(): either a region count
    /// above zero or one of the listed validation strings. Any other string, empty included, keeps
    /// the OK child visible and covers the board on desktop.
    /// </summary>
    bool hideOK()
    {
        if (currentRegions > 0)
            return true;

        if (currentTutoValidation == "endturn") return true;

        if (currentTutoValidation == "salvage") return true;

        if (currentTutoValidation == "fulfill") return true;

        if (currentTutoValidation == "travel") return true;

        if (currentTutoValidation == "rest") return true;

        if (currentTutoValidation == "beat") return true;

        if (currentTutoValidation == "activation") return true;

        if (currentTutoValidation == "buy") return true;

        if (currentTutoValidation == "showstart") return true;

        if (currentTutoValidation == "4") return true;

        if (currentTutoValidation == "trade") return true;

        if (currentTutoValidation == "damage") return true;

        if (currentTutoValidation == "zoomcard") return true;

        if (currentTutoValidation == "secondcard") return true;

        if (currentTutoValidation == "sacrifice") return true;

        return false;
    }

    /// <summary>
    /// The manager is looked up on every call, and the result is null once the component has
    /// destroyed itself.
    /// </summary>
    public static TutorialManager Instance()
    {
        return FindObjectOfType<TutorialManager>();
    }

    /// <summary>
    /// Game code may report any action. The step only advances when tutoId equals the current
    /// validation string.
    /// </summary>
    public static void TUTORIAL_DONE(string tutoId)
    {
        // Reports that arrive when there is no manager, such as outside tutorial mode, are
        // ignored.
        if (TutorialManager.Instance() == null)
            return;

        if (TutorialManager.Instance().currentTutoValidation != tutoId)
            return;

        // Passing currentTuto means the equality check in TutorialDone always passes.
        Instance().TutorialDone(Instance().currentTuto);

    }

    /// <summary>
    /// Advances only when tutoId equals the current step, so a repeated report for an earlier step
    /// does nothing. For example, at step 4 with validation "travel", TUTORIAL_DONE("travel") calls
    /// TutorialDone(4), and the tutorial moves to row "t5".
    /// </summary>
    public void TutorialDone(int tutoId)
    {
        if (currentTuto == tutoId)
        {
            currentTuto++;
            // The validation string and region count both come from the new row.
            currentTutoValidation = Google2u.TUTOTEXTS.Instance.GetRow("t" + currentTuto)._tutoId;
            currentRegions = Google2u.TUTOTEXTS.Instance.GetRow("t" + currentTuto)._regionCound;

            // An existing block component is told the new validation string before the blocks
            // below are added or removed.
            if(ClicToPlay.Instance().gameObject.GetComponent<BlockForTutorialMode>())
            {
                ClicToPlay.Instance().gameObject.GetComponent<BlockForTutorialMode>().CheckIfTutoMatch(currentTutoValidation);   
            }

            // OK steps get one BlockForTutorialMode on the ClicToPlay object, and action or region
            // steps have it removed.
            if(!hideOK())
            {
                if (ClicToPlay.Instance().GetComponent<BlockForTutorialMode>() == null)
                {
                    ClicToPlay.Instance().gameObject.AddComponent<BlockForTutorialMode>();
                }
            }
            else
            {
                if(hideOK() && ClicToPlay.Instance().GetComponent<BlockForTutorialMode>() != null)
                {
                    Debug.Log("remove block");
                    Destroy(ClicToPlay.Instance().GetComponent<BlockForTutorialMode>());
                }
            }

            // A BlockAllExceptRest, added by the "rest" step, lasts one step; it is removed here
            // before ManageScene can add it again.
            if(ClicToPlay.Instance().GetComponent<BlockAllExceptRest>())
            {
                Destroy(ClicToPlay.Instance().GetComponent<BlockAllExceptRest>());
            }

            // Every HideUntilTuto object checks the new validation string.
            foreach (HideUntilTuto h in FindObjectsOfType<HideUntilTuto>())
            {
                h.CheckTuto(currentTutoValidation);
            }

            // Text comes before the scene changes because ManageScene destroys this component on
            // "theend".
            DisplayText();
            ManageScene();

            // All event highlights are cleared, and then only those for the new validation string
            // are lit.
            EventManager.LightDownAll();
            EventManager.LightUpAll(currentTutoValidation);
        }
    }

    /// <summary>
    /// Counts down region reports and advances the step when the count reaches zero. For example,
    /// with currentRegions at 2, the first call leaves 1 and the second advances. Calls made while
    /// the count is zero are ignored.
    /// </summary>
    public static void RegionDone()
    {
        if (Instance().currentRegions == 0)
            return;

        Instance().currentRegions--;

        if (Instance().currentRegions <= 0)
        {
            Instance().TutorialDone(Instance().currentTuto);
        }
    }

    /// <summary>
    /// Advances from the current step whatever its validation string.
    /// </summary>
    public static void OK()
    {
        Instance().TutorialDone(Instance().currentTuto);
    }

    /// <summary>
    /// Sets up the scene for the new validation string; strings without a case change nothing here.
    /// </summary>
    void ManageScene()
    {
        switch (currentTutoValidation)
        {
            case "showdeck":
                MoveCamera.Instance().moveToBottom();
                Hand.Instance().ReplaceHand();
                break;
            
            case "cards":
                Hand.Instance().ReplaceHand();
                break;

            case "place":
            case "fulfill":
                FindObjectOfType<CurrentPlace>().ReplacePlace();
                break;

            case "frost":
                MoveCamera.Instance().moveFromBottom();

                // The hand stays hidden until the "salvage" step.
                HideUntilTuto h = Hand.Instance().gameObject.AddComponent<HideUntilTuto>();
                h.TutoId = "salvage";
                break;

            case "event":
                IS_EVENT_OK = true;
                CurrentEvent.Instance().DrawNewEvent(null);
                break;

            case "contest":
                EventDeck.Instance().AddWolfCard();
                CurrentEvent.Instance().DrawNewEvent(null);
                break;

            case "ideas":
                ActionOffer.Instance().addAction(null);
                break;

            case "setact":
                IS_ACTION_OK = true;
                ActionOffer.Instance().InitActionOffer();
                break;

            case "zoomcard":
                IS_ACTION_OK = true;
                ActionOffer.Instance().addAction(null);
                break;

            case "secondcard":
                IS_ACTION_OK = true;
                ActionOffer.Instance().addAction(null);
                break;

            case "hidecards":
                // The hand stays hidden until the "fatigue" step.
                HideUntilTuto hi = Hand.Instance().gameObject.AddComponent<HideUntilTuto>();
                hi.TutoId = "fatigue";
                break;

            case "endturndone":
                // The end turn button stays hidden until the "instructions" step.
                HideUntilTuto end = FindObjectOfType<EndTurnButton>().gameObject.AddComponent<HideUntilTuto>();
                end.TutoId = "instructions";
                break;

            case "buy":
                // The end turn button stays hidden until "beatdone", and an "M" card is drawn only
                // when the hand lacks one.
                HideUntilTuto h2 = FindObjectOfType<EndTurnButton>().gameObject.AddComponent<HideUntilTuto>();
                h2.TutoId = "beatdone";
                if (!Hand.Instance().DoesHandContain("M"))
                {
                    Hand.Instance().DrawFromResourceDeck(new CardInfo("M", "M", true));
                }
                break;

            case "rest":
                if (!Hand.Instance().DoesHandContain("F"))
                {
                    Hand.Instance().DrawFromResourceDeck(new CardInfo("F", "F", true));
                }
                // This block is removed on the next advance by TutorialDone.
                ClicToPlay.Instance().gameObject.AddComponent<BlockAllExceptRest>();
                break;

            case "sacrifice":
                if (!Hand.Instance().DoesHandContain("S"))
                {
                    Hand.Instance().DrawFromResourceDeck(new CardInfo("S", "S12", true));
                }
                break;

            case "terror":
                // The card is added straight to the hand at a fixed position instead of being
                // drawn from the deck.
                Hand.Instance().AddCardFromInfo(new CardInfo("T", "T", true), new Vector3(0, 0, -1));
                break;

            case "showstart":
                ClicToPlay.Instance().gameObject.AddComponent<CheckDeckMode>();
                break;


            // Destroy waits until the frame ends, so the lines below still run: both buttons
            // return, tutorial mode ends and the last input block is removed.
            case "theend":
                Destroy(this);
                EndTurnButton.SetActive(true);
                TravelButton.SetActive(true);
                IS_TUTORIAL = false;    
                if(ClicToPlay.Instance().GetComponent<BlockForTutorialMode>())
                {
                    Destroy(ClicToPlay.Instance().GetComponent<BlockForTutorialMode>());
                }
                break;
        }
    }

	/// <summary>
	/// Polled each frame during the "fulfill" step; once the first PlaceCard found reports
	/// completion, the step is reported like any other action.
	/// </summary>
	void Update () 
    {
        if (currentTutoValidation == "fulfill")
        {
            if (FindObjectOfType<PlaceCard>().IsCompleted())
            {
                TutorialManager.TUTORIAL_DONE("fulfill");
            }
        }
	}
}
