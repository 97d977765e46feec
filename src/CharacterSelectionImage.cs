/*
 * Shows a character portrait from the PortraitBank. Author hides the sprite, and an empty name or
 * one without a portrait falls back to Guy's.
 */
using UnityEngine;

public class CharacterSelectionImage : MonoBehaviour {

	private SpriteRenderer tSprite;
	private PortraitBank bank;

	private void Awake () {
		tSprite = GetComponent<SpriteRenderer>();
		bank = FindObjectOfType<PortraitBank>();
	}

	public void ChangeImage (string name) {
		if (name == "Author")
		{
			tSprite.enabled = false;
			return;
		}
		if (name == string.Empty || bank.GetPortrait(name) == null)
		{
			tSprite.enabled = true;
			tSprite.sprite = bank.GetPortrait ("Guy");
			return;
		}

		tSprite.enabled = true;
		tSprite.sprite = bank.GetPortrait(name);
	}
}
