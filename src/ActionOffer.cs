/*
 * Manages the face-up row of action cards as GameObjects under the "ACTION OFFER" object. Each new
 * offer draws two cards from ActionDeck, and RemoveActionOffer sends the remaining ones to
 * ActionDiscard and destroys them. After each change, destroyed entries are dropped and the cards
 * tween into a line. The row shrinks once it holds more than MAX_ACTION cards.
 */
using UnityEngine;
using System.Collections.Generic;
using com.ootii.Messages;

public class ActionOffer : MonoBehaviour {

	public static int MAX_ACTION = 5;

	public List<GameObject> ACTIONS;
	private Transform cardParent;
	public float CARDS_SPACE = 2f;

	public static ActionOffer Instance(){
		return FindObjectOfType(typeof(ActionOffer)) as ActionOffer;
	}

	// Use this for initialization
	void Start () {
		cardParent = GameObject.Find("ACTION OFFER").transform;
		if(GLOBALS.LOADED_GAME){
			LoadDeck();
		}else{
			InitActionOffer();
		}
	}

	public void SaveDeck(){
		PlayerPrefs.SetInt("ACTIONOFFER_COUNT", ACTIONS.Count);
		for(int i = 0 ; i < ACTIONS.Count ; i++){
			GLOBALS.SAVE_CARD(ACTIONS[i].GetComponent<Card>().Info, "ACTIONOFFER", i);
		}
	}
	private void LoadDeck(){
		int c = PlayerPrefs.GetInt("ACTIONOFFER_COUNT");
		
		for(int i = 0 ; i < c ; i++){
			addAction(GLOBALS.LoadCard("ACTIONOFFER", i));
		}
	}

	public void RemoveActionOffer(){
		if(TutorialManager.IS_TUTORIAL){
			// In the tutorial nothing happens until IS_ACTION_OK is set. The list is not cleared
			// here: destroyed cards become null and cleanUpGOs drops them later.
			if(!TutorialManager.IS_ACTION_OK)return;
		}
		foreach(GameObject action in ACTIONS){
			if(action != null){
				ActionDiscard.Instance().AddCard(action.GetComponent<Card>().Info);
				ClicToPlay.DisappearCard(action, false, false);
			}
		}
	}

	public void InitActionOffer(){
		if(TutorialManager.IS_TUTORIAL){
			if(!TutorialManager.IS_ACTION_OK)return;
		}

		// The list is replaced before the "killA" check, so that event leaves an empty offer.
		ACTIONS = new List<GameObject>();
		if(CurrentEvent.Instance().Info != null && CurrentEvent.Instance().Info.Special == "killA"){
			return;
		}
		addAction();
		addAction();

	}

	//Ajouter une action a l'ActionOffer en taillant dans le deck
	public void addAction(CardInfo force = null){
		if(TutorialManager.IS_TUTORIAL){
			if(TutorialManager.Instance().currentTuto < 7){
				return;
			}
		}

		if(CurrentEvent.Instance().Info != null && CurrentEvent.Instance().Info.Special == "killA"){
			return;
		}
		// A forced card, as LoadDeck passes, skips the draw from ActionDeck.
		CardInfo info = force == null ? ActionDeck.Instance().DrawCard() : force;
		
		if(info == null) return;
		
		GameObject card = (GameObject)Instantiate(Resources.Load("Card") );
		card.GetComponent<Card>().Init(info);
		card.transform.parent = cardParent;
		card.transform.position = ActionDeck.Instance().transform.position;
		card.transform.localScale = new Vector3(1f,1f,1f);
		ACTIONS.Add(card);
		cleanUpGOs();
		
		orderGOs();
	}

	public void checkMaxActions(){
		if(ACTIONS.Count > MAX_ACTION){
			GameObject.Find("GAME MANAGER").AddComponent<RemoveActionsMode>();
		}
	}

	public void orderGOs(){
		cleanUpGOs();
		for(int i = 0 ; i < ACTIONS.Count ; i++){
			// Card i moves to local x = i*CARDS_SPACE after an i*0.1 s delay: with CARDS_SPACE 2,
			// the third card goes to x 4 after 0.2 s.
			iTween.MoveTo(ACTIONS[i], iTween.Hash("x", i*CARDS_SPACE, "y", 0, "z", 0, "islocal", true, "time", 1, "delay", i*0.1f));
		}
		cardParent.localScale = ACTIONS.Count > MAX_ACTION ? new Vector3(0.8f,0.8f,1f) : new Vector3(1f,1f,1f);


	}
	
	private void cleanUpGOs(){
		// Walks backward so each removal leaves the indices still to be checked unshifted.
		for(int i = ACTIONS.Count - 1 ; i > -1 ; i--){
			if(ACTIONS[i] == null){
				ACTIONS.RemoveAt(i);
			}
		}
	}

	// Update is called once per frame
	void Update () {
	
	}


}
