/*
 * Keeps the canvas's screens and a queue of popups waiting for them. ToggleScreen turns a screen's
 * child object on or off by its enum name and records open screens in the order they were shown.
 * Showing a screen also takes the highest-priority popup queued for it off the queue and shows
 * that popup's screen the same way, so popups queued for the popup follow in turn. Awake must run
 * first, since every lookup goes through the canvas transform it stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Sits on the UI canvas, whose children are the screens, each named after its GameScreenType.
/// Popups queued for a screen are shown when that screen is shown, highest priority first.
/// </summary>
public class UIManager : MonoBehaviour
{
	private static Transform _canvas;

	private static List<GameScreenType> _shown = new List<GameScreenType>();

	private static List<Popup> _popups = new List<Popup>();

	/// <summary>
	/// The latest shown screen that is still open.
	/// </summary>
	public static GameScreenType currentScreenType
	{
		get { return _shown.LastOrDefault(); }
	}

	private void Awake()
	{
		_canvas = transform;
		_shown.Clear();
	}

	public static Transform GetScreen(GameScreenType type)
	{
		return _canvas.Find(type.ToString());
	}

	public static void ToggleScreen(GameScreenType type)
	{
		ToggleScreen(type, !GetScreen(type).gameObject.activeSelf);
	}

	public static void ToggleScreen(GameScreenType type, bool show)
	{
		// Removing first keeps each screen in the list only once and moves a re-shown screen to
		// the end, so it becomes currentScreenType.
		_shown.Remove(type);
		if (show)
		{
			_shown.Add(type);
		}
		GetScreen(type).gameObject.SetActive(show);
		if (show)
		{
			ShowPopup(type);
		}
	}

	private static void ShowPopup(GameScreenType type)
	{
		// OrderByDescending is stable, so among popups of equal priority the one queued first is
		// shown.
		Popup popup = _popups.Where(queued => queued.ScreenType == type).OrderByDescending(queued => queued.priority).FirstOrDefault();
		if (popup == null)
		{
			return;
		}
		_popups.Remove(popup);
		var popupScreen = (GameScreenType)Enum.Parse(typeof(GameScreenType), popup.Prefab);
		ToggleScreen(popupScreen, true);
		if (popup.Type == PopupType.PopupPromo)
		{
			GetScreen(popupScreen).GetComponent<PromoBehaviour>().SetTopPromo(popup.Param);
		}
	}

	public static void ShowClaimPopup(RewardType rewardType, int rewardCount, GiftBoxUsageRecord usageRecord, Action onClaimed)
	{
		GetScreen(GameScreenType.PopupClaimGift).GetComponent<ClaimGiftPanelBehaviour>().Show(rewardType, rewardCount, usageRecord, onClaimed);
	}

	public static void AddPopup(Popup popup)
	{
		_popups.Add(popup);
	}

	public static void ClearPopups(GameScreenType screenType, PopupType popupType)
	{
		_popups.RemoveAll(popup => popup.ScreenType == screenType && popup.Type == popupType);
	}

	public static bool CheckIfPopupInTheList(GameScreenType screenType, PopupType popupType)
	{
		return _popups.Any(popup => popup.ScreenType == screenType && popup.Type == popupType);
	}
}
