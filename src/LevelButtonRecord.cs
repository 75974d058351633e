using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// View data for one level button, rebuilt from a LevelRecord; SetUp must run before Reset or
/// CheckAnimation, which read the stored level.
/// </summary>
public class LevelButtonRecord
{
	public string ButtonName;
	public string DisplayName;
	public bool HasToAnimateStars;
	public bool HasToAnimateUnlock;
	public bool IsActivePointer;
	public LevelButtonRecord.state Mode = LevelButtonRecord.state.locked;
	private LevelRecord _level;

	public LevelButtonRecord()
	{
	}

	public void CheckAnimation()
	{
		// Stars animate only once, and only for the button last selected on the map.
		this.HasToAnimateStars = !this._level.HasShownStarsAnimation() && LevelLineupManager.data.LastSelectedButtonID == this._level.ButtonID;
		string[] nextLevels = LevelLineupManager.data.NextLevels;
		// Unlock animates once per level, only when the level is listed among the next levels.
		this.HasToAnimateUnlock = !this._level.HasShownUnlockAnimation() && Enumerable.Contains<string>((IEnumerable<string>)nextLevels, this._level.ButtonID);
		return;
	}

	private void CheckPointerAnim()
	{
		this.IsActivePointer = TutorialManager.data.GetCurrentPointer().ToString() == this._level.ButtonID;
		return;
	}

	public void Reset()
	{
		this.SetMode();
		this.CheckAnimation();
		this.CheckPointerAnim();
		return;
	}

	public void SetUp(LevelRecord level)
	{
		this._level = level;
		this.SetMode();
		this.SetButtonName();
		this.SetDisplayName();
		this.CheckAnimation();
		this.CheckPointerAnim();
		return;
	}

	private void SetButtonName()
	{
		this.ButtonName = "LevelButton_" + this._level.ButtonID;
		return;
	}

	private void SetDisplayName()
	{
		// Only the text before the first underscore is kept; a name without one is used whole.
		string[] nameParts = this._level.DisplayName.Split(new char[] { '_' });
		if (!this._level.IsBonus())
		{
				this.DisplayName = nameParts[0] + " " + Lang.Get("LevelName:" + this._level.Name);
				return;
		}
		this.DisplayName = Lang.Get("LevelName:" + this._level.Name);
		return;
	}

	private void SetMode()
	{
		if (!this._level.IsLocked())
		{
				// A best time above zero or a recorded attempt both count as finished.
				if (this._level.LevelCollected.BestTime > 0f || this._level.LevelCollected.Tried)
				{
						this.Mode = LevelButtonRecord.state.finished;
						return;
				}
				this.Mode = LevelButtonRecord.state.play;
				return;
		}
		this.Mode = LevelButtonRecord.state.locked;
		return;
	}

	public enum state
	{
			play = 0, locked = 1, finished = 2
	}
}
