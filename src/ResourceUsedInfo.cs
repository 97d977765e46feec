/// <summary>
/// What paying one letter of a buy cost did: Used when the resource counted toward the cost,
/// Removal when the paying card leaves play.
/// </summary>
[System.Serializable]
public class ResourceUsedInfo
{
	public bool Used;
	public bool Removal;

	public ResourceUsedInfo(bool used, bool removal)
	{
		Used = used;
		Removal = removal;
	}
}
