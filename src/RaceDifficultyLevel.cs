/*
 * Easy is explicitly 0, with Medium at 1, Hard at 2 and Extreme at 3.
 */
using UnityEngine;

public enum RaceDifficultyLevel
{
	Easy = 0,
	Medium,
	Hard,
	Extreme
}
