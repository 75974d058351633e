/*
 * Rebuilds the looping scroll list from index 0 with the global or local leaderboard's size, or
 * empties it.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeaderboardTabBehaviour : MonoBehaviour {
	
	public LoopVerticalScrollRect loopVerticalScrollRect;
	
	public void ShowGlobal() {
		// Only the count comes from here; cell contents follow Leaderboard.SelectedType, which
		// this method leaves unchanged.
		int Length = MultiplayerManager.Leaderboard.List[0].GetLength();
		loopVerticalScrollRect.ClearAndRefillCellsWithStartIndexAndItemCount(0,Length);
	}
	
	public void ShowLocal() {
		int Length = MultiplayerManager.Leaderboard.List[1].GetLength();
		loopVerticalScrollRect.ClearAndRefillCellsWithStartIndexAndItemCount(0,Length);
	}
	
	public void Clear() {
		loopVerticalScrollRect.ClearCells();
	}
}
