/*
 * Drives a gift box button from a slash-separated parameter string. Init parses the string, wires
 * the animation and click callbacks, and starts a coroutine that recomputes the state once a
 * second. The state comes from the usage record and the level's lock; while the level is locked,
 * the gift expires once the time since first launch passes the unlock hours. Each update pushes
 * the state to the animation and title children. A click plays the opening animation, its
 * completion shows the claim popup, and claiming refreshes the state immediately.
 */
using System.Collections;
using UnityEngine;

public class GiftBoxBehaviour : MonoBehaviour, IPoolableItem {
	public GiftBoxAnimationBehaviour AnimationBehaviour;
	public GiftBoxAvailableBehaviour AvailableBehaviour;
	public GiftBoxAvailableBehaviour AvailableTitle;
	public GiftBoxTitleBehaviour TitleBehaviour;

	//timing, triggering & rewards
	private GiftState _state = GiftState.Collected;
	private RewardType _rewardType = RewardType.Coins;
	private int _rewardCount = 0;
	private LevelRecord _levelRecord = null;
	private GiftBoxUsageRecord _giftBoxUsageRecord = null;

	private System.TimeSpan _hoursToUnlock = System.TimeSpan.Zero;

	//init
	private bool _initialised = false;

	/// <summary>
	/// If parsing fails, the box is hidden and stays uninitialised, so OnEnable will not start the
	/// update loop either.
	/// </summary>
	public void Init(string param)
	{
		if(!ParseVariables(param))
		{
			Hide();
			return;
		}
		AnimationBehaviour.OnOpeningShown = OnOpeningShown;
		AnimationBehaviour.OnUnlockingCompleted = OnUnlockingShown;
		AvailableBehaviour.OnOpenClicked = OnOpenClicked;
		AvailableTitle.OnOpenClicked = OnOpenClicked;
		_initialised = true;
		StartCoroutine(KeepUpdated());
	}

	public void Deinit()
	{
		// Clearing the flag first ends the KeepUpdated loop and stops OnEnable from restarting it.
		_initialised = false;
		StopAllCoroutines();
		Hide();
	}
	
	private bool ParseFail(string param)
	{
		Debug.Log(string.Format("Gift button params broken {0} param = {1}", transform.name, param));
		return false;
	}
	private RewardType? ParseRewardType(string typeString)
	{
		switch(typeString)
		{
			case "coins":
				return RewardType.Coins;
			case "cups":
				return RewardType.Cups;
			default:
			return null;
		}
	}
	private bool ParseVariables(string param)
	{
		// Layout is usage key/unlock hours/reward type/reward count/level button id; for example
		// "k/24/coins/50/b" gives 50 coins with a 24-hour unlock, and any extra segments are
		// ignored.
		var paramList = param.Split('/');
		if(paramList.Length < 5)
		{
			return ParseFail(param);
		}
		double hoursUntilUnlock;
		// A failed TryParse leaves 0, so a bad hours or count value is rejected by the check
		// below.
		double.TryParse(paramList[1], out hoursUntilUnlock);
		int.TryParse(paramList[3], out _rewardCount);
		var rewardTypeMaybe = ParseRewardType(paramList[2]);
		_levelRecord = LevelLineupManager.data.GetLevelFromButtonID(paramList[4]);
		_giftBoxUsageRecord = GiftBoxUsageRecord.Load(paramList[0]);

		// Unlock hours within 0.05 of zero, positive or negative, count as missing.
		if(_rewardCount == 0 || System.Math.Abs(hoursUntilUnlock) < 0.05f || _levelRecord == null || _giftBoxUsageRecord == null || !rewardTypeMaybe.HasValue)
		{
			return ParseFail(param);
		}
		_rewardType = rewardTypeMaybe.Value;
		_hoursToUnlock = System.TimeSpan.FromHours(hoursUntilUnlock);
		return true;
	}
	private void OnEnable()
	{
		// Coroutines stop when the GameObject is deactivated, so the loop is restarted on
		// reactivation, but only after a successful Init.
		if(_initialised)
		{
			StartCoroutine(KeepUpdated());
		}
	}
	private void OnUnlockingShown()
	{
	}
	private void OnOpenClicked()
	{
		AnimationBehaviour.Open();
	}
	private void OnOpeningShown()
	{
		UIManager.ShowClaimPopup(_rewardType, _rewardCount, _giftBoxUsageRecord, ClaimGift);
	}
	private void ClaimGift()
	{
		UpdateNow();
	}
	private void Hide()
	{
		AnimationBehaviour.Hide();
		TitleBehaviour.Hide();
	}
	private bool IsCollected()
	{
		return _giftBoxUsageRecord.Usage == GiftBoxUsage.Used;
	}
	private bool IsLevelUnlocked()
	{
		return _levelRecord.IsLocked() == false;
	}
	/// <summary>
	/// Check order matters: a used gift is Collected even after its time runs out, expiry is only
	/// considered while the level is locked, and an unlocked level makes the gift Available
	/// whatever the time.
	/// </summary>
	private GiftState GetUpdatedState()
	{
		if(IsCollected() == true)
		{
			return GiftState.Collected;
		}
		if(IsLevelUnlocked() == false)
		{
			return GetTimeLeft() < System.TimeSpan.Zero ? GiftState.Expired : GiftState.Locked;
		}
		return GiftState.Available;
	}
	private System.TimeSpan GetTimeLeft()
	{
		// Elapsed local time since first launch; with 24 unlock hours and 30 elapsed, time left is
		// -6 hours.
		System.TimeSpan trueTime = System.DateTime.Now.Subtract(DataManager.FirstLaunchTimestamp);
		return _hoursToUnlock - trueTime;
	}
	private void UpdateNow()
	{
		_state = GetUpdatedState();
		UpdateChildren();
	}
	private IEnumerator KeepUpdated()
	{
		while (_initialised)
		{
			UpdateNow();
			yield return new WaitForSeconds(1f);
		}
	}
	private void UpdateChildren()
	{
		// The state is still stored by UpdateNow; only the child updates are skipped.
		if(enabled == false)
		{
			return;
		}
		switch (_state) {
			case GiftState.Collected:
			case GiftState.Expired:
				Hide();
			break;
			case GiftState.Locked:
				AnimationBehaviour.Available = false;
				TitleBehaviour.UpdateTimeLeft(GetTimeLeft());
			break;
			case GiftState.Available:
				AnimationBehaviour.Available = true;
				TitleBehaviour.ShowCallToAction();
			break;
		}

	}
	private enum GiftState
	{
		Locked, Available, Collected, Expired
	}
}
