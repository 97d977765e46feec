/*
 * Shows a paged help screen. Each page replaces the previous interface with a freshly instantiated
 * prefab. Page -1 is an intro prefab. Pages 0 to maxPage share one template filled with localized
 * text from the EXPLANATIONS table. HelpMenuButton moves forward through ChangePage, and Quit
 * closes the screen.
 */
using UnityEngine;

public class HelpMenuMode : Mode {
	
	/// <summary>
	/// -1 is the intro page. Each ChangePage call adds one, with no check against maxPage.
	/// </summary>
	int currentPage = -1;
	/// <summary>
	/// On this page the next button is hidden, which ends forward paging.
	/// </summary>
	int maxPage = 10;

	protected override void Start()
	{
		setPage ();
	}

	void setPage()
	{
		// Destroyed immediately, not at the end of the frame, so the old prefab's children never
		// sit alongside the new one's.
		if (_interface != null)
			DestroyImmediate (_interface);
		
		if (currentPage == -1)
		{
			_interface = (GameObject)Instantiate (Resources.Load ("Interfaces/HelpMenu-1"), new Vector3 (0, 0, -2), Quaternion.identity);
		}
		else
		{
			_interface = (GameObject)Instantiate (Resources.Load ("Interfaces/HelpMenu0"), new Vector3 (0, 0, -2), Quaternion.identity);
			string desctext = string.Empty;
			// Any language other than FR falls back to English.
			if (GLOBALS.CURRENT_LANG == "FR")
				desctext = Google2u.EXPLANATIONS.Instance.GetRow ("title" + currentPage)._fr;
			else
				desctext = Google2u.EXPLANATIONS.Instance.GetRow ("title" + currentPage)._en;
			_interface.transform.Find ("desc").GetComponent<TextMesh> ().text = desctext;

			// Each page uses two explanation rows, expl(2n) and expl(2n+1). Page 3 reads title3,
			// expl6 and expl7.
			if (GLOBALS.CURRENT_LANG == "FR")
				desctext = Google2u.EXPLANATIONS.Instance.GetRow ("expl" + (currentPage*2))._fr;
			else
				desctext = Google2u.EXPLANATIONS.Instance.GetRow ("expl" + (currentPage*2))._en;
			_interface.transform.Find ("desc01").GetComponent<TextMesh> ().text = desctext;
			// The wrapper is re-run after the text changes so the new, longer text wraps to the
			// box.
			_interface.transform.Find ("desc01").GetComponent<LocText> ().ForceWrapper ();

			if (GLOBALS.CURRENT_LANG == "FR")
				desctext = Google2u.EXPLANATIONS.Instance.GetRow ("expl" + (currentPage*2+1))._fr;
			else
				desctext = Google2u.EXPLANATIONS.Instance.GetRow ("expl" + (currentPage*2+1))._en;
			_interface.transform.Find ("desc02").GetComponent<TextMesh> ().text = desctext;
			_interface.transform.Find ("desc02").GetComponent<LocText> ().ForceWrapper ();
		}

		if (currentPage == maxPage)
			_interface.transform.Find ("nextbtn").gameObject.SetActive (false);
	}

	public void ChangePage()
	{
		currentPage += 1;
		setPage ();
	}

	public void Quit()
	{
		DestroyThis ();
	}
}
