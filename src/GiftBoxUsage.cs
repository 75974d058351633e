/*
 * Two states with Pending at 0, so a default GiftBoxUsage value is Pending.
 */
using UnityEngine;

public enum GiftBoxUsage
{
	Pending,
	Used
}
