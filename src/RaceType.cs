/*
 * Five race kinds, valued from Regular at 0 through Test at 4.
 */
using UnityEngine;

public enum RaceType
{
	Regular,
	Multiplayer,
	Bonus,
	Multiplayer_Test,
	Test
}
