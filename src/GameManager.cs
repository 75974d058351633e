/*
 * Static state shared by the scripts: the player's rider object and state.
 */
using UnityEngine;

public static class GameManager
{
	public static GameObject playerRider;

	public static PlayerState playerState = new PlayerState();
}
