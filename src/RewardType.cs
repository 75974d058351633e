/*
 * Coins is 0 and Cups is 1, so a default RewardType is Coins.
 */
using UnityEngine;

public enum RewardType
{
	Coins,
	Cups
}
