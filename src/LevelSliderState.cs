/*
 * Locked is 0 and the default value, Unlocked is 1 and Selected is 2.
 */
using UnityEngine;

public enum LevelSliderState
{
	Locked,
	Unlocked,
	Selected
}
