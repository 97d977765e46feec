/*
 * One adjustable setting of the custom game menu, stepped through AffectValue. Each change clamps
 * Value to the setting's range, writes it to the matching global and recomputes difficulty.
 */
using UnityEngine;

public class CustomMenuItem : MonoBehaviour {

	public enum CustomMenuVariable { Distance, Legends, Objectives, PetCount};
	public CustomMenuVariable Variable = CustomMenuVariable.Distance;

	public int Value = 5;

	/// <summary>
	/// The inspector default is clamped and applied too, so the globals match the shown value from
	/// the start.
	/// </summary>
	void Start () {
		updateVariable();
		updateValueText(); 
	}

	void Update () {
	
	}

	void updateValueText () {
		transform.Find("value").GetComponent<TextMesh>().text = Value.ToString ();
	}

	/// <summary>
	/// Returns the first Legends item found in the scene, or 0 if none; Distance still keeps its
	/// floor of 1.
	/// </summary>
	int GetCurrentLegends () {
		foreach (CustomMenuItem c in FindObjectsOfType<CustomMenuItem>())
		{
			if (c.Variable == CustomMenuVariable.Legends) return c.Value;
		}
		return 0;
	}

	void updateVariable () {
		switch (Variable)
		{
		case CustomMenuVariable.Distance: 
			// Distance can never be lower than the legend count, nor below 1; a change of the
			// legends clamps it again.
			Value = Mathf.Clamp(Value, Mathf.Max(GetCurrentLegends(),1), 30);
			GLOBALS.PLACES_COUNT = Value; break;
		case CustomMenuVariable.Legends: 
			Value = Mathf.Clamp(Value, 0, 6);
			GLOBALS.LEGENDS_COUNT = Value;
			// Raising legends to 6 while distance is 4 pushes every Distance item to 6 and
			// refreshes its text.
			foreach (CustomMenuItem c in FindObjectsOfType<CustomMenuItem>())
			{
				if (c.Variable == CustomMenuVariable.Distance) { c.updateVariable(); c.updateValueText(); }
			}
			break;
		case CustomMenuVariable.Objectives: 
			Value = Mathf.Clamp(Value, 1, 3);
			ObjectiveDeck.OBJECTIVE_COUNT = Value; break;
		case CustomMenuVariable.PetCount: 
			Value = Mathf.Clamp(Value, 0, 4);
			GLOBALS.PET_COUNT = Value; break;
		}

		GLOBALS.COMPUTE_DIFF();
	}

	public void AffectValue (bool more) {
		Value += more ? 1 : -1;
		updateVariable();
		updateValueText(); 
	}
}
