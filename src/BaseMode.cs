/*
 * Loads a mode's interface prefab, named by the mode id, at z -4.5 and wires its leave button.
 * TextInit must run after Init, because it sets the Title and Desc texts on that interface.
 */
using UnityEngine;

public class BaseMode : Mode {

	public void Init(string modeId)
	{
		_interface = (GameObject)GameObject.Instantiate(Resources.Load("Interfaces/" + modeId),
		                                                new Vector3(0, 0, -4.5f), Quaternion.identity);
		AssignLeaveModeButton();
	}

	public void TextInit(string txtId)
	{
		_interface.transform.Find("Title").GetComponent<AutoLocText>().ChangeLocId(txtId);
		// The description key is the title key with "Desc" appended.
		_interface.transform.Find("Desc").GetComponent<AutoLocText>().ChangeLocId(txtId + "Desc");
	}


}
