using System;
using System.Linq;
using fgl.SimpleJSON;
using UnityEngine;

/// <summary>
/// The bikes (riders) of the game, in the order of Resources/Bikes.
/// </summary>
public class BikeLineupManager
{
	public static BikeLineupManager data = new BikeLineupManager();

	public int SelectedID;

	/// <summary>
	/// The first bike unlocked since GetJustUnlockedBike was last asked.
	/// </summary>
	internal BikeRecord JustUnlocked;

	private BikeRecord[] _bikes;

	public BikeLineupManager()
	{
		_bikes = JSON.Parse(Resources.Load<TextAsset>("Bikes").text).AsArray.Select(node => new BikeRecord(node)).ToArray();
		SelectedID = _bikes[0].ID;
	}

	public BikeRecord GetBikeByID(int id)
	{
		return _bikes.FirstOrDefault(bike => bike.ID == id);
	}

	public BikeRecord GetSelected()
	{
		return GetBikeByID(SelectedID);
	}

	public BikeRecord GetJustUnlockedBike()
	{
		BikeRecord bike = JustUnlocked;
		JustUnlocked = null;
		return bike;
	}

	public int GetBikeIndex(BikeRecord bike)
	{
		return Array.IndexOf(_bikes, bike);
	}

	public bool CheckIfAllUnlocked()
	{
		return _bikes.All(bike => !bike.IsLocked());
	}

	public BikeRecord[] GetBikeArray()
	{
		return _bikes;
	}
}
