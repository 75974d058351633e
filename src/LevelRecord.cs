/*
 * Fills one map level from its JSON entry. The ids and names are copied as given, and locked and
 * bonus are true only for the integer 1. The animation flags and LevelCollected start empty for
 * the map to set later.
 */
using fgl.SimpleJSON;

/// <summary>
/// One level of the map: its names from Resources/Levels and its progress.
/// </summary>
public class LevelRecord
{
	public string ButtonID;
	public string DisplayName;
	public string Name;
	public bool Locked;
	public bool StarsAnimationShown;
	public bool UnlockAnimationShown;
	public LevelCollected LevelCollected = new LevelCollected();

	private bool _bonus;

	public LevelRecord(JSONNode node)
	{
		ButtonID = node["buttonID"];
		DisplayName = node["displayName"];
		Name = node["name"];
		Locked = node["locked"].AsInt == 1;
		_bonus = node["bonus"].AsInt == 1;
	}

	public bool IsBonus()
	{
		return _bonus;
	}

	public bool IsLocked()
	{
		return Locked;
	}

	public bool HasShownStarsAnimation()
	{
		return StarsAnimationShown;
	}

	public bool HasShownUnlockAnimation()
	{
		return UnlockAnimationShown;
	}
}
