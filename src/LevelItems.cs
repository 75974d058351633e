/// <summary>
/// Per-level counts of each crate kind and of diamond eggs.
/// </summary>
public class LevelItems
{
	public int BoostFuelCrates;
	public int BoostIceCrates;
	public int BoostInvincibilityCrates;
	public int BoostMagnetCrates;
	public int CoinCrates;
	public int DiamondEggs;
}
