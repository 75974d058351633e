/*
 * Five sound choices, valued from Birdie at 0 through Cave at 4.
 */
using UnityEngine;

public enum SoundZoneSounds
{
	Birdie,
	Cow,
	Heli,
	Car,
	Cave,
}
