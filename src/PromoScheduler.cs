/*
 * Decides when to queue the promo popup on the garage screen and which offer goes on top, counting
 * races across sessions. It queues the popup after a session's second race for players with at
 * least six races. It also queues it after six counted races since the last popup. The counters
 * and the top index are saved as JSON in Promos.moto.
 */
using System;
using System.IO;
using fgl.SimpleJSON;
using UnityEngine;

public class PromoScheduler
{
	private const int _afterRaceCount = 6;

	private const int _afterReentryInTheGameCount = 2;

	private int _scheduledPromoOnTop;

	public int LastScheduledPromoOnTop;

	private int _lastRaceCheck;

	/// <summary>
	/// Race count when the scheduler was built, used to work out the races played in this session.
	/// </summary>
	private readonly int _onAppStartCounter;

	/// <summary>
	/// Races counted since the last popup; ShowPromos resets it to 0.
	/// </summary>
	private int _regularCounter = 1;

	public PromoScheduler()
	{
		_onAppStartCounter = DataManager.RaceCount;
		UIManager.ClearPopups(GameScreenType.Garage, PopupType.PopupPromo);
		Load();
	}

	public void CheckToShowPromos()
	{
		if (DataManager.RaceCount < 2)
		{
			return;
		}
		// A repeated call for the same race count does nothing, so each race is counted once.
		if (_lastRaceCheck == DataManager.RaceCount)
		{
			return;
		}
		_lastRaceCheck = DataManager.RaceCount;
		_regularCounter++;
		Save();
		int racesThisSession = DataManager.RaceCount - _onAppStartCounter;
		Save();
		// Example: a session that started at 10 races and is now at 12 gives 2 here and shows the
		// popup. Passing false keeps the top offer in place, but the regular counter still resets.
		if (racesThisSession == _afterReentryInTheGameCount && DataManager.RaceCount >= _afterRaceCount)
		{
			ShowPromos(false);
			return;
		}
		if (_regularCounter < _afterRaceCount)
		{
			return;
		}
		ShowPromos();
	}

	private void ShowPromos(bool withIncreaseOfTime = true)
	{
		if (!PromoManager.Data.HasPromosToShow())
		{
			return;
		}
		if (UIManager.CheckIfPopupInTheList(GameScreenType.Garage, PopupType.PopupPromo))
		{
			return;
		}
		Popup popup = new Popup
		{
			Prefab = PopupType.PopupPromo.ToString(),
			Type = PopupType.PopupPromo,
			ScreenType = GameScreenType.Garage,
			priority = PopupPriority.MEDIUM,
			Param = LastScheduledPromoOnTop.ToString()
		};
		UIManager.AddPopup(popup);
		if (withIncreaseOfTime)
		{
			// Afterwards both top-offer fields hold the same value, so the next popup starts from
			// the next offer.
			LastScheduledPromoOnTop = _scheduledPromoOnTop + 1;
			_scheduledPromoOnTop++;
		}
		_regularCounter = 0;
		Save();
	}

	private void Save()
	{
		try
		{
			if (!Directory.Exists(DataManager.PromoCacheFilePath))
			{
				Debug.Log("File Doesnt exist, create Promo-Cache folder");
				Directory.CreateDirectory(DataManager.PromoCacheFilePath);
			}
			JSONClass json = new JSONClass();
			json["ScheduledPromoOnTop"].AsInt = _scheduledPromoOnTop;
			json["LastScheduledPromoOnTop"].AsInt = LastScheduledPromoOnTop;
			json["LastRaceCheck"].AsInt = _lastRaceCheck;
			json["RegularCounter"].AsInt = _regularCounter;
			string contents = json.ToString();
			// The folder path is joined directly to the file name, so it must end with a
			// separator; any failure is only logged.
			File.WriteAllText(DataManager.PromoCacheFilePath + "Promos.moto", contents);
		}
		catch (Exception ex)
		{
			Debug.LogError("Promo nespeej ielaadeed JSONu" + ex);
		}
	}

	private void Load()
	{
		try
		{
			if (!Directory.Exists(DataManager.PromoCacheFilePath))
			{
				Debug.Log("File Doesnt exist, create Promos-Cache folder");
				Directory.CreateDirectory(DataManager.PromoCacheFilePath);
			}
			if (!File.Exists(DataManager.PromoCacheFilePath + "Promos.moto"))
			{
				// A missing file is created empty and the default values stay; an empty file is
				// skipped the same way.
				File.WriteAllText(DataManager.PromoCacheFilePath + "Promos.moto", string.Empty);
				if (Debug.isDebugBuild)
				{
					Debug.LogError("Nav Promos.moto faila, nelasam!");
				}
				return;
			}
			string source = File.ReadAllText(DataManager.PromoCacheFilePath + "Promos.moto");
			if (source.Length == 0)
			{
				if (Debug.isDebugBuild)
				{
					Debug.Log("Promos.moto satur reriktiigu JSONu!");
				}
				return;
			}
			JSONNode json = JSON.Parse(source);
			if (json["ScheduledPromoOnTop"] != null)
			{
				_scheduledPromoOnTop = json["ScheduledPromoOnTop"].AsInt;
			}
			if (json["LastScheduledPromoOnTop"] != null)
			{
				LastScheduledPromoOnTop = json["LastScheduledPromoOnTop"].AsInt;
			}
			if (json["LastRaceCheck"] != null)
			{
				_lastRaceCheck = json["LastRaceCheck"].AsInt;
			}
			if (json["RegularCounter"] != null)
			{
				_regularCounter = json["RegularCounter"].AsInt;
			}
		}
		catch (Exception e)
		{
			Debug.LogError("Loading cache for Promos Error: " + e);
		}
	}
}
