using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the leaderboard: rank, name and cups.
/// </summary>
public class LeaderboardEntryBehaviour : MonoBehaviour
{
	public Text RankText;
	public Text NameText;
	public Text CupsText;

	/// <summary>
	/// A missing record leaves the row blank.
	/// </summary>
	public void setData(LeaderboardRecord record)
	{
		RankText.text = record != null ? record.Rank.ToString() : string.Empty;
		NameText.text = record != null ? record.Name : string.Empty;
		CupsText.text = record != null ? record.Cups.ToString() : string.Empty;
	}
}
