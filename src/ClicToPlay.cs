/*
 * Turns mouse clicks into card plays. A left click raycasts onto a card; if the card is playable
 * and has no buy cost, it is selected and CheckActivation routes it to its resource effect, its
 * main effect or its activation effect. That routing may hand off to a payment or effect-choice
 * mode, and PaymentDone, JumpToPaymentDone and EffectChoiceDone resume the play. ApplyChosenEffect
 * runs the effect, and EffectApplied files the card and clears the shared selection state. While
 * any Mode component is attached, clicks are ignored.
 */
using UnityEngine;

public class ClicToPlay : MonoBehaviour {

	/// <summary>
	/// When false, Start and Update both return at once, so this component handles no input.
	/// </summary>
	public bool isActive = true;

	public GameObject selectedCard;
	/// <summary>
	/// Selects ActivationEffect over Effect; EffectChosen -1 marks a resource, whose name is used
	/// as the effect.
	/// </summary>
	private bool ActivationCostPaid = false;
	private int EffectChosen = -1;

	/// <summary>
	/// Set before EffectApplied to destroy the card into a discard instead of moving it to the
	/// discard or locked pile.
	/// </summary>
	public bool killCurrentCard;
	private bool currentCardToLocked;

	private Vector3 hitPoint;

	public static ClicToPlay Instance(){
		return FindObjectOfType(typeof(ClicToPlay)) as ClicToPlay;
	}

	// Use this for initialization
	void Start () {
		if(!isActive) return;

		// Only a fresh, non-tutorial game shows a start popup, checked in order: scenario, then
		// endless, then objective difficulty. Otherwise the deck-check mode opens.
		if(!TutorialManager.IS_TUTORIAL && !GLOBALS.LOADED_GAME){
			if(GLOBALS.SCENARIO != string.Empty){
				BaseMode mode = gameObject.AddComponent<BaseMode>();
				mode.Init("Popup");
				mode.TextInit(GLOBALS.SCENARIO+"Popup");
			}
			else if(GLOBALS.ENDLESS) {
				BaseMode mode = gameObject.AddComponent<BaseMode>();
				mode.Init("Popup");
				mode.TextInit("EndlessPopup");
			}else if(ObjectiveDeck.Instance() != null && !ObjectiveDeck.VERY_EASY){
				BaseMode mode = gameObject.AddComponent<BaseMode>();
				mode.Init("Popup");
				// One objective gives the medium popup; any other count gives the hard one.
				if(ObjectiveDeck.OBJECTIVE_COUNT == 1){
					mode.TextInit("MediumPopup");
				}else{
					mode.TextInit("HardPopup");
				}
			}
			else {
				DisplayCheckDeck();
			}
		}
		
		GLOBALS.EXITING_STATE = false;
	}

	public void DisplayCheckDeck(){
		gameObject.AddComponent<CheckDeckMode>();
	}
		


	// Update is called once per frame
	void Update () {
		if(!isActive) return;

		if(Input.GetMouseButtonDown(0)){
			OnClic();
		}
		if(Input.GetMouseButtonDown(1)){
			OnRightClic();
		}
	}


	private void reinitAll(){
		selectedCard = null;
		ActivationCostPaid = false;
		EffectChosen = -1;
		killCurrentCard = false;
		currentCardToLocked = false;
	}

	void OnRightClic(){
		if(GetComponent<Mode>() != null) return;
		if(selectedCard == null) return;

		CancelAction();
	}

	//Gestion du clic
	void OnClic(){
		if(GetComponent<Mode>() != null) return;

		RaycastHit hit = new RaycastHit();
		// The ray reaches 1000 units; on a miss the hit keeps a null collider, which cancels the
		// action.
		Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 1000);
			hitPoint = hit.point;
			if(hit.collider == null){
				CancelAction();
				return;
			}

			Card c = hit.collider.GetComponent<Card>();
			if(c == null){ 
				CancelAction();
				return;
			}
			// Fatigue cards are refused with an error sound; unavailable cards and cards with a
			// non-empty BuyCost are refused silently.
			if(c.Info.IsFatigue()){
				CancelAction();
				SoundManager.SPlaySound("Error");
				return;
			}

			if(!c.Available){	//Cartes non active
				CancelAction();
				return;
			}

			if(c.Info.BuyCost != string.Empty){ //Cartes pas achetables
				CancelAction();
				return;
			}

			//Types de carte sélectionnables
			selectedCard = hit.collider.gameObject;
			selectedCard.GetComponent<Card>().Select();
			SoundManager.SPlaySound("selectCard");
			
			CheckActivation();
	}

	private void CheckActivation(){
		Card c = selectedCard.GetComponent<Card>();
		if(c.Info.IsResource){
			EffectChosen = -1;
			ApplyChosenEffect();
		}
		else if(c.Info.ActivationCost != string.Empty){
			// With no main effect, any click on the card pays its activation cost.
			if(c.Info.Effect == null || c.Info.Effect.Count == 0){
				// AutoDestruct costs the card itself, so the card is marked for destruction.
				if(c.Info.ActivationCost == "AutoDestruct"){
					ActivationCostPaid = true;
					killCurrentCard = true;
					CheckEffectChoice();
				}
				else if(c.Info.ActivationCost == "tempdown"){
					// Refused at minimum temperature; otherwise the effect is chosen or applied
					// first, and the temperature drops by 1 after that.
					if(TemperatureManager.IsMinTemp()){
						CancelAction();
						SoundManager.SPlaySound("Error");
						return;
					}
					ActivationCostPaid = true;
					killCurrentCard = false;
					CheckEffectChoice();
					TemperatureManager.Instance().AffectTemperature(-1);
				}
				else if(c.Info.ActivationCost == "F"){
					ActivationCostPaid = true;
					killCurrentCard = false;
					CheckEffectChoice();
					Hand.Instance().AddFatigueFromNowhere();
				}
				else if(Hand.Instance().DoesHandContain(c.Info.ActivationCost)){
					PayActivationMode mode = gameObject.AddComponent<PayActivationMode>();
					mode.cardToBuy = c;
					mode.Init(c);
				}
				else{
					CancelAction();
					SoundManager.SPlaySound("Error");
				}
			}
			else{
				// When the card also has a main effect, the click height picks the path: a click
				// below the ActivationLimit child's y pays the activation cost, and a click above
				// it plays the main effect.
				Transform zone = selectedCard.transform.Find("ActivationLimit");
				if(hitPoint.y < zone.position.y){
					if(c.Info.ActivationCost == "AutoDestruct"){
						ActivationCostPaid = true;
						killCurrentCard = true;
						CheckEffectChoice();
					}
					else if(c.Info.ActivationCost == "tempdown"){
						if(TemperatureManager.IsMinTemp()){
							CancelAction();
							SoundManager.SPlaySound("Error");
							return;
						}
						ActivationCostPaid = true;
						killCurrentCard = false;
						CheckEffectChoice();
						TemperatureManager.Instance().AffectTemperature(-1);
					}
					else if(c.Info.ActivationCost == "F"){
						ActivationCostPaid = true;
						killCurrentCard = false;
						CheckEffectChoice();
						Hand.Instance().AddFatigueFromNowhere();
					}
					else if(Hand.Instance().DoesHandContain(c.Info.ActivationCost)){
					PayActivationMode mode = gameObject.AddComponent<PayActivationMode>();
					mode.cardToBuy = c;
					mode.Init(c);
					}
					else{
						CancelAction();
						SoundManager.SPlaySound("Error");
					}
				}
				else{
					// Only the first main effect is used on this path. Pets are refused unless the
					// selected character is "Guide".
					if(c.Info.Effect.Count == 0 || (c.Info.IsPet() && CharacterManager.SELECTED_CHARACTER != "Guide")){
						CancelAction();
						return;
					}
					EffectChosen = 0;
					ApplyChosenEffect();
				}
			}
		}
		else{
			CheckEffectChoice();
		}
	}

	public void JumpToPaymentDone(Card card){
		selectedCard = card.gameObject;
		selectedCard.GetComponent<Card>().Unselect();
		// Treats the activation cost of the given card as paid and removes its selection
		// highlight.
		PaymentDone(true);
	}

	public void PaymentDone(bool done){
		ActivationCostPaid = done;
		Card c = selectedCard.GetComponent<Card>();
		// A failed payment still plays the main effect when the card has one, because
		// CheckEffectChoice falls back to Effect while ActivationCostPaid is false.
		if(!done){ //CancelAction et c'est tout
			if(c.Info.Effect == null || c.Info.Effect.Count == 0){
				CancelAction();
				SoundManager.SPlaySound("Error");
				return;
			}
		}
		
		CheckEffectChoice();
	}

	private void CheckEffectChoice(){
		Card c = selectedCard.GetComponent<Card>();
		//Patch de sélection de l'action principale ou activation
		if(ActivationCostPaid){
			// A single effect applies at once at index 0; several open PickEffectMode, and
			// EffectChoiceDone takes the chosen index.
			if(c.Info.ActivationEffect.Count == 1){
				EffectChosen = 0;
				ApplyChosenEffect();
			}else{
				PickEffectMode effectM = gameObject.AddComponent<PickEffectMode>();
				effectM.Init(false, c.Info.ActivationEffect, c.Info.ActivationValues);
			}
		}else{
			if(c.Info.Effect.Count == 1){
				EffectChosen = 0;
				ApplyChosenEffect();
			}else{
				PickEffectMode effectM = gameObject.AddComponent<PickEffectMode>();
				effectM.Init(false, c.Info.Effect, null);
			}
		}
	}

	public void EffectChoiceDone(int choice){
		EffectChosen = choice;
		ApplyChosenEffect();
	}

	private void ApplyChosenEffect(){
		CardInfo info = selectedCard.GetComponent<Card>().Info;
		string effect;
		int chosen_val = 1;
		if(EffectChosen == -1){
			effect = info.Name;//resource name
		} else {
			if(ActivationCostPaid){
				effect = info.ActivationEffect[EffectChosen];
				chosen_val = info.ActivationValues[EffectChosen];
			} else{
				effect = info.Effect[EffectChosen];
				chosen_val = info.EffectValue[EffectChosen];
			}
		}
		//HACK
		if (info.ID == "cannibal")
			effect = "cannibal";

		// The value defaults to 1 for resources. The card ID "cannibal" has already replaced
		// whatever effect was chosen.
		CardEffectManager.ApplyEffect(effect, chosen_val, true);
		//Finir l'action de TOUTE façon si pas besoin a target
		if(!CardInfo.NeedTarget(effect)){
			EffectApplied();
		}
	}

	public void KillUsedCard(){
		killCurrentCard = true;
	}
	public void CardGoesToLockedResources(){
		currentCardToLocked = true;
	}
	public void EffectApplied(){
		// With no selection this returns at once, so a second call after reinitAll does nothing.
		if(selectedCard == null) return;


		FindObjectOfType<RestButton>().Hide();
		CardInfo info = selectedCard.GetComponent<Card>().Info;
		//check if objective
		if(!info.IsResource && ObjectiveDeck.Instance()){
			ObjectiveDeck.Instance().CheckObjective(info.ID);
		}
		//Paiement fx
		if(ActivationCostPaid){
			if(TutorialManager.IS_TUTORIAL){
				TutorialManager.TUTORIAL_DONE("activation");
			}
			Instantiate(Resources.Load("FX/FX_Travel"), selectedCard.transform.Find("actCostImage").position, Quaternion.identity);
		}
		//Destruction carte fx
		if(killCurrentCard){
			if(info.IsResource){
				ResourcesDiscard.Instance().AddCard(info);
				DisappearCard(selectedCard);					
			} else {
				ActionDiscard.Instance().AddCard(info);
				DisappearCard(selectedCard);
			}
		} else {
			if(currentCardToLocked){
				PlaceLockedResources.Instance().AddCard(selectedCard);
			}else{
				DiscardPile.Instance().AddCard(selectedCard);
			}
		}

		Hand.Instance().OrderCardGOs();
		if(!Hand.Instance().IsThereSomethingToPlay()){
			EventManager.LightUpAll("nothing");
		}
		// Clears the selection and flags so the next click starts from nothing.
		reinitAll();
	}

	public static void DisappearFatigue(GameObject card){
		card.GetComponent<Card>().Unselect();
		card.GetComponent<Card>().LightDown();
		// Running tweens are removed first so the clone does not copy them.
		foreach (iTween it in card.GetComponents<iTween>()) {
			DestroyImmediate(it);
		}
		
		// A clone without its BaseCard plays a 1 s rise and fade while the real card is destroyed
		// at once.
		GameObject go = Instantiate(card, card.transform.position, card.transform.rotation);
		DestroyImmediate(go.GetComponent<BaseCard>());
		TimedObject to = go.AddComponent<TimedObject>();
		to.Timer = 1F;
		iTween.MoveBy(go, iTween.Hash("y", 1));
		iTween.ColorTo(go, new Color(0.8F, 0.95F, 1F, 0F), 1);
		GameObject grib = (GameObject) Instantiate(Resources.Load("FX/FX_GribouilleBlue"), go.transform.position, Quaternion.identity);
		grib.transform.Translate(new Vector3(0, 0, -1));
		grib.transform.parent = go.transform;
		
		DestroyImmediate(card);
	}

	public static void DisappearCard(GameObject card, bool bar = true, bool snd = true){
		if(card.GetComponent<Card>().Info.IsFatigue()){
			DisappearFatigue(card);
			return;
		}
		
		// In a scenario, destroying a card that CheckFamily matches ends the game on objectives;
		// the flag passed is whether fewer than 15 place cards remain.
		if(GLOBALS.SCENARIO != string.Empty && card.GetComponent<Card>() != null && ScenarioManager.Instance().CheckFamily(card.GetComponent<Card>().Info.ID)){
			GameoverState.SET_REASON(GameoverState.GAME_OVER_REASON.OBJECTIVES, (PlaceDeck.Instance().CARDS.Count < 15));
			Instance().gameObject.AddComponent<GameOverMode>();
		}

		// Colliders are disabled before cloning so the clone cannot be clicked.
		if(card.GetComponent<Collider>()){
			card.GetComponent<Collider>().enabled = false;
		}
		if(card.GetComponent<BoxCollider>()){
			card.GetComponent<BoxCollider>().enabled = false;
		}
		card.GetComponent<Card>().Unselect();
		card.GetComponent<Card>().LightDown();
		foreach (iTween it in card.GetComponents<iTween>()) {
			DestroyImmediate(it);
			}

		GameObject go = Instantiate(card, card.transform.position, card.transform.rotation);
		DestroyImmediate(go.GetComponent<BaseCard>());
		TimedObject to = go.AddComponent<TimedObject>();
		to.Timer = 1F;
		iTween.MoveBy(go, iTween.Hash("y", 1, "z", -0.5f));
		iTween.ColorTo(go, new Color(0.6F, 0.02F, 0.15F, 0F), 1);
		GameObject grib = (GameObject) Instantiate(Resources.Load("FX/FX_GribouilleRed"), go.transform.position, Quaternion.identity);
		grib.transform.Translate(new Vector3(0, 0, -1));
		grib.transform.parent = go.transform;

		// bar adds a red bar overlay and snd adds the sound; RemoveActionOffer passes false for
		// both.
		if(bar){
			grib = (GameObject) Instantiate(Resources.Load("FX/RedBar"), go.transform.position, Quaternion.identity);
			grib.transform.Translate(new Vector3(0, 0, -1));
			grib.transform.parent = go.transform;
		}

		// DestroyImmediate makes the original compare equal to null at once, so
		// ActionOffer.cleanUpGOs can drop its entry on the next pass.
		DestroyImmediate(card);

		if(snd){
			SoundManager.SPlaySound("crame");
		}
	}

	public void CancelAction(){
		reinitCard();
		reinitAll();
	}

	private void reinitCard(){
		if(selectedCard == null) return;

		selectedCard.GetComponent<Card>().Unselect();
		selectedCard = null;
	}

	private void goOnBuyMode(Card c){
		PaymentMode mode = gameObject.AddComponent<PaymentMode>();
		mode.cardToBuy = c;
		c.GetComponent<SpriteRenderer>().color = Color.red;
	}
}
