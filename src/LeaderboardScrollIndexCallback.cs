/*
 * Fills a recycled scroll cell with the leaderboard record for its index, taken from the currently
 * selected list.
 */
using UnityEngine;

public class LeaderboardScrollIndexCallback : MonoBehaviour {
	
	LeaderboardEntryBehaviour _entryBehaviour;

	void ScrollCellIndex(int idx)
	{
		gameObject.name = "Cell_" + idx;
		
		_entryBehaviour=GetComponent<LeaderboardEntryBehaviour>();
		// The record is null for an out-of-range index, an unloaded list or an unknown type, and
		// setData receives it as is.
		LeaderboardRecord record = GetRecord (idx);
		
		_entryBehaviour.setData(record);
	}
	
	LeaderboardRecord GetRecord(int index) {
		
		
		switch(MultiplayerManager.Leaderboard.SelectedType)
		{
		case LeaderboardTypes.GLOBAL:
			return MultiplayerManager.Leaderboard.GetGlobal().GetItem(index);
		case LeaderboardTypes.LOCAL:
			return MultiplayerManager.Leaderboard.GetLocal().GetItem(index);
		default:
			return null;
		}
		
	}
}
