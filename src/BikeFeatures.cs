/// <summary>
/// A bike's bonuses: the multiplier of flip rewards, 0 when it has none.
/// </summary>
public class BikeFeatures
{
	private float _extraForFlips;

	public BikeFeatures(float extraForFlips)
	{
		_extraForFlips = extraForFlips;
	}

	public float GetExtraForFlips()
	{
		return _extraForFlips;
	}
}
