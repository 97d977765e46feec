using UnityEngine;

/// <summary>
/// The background decorations (its children) scroll past while the player travels.
/// </summary>
public class BGDeco_Bank : MonoBehaviour
{
	/// <summary>
	/// How far one travel scrolls, and the width of the strip: a decoration scrolled out on the
	/// left comes back on the right.
	/// </summary>
	public float Distance = 4f;
	public float Width = 24f;

	public void Animate()
	{
		foreach (Transform deco in transform)
		{
			if (deco.localPosition.x - Distance < -Width / 2)
				deco.localPosition += new Vector3(Width, 0, 0);
			// Two seconds, the time Hand waits before showing the new region.
			iTween.MoveBy(deco.gameObject, iTween.Hash("x", -Distance, "time", 2f));
		}
	}
}
