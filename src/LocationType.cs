/*
 * None is 0, followed by ten locations from AliceSprings at 1 to Winterland at 10.
 */
using UnityEngine;

public enum LocationType
{
	None,
	AliceSprings,
	Sydney,
	NewYork,
	Miami,
	London,
	England,
	Tokyo,
	Japan,
	Wasteland,
	Winterland
}
