/*
 * Shows "Distance travelled: n/total" on the attached TextMesh, where the total is the PlaceDeck
 * card count captured in Awake and n grows through UpdateText.
 */
using UnityEngine;

public class DistanceText : MonoBehaviour {

	private int Distance;
	private int InitDistance;

	public static DistanceText Instance(){
		return FindObjectOfType<DistanceText>();
	}

	void Awake () {
		InitDistance = PlaceDeck.Instance().CARDS.Count;
	}

	// Use this for initialization
	void Start () {
		GetComponent<TextMesh>().text = "Distance travelled: 0/" + InitDistance.ToString();
	}

	/// <summary>
	/// Adds addDist to the running total before redrawing, so the default of 0 only refreshes the
	/// text.
	/// </summary>
	public void UpdateText(int addDist = 0){
		Distance += addDist;
		GetComponent<TextMesh>().text = "Distance travelled: " + Distance.ToString()+ "/" + InitDistance.ToString();
	}
	
}
