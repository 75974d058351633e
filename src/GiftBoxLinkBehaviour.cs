/*
 * Hides the Visuals object once its usage record is missing or used, or once the given hours since
 * first launch have passed. Init parses a key/hours string and starts a 0.2-second polling loop.
 * Hide also stops that loop, and nothing here reactivates Visuals.
 */
using System.Collections;
using UnityEngine;

public class GiftBoxLinkBehaviour : MonoBehaviour, IPoolableItem 
{
	public GameObject Visuals;

	private System.TimeSpan _hoursToUnlock = System.TimeSpan.Zero;
	private GiftBoxUsageRecord _giftBoxUsageRecord = null;

	public void Init(string param)
	{
		var paramList = param.Split('/');
		if(paramList.Length != 2)
		{
			Hide();
			Debug.Log("Invalid GiftBoxLink record: " + param);
			return;
		}
		_giftBoxUsageRecord = GiftBoxUsageRecord.Load(paramList[0]);
		double hoursUntilUnlock;
		// An unparsable hours value leaves 0, so the link hides on the first check once any time
		// has elapsed.
		double.TryParse(paramList[1], out hoursUntilUnlock);
		_hoursToUnlock = System.TimeSpan.FromHours(hoursUntilUnlock);
		StartCoroutine(KeepUpdated());
	}
	public void Deinit()
	{
		StopAllCoroutines();
	}
	private void Hide()
	{
		Visuals.SetActive(false);
		StopAllCoroutines();
	}
	private IEnumerator KeepUpdated()
	{
		while (true)
		{
			if(_giftBoxUsageRecord == null || _giftBoxUsageRecord.Usage == GiftBoxUsage.Used)
			{
				Hide();
			}
			System.TimeSpan trueTime = System.DateTime.Now.Subtract(DataManager.FirstLaunchTimestamp);
			var timeLeft = _hoursToUnlock - trueTime;
			if(timeLeft < System.TimeSpan.Zero)
			{
				Hide();
			}
			yield return new WaitForSeconds(0.2f);
		}
	}
}
