/*
 * Boarder is 0 and Skier is 1, so a default RiderType is Boarder.
 */
using UnityEngine;

public enum RiderType
{
	Boarder,
	Skier
}
