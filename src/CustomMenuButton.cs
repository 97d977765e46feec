/*
 * Plus or minus button that steps its parent CustomMenuItem's value by one.
 */
using UnityEngine;

public class CustomMenuButton : Button {

	public bool More = true;

	protected override void OnClic () {
		gameObject.GetComponentInParent<CustomMenuItem>().AffectValue (More);
		base.OnClic ();
	}
}
