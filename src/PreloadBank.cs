using UnityEngine;

/// <summary>
/// Prefabs the board instantiates often (the "Card" prefab), by their Resources path.
/// </summary>
public class PreloadBank : MonoBehaviour
{
	public static GameObject GetObject(string name)
	{
		return Resources.Load<GameObject>(name);
	}
}
