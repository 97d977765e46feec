/// <summary>
/// One region card's data. Needed holds the M, P and S still needed (in that order), initNeeded
/// what the card asks for when drawn. Special is "tempup", "tempdown", "wall" or empty.
/// </summary>
[System.Serializable]
public class PlaceCardInfo
{
	public string Name;
	public string ID;
	public int[] initNeeded;
	public int[] Needed;
	public bool IsLegendary;
	public string Special;
	public int SpecialValue;

	public PlaceCardInfo(string name, string id, int[] needed, bool isLegendary, string special = "", int specialValue = 0)
	{
		Name = name;
		ID = id;
		initNeeded = needed;
		// A copy, so paying the needs leaves initNeeded as drawn.
		Needed = (int[])needed.Clone();
		IsLegendary = isLegendary;
		Special = special;
		SpecialValue = specialValue;
	}
}
