using UnityEngine;

/// <summary>
/// Button that is told when the mouse enters or leaves its collider.
/// </summary>
public class TextButton : Button {

	Vector3 initScale;

	void Awake () {
		initScale = transform.localScale;
	}

	void OnMouseEnter () {
		Hover(true);
	}

	void OnMouseExit () {
		Hover(false);
	}

	/// <summary>
	/// No hover effect by default; a subclass picks one (hoverScale).
	/// </summary>
	protected virtual void Hover (bool on) {
	}

	/// <summary>
	/// Grows by a tenth while hovered, back to the scale it started with otherwise.
	/// </summary>
	protected void hoverScale (bool on) {
		iTween.ScaleTo(gameObject, on ? initScale * 1.1f : initScale, 0.2f);
	}
}
