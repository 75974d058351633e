using System.Linq;
using fgl.SimpleJSON;
using UnityEngine;

/// <summary>
/// The levels of the map, in the order of Resources/Levels, and what the map last did with them.
/// </summary>
public class LevelLineupManager
{
	public static LevelLineupManager data = new LevelLineupManager();

	public LevelRecord[] Levels;

	public string LastSelectedButtonID = string.Empty;

	/// <summary>
	/// Button ids of the levels that the last race opened.
	/// </summary>
	public string[] NextLevels = new string[0];

	public LevelLineupManager()
	{
		Levels = JSON.Parse(Resources.Load<TextAsset>("Levels").text).AsArray.Select(node => new LevelRecord(node)).ToArray();
	}

	public LevelRecord GetLevelFromButtonID(string buttonID)
	{
		return Levels.FirstOrDefault(level => level.ButtonID == buttonID);
	}
}
