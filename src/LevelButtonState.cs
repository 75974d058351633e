/*
 * Unlocked is 0, so a default LevelButtonState value reads as Unlocked.
 */
using UnityEngine;

public enum LevelButtonState
{
	Unlocked,
	Locked
}
