using System;
using System.Linq;

/// <summary>
/// A bike's upgrades, one per BikeUpgradeType in its order.
/// </summary>
public class BikeUpgrades
{
	private BikeUpgrade[] _upgrades;

	public BikeUpgrades(int bikeID, int basePrice)
	{
		_upgrades = ((BikeUpgradeType[])Enum.GetValues(typeof(BikeUpgradeType))).Select(type => new BikeUpgrade(bikeID, type, basePrice)).ToArray();
	}

	/// <summary>
	/// Null past the last upgrade.
	/// </summary>
	public BikeUpgrade GetUpgrade(int index)
	{
		return index < _upgrades.Length ? _upgrades[index] : null;
	}

	/// <summary>
	/// The share of all upgrade levels bought, e.g. 10 of 40 levels gives "25%".
	/// </summary>
	public string GetPerformaceText()
	{
		int levels = _upgrades.Sum(upgrade => upgrade.GetCurrentLevelInt());
		return levels * 100 / (_upgrades.Length * BikeUpgrade.MaxLevel) + "%";
	}
}
