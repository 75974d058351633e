/*
 * Builds one bike from its JSON node, including its requirements, upgrades, garage image and flip
 * bonus. Whether it is locked lives in PlayerPrefs under "BikeLocked" plus its ID, and falls back
 * to the node's "locked" value until something is stored. Unlocking a locked bike records it as
 * BikeLineupManager's JustUnlocked, unless another bike is already waiting there.
 */
using fgl.SimpleJSON;
using UnityEngine;

/// <summary>
/// One bike of the lineup; whether it is locked is kept in PlayerPrefs, its data in Resources/Bikes.
/// </summary>
public class BikeRecord
{
	public int ID;
	public int Price;
	public BikeRequirements Requirements;
	public BikeUpgrades Upgrades;
	public BikeGarageRecord BikeGarageRecord;
	public BikeFeatures Features;

	private bool _lockedAtStart;

	public BikeRecord(JSONNode node)
	{
		ID = node["id"].AsInt;
		Price = node["price"].AsInt;
		_lockedAtStart = node["locked"].AsInt == 1;
		Requirements = new BikeRequirements(node["cups"].AsInt);
		Upgrades = new BikeUpgrades(ID, node["upgradePrice"].AsInt);
		BikeGarageRecord = new BikeGarageRecord(node["garageImage"]);
		Features = new BikeFeatures(node["extraForFlips"].AsFloat);
	}

	public bool IsLocked()
	{
		return PlayerPrefs.GetInt("BikeLocked" + ID, _lockedAtStart ? 1 : 0) == 1;
	}

	public void setLock(bool locked)
	{
		// Only the first unlock is kept until GetJustUnlockedBike reads it and clears it.
		if (!locked && IsLocked() && BikeLineupManager.data.JustUnlocked == null)
		{
			BikeLineupManager.data.JustUnlocked = this;
		}
		PlayerPrefs.SetInt("BikeLocked" + ID, locked ? 1 : 0);
	}
}
