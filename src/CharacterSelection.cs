/*
 * Builds a fan of character cards for a selection menu from the CHARACTERS table. Each page shows
 * at most five qualifying rows, starting at STARTING_CARD. Start instantiates one card per
 * qualifying row, then an optional next-page card and always a back card, and passes them all to
 * OrderCardGOs. In scenario mode a row qualifies when the saved UNLOCK level reaches its _unlock
 * value, and Guy is skipped. Otherwise a row qualifies when its name's pref is 1, and Start always
 * shows Guy. The static paging fields are shared by all instances, so NEXT_PAGE only shows on the
 * next Start.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterSelection : MonoBehaviour {

	public List<GameObject> CARDS;
	public float CARDS_SPACE = 1.5f;
	public float CARDS_Z_SPACE = 0.1f;
	public bool IsScenario = false;

	public static int STARTING_CARD = 0;
	/// <summary>
	/// First row index that the last Start did not examine.
	/// </summary>
	static int NEXT_CARD = 0;

	/// <summary>
	/// STARTING_CARD is a table row: the next page starts at the row after the last card shown
	/// (Start widens a page past locked rows) and wraps to 0 once no unlocked row is left there.
	/// </summary>
	public static void NEXT_PAGE (bool isScenario) {
		STARTING_CARD = NEXT_CARD;
		if (GetCharCount(isScenario, STARTING_CARD) == 0)
		{
			STARTING_CARD = 0;
		}
	}

	/// <summary>
	/// Counts qualifying rows from index from to the table's end, using Start's test without its
	/// normal-mode Guy exception; from equal to the row count yields 0.
	/// </summary>
	public static int GetCharCount (bool isScenario, int from = 0)
	{
		int count = 0;
		foreach (Google2u.CHARACTERSRow c in Google2u.CHARACTERS.Instance.Rows.GetRange(from, Google2u.CHARACTERS.Instance.Rows.Count - from))
		{
			if (isScenario && c._name == "Guy") continue;
			if ((isScenario && PlayerPrefs.GetInt("UNLOCK") >= c._unlock) || (!isScenario && PlayerPrefs.GetInt(c._name) == 1))
			{	
				count++;
			}
		}
		return count;
	}

	void Start () {
		CharacterManager.SELECTED_CHARACTER = string.Empty;

		CARDS = new List<GameObject>();
		// With STARTING_CARD 0 and 12 rows, max starts at 5. Each skipped or locked row pushes max
		// one further, up to the row count, so the page can still reach five cards.
		int max = Mathf.Min(STARTING_CARD+5, Google2u.CHARACTERS.Instance.Rows.Count);
		for (int i = STARTING_CARD; i < max; i++)
		{
			Google2u.CHARACTERSRow c = Google2u.CHARACTERS.Instance.Rows[i];

			if (IsScenario && c._name == "Guy") { if (max < Google2u.CHARACTERS.Instance.Rows.Count) max++; continue; }
			if ((IsScenario && PlayerPrefs.GetInt("UNLOCK") >= c._unlock) || (!IsScenario && PlayerPrefs.GetInt(c._name) == 1) || (!IsScenario && c._name == "Guy"))
			{
				GameObject card = (GameObject) Instantiate(Resources.Load("MainMenu/CharacterCard"), new Vector3(0,-5,0), Quaternion.identity);
				card.transform.Find("Card").Find("title").GetComponent<TextMesh>().text = Localization.GetLocText(c._name);
				card.transform.Find("Card").Find("illu").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<PortraitBank>().GetPortrait(c._name);
				card.GetComponent<CharacterButton>().Id = c._name;
				card.GetComponent<CharacterButton>().IsScenario = IsScenario;

				if (IsScenario && PlayerPrefs.GetInt(c._name) == 1)
				{
					card.transform.Find("check").GetComponent<SpriteRenderer>().enabled = true;
				}
				card.transform.parent = this.transform;
				CARDS.Add(card);
			}
			else
			{
				if (max < Google2u.CHARACTERS.Instance.Rows.Count) max++;
			}
		}
		// The loop may have grown max, so this is the next page's start row for NEXT_PAGE.
		NEXT_CARD = max;

		// This counts over the whole table from row 0, not from this page, so any table with five
		// or more qualifying rows gets the next-page card on every page.
		if (GetCharCount(IsScenario) >= 5)
		{
			GameObject card = (GameObject) Instantiate(Resources.Load("MainMenu/NextCard"), new Vector3(0,-5,0), Quaternion.identity);
			card.transform.Find("MainMenuCard").localScale = new Vector3(0.35f,0.35f,0.35f);
			card.transform.parent = this.transform;
			CARDS.Add(card);
		}

		GameObject card2 = (GameObject) Instantiate(Resources.Load("MainMenu/BackCard"), new Vector3(0,-5,0), Quaternion.identity);
		card2.transform.parent = this.transform;
		card2.transform.Find("MainMenuCard").localScale = new Vector3(0.35f,0.35f,0.35f);
		CARDS.Add(card2);


		OrderCardGOs();
	}

	public void OrderCardGOs () {
		if (CARDS.Count == 0) return;
		// Spacing only shrinks past six cards: 8 cards with CARDS_SPACE 1.5 gives 1.5 * 6 / 8 =
		// 1.125.
		float space = Mathf.Min(CARDS_SPACE, CARDS_SPACE * 6f / CARDS.Count);

		for (int i = 0; i < CARDS.Count; i++)
		{
			// Earlier tweens are stopped so that a reorder restarts from where the cards are now.
			iTween.Stop(CARDS[i]);
			// Count/2 is integer division: with 7 cards it is 3, so rotations run 12, 8, ... down
			// to -12 degrees.
			float rot = - i * 4 + CARDS.Count/2 * 4;
			iTween.RotateTo(CARDS[i], iTween.Hash("z", rot,"delay",i * 0.1f));
			// With 7 cards at space 1.5, x runs from -5.25 to 3.75. Cards further from the centre
			// sit |rot|/30 lower, and each starts 0.1 s after the one before.
			iTween.MoveTo(CARDS[i], iTween.Hash("x", i * space - CARDS.Count/2f * space, "y", - Mathf.Abs(rot/30f),"z",i*CARDS_Z_SPACE,"islocal", true,"time",1,"delay",i * 0.1f));
		}
	}
}
