/*
 * Holds game-wide static settings and saves a game in PlayerPrefs. The static fields carry options
 * such as platform, scenario and deck sizes; COMPUTE_DIFF turns some of them into DIFF_FACTOR, and
 * GET_CURRENT_UNLOCK finds the unlock value for the current scenario. SAVE_ALL writes these
 * globals, then asks each deck, pile and tracker in the scene to save itself before flushing. The
 * card save and load methods flatten card data into keys built from a prefix, a field tag and an
 * index, storing each list as a count plus one key per element.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;
using Google2u;//define namespace of the generated Spreadsheet class

public class GLOBALS : MonoBehaviour  {

	/// <summary>
	/// Defaults to true; when set, AnimateGlow destroys itself and GetGameStateId returns the
	/// mobile state id.
	/// </summary>
	public static bool MOBILE = true;
	public static bool DEMO_MODE;
	public static bool CHEAT_ON;
	public static bool IS_STEAM; 
	public static bool DOUBLETOUCH;

	public static bool ENDLESS;

	public static int MAX_UNLOCK = 50;
	public static int EVENT_JOKERS;
	public static bool LOADED_GAME;
	public static bool USE_STOCK;
	/// <summary>
	/// Frost removes itself when this is "Meditator"; an empty value makes GET_CURRENT_UNLOCK fall
	/// back to the UNLOCK preference.
	/// </summary>
	public static string SCENARIO = "Leader";

	public static int PLACES_COUNT = 20;
	public static int LEGENDS_COUNT = 1;
	public static int PET_COUNT = 1;

	public static bool EXITING_STATE;
	public static bool NIGHT_MODE;


	public static string CURRENT_LANG = string.Empty;

	/// <summary>
	/// Set by COMPUTE_DIFF to a value clamped to 0..5; starts at 1.
	/// </summary>
	public static float DIFF_FACTOR = 1f;


	public static void COMPUTE_DIFF()
	{
		// Sums weighted contributions: each place beyond 20 adds 0.1, each legend and each
		// objective adds a third, playing without stock adds 1, and each pet removes an eighth.
		// Example: 30 places, 1 legend, 3 objectives, no stock and 1 pet give 1 + 0.333 + 1 + 1 -
		// 0.125 = 3.208.
		float t=0f;
		// Fewer than 20 places contribute 0 rather than a negative amount.
		t+= Mathf.Max((PLACES_COUNT-20)/10f,0f);
		t+= LEGENDS_COUNT/3f;
		t+= ObjectiveDeck.OBJECTIVE_COUNT/3f;
		t+= USE_STOCK ? 0 : 1;
		t-= PET_COUNT/8f;

		// Clamping caps large setups at 5 and keeps pet-heavy setups from going below 0.
		t = Mathf.Clamp(t,0f,5f);

		DIFF_FACTOR = t;
	}

	public static int GET_CURRENT_UNLOCK()
	{
		// With no scenario the global UNLOCK preference is used, which reads 0 if it was never
		// set.
		if(SCENARIO == string.Empty)
		{
			return PlayerPrefs.GetInt("UNLOCK");
		}

		CHARACTERSRow objecttemp = null;
		// Scans every row without stopping, so if several rows share the scenario's name the last
		// one wins.
		foreach( CHARACTERSRow i in CHARACTERS.Instance.Rows)
		{
			if(i._name == SCENARIO)
				objecttemp = i;
		}

		// A scenario with no matching row also falls back to UNLOCK.
		if(objecttemp != null)
			return objecttemp._unlock;
		else
			return PlayerPrefs.GetInt("UNLOCK");
	}

	public static void SAVE_GLOBALS()
	{
		// Booleans are stored as 1 or 0, and each key here has a matching read in LOAD_GLOBALS, so
		// a new value must be added in both places.
		PlayerPrefs.SetString("S_SCENARIO",SCENARIO);
		PlayerPrefs.SetInt("S_ENDLESS",ENDLESS==true?1:0);
		// The objective count goes under S_DIFF and the named difficulty under S_TDIFF.
		PlayerPrefs.SetInt("S_DIFF",ObjectiveDeck.OBJECTIVE_COUNT);
		PlayerPrefs.SetInt("S_VE",ObjectiveDeck.VERY_EASY==true?1:0);
		PlayerPrefs.SetString("S_CHAR",CharacterManager.SELECTED_CHARACTER);
		PlayerPrefs.SetInt("S_DAYS",EndlessOverState.DAYS);
		PlayerPrefs.SetInt("S_REGIONS",EndlessOverState.PLACES);
		PlayerPrefs.SetString("S_TDIFF",ObjectiveDeck.CURRENT_DIFFICULTY);
		Debug.Log("saving globals...days past:" + EndlessOverState.DAYS + ":" + PlayerPrefs.GetInt("S_DAYS")) ;
	}

	public static void LOAD_GLOBALS()
	{
		// Missing keys read as empty strings or 0, so loading without a save leaves ENDLESS and
		// VERY_EASY false.
		SCENARIO = PlayerPrefs.GetString("S_SCENARIO");
		ENDLESS = PlayerPrefs.GetInt("S_ENDLESS")==1;
		ObjectiveDeck.OBJECTIVE_COUNT = PlayerPrefs.GetInt("S_DIFF");
		ObjectiveDeck.VERY_EASY = PlayerPrefs.GetInt("S_VE")==1;
		CharacterManager.SELECTED_CHARACTER = PlayerPrefs.GetString("S_CHAR");
		EndlessOverState.DAYS = PlayerPrefs.GetInt("S_DAYS");
		EndlessOverState.PLACES = PlayerPrefs.GetInt("S_REGIONS");
		ObjectiveDeck.CURRENT_DIFFICULTY = PlayerPrefs.GetString("S_TDIFF");
		Debug.Log("globals loaded...endless is " + ENDLESS);
		Debug.Log("days past..." + EndlessOverState.DAYS + ", in save " + PlayerPrefs.GetInt("S_DAYS"));
	}

	public static string GetGameStateId()
	{
		if(MOBILE)
			return "GameMobile";
		else
			return "Game";
	}


	public static void SAVE_ALL()
	{
		// Globals are written first, then each board container saves its own keys; Frost,
		// ObjectiveDeck and ScenarioManager are skipped when absent from the scene, while the
		// other Instance calls are expected to find an object.
		SAVE_GLOBALS();

		PlaceDeck.Instance().SaveDeck();
		if(Frost.Instance())
		{
			Frost.Instance().Save();
		}
		Health.Instance().Save();
		PlaceDiscard.Instance().SaveDeck();

		PlayerDeck.Instance().SaveDeck();
		Hand.Instance().SaveDeck();
		DiscardPile.Instance().SaveDeck();
		ActionDeck.Instance().SaveDeck();
		ActionDiscard.Instance().SaveDeck();
		ActionOffer.Instance().SaveDeck();

		EventDeck.Instance().SaveDeck();
		EventDiscard.Instance().SaveDeck();
		CurrentEvent.Instance().SaveEvent();

		CurrentPlace.Instance().SavePlace();
		PlaceLockedResources.Instance().SaveDeck();


		if(ObjectiveDeck.Instance() != null)
			ObjectiveDeck.Instance().SaveDeck();

		if(ScenarioManager.Instance() != null)
			ScenarioManager.Instance().SaveVariables();

		// The saved-game flag is set only after every part has written its keys, and
		// PlayerPrefs.Save then writes everything to disk at once.
		PlayerPrefs.SetInt("IS_GAME_SAVED",1);

		PlayerPrefs.Save();


	}

	/// <summary>
	/// Writes one card's fields under keys tied to prefix and slot i; LoadCard reads the same keys
	/// back.
	/// </summary>
	public static void SAVE_CARD(CardInfo info, string prefix, int i)
	{
		// Keys combine the prefix, a field tag and the card index; for example, prefix "HAND" with
		// i = 2 gives "HAND_ID_2".
		PlayerPrefs.SetString(prefix + "_ID_" + i,info.ID);
		PlayerPrefs.SetString(prefix + "_NAME_" + i,info.Name);
		PlayerPrefs.SetInt(prefix + "_ISRES_" + i,info.IsResource==true?1:0);
		PlayerPrefs.SetString(prefix + "_BUYCOST_" + i,info.BuyCost);
		PlayerPrefs.SetString(prefix + "_INITBUYCOST_" + i,info.InitBuyCost);
		PlayerPrefs.SetString(prefix + "_ACTCOST_" + i,info.ActivationCost);
		PlayerPrefs.SetInt(prefix + "_ACTREMOVAL_" + i,info.ActivationRemoval==true?1:0);

		//CARDS
		if(info.BuyCostRemoval != null)
		{
			// Each list is saved as a count plus one key per element, with the element index k
			// before the card index: k = 0 and i = 2 give prefix + "_BCREMOVAL0_2". A null list is
			// saved as count 0.
			PlayerPrefs.SetInt(prefix + "_BCREMOVAL_COUNT_" + i,info.BuyCostRemoval.Count);
			for(int k=0;k<info.BuyCostRemoval.Count;k++)
			{
				PlayerPrefs.SetInt(prefix + "_BCREMOVAL" + k + "_" + i,info.BuyCostRemoval[k]==true?1:0);
			}
		}else
		{
			PlayerPrefs.SetInt(prefix + "_BCREMOVAL_COUNT_" + i,0);
		}

		//CARDS
		if(info.initBCRemoval != null)
		{
			PlayerPrefs.SetInt(prefix + "_INITBCREMOVAL_COUNT_" + i,info.initBCRemoval.Count);
			for(int k=0;k<info.initBCRemoval.Count;k++)
			{
				PlayerPrefs.SetInt(prefix + "_INITBCREMOVAL" + k + "_" + i,info.initBCRemoval[k]==true?1:0);
			}
		}else
		{
			PlayerPrefs.SetInt(prefix + "_INITBCREMOVAL_COUNT_" + i,0);
		}

		//CARDS
		if(info.ActivationValues != null)
		{
			PlayerPrefs.SetInt(prefix + "_ACTVALUES_COUNT_" + i,info.ActivationValues.Count);
			for(int k=0;k<info.ActivationValues.Count;k++)
			{
				PlayerPrefs.SetInt(prefix + "_ACTVALUES" + k + "_" + i,info.ActivationValues[k]);
			}
		}else
		{
			PlayerPrefs.SetInt(prefix + "_ACTVALUES_COUNT_" + i,0);
		}

		//CARDS
		if(info.EffectValue != null)
		{
			PlayerPrefs.SetInt(prefix + "_EFFVALUES_COUNT_" + i,info.EffectValue.Count);
			for(int k=0;k<info.EffectValue.Count;k++)
			{
				PlayerPrefs.SetInt(prefix + "_EFFVALUES" + k + "_" + i,info.EffectValue[k]);
			}
		}else
		{
			PlayerPrefs.SetInt(prefix + "_EFFVALUES_COUNT_" + i,0);
		}

		//CARDS
		if(info.Effect != null)
		{
			PlayerPrefs.SetInt(prefix + "_EFFECT_COUNT_" + i,info.Effect.Count);
			for(int k=0;k<info.Effect.Count;k++)
			{
				PlayerPrefs.SetString(prefix + "_EFFECT" + k + "_" + i,info.Effect[k]);
			}
		}else
		{
			PlayerPrefs.SetInt(prefix + "_EFFECT_COUNT_" + i,0);
		}


		//CARDS
		if(info.ActivationEffect != null)
		{
			PlayerPrefs.SetInt(prefix + "_ACTEFFECT_COUNT_" + i,info.ActivationEffect.Count);
			for(int k=0;k<info.ActivationEffect.Count;k++)
			{
				PlayerPrefs.SetString(prefix + "_ACTEFFECT" + k + "_" + i,info.ActivationEffect[k]);
			}
		}else
		{
			PlayerPrefs.SetInt(prefix + "_ACTEFFECT_COUNT_" + i,0);
		}

	}


	/// <summary>
	/// Rebuilds a CardInfo from the keys SAVE_CARD wrote for the same prefix and index.
	/// </summary>
	public static CardInfo LoadCard(string prefix, int i)
	{
			//CARDS
			int k=0;
			List<bool> bcRemoval = null;
			// A count of 0 or a missing key leaves the list null, so a list saved empty and a list
			// saved null both load as null.
			if(PlayerPrefs.GetInt(prefix + "_BCREMOVAL_COUNT_" + i) > 0)
			{
				bcRemoval = new List<bool>();

				for(k=0;k<PlayerPrefs.GetInt(prefix + "_BCREMOVAL_COUNT_" + i);k++)
				{
					bcRemoval.Add(PlayerPrefs.GetInt(prefix + "_BCREMOVAL" + k + "_" + i)==1);
				}
			}


			//CARDS
			List<bool> bcRemovalInit = null;
			if(PlayerPrefs.GetInt(prefix + "_INITBCREMOVAL_COUNT_" + i) > 0)
			{
				bcRemovalInit = new List<bool>();
				
				for(k=0;k<PlayerPrefs.GetInt(prefix + "_INITBCREMOVAL_COUNT_" + i);k++)
				{
					bcRemovalInit.Add(PlayerPrefs.GetInt(prefix + "_INITBCREMOVAL" + k + "_" + i)==1);
				}
			}

			//CARDS
			List<int> actValues = null;
			if(PlayerPrefs.GetInt(prefix + "_ACTVALUES_COUNT_" + i) > 0)
			{
				actValues = new List<int>();
				
				for(k=0;k<PlayerPrefs.GetInt(prefix + "_ACTVALUES_COUNT_" + i);k++)
				{
					actValues.Add(PlayerPrefs.GetInt(prefix + "_ACTVALUES" + k + "_" + i));
				}
			}


			//CARDS
			List<int> effValues = null;
			if(PlayerPrefs.GetInt(prefix + "_EFFVALUES_COUNT_" + i) > 0)
			{
				effValues = new List<int>();
				
				for(k=0;k<PlayerPrefs.GetInt(prefix + "_EFFVALUES_COUNT_" + i);k++)
				{
					effValues.Add(PlayerPrefs.GetInt(prefix + "_EFFVALUES" + k + "_" + i));
				}
			}

			//CARDS
			List<string> eff = null;
			if(PlayerPrefs.GetInt(prefix + "_EFFECT_COUNT_" + i) > 0)
			{
				eff = new List<string>();

				for(k=0;k<PlayerPrefs.GetInt(prefix + "_EFFECT_COUNT_" + i);k++)
				{
					eff.Add(PlayerPrefs.GetString(prefix + "_EFFECT" + k + "_" + i));
				}
			}

			//CARDS
			List<string> actEff = null;
			if(PlayerPrefs.GetInt(prefix + "_ACTEFFECT_COUNT_" + i) > 0)
			{
				actEff = new List<string>();
				
				for(k=0;k<PlayerPrefs.GetInt(prefix + "_ACTEFFECT_COUNT_" + i);k++)
				{
					actEff.Add(PlayerPrefs.GetString(prefix + "_ACTEFFECT" + k + "_" + i));
				}
			}
			
			
			// The constructor receives the initial buy cost and the initial removal flags. The
			// current BuyCost and BuyCostRemoval are assigned afterwards so they hold the saved
			// in-game values. The last argument is an empty string.
			CardInfo info = new CardInfo(PlayerPrefs.GetString(prefix + "_NAME_" + i),
			                           PlayerPrefs.GetString(prefix + "_ID_" + i),
			                           PlayerPrefs.GetInt(prefix + "_ISRES_" + i) == 1,
			                             PlayerPrefs.GetString(prefix + "_INITBUYCOST_" + i),
			                             bcRemovalInit,
			                             eff,
			                             effValues,
			                             PlayerPrefs.GetString(prefix + "_ACTCOST_" + i),
			                             PlayerPrefs.GetInt(prefix + "_ACTREMOVAL_" + i) == 1,
			                             actEff,actValues,
			                             string.Empty);

			info.BuyCostRemoval = bcRemoval;
			info.BuyCost = PlayerPrefs.GetString(prefix + "_BUYCOST_" + i);

			return info;

	}



	//EVENTS
	public static void SaveEventCard(EventCardInfo info, string prefix, int i)
	{

		// Unlike SAVE_CARD, this method checks nothing for null, so every list on the event card
		// must be non-null before saving.
		PlayerPrefs.SetString(prefix + "_NAME_" + i,info.Name);
		PlayerPrefs.SetString(prefix + "_ID_" + i,info.IlluID);

		int k=0;
		// Each list is written as a count key followed by one key per element, and LoadEventCard
		// reads them back with the same tags.
		PlayerPrefs.SetInt(prefix + "_COSTCOUNT_" + i,info.Cost.Count);
		for(k=0;k<info.Cost.Count;k++)
		{
			PlayerPrefs.SetString(prefix + "_COST" + k + "_" + i,info.Cost[k]);
		}

		PlayerPrefs.SetInt(prefix + "_COSTREMOVALCOUNT_" + i,info.CostRemoval.Count);
		for(k=0;k<info.CostRemoval.Count;k++)
		{
			PlayerPrefs.SetInt(prefix + "_COSTREMOVAL" + k + "_" + i,info.CostRemoval[k]==true?1:0);
		}

		PlayerPrefs.SetInt(prefix + "_INITCOSTCOUNT_" + i,info.InitCost.Count);
		for(k=0;k<info.InitCost.Count;k++)
		{
			PlayerPrefs.SetString(prefix + "_INITCOST" + k + "_" + i,info.InitCost[k]);
		}

		PlayerPrefs.SetInt(prefix + "_EFFECTCOUNT_" + i,info.Effect.Count);
		for(k=0;k<info.Effect.Count;k++)
		{
			PlayerPrefs.SetString(prefix + "_EFFECT" + k + "_" + i,info.Effect[k]);
		}

		PlayerPrefs.SetInt(prefix + "_EFFECTVALCOUNT_" + i,info.EffectValue.Count);
		for(k=0;k<info.EffectValue.Count;k++)
		{
			PlayerPrefs.SetInt(prefix + "_EFFECTVAL" + k + "_" + i,info.EffectValue[k]);
		}

		PlayerPrefs.SetString(prefix + "_TYPE_" + i,info.Type);
		PlayerPrefs.SetString(prefix + "_SPECIAL_" + i,info.Special);
		PlayerPrefs.SetString(prefix + "_SUBTYPE_" + i,info.Subtype);

	}


	/// <summary>
	/// Rebuilds an EventCardInfo from the keys SaveEventCard wrote.
	/// </summary>
	public static EventCardInfo LoadEventCard(string prefix, int i)
	{

		int k=0;
		// Lists are always created here, so a zero or missing count loads as an empty list rather
		// than null.
		List<string> cost = new List<string>();
		for(k=0;k<PlayerPrefs.GetInt(prefix + "_COSTCOUNT_" + i);k++)
		{
			cost.Add(PlayerPrefs.GetString(prefix + "_COST" + k + "_" + i));
		}

		List<bool> costRemoval = new List<bool>();
		for(k=0;k<PlayerPrefs.GetInt(prefix + "_COSTREMOVALCOUNT_" + i);k++)
		{
			costRemoval.Add(PlayerPrefs.GetInt(prefix + "_COSTREMOVAL" + k + "_" + i)==1);
		}

		List<string> initcost = new List<string>();
		for(k=0;k<PlayerPrefs.GetInt(prefix + "_INITCOSTCOUNT_" + i);k++)
		{
			initcost.Add(PlayerPrefs.GetString(prefix + "_INITCOST" + k + "_" + i));
		}

		List<string> eff = new List<string>();
		for(k=0;k<PlayerPrefs.GetInt(prefix + "_EFFECTCOUNT_" + i);k++)
		{
			eff.Add(PlayerPrefs.GetString(prefix + "_EFFECT" + k + "_" + i));
		}

		List<int> effval = new List<int>();
		for(k=0;k<PlayerPrefs.GetInt(prefix + "_EFFECTVALCOUNT_" + i);k++)
		{
			effval.Add(PlayerPrefs.GetInt(prefix + "_EFFECTVAL" + k + "_" + i));
		}


		// InitCost goes to the constructor; the current Cost is copied in afterwards so it holds
		// the saved in-game value.
		EventCardInfo info = new EventCardInfo(PlayerPrefs.GetString(prefix + "_NAME_" + i),
		                                       PlayerPrefs.GetString(prefix + "_ID_" + i),
		                                       initcost,
		                                       costRemoval,
		                                       eff,effval,
		                                       PlayerPrefs.GetString(prefix + "_TYPE_" + i),
		                                       PlayerPrefs.GetString(prefix + "_SPECIAL_" + i),
		                                       PlayerPrefs.GetString(prefix + "_SUBTYPE_" + i));

		info.Cost = new List<string>(cost);

		return info;


	}

}
