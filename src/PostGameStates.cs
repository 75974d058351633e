/*
 * Idle is 0 and the default value, followed by four WaitFor states valued 1 to 4.
 */
using UnityEngine;

public enum PostGameStates {
	Idle,
	WaitForStars,
	WaitForDrop,
	WaitForReveal,
	WaitForText
}
