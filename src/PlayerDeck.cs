/*
 * Builds and manages the player's draw pile as a scene singleton. Awake picks the starting
 * contents: the tutorial list, a deck reloaded from PlayerPrefs, or a per-scenario list, in that
 * order of priority. Most scenario lists take real cards out of ResourceDeck through
 * fetchResource, so these cards leave the resource pile. DrawCard takes cards from the front and
 * refills from the DiscardPile when empty. The counting helpers feed Stock's totals.
 */
using UnityEngine;
using System.Collections.Generic;
using Google2u;

public class PlayerDeck : Deck {

	public static PlayerDeck INSTANCE = null;

	
	public List<CardInfo> CARDS;
	
	private DiscardPile discardPile;

	/// <summary>
	/// Finds the instance on first use and caches it in INSTANCE.
	/// </summary>
	public static PlayerDeck Instance(){
		if(INSTANCE == null)
			INSTANCE = GameObject.FindObjectOfType<PlayerDeck>();
		return INSTANCE;
	}

	/// <summary>
	/// Fixed, unshuffled order, so tutorial draws are always the same.
	/// </summary>
	void TutorialStartingDeck(){
		CARDS.Add(new CardInfo("F","F"));
		CARDS.Add(new CardInfo("P","P"));
		CARDS.Add(new CardInfo("M","M"));
		CARDS.Add(new CardInfo("M","M"));
		CARDS.Add(new CardInfo("S","S1"));
		CARDS.Add(new CardInfo("P","P"));
		CARDS.Add(new CardInfo("M","M"));
		CARDS.Add(new CardInfo("S","S2"));
		CARDS.Add(new CardInfo("F","F"));
		CARDS.Add(new CardInfo("F","F"));
		CARDS.Add(new CardInfo("S","S3"));
		CARDS.Add(new CardInfo("S","S4"));
		CARDS.Add(new CardInfo("S","S5"));
		CARDS.Add(new CardInfo("F","F"));
		CARDS.Add(new CardInfo("F","F"));
	}

	void WindTracerStartingDeck(){
		// Relies on ResourceDeck.Awake having already filled its CARDS. fetchResource returns null
		// when no card of that name is left.
		ResourceDeck resDeck = ResourceDeck.Instance();
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("M"));
		CARDS.Add(resDeck.fetchResource("M"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Shuffle();
	}

	void SkepticStartingDeck(){
		ResourceDeck resDeck = ResourceDeck.Instance();
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("M"));
		CARDS.Add(resDeck.fetchResource("M"));
		CARDS.Shuffle();
	}

	void RecruiterStartingDeck(){
		CARDS.Add(new CardInfo("S","R0"));
		CARDS.Add(new CardInfo("S","R1"));
		CARDS.Add(new CardInfo("F","F"));
		CARDS.Add(new CardInfo("F","F"));
		CARDS.Add(new CardInfo("M","M"));
		CARDS.Add(new CardInfo("M","M"));
		CARDS.Add(new CardInfo("M","M"));
		CARDS.Add(new CardInfo("P","P"));
		CARDS.Add(new CardInfo("P","P"));
		// The three lists line up by index: one effect "E" with value 2 and flag false.
		var effects = new List<string> {"E"};
		var values = new List<int> {2};
		var flags = new List<bool> {false};
		CARDS.Add(new CardInfo(Localization.GetLocText("steel"), "steel", false, "", flags, effects, values));
		
		CARDS.Shuffle();
		
	}

	void LeaderStartingDeck(){
		ResourceDeck resDeck = ResourceDeck.Instance();
		CARDS.Add(resDeck.fetchResource("F"));
		CARDS.Add(resDeck.fetchResource("F"));
		CARDS.Add(resDeck.fetchResource("F"));
		CARDS.Add(resDeck.fetchResource("F"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("M"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(new CardInfo("S","F0"));
		CARDS.Add(new CardInfo("S","F1"));
		CARDS.Add(new CardInfo("S","F2"));
		
		// Every card whose GetResource() is "S" also has its ID added to ScenarioManager's Family
		// list before shuffling.
		foreach(CardInfo ci in CARDS)
			if(ci.GetResource() == "S")
				ScenarioManager.Instance().Family.Add(ci.ID);
		CARDS.Shuffle();
	}

	void TrackerStartingDeck(){
		
		ResourceDeck resDeck = ResourceDeck.Instance();
		CARDS.Add(resDeck.fetchResource("F"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("M"));
		CARDS.Add(resDeck.fetchResource("M"));
		CARDS.Add(resDeck.fetchResource("M"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("P"));
		List<string> resL = new List<string> {"father"};
		List<int> valL = new List<int> {1};
		CARDS.Add(new CardInfo(Localization.GetLocText("Talisman"), "talisman", false, "", new List<bool>{false}, resL, valL));
		// The value list passed for the effects is {0}, and the one passed after the "S" list is
		// {1}.
		var courageCard = new CardInfo(Localization.GetLocText("Courage"), "courage", false, "", new List<bool>{false}, null, valL = new List<int> {0}, "P", false, new List<string>{"S"}, valL = new List<int> {1});
		courageCard.SetOnlyInitCost("P");
		CARDS.Add(courageCard);
		CARDS.Shuffle();
	}

	
	void HunterStartingDeck(){
		ResourceDeck resDeck = ResourceDeck.Instance();
		CARDS.Add(resDeck.fetchResource("F"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("M"));
		CARDS.Add(resDeck.fetchResource("M"));
		CARDS.Add(resDeck.fetchResource("M"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("F"));
		CARDS.Add(resDeck.fetchResource("F"));
		
		CARDS.Shuffle();
	}

	
	void PriestStartingDeck(){
		ResourceDeck resDeck = ResourceDeck.Instance();
		CARDS.Add(resDeck.fetchResource("F"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("M"));
		CARDS.Add(resDeck.fetchResource("M"));
		CARDS.Add(resDeck.fetchResource("M"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("F"));
		CARDS.Add(resDeck.fetchResource("F"));
		
		CARDS.Shuffle();
	}

	void FrigoStartingDeck(){
		ResourceDeck resDeck = ResourceDeck.Instance();
		CARDS.Add(resDeck.fetchResource("M"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("S"));

		
		CARDS.Shuffle();
	}

	void GuideStartingDeck(){
		ResourceDeck resDeck = ResourceDeck.Instance();
		CARDS.Add(resDeck.fetchResource("F"));
		CARDS.Add(resDeck.fetchResource("F"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("M"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(new CardInfo("S","S14"));
		CARDS.Add(new CardInfo("S","S17"));
		CARDS.Add(new CardInfo("S","S18"));
		CARDS.Shuffle();
	}

	void BasicStartingDeck(){
		ResourceDeck resDeck = ResourceDeck.Instance();
		CARDS.Add(resDeck.fetchResource("F"));
		CARDS.Add(resDeck.fetchResource("F"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("S"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("P"));
		CARDS.Add(resDeck.fetchResource("M"));
		CARDS.Add(resDeck.fetchResource("M"));
		
		CARDS.Shuffle();
	}

	/// <summary>
	/// Writes the card count under "PLAYERDECK_COUNT", then each card under the "PLAYERDECK" prefix
	/// with its index. LoadDeck reads them back in the same order.
	/// </summary>
	public void SaveDeck(){
		PlayerPrefs.SetInt("PLAYERDECK_COUNT",CARDS.Count);
		for(int i = 0; i < CARDS.Count; i++){
			GLOBALS.SAVE_CARD(CARDS[i],"PLAYERDECK",i);
		}
	}

	void LoadDeck(){
		// Replaces the list built in Awake. With no saved count, GetInt returns 0 and the deck
		// stays empty.
		CARDS = new List<CardInfo>();
		int count = PlayerPrefs.GetInt("PLAYERDECK_COUNT");
		for(int i = 0; i < count; i++){
			CARDS.Add(GLOBALS.LoadCard("PLAYERDECK",i));
		}
	}

	void Awake()
	{
		CARDS = new List<CardInfo>();
		
		// The tutorial wins over a loaded game, and a loaded game wins over the scenario. Any
		// scenario not named below gets BasicStartingDeck.
		if(TutorialManager.IS_TUTORIAL){
			TutorialStartingDeck();
		} else if(GLOBALS.LOADED_GAME){
			LoadDeck();
		} else if(GLOBALS.SCENARIO == "Leader")
			LeaderStartingDeck();
		else if(GLOBALS.SCENARIO == "Tracker")
			TrackerStartingDeck();
		else if(GLOBALS.SCENARIO == "Hunter")
			HunterStartingDeck();
		else if(GLOBALS.SCENARIO == "Priest")
			PriestStartingDeck();
		else if(GLOBALS.SCENARIO == "Frigo")
			FrigoStartingDeck();
		else if(GLOBALS.SCENARIO == "Recruiter")
			RecruiterStartingDeck();
		else if(GLOBALS.SCENARIO == "Guide")
			GuideStartingDeck();
		else if(GLOBALS.SCENARIO == "Skeptic")
			SkepticStartingDeck();
		
		else if(GLOBALS.SCENARIO == "WindTracer")
			WindTracerStartingDeck();
		
		
		else
			BasicStartingDeck();
		// The backs and counter are drawn only after the chosen deck is built.
		DisplayBacks(CARDS.Count);
	}
	
	// Use this for initialization
	void Start () {
		// Looked up in Start, not Awake, so DrawCard depends on Start having run.
		discardPile = GameObject.FindObjectOfType<DiscardPile>();
	}
	
	public CardInfo DrawCard(){
		// When empty, the Card infos of every discarded object are copied in and shuffled, then
		// the discard pile moves its objects over. For example, 0 in the deck and 5 discarded
		// gives 5 shuffled cards before the draw.
		if(CARDS.Count == 0){
			foreach(GameObject go in discardPile.DISCARDED)
              CARDS.Add(go.GetComponent<Card>().Info);
			CARDS.Shuffle();
			SoundManager.SPlaySound("melange");
			discardPile.MoveCardsToPlayerDeck();
		}
		// Both piles were empty, so there is nothing to draw.
		if(CARDS.Count == 0)
			return null;
		
		// Shows the count after removal.
		DisplayBacks(CARDS.Count - 1);
		return CARDS.PopAt(0);
	}
	
	/// <summary>
	/// Besides the base card backs, writes the count into the scene object named "pdeckcount".
	/// </summary>
	override protected void DisplayBacks(int count, bool bordel = false){
		base.DisplayBacks(count,bordel);
		GameObject.Find("pdeckcount").GetComponent<TextMesh>().text = count.ToString();
	}
	
	/// <summary>
	/// Sums each card's own count for res, so a card can add more than one.
	/// </summary>
	public int GetResourceCount(string res){
		int i = 0;
		foreach(CardInfo ci in CARDS)
			i += ci.GetResourceCount(res);
		return i;
	}
	
	/// <summary>
	/// True as soon as any card isn't a resource card.
	/// </summary>
	public bool IsThereAnIdea(){
		foreach(CardInfo ci in CARDS){
			if(!ci.IsResource)
				return true;
		}
		return false;
	}
	
	public int GetFatigueCount(){
		int i = 0;
		foreach(CardInfo ci in CARDS){
			if(ci == null)
				return 0;
			if(ci != null && ci.IsFatigue())
				i++;
		}
		return i;
	}
	
	
	public int GetPetCount(){
		int i = 0;
		foreach(CardInfo ci in CARDS){
			if(ci == null)
				return 0;
			if(ci != null && ci.IsPet())
				i++;
		}
		return i;
	}

	void Update () {
	}
}
