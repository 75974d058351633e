using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The player's own counters, kept in PlayerPrefs between launches.
/// </summary>
public static class DataManager
{
	public static int Coins
	{
		get { return PlayerPrefs.GetInt("Coins"); }
		set { PlayerPrefs.SetInt("Coins", value); }
	}

	public static int RaceCount
	{
		get { return PlayerPrefs.GetInt("RaceCount"); }
		set { PlayerPrefs.SetInt("RaceCount", value); }
	}

	/// <summary>
	/// The time of the first launch, stored the first time it is asked for.
	/// </summary>
	public static DateTime FirstLaunchTimestamp
	{
		get
		{
			if (PlayerPrefs.GetString("FirstLaunchTimestamp") == string.Empty)
			{
				PlayerPrefs.SetString("FirstLaunchTimestamp", DateTime.Now.Ticks.ToString());
			}
			return new DateTime(long.Parse(PlayerPrefs.GetString("FirstLaunchTimestamp")));
		}
	}

	/// <summary>
	/// Ends with a separator, so file names are joined to it directly.
	/// </summary>
	public static string PromoCacheFilePath
	{
		get { return Path.Combine(Application.persistentDataPath, "Promos-Cache") + Path.DirectorySeparatorChar; }
	}
}
