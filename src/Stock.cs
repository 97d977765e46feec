/*
 * Shows the total P, M and S resources and the fatigue cards held across the discard pile, hand
 * and player deck. It recounts every frame while Active and punches any counter whose value
 * changed.
 */
using UnityEngine;

public class Stock : MonoBehaviour {

	public bool Active = true;
	private TextMesh pCount;
	private TextMesh mCount;
	private TextMesh sCount;
	private TextMesh fCount;
	private int currentP;
	private int currentM;
	private int currentS;
	private int currentF;

	private DiscardPile discardPile;
	private Hand hand;
	private PlayerDeck playerdeck;


	/// <summary>
	/// Does nothing when no Stock is in the scene.
	/// </summary>
	public static void Activate(bool active){
		if(FindObjectOfType<Stock>() == null)
			return;
		FindObjectOfType<Stock>().Active = active;
	}

	// Use this for initialization
	void Start () {
		// && binds tighter than ||, so the stock survives only when VERY_EASY or USE_STOCK is set
		// and the scenario is empty or "Recruiter".
		if(!ObjectiveDeck.VERY_EASY && !GLOBALS.USE_STOCK || GLOBALS.SCENARIO != string.Empty && GLOBALS.SCENARIO != "Recruiter"){
			Destroy(gameObject);
			return;
		}
		pCount = transform.Find("P").GetComponent<TextMesh>();
		mCount = transform.Find("M").GetComponent<TextMesh>();
		sCount = transform.Find("S").GetComponent<TextMesh>();
		fCount = transform.Find("F").GetComponent<TextMesh>();

		discardPile = DiscardPile.Instance();
		hand = Hand.Instance();
		playerdeck = PlayerDeck.Instance();

		UpdateTexts();
	}
	
	// Update is called once per frame
	void Update () {

		if(!Active)
			return;
		UpdateTexts();
	}

	public void UpdateTexts(){
		int p = discardPile.GetResourceCount("P") + hand.GetResourceCount("P") + playerdeck.GetResourceCount("P");
		int m = discardPile.GetResourceCount("M") + hand.GetResourceCount("M") + playerdeck.GetResourceCount("M");
		int s = discardPile.GetResourceCount("S") + hand.GetResourceCount("S") + playerdeck.GetResourceCount("S");
		int f = discardPile.GetFatigueCount() + hand.GetFatigueCount() + playerdeck.GetFatigueCount();


		pCount.text = p.ToString();
		mCount.text = m.ToString();
		sCount.text = s.ToString();
		fCount.text = f.ToString();

		// The current values start at 0, so the first update punches every nonzero counter. After
		// that, only changed totals animate.
		if(currentP != p)
			iTween.PunchScale(pCount.gameObject, new Vector3(0.1f, 0.1f, 0), 0.5f);
		if(currentM != m)
			iTween.PunchScale(mCount.gameObject, new Vector3(0.1f, 0.1f, 0), 0.5f);
		if(currentS != s)
			iTween.PunchScale(sCount.gameObject, new Vector3(0.1f, 0.1f, 0), 0.5f);
		if(currentF != f)
			iTween.PunchScale(fCount.gameObject, new Vector3(0.1f, 0.1f, 0), 0.5f);
		currentP = p;
		currentM = m;
		currentS = s;
		currentF = f;
	}
}
