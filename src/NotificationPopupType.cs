/*
 * DEFAULT is 0 and also the default value, and RECBIKE is 1.
 */
using UnityEngine;

public enum NotificationPopupType
{
	DEFAULT,
	RECBIKE
}
