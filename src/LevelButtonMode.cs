/*
 * Five modes, play through popupLong, valued 0 to 4; play is the default value.
 */
using UnityEngine;

public enum LevelButtonMode
{
	play,
	locked,
	lockedWorld,
	lockedShare,
	popupLong
}
