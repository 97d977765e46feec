using UnityEngine;

/// <summary>
/// Effect and resource icons, one sprite per code, kept under Resources/Icons.
/// </summary>
public class IconBank : MonoBehaviour
{
	public static Sprite GetIcon(string id)
	{
		return Resources.Load<Sprite>("Icons/" + id);
	}
}
