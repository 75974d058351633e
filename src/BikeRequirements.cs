/// <summary>
/// What a bike needs besides its price: the cups won in multiplayer.
/// </summary>
public class BikeRequirements
{
	public int Cups;

	public BikeRequirements(int cups)
	{
		Cups = cups;
	}

	public bool HasRequirements
	{
		get { return Cups > 0; }
	}
}
