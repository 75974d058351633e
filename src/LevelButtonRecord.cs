/*
 * Builds the display state of one level button from a LevelRecord: a lock mode, a button name, a
 * localized label, and flags for the star, unlock and tutorial-pointer animations. SetUp must run
 * first, because every other method reads the stored level; Reset later refreshes the mode and
 * flags but keeps the names.
 */
using System;
using System.Linq;

public class LevelButtonRecord
{
	public string ButtonName;
	public string DisplayName;
	public bool HasToAnimateStars;
	public bool HasToAnimateUnlock;
	public bool IsActivePointer;
	public state Mode = state.locked;
	private LevelRecord _level;

	public void CheckAnimation()
	{
		// Stars animate only on the last selected button, and only while the level has not yet
		// shown that animation.
		this.HasToAnimateStars = !this._level.HasShownStarsAnimation() && LevelLineupManager.data.LastSelectedButtonID == this._level.ButtonID;
		string[] nextLevels = LevelLineupManager.data.NextLevels;
		this.HasToAnimateUnlock = !this._level.HasShownUnlockAnimation() && nextLevels.Contains(this._level.ButtonID);
	}

	private void CheckPointerAnim()
	{
		this.IsActivePointer = TutorialManager.data.GetCurrentPointer().ToString() == this._level.ButtonID;
	}

	public void Reset()
	{
		this.SetMode();
		this.CheckAnimation();
		this.CheckPointerAnim();
	}

	public void SetUp(LevelRecord level)
	{
		this._level = level;
		this.SetMode();
		this.SetButtonName();
		this.SetDisplayName();
		this.CheckAnimation();
		this.CheckPointerAnim();
	}

	private void SetButtonName()
	{
		this.ButtonName = "LevelButton_" + this._level.ButtonID;
	}

	private void SetDisplayName()
	{
		// For a DisplayName like "3_x", nameParts[0] is "3", giving "3 " plus the localized name;
		// bonus levels get no prefix.
		string[] nameParts = this._level.DisplayName.Split(new char[] { '_' });
		if (!this._level.IsBonus())
		{
				this.DisplayName = nameParts[0] + " " + Lang.Get("LevelName:" + this._level.Name);
				return;
		}
		this.DisplayName = Lang.Get("LevelName:" + this._level.Name);
	}

	private void SetMode()
	{
		if (!this._level.IsLocked())
		{
				// A positive best time or a recorded try counts as finished; otherwise an unlocked
				// level is playable.
				if (this._level.LevelCollected.BestTime > 0f || this._level.LevelCollected.Tried)
				{
						this.Mode = state.finished;
						return;
				}
				this.Mode = state.play;
				return;
		}
		this.Mode = state.locked;
	}

	public enum state
	{
			play = 0, locked = 1, finished = 2
	}
}
