using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The character portraits of a scene, each sprite named after its character in CHARACTERS
/// ("Guy", "Leader", ...).
/// </summary>
public class PortraitBank : MonoBehaviour
{
	public List<Sprite> Portraits;

	/// <summary>
	/// Null for a name with no portrait (CharacterSelectionImage then shows "Guy").
	/// </summary>
	public Sprite GetPortrait(string name)
	{
		foreach (Sprite portrait in Portraits)
		{
			if (portrait.name == name)
				return portrait;
		}
		return null;
	}
}
