using UnityEngine;

public class DayText : MonoBehaviour {

	private int daysPast = 0;

	// Use this for initialization
	void Start () {
		if(GLOBALS.LOADED_GAME){
			Debug.Log("Loading days..." + EndlessOverState.DAYS);
			// The saved count, shown as it is: UpdateText below adds nothing to it.
			daysPast = EndlessOverState.DAYS;
		}
		UpdateText(GLOBALS.LOADED_GAME ? 0 : 1);
	}

	/// <summary>
	/// Called at Start and, through add, to advance the day; the displayed value is also saved to
	/// EndlessOverState.DAYS.
	/// </summary>
	public void UpdateText(int add = 1){
		if(GLOBALS.SCENARIO == "Frigo"){
			FrigoUpdateDays(add);
		}else{
			daysPast += add;
		}
		EndlessOverState.DAYS = daysPast;
		GetComponent<TextMesh>().text = Localization.GetLocText("day") + " " + daysPast.ToString();
	}

	/// <summary>
	/// In Frigo, days count only at minimum temperature; reaching 10 wins the scenario.
	/// </summary>
	void FrigoUpdateDays(int add){
		if(TemperatureManager.IsMinTemp()){
			daysPast += add;
		}
		if(daysPast >= 10){
			ScenarioManager.WIN_SCENARIO();
		}
	}

}
