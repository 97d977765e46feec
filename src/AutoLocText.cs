using UnityEngine;

/// <summary>
/// Shows the localized text of locId on this object's TextMesh, at Start and on ChangeLocId. The
/// text is read once: a language change shows after the scene reloads (LanguageTester).
/// </summary>
public class AutoLocText : MonoBehaviour {

	public string locId;

	void Start () {
		ChangeLocId(locId);
	}

	public void ChangeLocId (string id) {
		locId = id;
		GetComponent<TextMesh>().text = Localization.GetLocText(locId);
		// Long texts are wrapped again when a LocText with a width source is present.
		if (GetComponent<LocText>() != null)
			GetComponent<LocText>().UpdateText();
	}
}
