using UnityEngine;

/// <summary>
/// A clickable board or menu item: a left click on its own collider calls OnClic. Overlays in front
/// (nearer the camera) take the click instead, since only the nearest collider is hit.
/// </summary>
public class Button : BaseCard {

	protected virtual void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit = new RaycastHit();
			Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 1000);
			if (hit.collider != null && hit.collider.gameObject == gameObject)
				OnClic();
		}
	}

	/// <summary>
	/// The common part of every click: the click sound. Subclasses act first, then call this.
	/// </summary>
	protected virtual void OnClic () {
		SoundManager.SPlaySound("clic");
	}
}
