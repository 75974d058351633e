public class TutorialManager
{
	public static TutorialManager data = new TutorialManager();

	/// <summary>
	/// The button id the tutorial points at: the first open level not yet tried; empty when none.
	/// </summary>
	public string GetCurrentPointer()
	{
		foreach (LevelRecord level in LevelLineupManager.data.Levels)
		{
			if (!level.IsLocked() && !level.LevelCollected.Tried && level.LevelCollected.BestTime <= 0f)
			{
				return level.ButtonID;
			}
		}
		return string.Empty;
	}
}
