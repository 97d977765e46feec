using UnityEngine;

/// <summary>
/// Anything on the board that EventManager can light up to show it as a target: cards, the
/// region, the event, health, frost and the buttons. Subclasses keep only the ids that concern
/// them and call base.LightUp. The glow is the AnimateGlow on the object or one of its children.
/// </summary>
public class BaseCard : MonoBehaviour
{
	AnimateGlow glow;

	protected virtual void Start()
	{
		glow = GetComponentInChildren<AnimateGlow>();
	}

	public virtual void LightUp(string res)
	{
		if (Glow() != null)
			Glow().AnimateOn();
	}

	public void LightDown()
	{
		if (Glow() != null)
			Glow().AnimateOff();
	}

	/// <summary>
	/// Looked up again when missing, for a card lit in the frame it was made, before its Start.
	/// On mobile the glow removes itself, so there is none.
	/// </summary>
	AnimateGlow Glow()
	{
		if (glow == null)
			glow = GetComponentInChildren<AnimateGlow>();
		return glow;
	}

	/// <summary>
	/// Shows an icon slot of a card (a child with a SpriteRenderer): the icon's sprite and, when
	/// count is given, the text of the slot's "count" child. An empty icon hides the slot.
	/// </summary>
	protected static void ShowIcon(Transform slot, string icon, string count = null)
	{
		slot.gameObject.SetActive(icon != string.Empty);
		if (icon == string.Empty)
			return;
		slot.GetComponent<SpriteRenderer>().sprite = IconBank.GetIcon(icon);
		if (count != null)
			slot.Find("count").GetComponent<TextMesh>().text = count;
	}
}
