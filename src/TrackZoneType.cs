using UnityEngine;

public enum TrackZoneType
{
	/// <summary>
	/// None is 0, so a zone left unset is None rather than Default.
	/// </summary>
	None,
	Default,
	Water,
	Mud,
	Rocks
}
