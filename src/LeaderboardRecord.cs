/*
 * Plain data for one leaderboard row, filled from a JSON entry.
 */
using UnityEngine;

public class LeaderboardRecord {
	
	public string Name;
	public int Cups;
	public int Rank;
	public string Picture;
	public string FBID;
	public bool IsMe;
	
}
