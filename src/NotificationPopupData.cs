/*
 * Four members with implicit values: TITLE 0, MESSAGE 1, TIME 2, META 3.
 */
using UnityEngine;

public enum NotificationPopupData
{
	TITLE,
	MESSAGE,
	TIME,
	META
}
