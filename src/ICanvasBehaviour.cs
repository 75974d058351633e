/*
 * Screens are addressed by name string for lookup, switching, toggling, showing, hiding and active
 * checks, plus a pre-enable event carrying the name.
 */
using System;
using UnityEngine;

internal interface ICanvasBehaviour
{
	event Action<string> ScreenPreEnabled;
	Transform GetScreenByName(string screenName);
	void SwitchScreenByName(string screenName);
	void ToggleScreenByName(string screenName);
	void ShowScreenByName(string screenName);
	void HideScreenByName(string screenName);
	bool IsScreenActiveByName(string screenName);
}
