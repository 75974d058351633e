using System;
using System.IO;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh install: an empty data folder, a new scene and the game's static
/// data read anew.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly Scene Scene;

	protected GameTest()
	{
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "ski-game-tests", Guid.NewGuid().ToString());
		Engine.Reset();
		StoreInventory.paidByTest = false;
		BikeLineupManager.data = new BikeLineupManager();
		LevelLineupManager.data = new LevelLineupManager();
		MultiplayerManager.Leaderboard = new LeaderboardList();
		PromoManager.Data = new PromoData();
		PromoManager.Scheduler = new PromoScheduler();
		Scene = new Scene();
	}

	public void Dispose()
	{
		Directory.Delete(Application.persistentDataPath, true);
	}

	protected void OpenGarage()
	{
		Scene.Canvas.SetActive(true);
		UIManager.ToggleScreen(GameScreenType.Garage, true);
	}

	protected static bool IsOpen(GameScreenType type)
	{
		return UIManager.GetScreen(type).gameObject.activeSelf;
	}

	protected static string TextOf(Component root, string path)
	{
		return root.transform.Find(path).GetComponent<Text>().text;
	}

	protected static bool Shown(Component root, string path)
	{
		return root.transform.Find(path).gameObject.activeSelf;
	}

	/// <summary>
	/// The game's first launch, that many hours ago.
	/// </summary>
	protected static void FirstLaunchedHoursAgo(double hours)
	{
		PlayerPrefs.SetString("FirstLaunchTimestamp", (DateTime.Now - TimeSpan.FromHours(hours)).Ticks.ToString());
	}
}
