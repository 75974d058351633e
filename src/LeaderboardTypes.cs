/*
 * Two leaderboard scopes, with GLOBAL at 0 as the default value.
 */
using UnityEngine;

public enum LeaderboardTypes
{
	GLOBAL,
	LOCAL
}
