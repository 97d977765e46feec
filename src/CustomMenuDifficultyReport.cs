/*
 * Recomputes the global difficulty every frame and labels the floored factor. 0 to 3 map to very
 * easy through hard; anything else, negatives included, shows impossible.
 */
using UnityEngine;

public class CustomMenuDifficultyReport : MonoBehaviour {

	TextMesh txt;

	public float currentDiff = 0;

	void Start () {
		txt = GetComponent<TextMesh>();
	}
	
	void Update () {
		GLOBALS.COMPUTE_DIFF();
		currentDiff = GLOBALS.DIFF_FACTOR;

		switch (Mathf.FloorToInt (currentDiff))
		{
		case 0: txt.text = Localization.GetLocText("veryeasy"); break;
		case 1: txt.text = Localization.GetLocText("easy"); break;
		case 2: txt.text = Localization.GetLocText("medium"); break;
		case 3: txt.text = Localization.GetLocText("hard"); break;
		default: txt.text = Localization.GetLocText("impossible"); break;
		}
	}
}
