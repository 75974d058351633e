using UnityEngine;

public class LeaderboardScrollIndexCallback : MonoBehaviour {
	
	LeaderboardEntryBehaviour _entryBehaviour;

	/// <summary>
	/// Called by the scroll list when a cell is reused for index idx; it renames the cell and
	/// rebinds its data.
	/// </summary>
	void ScrollCellIndex(int idx)
	{
		string gameObjectName = "Cell_" + idx;
		gameObject.name = gameObjectName;
		
		_entryBehaviour=GetComponent<LeaderboardEntryBehaviour>();
		LeaderboardRecord id = GetIndex (idx);
		
		_entryBehaviour.setData(id);
	}
	
	/// <summary>
	/// Reads from whichever tab is selected, so SelectedType must match the list that was used to
	/// set the item count.
	/// </summary>
	LeaderboardRecord GetIndex(int index) {
		
		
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
