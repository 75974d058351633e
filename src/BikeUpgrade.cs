using UnityEngine;

/// <summary>
/// One upgrade of one bike; its level is kept in PlayerPrefs. Level n+1 costs (n+1) times the
/// bike's base price.
/// </summary>
public class BikeUpgrade
{
	public const int MaxLevel = 10;

	public BikeUpgradeType Type;

	private int _basePrice;

	private string _key;

	public BikeUpgrade(int bikeID, BikeUpgradeType type, int basePrice)
	{
		Type = type;
		_basePrice = basePrice;
		_key = "Upgrade" + bikeID + type;
	}

	public int GetCurrentLevelInt()
	{
		return PlayerPrefs.GetInt(_key);
	}

	public string GetCurrentLevel()
	{
		return GetCurrentLevelInt().ToString();
	}

	public bool HasMaxReached()
	{
		return GetCurrentLevelInt() >= MaxLevel;
	}

	/// <summary>
	/// 0 once the last level is bought, as there is nothing left to pay for.
	/// </summary>
	public int GetNextLevelPriceInt()
	{
		return HasMaxReached() ? 0 : _basePrice * (GetCurrentLevelInt() + 1);
	}

	public string GetNextLevelPrice()
	{
		return GetNextLevelPriceInt().ToString();
	}

	public void BuyUpgrade()
	{
		if (!HasMaxReached())
		{
			PlayerPrefs.SetInt(_key, GetCurrentLevelInt() + 1);
		}
	}
}
