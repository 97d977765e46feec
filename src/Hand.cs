/*
 * Keeps the player's hand as a list of card GameObjects parented to this object, filling it from
 * PlayerDeck, emptying it into DiscardPile and laying the cards out as a fan with iTween. A turn
 * (NEWTURN, from the Space key or the delayed coroutine) replaces the hand, checks whether the
 * player is stuck, moves frost and grants an action. TRAVEL runs only when the place is complete
 * or forced: it discards the hand, clears the place and event, animates, and two seconds later
 * NewPlace deals a new place, event, action offer and hand. Adding or killing a card re-runs
 * OrderCardGOs, which drops destroyed entries, re-fans the cards and ends the game on three "T"
 * cards.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Hand : MonoBehaviour 
{
    /// <summary>
    /// Horizontal gap between cards; OrderCardGOs shrinks it once the hand holds more than five
    /// cards.
    /// </summary>
    public float CARDS_SPACE = 1.50f;
    public float CARDS_Z_SPACE = 0.01f;

    public List<GameObject> CARDS;

    /// <summary>
    /// Cache for Instance(); it stays null until the first lookup finds a Hand.
    /// </summary>
    public static Hand INSTANCE = null;
    private PlayerDeck playerDeck;
    private DiscardPile discardPile;



    #region PATTERN
    public static Hand Instance()
    {
        if (INSTANCE == null)
            INSTANCE = FindObjectOfType<Hand>();

        return INSTANCE;
    }
    #endregion

    void Start()
    {
        // Sets the saved-game flag back to 0 when the hand starts.
        PlayerPrefs.SetInt("IS_GAME_SAVED", 0);

        playerDeck = FindObjectOfType<PlayerDeck>();
        discardPile = FindObjectOfType<DiscardPile> ();
        if (!GLOBALS.LOADED_GAME)
            EndlessOverState.DAYS = 0;

        // Only a loaded, non-tutorial game rebuilds its hand here; otherwise Start leaves the hand
        // empty.
        if (!TutorialManager.IS_TUTORIAL && GLOBALS.LOADED_GAME)
        {
            InitHand ();
        }
    }

    #region SaveLoad
    public void SaveDeck()
    {
        // The count is written first and each card under "HAND" with its index; LoadDeck reads the
        // same count and indices back in the same order.
        PlayerPrefs.SetInt("HAND_COUNT", CARDS.Count);
        for (int c = 0; c < CARDS.Count; c++)
        {
            GLOBALS.SAVE_CARD(CARDS[c].GetComponent<Card>().Info, "HAND", c);
        }
    }

    void LoadDeck()
    {
        // GetInt returns 0 for a missing key, so with no saved hand nothing is loaded.
        var ncards = PlayerPrefs.GetInt("HAND_COUNT");
        for (int c = 0; c < ncards; c++)
        {
            var ci = GLOBALS.LoadCard("HAND", c);
            // Each loaded card spawns at (0,0,-1), and AddCardFromInfo re-lays out the whole hand
            // after every card.
            AddCardFromInfo(ci, new Vector3(0, 0, -1));
        }
    }
    #endregion

    public void InitHand()
    {
        if (GLOBALS.LOADED_GAME)
        {
            LoadDeck();
        }
        else
        {
            NewHand();
        }
    }

    public void ReplaceHand()
    {
        DiscardHand();
        NewHand();
    }

    public void DiscardHand()
    {
        // Cards whose GameObject is already destroyed are not sent to the discard pile; afterwards
        // the list is replaced so no stale references remain.
        if (CARDS != null)
        {
            foreach (var tcard in CARDS)
            {
                if (tcard != null)
                {
                    discardPile.AddCard(tcard);
                }
                DestroyImmediate(tcard);
            }
        }
        CARDS = new List<GameObject>();
        EventManager.LightDownAll();
    }

    public void NewHand()
    {
        // The hand size is asked of TemperatureManager on every pass; a draw from an empty deck
        // adds nothing, so the hand can end up smaller.
        for (int c = 0; c < TemperatureManager.Instance().GetHandSize(); c++)
        {
            DrawFromPlayerDeck(c * 0.5f);
        }
        OrderCardGOs();

        // Matches a card whose resource or name is "F".
        if (DoesHandContain("F"))
        {
            EventManager.LightUpAll("tFatigue");
        }
    }


    void Update()
    {
        // The Space shortcut is ignored while any Mode component sits on ClicToPlay's object.
        if (FindObjectOfType<ClicToPlay>().GetComponent<Mode>() != null)
            return;
        if (Input.GetKeyDown(KeyCode.Space))
        {
            NEWTURN();
        }
    }

    public void RemoveAllFatigueAndNewTurn()
    {
        SoundManager.SPlaySound("soupir");
        // The loop runs as many times as there were cards at the start, and each pass removes at
        // most one card (the first "T", else the first "F"); with 5 cards and 2 "F", two passes
        // remove cards and the rest find nothing.
        for (int c = CARDS.Count - 1; c >= 0; c--)
        {
            KillFatigueIfPossible();
        }

        // The new turn starts one second later, via the coroutine below.
        StartCoroutine("newturnCoroutine");
    }

    IEnumerator newturnCoroutine()
    {
        yield return new WaitForSeconds(1f);
        NEWTURN();
    }

    public void TRAVEL(bool force=false)
    {
        Debug.Log("TRAVEL");
        // Without force, an incomplete place makes TRAVEL return before anything changes.
        if(force || FindObjectOfType<PlaceCard>().TestCompletion())
        {
            if(FindObjectOfType<CurrentPlace>().Info.IsLegendary == true && GLOBALS.SCENARIO =="Priest")
            {
                ScenarioManager.PRIEST_COMPLETE_PLACE();
            }
            // A "killR" event clears the place-locked resources before the place itself is
            // removed.
            if(CurrentEvent.Instance().Info != null && CurrentEvent.Instance().Info.Special =="killR")
            {
                FindObjectOfType<PlaceLockedResources>().RemoveAllCards();
            }
            
            FindObjectOfType<CurrentPlace>().RemoveCurrentPlace();
        }
        else
            return;
        DiscardHand();
        if (Frost.Instance() != null)
        {
            Frost.Instance().AffectFrost(1);
        }
        if (FindObjectOfType<DayText>())
            FindObjectOfType<DayText>().UpdateText(1);
        ActionOffer.Instance().RemoveActionOffer();

        // A "contest" event applies its first effect on leaving; its Info has to be read before
        // DestroyCurrentEvent below.
        if (CurrentEvent.Instance().Info != null && CurrentEvent.Instance().Info.Type == "contest")
        {
            CardEffectManager.ApplyEffect(CurrentEvent.Instance().Info.Effect[0], CurrentEvent.Instance().Info.EffectValue[0]);
        }
        CurrentEvent.Instance().DestroyCurrentEvent();
        
        travelAnimation ();
        // NewPlace runs two seconds later, while the travel animation plays.
        StartCoroutine("TravelCoroutine");

    }
    IEnumerator TravelCoroutine()
    {
        yield return new WaitForSeconds(2);
        NewPlace();
    }
    void travelAnimation()
    {
        Debug.Log("anim");
        FindObjectOfType<BGDeco_Bank>().Animate();
        Instantiate(Resources.Load("FootAnim"), Vector3.zero, Quaternion.identity);
    
    }

    void NewPlace()
    {
        // If the game started exiting during the two-second wait, no new place is built.
        if (GLOBALS.EXITING_STATE)
        {
            Debug.Log("EXITING NEW PLACE BECAUSE EXITING GAME");
            return;
        }
        // Temperature is reset before NewHand because NewHand reads the hand size from
        // TemperatureManager.
        TemperatureManager.Instance().ReinitTemp();
        FindObjectOfType<CurrentPlace>().DrawNewPlace();
        CurrentEvent.Instance().DrawNewEvent();
        ActionOffer.Instance().InitActionOffer();
        NewHand();
        if (ClicToPlay.Instance().GetComponent<UseResourceMode>() != null)
        {
            ClicToPlay.Instance().GetComponent<UseResourceMode>().LightUpRes();
        }
        if(TutorialManager.IS_TUTORIAL)
        {
            TutorialManager.TUTORIAL_DONE ("travel");
            TutorialManager.RegionDone();
        }

        FindObjectOfType<RestButton>().Show();
    }

    public void NEWTURN()
    {
        // The hand is replaced first so that TestIfEnoughResources checks the new cards.
        ReplaceHand();
        TestIfEnoughResources();
        if (Frost.Instance() != null)
        {
            Frost.Instance().AffectFrost(-1);
        }
        FindObjectOfType<RestButton>().Show();
        // In the tutorial before IS_ACTION_OK, the turn stops here: no objective check, action,
        // turn event or day update.
        if (TutorialManager.IS_TUTORIAL && !TutorialManager.IS_ACTION_OK)
            return;

        if(ObjectiveDeck.Instance() && Frost.Instance() != null && Frost.Instance().TIME_BEFORE_FROST <= 1)
        {
            ObjectiveDeck.Instance().CheckObjective("Frost");
        }
        // The action is added first and then capped.
        ActionOffer.Instance().addAction();
        ActionOffer.Instance().checkMaxActions();
        if (CurrentEvent.Instance().Info != null && CurrentEvent.Instance().Info.Special == "turn")
        {
            CardEffectManager.ApplyEffect(CurrentEvent.Instance().Info.Effect[0], CurrentEvent.Instance().Info.EffectValue[0]);
        }
        if (FindObjectOfType<DayText>())
            FindObjectOfType<DayText>().UpdateText(1);

    }

    /// <summary>
    /// Ends at once if "S" is in the hand, deck or discard pile, or if the place-locked resources
    /// hold none. Only when "S" sits solely in locked resources are the M and P totals compared
    /// with the place's Needed: with Needed [3,1,0] and 2 M in all, the "PopupStuck" mode opens;
    /// any Needed[2] above 0 opens it too.
    /// </summary>
    void TestIfEnoughResources()
    {
        if (TutorialManager.IS_TUTORIAL)
            return;

        if (DoesHandContain("S"))
            return;

        if (playerDeck.GetResourceCount("S") > 0)
            return;

        if (discardPile.GetResourceCount("S") > 0)
            return;

        if (PlaceLockedResources.Instance().GetResourceCount("S") == 0)
        {
            return;
        }

        int meatCount = GetResourceCount("M") + playerDeck.GetResourceCount("M") +discardPile.GetResourceCount("M");
        int pelfCount = GetResourceCount("P") + playerDeck.GetResourceCount("P") + discardPile.GetResourceCount("P");
        var placeInfo = FindObjectOfType<PlaceCard>().Info;

        if (meatCount < placeInfo.Needed[0] || pelfCount < placeInfo.Needed[1] || placeInfo.Needed[2] > 0)
        {
            var bg = ClicToPlay.Instance().gameObject.AddComponent<BaseMode>();
            bg.Init("PopupStuck");
        }
    }

    public void OrderCardGOs()
    {
        cleanUpGOs();
        if (CARDS.Count == 0)
            return;
        // Spacing is min(CARDS_SPACE, CARDS_SPACE*5/count): with 1.5 and 8 cards it is 0.9375, and
        // up to 5 cards keep 1.5.
        float spaceSize = Mathf.Min(CARDS_SPACE, CARDS_SPACE * 5 / CARDS.Count);
       
        for (int c = 0; c < CARDS.Count; c++)
        {
            // Stops any running tween on the card so the new layout replaces it.
            iTween.Stop(CARDS[c]);
            // count/2 is integer division: 5 cards give angles 8, 4, 0, -4, -8; 4 cards give 8, 4,
            // 0, -4.
            float zAngle = (-c * 4)+(CARDS.Count/2)*4;
            iTween.RotateTo(CARDS[c], iTween.Hash("z", zAngle, "delay", c*0.1f));
            // Local coordinates: x is centred around the hand, y dips by |angle|/30 and z steps by
            // CARDS_Z_SPACE per card, each card starting 0.1 s after the last plus the discard
            // pile's shuffle time.
            iTween.MoveTo(CARDS[c], iTween.Hash(
                "x", c * spaceSize-(CARDS.Count/ 2f) * spaceSize,
                "y", -Mathf.Abs(zAngle/30),
                "z", c*CARDS_Z_SPACE,
                "islocal", true,
                "time", 1,
                "delay", discardPile.Shuffling+c * 0.1f
                ));
        }

        CharacterPower.CheckAvailabilties();
        CheckTerrorCards();
    }
    void cleanUpGOs()
    {
        // Walks backwards so RemoveAt does not skip entries; destroyed Unity objects compare equal
        // to null.
        for(int c = CARDS.Count -1; c >-1 ; c--)
        {
            if (CARDS[c] == null)
                CARDS.RemoveAt(c);
        }
    }


    void CheckTerrorCards()
    {
        int terrorCount = 0;
        foreach (var tcard in CARDS)
        {
            if (tcard.GetComponent<Card>().Info.Name == "T")
                terrorCount++;
        }

        // Three or more "T" cards end the game; the second argument is true when the place deck
        // holds fewer than 15 cards.
        if (terrorCount >= 3)
        {
            GameoverState.SET_REASON(GameoverState.GAME_OVER_REASON.TERROR, (PlaceDeck.Instance().CARDS.Count < 15));
            Utils.PlayAppelFxOnPosition(transform.position, false);
            ClicToPlay.Instance().gameObject.AddComponent<GameOverMode>();
        }
    }

    public void KillFatigueIfPossible()
    {
        // The first "T" card is removed if there is one, otherwise the first "F". The method
        // returns right after OrderCardGOs because cleanUpGOs removes the destroyed entry from
        // CARDS, which would break the running foreach.
        foreach (var tcard in CARDS)
        {
            if (tcard.GetComponent<Card>().Info.Name == "T")
            {
                if (ObjectiveDeck.Instance() != null)
                    ObjectiveDeck.Instance().CheckObjective("fatigue");

                tcard.GetComponent<Card>().Info.Discard();
                ClicToPlay.DisappearCard(tcard);
                DestroyImmediate(tcard);
                OrderCardGOs();
                return;
            }
        }

        KillCardIfPossible("F");

    }

    /// <summary>
    /// Removes at most the first card with this name, and does nothing if none matches; the fatigue
    /// objective is checked only for "F".
    /// </summary>
    public void KillCardIfPossible(string resource)
    {
        foreach (var tcard in CARDS)
        {
            if (tcard.GetComponent<Card>().Info.Name == resource)
            {
                if (resource == "F" && ObjectiveDeck.Instance() != null)
                    ObjectiveDeck.Instance().CheckObjective("fatigue");

                tcard.GetComponent<Card>().Info.Discard();
                ClicToPlay.DisappearCard(tcard);
                DestroyImmediate(tcard);
                OrderCardGOs();
                return;
            }
        }
    }

    public void AddCardFromInfo(CardInfo info, Vector3 iPos, float delay = 0, bool appear = false)
    {
        // The card is added to CARDS before Init, and OrderCardGOs at the end animates it from
        // iPos into its slot.
        var go = Instantiate(PreloadBank.GetObject("Card"));
        go.transform.parent = transform;
        go.transform.localScale = Vector3.one;
        go.transform.position = iPos;
        CARDS.Add(go);
        Card card = go.GetComponent<Card>();
        card.Init(info);
        // A card that appears fades in from alpha 0 over 0.5 s and is pulled to z = -3.
        if(appear)
        {
            iTween.FadeFrom(go, 0, 0.5f);
            go.transform.position = new Vector3(go.transform.position.x,go.transform.position.y, -3);
        }
        if (info.Name == "T")
            SoundManager.SPlaySound("terror");
        OrderCardGOs();
    }

    public void AddFatigueFromNowhere()
    {
        // Builds a card whose name and resource are both "F".
        AddCardFromInfo(new CardInfo("F", "F", true, string.Empty, null, null, null, string.Empty), new Vector3(0, 0, -1));
    }

    public void DrawFromPlayerDeck(float delay = 0)
    {
        var ci = playerDeck.DrawCard();
        // A null draw adds no card and plays no sound.
        if (ci == null)
            return;
        // The card starts at the deck's position, so it flies from the deck into the hand.
        AddCardFromInfo(ci, PlayerDeck.Instance().transform.position, delay + discardPile.Shuffling, false);
        
        SoundManager.SPlaySound("drawCard",0.2f);

    }

    public void DrawFromResourceDeck(CardInfo i)
    {
        SoundManager.SPlaySound("apparition",0.15f);

        AddCardFromInfo(i, new Vector3(0, 0, -1), 0,true);
        
    }



    public bool DoesHandContain(string res)
    {
        foreach (GameObject tcard in CARDS)
        {
            if (tcard.GetComponent<Card>().Info.GetResource() == res)
                return true;
            if (tcard.GetComponent<Card>().Info.Name == res)
                return true;

        }
        return false;
    }

    public int GetResourceCount(string res)
    {
        int count = 0;
        foreach (GameObject tcard in CARDS)
        {
            count += (tcard.GetComponent<Card>().Info.GetResourceCount (res));
  
        }
        return count;
    }

    public int GetFatigueCount()
    {
        int count = 0;
        foreach (GameObject tcard in CARDS)
        {
            // A destroyed entry anywhere in the list makes the result 0.
            if(tcard == null )
                return 0;

            if (tcard != null && tcard.GetComponent<Card>().Info.IsFatigue())
                count++;
        }
        return count;
    }

    public int GetPetCount()
    {
        int count = 0;
        foreach (GameObject tcard in CARDS)
        {
            if( tcard == null)
                return 0;

            if (tcard != null && tcard.GetComponent<Card>().Info.IsPet())
                count++;
            
        }
        return count;
    }

    public bool IsThereAnIdea()
    {
        foreach (GameObject tcard in CARDS)
        {
            // True as soon as any card is not a resource card; an empty hand gives false.
            if (!tcard.GetComponent<Card>().Info.IsResource)
                return true;
        }
        return false;
    }
    public bool IsThereSomethingToPlay()
    {
        foreach (GameObject tcard in CARDS)
        {
            // Any card not named "F" counts; an empty hand gives false.
            if (tcard.GetComponent<Card>().Info.Name != "F")
                return true;
        }
     
        return false;
    }

}
