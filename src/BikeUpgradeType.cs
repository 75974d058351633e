/// <summary>
/// Upgrade kinds; BikeUpgrades creates one upgrade per value, in this order.
/// </summary>
public enum BikeUpgradeType
{
	TOP_SPEED,
	ACCELERATION,
	BRAKES,
	JUMPS
}
