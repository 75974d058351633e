/*
 * None is explicitly 0, so Coin, Spin and Replay take 1, 2 and 3.
 */
using UnityEngine;

public enum IncentiveType
{
	None = 0,
	Coin,
	Spin,
	Replay
}
