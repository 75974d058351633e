/*
 * Leaderboard tests feed JSON arrays through NewList into the global and local record lists, then
 * check the parsed records and the scroll view cells built from the selected list.
 */
using fgl.SimpleJSON;
using Xunit;

public class LeaderboardTests : GameTest
{
	/// <summary>
	/// Ann's cups come as a JSON string and the others as numbers; the first test shows both read
	/// as an int.
	/// </summary>
	const string Global = "[{\"name\":\"Ann\",\"cups\":\"940\",\"rank\":1,\"picture\":\"a.png\",\"fbid\":\"11\"},{\"name\":\"Me\",\"cups\":310,\"rank\":2,\"me\":1},{\"name\":\"Bo\",\"cups\":120,\"rank\":3}]";

	[Fact]
	public void NewListReadsTheServersRecordsAndFindsMe()
	{
		LeaderboardRecordList list = MultiplayerManager.Leaderboard.GetGlobal();
		// A list that has never been filled asks for new data, and asks no more once filled.
		Assert.True(list.IsTimeForNew());
		Assert.Null(list.GetItem(0));
		list.NewList(JSON.Parse(Global), LeaderboardTypes.GLOBAL);
		Assert.Equal(3, list.GetLength());
		LeaderboardRecord first = list.GetItem(0);
		// A record without the me flag reads IsMe as false.
		Assert.Equal(new object[] { "Ann", 940, 1, "a.png", "11", false }, new object[] { first.Name, first.Cups, first.Rank, first.Picture, first.FBID, first.IsMe });
		Assert.Equal("Me", list.GetMe().Name);
		// Index 3 is past the three records and gives null.
		Assert.Null(list.GetItem(3));
		Assert.False(list.IsTimeForNew());
		// The global and local lists are separate objects.
		Assert.NotSame(list, MultiplayerManager.Leaderboard.GetLocal());

		// A new list with no me record clears GetMe, so the earlier one is not kept.
		list.NewList(JSON.Parse("[{\"name\":\"Cy\",\"cups\":5,\"rank\":9}]"), LeaderboardTypes.GLOBAL);
		Assert.Null(list.GetMe());
	}

	[Fact]
	public void TabFillsOneCellPerRecordOfTheSelectedList()
	{
		MultiplayerManager.Leaderboard.GetGlobal().NewList(JSON.Parse(Global), LeaderboardTypes.GLOBAL);
		MultiplayerManager.Leaderboard.GetLocal().NewList(JSON.Parse("[{\"name\":\"Di\",\"cups\":45,\"rank\":1}]"), LeaderboardTypes.LOCAL);
		Scene.Leaderboard.gameObject.SetActive(true);
		MultiplayerManager.Leaderboard.SelectedType = LeaderboardTypes.GLOBAL;
		Scene.Leaderboard.ShowGlobal();
		UnityEngine.Transform content = Scene.Leaderboard.loopVerticalScrollRect.content;
		// Cells are built one per record and named Cell_ with the record's index, so the second
		// record is Cell_1.
		Assert.Equal(3, content.childCount);
		Assert.Equal("Cell_1", content.GetChild(1).name);
		Assert.Equal("Rank: 2 | Name: Me | Cups: 310", Scene.Show(content.GetChild(1).gameObject));

		MultiplayerManager.Leaderboard.SelectedType = LeaderboardTypes.LOCAL;
		Scene.Leaderboard.ShowLocal();
		Assert.Equal("Rank: 1 | Name: Di | Cups: 45", Scene.Show(content.gameObject));
		Scene.Leaderboard.Clear();
		// Clear removes every cell from the content.
		Assert.Equal(0, content.childCount);
	}
}
