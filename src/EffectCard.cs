using UnityEngine;

/// <summary>
/// One choice shown by PickEffectMode (prefab Interfaces/EffectCard); the mode sets Info and reads
/// it back when the card is clicked.
/// </summary>
public class EffectCard : MonoBehaviour
{
	public EffectCardInfo Info;
}
