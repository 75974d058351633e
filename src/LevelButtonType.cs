/*
 * Regular, Bonus and Long are valued 0 to 2, with Regular as the default.
 */
using UnityEngine;

public enum LevelButtonType
{
	Regular,
	Bonus,
	Long
}
