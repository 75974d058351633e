using UnityEngine;

/// <summary>
/// Whether a gift has been claimed, kept in PlayerPrefs under the gift's id.
/// </summary>
public class GiftBoxUsageRecord
{
	private string _key;

	/// <summary>
	/// Null for an empty id.
	/// </summary>
	public static GiftBoxUsageRecord Load(string id)
	{
		if (string.IsNullOrEmpty(id))
		{
			return null;
		}
		return new GiftBoxUsageRecord { _key = "GiftBox" + id };
	}

	public GiftBoxUsage Usage
	{
		get { return (GiftBoxUsage)PlayerPrefs.GetInt(_key); }
	}

	public void MarkUsed()
	{
		PlayerPrefs.SetInt(_key, (int)GiftBoxUsage.Used);
	}
}
