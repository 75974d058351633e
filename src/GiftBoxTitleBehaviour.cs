/*
 * Switches the gift box title between a countdown timer and a call-to-action by toggling the
 * shadow text objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class GiftBoxTitleBehaviour : MonoBehaviour {
	public Text TimerShadow;
	public Text Timer;
	public Text CallToActionShadow;

	public void Hide()
	{
		TimerShadow.gameObject.SetActive(false);
		CallToActionShadow.gameObject.SetActive(false);
	}
	private string GetTimeLeftString(System.TimeSpan timeLeft)
	{
		// With a day or more left it shows days:hours:minutes, for example "1:02:05"; otherwise it
		// shows hours:minutes:seconds, such as "02:05:09".
		return timeLeft.Days > 0 ? string.Format("{0}:{1:00}:{2:00}", timeLeft.Days, timeLeft.Hours, timeLeft.Minutes) : string.Format("{0:00}:{1:00}:{2:00}", timeLeft.Hours, timeLeft.Minutes, timeLeft.Seconds);
	}
	public void UpdateTimeLeft(System.TimeSpan timeLeft)
	{
		TimerShadow.gameObject.SetActive(true);
		CallToActionShadow.gameObject.SetActive(false);
		TimerShadow.text = Timer.text = GetTimeLeftString(timeLeft);
	}
	public void ShowCallToAction()
	{
		TimerShadow.gameObject.SetActive(false);
		CallToActionShadow.gameObject.SetActive(true);
	}
}
