/// <summary>
/// How the garage shows a bike: GarageImage names its rider prefab.
/// </summary>
public class BikeGarageRecord
{
	public string GarageImage;

	public BikeGarageRecord(string garageImage)
	{
		GarageImage = garageImage;
	}
}
