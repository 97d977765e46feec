/*
 * Sets up the two objective cards OBJ1 and OBJ2 for normal games and tracks how many objectives
 * remain. The game ends as a win when that count reaches zero. In scenario or endless games Awake
 * removes the objective cards, and in very easy or tutorial games it removes this deck. Otherwise
 * Awake restores saved objectives or deals two random ones from the spreadsheet rows.
 * CheckObjective validates matching cards, and the static count and difficulty keep their values
 * between scenes.
 */
using UnityEngine;
using System.Collections.Generic;
using HutongGames.PlayMaker;

/// <summary>
/// Plain data for one objective: display text, a code matched by CheckObjective, a value and a drop
/// flag, saved field by field.
/// </summary>
[System.Serializable]
public class ObjectiveInfo
{
	public string Name;
	public string Description;
	public string Code;
	public int Value;
	public bool IsDrop;

	public ObjectiveInfo(string n, string desc, string code, int val, bool drop)
	{
		Name = n;
		Description = desc;
		Code = code;
		Value = val;
		IsDrop = drop;
	}
}

public class ObjectiveDeck : MonoBehaviour
{
	public List<GameObject> CARDS;
	/// <summary>
	/// Set in Awake: easy, tutorial, medium for one objective or hard for two.
	/// </summary>
	public static string CURRENT_DIFFICULTY;

	/// <summary>
	/// Objectives still needed to win; GetObjective decrements it.
	/// </summary>
	public static int OBJECTIVE_COUNT;
	/// <summary>
	/// Defaults to true; while it is set, Awake removes this deck and EventDeck grants jokers.
	/// </summary>
	public static bool VERY_EASY = true;

	
	public static ObjectiveDeck Instance()
	{
		return FindObjectOfType<ObjectiveDeck>();
	}

	string GetLocDesc(Google2u.OBJECTIFSRow row)
	{
		if (GLOBALS.CURRENT_LANG == "FR")
			return row._fr;
		return row._desc;
	}
	string GetLocName(Google2u.OBJECTIFSRow row)
	{
		if (GLOBALS.CURRENT_LANG == "FR")
			return row._namefr;
		return row._name;
	}

	void Awake()
	{
		// Scenario and endless games have no objective cards, so both are destroyed and CARDS
		// stays empty.
		if (GLOBALS.SCENARIO != string.Empty || GLOBALS.ENDLESS)
		{
			Destroy(GameObject.Find("OBJ1"));
			Destroy(GameObject.Find("OBJ2"));
			return;
		}
		// Very easy takes precedence over tutorial when both are set.
		if (VERY_EASY || TutorialManager.IS_TUTORIAL) {
			if (VERY_EASY) {
				CURRENT_DIFFICULTY= "easy";
			} else {
				CURRENT_DIFFICULTY = "tutorial";
			}
			Destroy(this.gameObject);
			return;
		}
		// Only this path registers the scene objects, so only here does SaveDeck find two entries.
		CARDS.Add(GameObject.Find("OBJ1"));
		CARDS.Add(GameObject.Find("OBJ2"));

		if (GLOBALS.LOADED_GAME)
		{
			LoadDeck();
			UpdateObj();
			return;
		}
		
		// Any other count leaves the difficulty as it was.
		if (OBJECTIVE_COUNT == 1) {
			CURRENT_DIFFICULTY = "medium";
		} else if (OBJECTIVE_COUNT == 2) {
			CURRENT_DIFFICULTY = "hard";
		}  
		List<ObjectiveInfo> tempList = new List<ObjectiveInfo>();
		foreach (Google2u.OBJECTIFSRow row in Google2u.OBJECTIFS.Instance.Rows)
		{
			ObjectiveInfo info = new ObjectiveInfo(GetLocName(row), GetLocDesc(row), row._code, row._value, row._drop);
			tempList.Add(info);
		}
		// After shuffling, the first two rows become the objectives, so at least two rows are
		// required.
		MyExtensions.Shuffle(tempList);
		GameObject.Find("OBJ1").GetComponent<ObjectiveCard>().Init(tempList[0]);
		GameObject.Find("OBJ2").GetComponent<ObjectiveCard>().Init(tempList[1]);

		UpdateObj();
	}
	
	public void SaveDeck()
	{
		// Saves nothing unless both cards were registered.
		if (CARDS.Count != 2) 
			return;

		PlayerPrefs.SetString("OBJ_0_NAME", CARDS[0].GetComponent<ObjectiveCard>().Info.Name);
		PlayerPrefs.SetString("OBJ_0_DESC", CARDS[0].GetComponent<ObjectiveCard>().Info.Description);
		PlayerPrefs.SetString("OBJ_0_CODE", CARDS[0].GetComponent<ObjectiveCard>().Info.Code);
		PlayerPrefs.SetInt("OBJ_0_VALUE", CARDS[0].GetComponent<ObjectiveCard>().Info.Value);
		PlayerPrefs.SetInt("OBJ_0_ISDROP", CARDS[0].GetComponent<ObjectiveCard>().Info.IsDrop ? 1 : 0);

		PlayerPrefs.SetString("OBJ_1_NAME", CARDS[1].GetComponent<ObjectiveCard>().Info.Name);
		PlayerPrefs.SetString("OBJ_1_DESC", CARDS[1].GetComponent<ObjectiveCard>().Info.Description);
		PlayerPrefs.SetString("OBJ_1_CODE", CARDS[1].GetComponent<ObjectiveCard>().Info.Code);
		PlayerPrefs.SetInt("OBJ_1_VALUE", CARDS[1].GetComponent<ObjectiveCard>().Info.Value);
		PlayerPrefs.SetInt("OBJ_1_ISDROP", CARDS[1].GetComponent<ObjectiveCard>().Info.IsDrop ? 1 : 0);
	}

	private void LoadDeck()
	{
		// Missing keys read as empty strings, 0 and false.
		ObjectiveInfo info = new ObjectiveInfo(PlayerPrefs.GetString("OBJ_0_NAME"), PlayerPrefs.GetString("OBJ_0_DESC"),
				                 PlayerPrefs.GetString("OBJ_0_CODE"), PlayerPrefs.GetInt("OBJ_0_VALUE"), PlayerPrefs.GetInt("OBJ_0_ISDROP") == 1);
		GameObject.Find("OBJ1").GetComponent<ObjectiveCard>().Init(info);

		info = new ObjectiveInfo(PlayerPrefs.GetString("OBJ_1_NAME"), PlayerPrefs.GetString("OBJ_1_DESC"),
				PlayerPrefs.GetString("OBJ_1_CODE"), PlayerPrefs.GetInt("OBJ_1_VALUE"), PlayerPrefs.GetInt("OBJ_1_ISDROP") == 1);
		GameObject.Find("OBJ2").GetComponent<ObjectiveCard>().Init(info);
	}

	public void UpdateObj()
	{
		GameObject.Find("ObjCount").GetComponent<TextMesh>().text = "Objectives: " + OBJECTIVE_COUNT.ToString();
	}

	public void GetObjective()
	{
		OBJECTIVE_COUNT--;
		UpdateObj();
		// At zero or below, the game ends as a win with a sound and the game-over mode.
		if (OBJECTIVE_COUNT <= 0)
		{
			GameoverState.SET_REASON(GameoverState.GAME_OVER_REASON.WIN, false);
			Utils.PlayAppelFxOnPosition(transform.position, true);
			ClicToPlay.Instance().gameObject.AddComponent<GameOverMode>();
		}
	}

	public void CheckObjective(string code)
	{
		Debug.Log("checking obj..." + code);
		foreach(GameObject obj in CARDS)
		{
			// Destroyed or already validated cards are skipped, and every other card with the code
			// is validated.
			if (obj != null && obj.GetComponent<ObjectiveCard>().Info.Code == code && !obj.GetComponent<ObjectiveCard>().validated)
			{
				obj.GetComponent<ObjectiveCard>().Validate(1);
			}
		}
	}
}
