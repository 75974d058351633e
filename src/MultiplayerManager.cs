using UnityEngine;

public static class MultiplayerManager
{
	public static LeaderboardList Leaderboard = new LeaderboardList();

	/// <summary>
	/// The player met in the current multiplayer race; set by the matchmaking.
	/// </summary>
	public static OpponentRecord CurrentOpponent;

	public static int Cups
	{
		get { return PlayerPrefs.GetInt("Cups"); }
		set { PlayerPrefs.SetInt("Cups", value); }
	}
}
