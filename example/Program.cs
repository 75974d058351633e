/*
 * Runs the game's scripts through one scripted session and prints a labelled line for each thing
 * it checks. Main first points the data folder at a temp directory and deletes it, so no saved
 * files carry over between runs. It then builds a Scene and works through the garage, offers,
 * upgrades, tilt, collisions, leaderboard, level buttons, gift boxes, post-game riders and trick
 * awards, in that order. Later steps rely on static state left by earlier ones, such as the coins
 * and race count kept in DataManager and the bike and level lineups. Scene.Run advances frames and
 * Scene.Show gathers the visible texts that get printed.
 */
using System;
using System.IO;
using System.Linq;
using fgl.SimpleJSON;
using UnityEngine;

/// <summary>
/// Plays the engine's part: one pass through every feature of the game's scripts on the objects of a
/// scene, with the player's clicks and the rest of the game's calls, printing what the screens show.
/// Each run is a fresh install: the data folder starts empty.
/// </summary>
public static class Program
{
	/// <summary>
	/// Pads the label to 20 characters so the printed values line up in one column; PadRight does
	/// not cut a longer label.
	/// </summary>
	static void Print(string feature, string shown)
	{
		Console.WriteLine(feature.PadRight(20) + shown);
	}

	/// <summary>
	/// Lists each GameScreenType, in declaration order, whose screen object from
	/// UIManager.GetScreen is active.
	/// </summary>
	static string Screens()
	{
		return "open: " + string.Join(", ", Enum.GetValues<GameScreenType>().Where(type => UIManager.GetScreen(type).gameObject.activeSelf));
	}

	public static void Main()
	{
		// This must be set before anything reads or writes saved files, and the folder is deleted
		// next so every run starts empty.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "ski-game-example");
		// Directory.Delete throws on a missing folder, so the delete is skipped when the folder is
		// absent.
		if (Directory.Exists(Application.persistentDataPath))
		{
			Directory.Delete(Application.persistentDataPath, true);
		}
		// The scene is built only after the data folder is cleared.
		var scene = new Scene();

		// The menu scene before the first race.
		scene.Canvas.SetActive(true);
		UIManager.ToggleScreen(GameScreenType.Garage, true);
		Print("Offers button", "shown before any race: " + scene.PromoButton.activeSelf);
		// Scene.BuildGarage adds one toggle per bike, in lineup order, so toggles[i] pairs with
		// bikes[i].
		GarageToggleBehaviour[] toggles = scene.StylePanel.GetComponentsInChildren<GarageToggleBehaviour>();
		BikeRecord[] bikes = BikeLineupManager.data.GetBikeArray();
		for (int i = 0; i < toggles.Length; i++)
		{
			toggles[i].SetLabels("Rider " + bikes[i].ID);
		}
		// Index 2 selects the third toggle, and centering then moves the toggles, which shows in
		// the x positions printed below.
		scene.StylePanel.SetToggleByIndex(2);
		scene.StylePanel.CenterOnActiveToggle();
		// For each toggle, prints its Off/Text label, adds "(on)" when its Off/On child is active,
		// and gives its local x.
		Print("Garage toggles", string.Join(", ", toggles.Select(toggle => toggle.transform.Find("Off/Text").GetComponent<UnityEngine.UI.Text>().text + (toggle.transform.Find("Off/On").gameObject.activeSelf ? " (on)" : "") + " at x=" + toggle.transform.localPosition.x)));
		// GarageBehaviour2.ShowBike activates the buy panel only when the bike is locked, so the
		// printed texts show whether bikes 3 and 18 start locked.
		foreach (int id in new[] { 3, 18 })
		{
			scene.Garage.ShowBike(BikeLineupManager.data.GetBikeByID(id));
			Print("Garage, locked bike", "bike " + id + ": " + Scene.Show(scene.Garage.BuyPanel.gameObject));
		}
		scene.Garage.ShowBike(BikeLineupManager.data.GetBikeByID(1));
		// The race panel gets the share of upgrade levels bought, for example 0 of 40 levels gives
		// "0%".
		Print("Race panel", "before the first race: " + Scene.Show(scene.Garage.RacePanel.gameObject) + "; upgrades shown: " + scene.Garage.UpgradePanel.gameObject.activeSelf);

		// Six races, each paying 200 coins; the game checks for offers after each.
		for (int race = 1; race <= 6; race++)
		{
			// The race count is set before each offer check, so the six checks see 1 to 6 races,
			// and the coins rise by 1200 in all.
			DataManager.RaceCount = race;
			DataManager.Coins += 200;
			PromoManager.Scheduler.CheckToShowPromos();
		}
		// PromoCacheFilePath ends with a separator, so the file name is appended directly;
		// ReadAllText throws if the offer check wrote no such file.
		Print("Offer schedule", "after 6 races, offers popup queued for the garage: " + UIManager.CheckIfPopupInTheList(GameScreenType.Garage, PopupType.PopupPromo) + "; Promos.moto " + File.ReadAllText(DataManager.PromoCacheFilePath + "Promos.moto"));

		// The menu scene loads again after the race.
		Engine.Reset();
		// A new Scene stands for the reloaded menu scene; its objects are built inactive like the
		// first ones.
		scene = new Scene();
		scene.Canvas.SetActive(true);
		UIManager.ToggleScreen(GameScreenType.Garage, true);
		Print("Offers button", "shown after 6 races: " + scene.PromoButton.activeSelf);
		Print("Offers popup", Screens());
		foreach (PromoSubBehaviour card in scene.PromoPopup.Container.GetComponentsInChildren<PromoSubBehaviour>())
		{
			Print("Offers popup", card.name + ": " + Scene.Show(card.gameObject));
		}
		scene.Garage.ShowBike(BikeLineupManager.data.GetBikeByID(1));
		Print("Race panel", "after races, shown: " + scene.Garage.RacePanel.Background.gameObject.activeSelf);
		// The Button of Row0 is the first upgrade row, which the printout labels top speed.
		GameObject buy = scene.Garage.UpgradePanel.transform.Find("ScrollView/Content/Row0/Button").gameObject;
		for (int click = 1; click <= 5; click++)
		{
			Engine.Click(buy);
			// A bar counts as lit when its image sprite is the one Scene names "Reached". By
			// BikeUpgrade pricing, level n+1 costs n+1 times the base price, so each click costs
			// more than the last.
			Print("Upgrades", "buy top speed, coins " + DataManager.Coins + ": " + Scene.Show(scene.Garage.UpgradePanel.gameObject.transform.Find("ScrollView/Content/Row0").gameObject) + ", lit bars " + buy.transform.parent.GetComponentsInChildren<UnityEngine.UI.Image>().Count(bar => bar.sprite.name == "Reached") + " | " + Scene.Show(scene.Garage.UpgradePanel.gameObject).Split(" | ")[0]);
		}
		// The extra coins let the clicks below go on after the earlier buys have spent the race
		// earnings.
		DataManager.Coins += 10000;
		// The loop runs from 5 to 10 inclusive, which is six more clicks. At MaxLevel, BuyUpgrade
		// no longer raises the level and the next price reads 0.
		for (int click = 5; click <= 10; click++)
		{
			Engine.Click(buy);
		}
		Print("Upgrades", "at level 10, coins " + DataManager.Coins + ": " + Scene.Show(buy.transform.parent.gameObject) + ", fake button shown: " + buy.transform.parent.Find("FakeButton").gameObject.activeSelf);

		// Clicks the buy button of the first offer card in the popup's container.
		GameObject firstCard = scene.PromoPopup.Container.GetChild(0).Find("BuyButton").gameObject;
		Engine.Click(firstCard);
		Print("Offers popup", "buy " + firstCard.transform.parent.name + ", " + Screens());
		// 0.1 seconds is 6 frames, which lets the store's answer arrive before the screens and
		// coins are printed.
		Scene.Run(0.1f);
		Print("Offers popup", "store answers not paid, " + Screens() + "; coins " + DataManager.Coins + ", bike 17 locked: " + BikeLineupManager.data.GetBikeByID(17).IsLocked());
		Print("Offer bought", "only a test can make the billing stand-in pay");

		Print("Edit mode flag", "IsMakingLevel: " + scene.EditMode.IsMakingLevel());

		// A zero reading for a few frames first, so the smoothed tilt starts from rest before the
		// 0.5 reading is applied.
		Input.acceleration = Vector3.zero;
		scene.Tilt.gameObject.SetActive(true);
		Scene.Run(0.1f);
		Input.acceleration = new Vector3(0.5f, 0f, 0f);
		// The second run continues from the first, so the two prints come 0.5 and 5 seconds after
		// the 0.5 reading begins.
		foreach (float seconds in new[] { 0.5f, 4.5f })
		{
			Scene.Run(seconds);
			Print("Tilt", "reading 0.5, smoothed " + scene.Tilt.lowPassValueX.ToString("F3") + ", angle " + scene.Tilt.transform.localEulerAngles.z.ToString("F1"));
		}

		scene.Colliders.gameObject.SetActive(true);
		Scene.Run(0.1f);
		// Takes the collider of each direct child. Scene builds four of them, with Collider3
		// inactive.
		Collider2D[] colliders = scene.Colliders.transform.Cast<Transform>().Select(child => child.GetComponent<Collider2D>()).ToArray();
		// Each pair shows up twice in the cross join, so only the pair whose first name sorts
		// lower is kept.
		Print("Collisions", "ignored pairs: " + string.Join(", ", from a in colliders from b in colliders where a != b && Physics2D.GetIgnoreCollision(a, b) && a.name.CompareTo(b.name) < 0 select a.name + "-" + b.name));

		// The entry with "me":1 is the player's own. The local list below has no such entry, so
		// its GetMe is printed as "none" when it returns null.
		MultiplayerManager.Leaderboard.GetGlobal().NewList(JSON.Parse("[{\"name\":\"Alps Queen\",\"cups\":\"940\",\"rank\":1},{\"name\":\"You\",\"cups\":310,\"rank\":2,\"me\":1},{\"name\":\"Powder\",\"cups\":120,\"rank\":3}]"), LeaderboardTypes.GLOBAL);
		MultiplayerManager.Leaderboard.GetLocal().NewList(JSON.Parse("[{\"name\":\"Neighbour\",\"cups\":45,\"rank\":1}]"), LeaderboardTypes.LOCAL);
		LeaderboardRecordList global = MultiplayerManager.Leaderboard.GetGlobal();
		Print("Leaderboard data", "global " + global.GetLength() + " entries, me: " + global.GetMe().Name + " rank " + global.GetMe().Rank + ", time for new: " + global.IsTimeForNew() + "; local " + MultiplayerManager.Leaderboard.GetLocal().GetLength() + ", me: " + (MultiplayerManager.Leaderboard.GetLocal().GetMe() == null ? "none" : "found"));
		scene.Leaderboard.gameObject.SetActive(true);
		MultiplayerManager.Leaderboard.SelectedType = LeaderboardTypes.GLOBAL;
		scene.Leaderboard.ShowGlobal();
		Print("Leaderboard screen", "global: " + Scene.Show(scene.Leaderboard.gameObject));
		MultiplayerManager.Leaderboard.SelectedType = LeaderboardTypes.LOCAL;
		scene.Leaderboard.ShowLocal();
		Print("Leaderboard screen", "local: " + Scene.Show(scene.Leaderboard.gameObject));
		scene.Leaderboard.Clear();
		// After Clear, the printout counts the cells left under the scroll rect's content.
		Print("Leaderboard screen", "cleared, cells: " + scene.Leaderboard.loopVerticalScrollRect.content.childCount);

		// Level 1 has been raced, and that race opened level 2.
		LevelLineupManager.data.GetLevelFromButtonID("1").LevelCollected.Tried = true;
		// Level 1 is marked as the last selected button, and level 2 is set as the only next
		// level, so the level buttons below see a freshly opened level.
		LevelLineupManager.data.LastSelectedButtonID = "1";
		LevelLineupManager.data.GetLevelFromButtonID("2").Locked = false;
		LevelLineupManager.data.NextLevels = new[] { "2" };
		foreach (LevelRecord level in LevelLineupManager.data.Levels)
		{
			var button = new LevelButtonRecord();
			button.SetUp(level);
			Print("Level button", button.ButtonName + " \"" + button.DisplayName + "\" " + button.Mode + ", stars " + button.HasToAnimateStars + ", unlock " + button.HasToAnimateUnlock + ", pointer " + button.IsActivePointer);
		}
		// Level 2 is locked again so the gift box steps below start with their level locked.
		LevelLineupManager.data.GetLevelFromButtonID("2").Locked = true;

		// The game was first launched two days ago, less three seconds.
		PlayerPrefs.SetString("FirstLaunchTimestamp", (DateTime.Now - TimeSpan.FromHours(48) + TimeSpan.FromSeconds(3)).Ticks.ToString());
		// The level map root is activated before the gift boxes are initialised.
		scene.LevelMap.SetActive(true);
		// The copies give separate boxes for the malformed and the 48-hour parameter strings,
		// apart from the scene's own box.
		GiftBoxBehaviour badGift = UnityEngine.Object.Instantiate(scene.GiftBox);
		badGift.Init("broken/48/gems/10/2");
		Print("Gift box", "bad params \"broken/48/gems/10/2\", box shown: " + badGift.AnimationBehaviour.gameObject.activeSelf);
		GiftBoxBehaviour shortGift = UnityEngine.Object.Instantiate(scene.GiftBox);
		// With the first launch set to 48 hours less 3 seconds ago, a 48-hour gift has about 3
		// seconds left.
		shortGift.Init("short/48/cups/30/3");
		Scene.Run(0.1f);
		Print("Gift box", "48 hours, level 3 locked: " + Scene.Show(shortGift.gameObject));
		scene.GiftBox.Init("gift/72/coins/500/2");
		scene.GiftBoxLink.Init("gift/72");
		// Gifts count down on the device's clock.
		System.Threading.Thread.Sleep(3000);
		// Gifts run on the device clock, so real time has already passed. The 66 frames then let
		// the boxes react: the 48-hour one has run out, while the 72-hour one still has a day
		// left.
		Scene.Run(1.1f);
		Print("Gift box", "3 seconds later, the 48 hour gift expired, shown: " + shortGift.AnimationBehaviour.gameObject.activeSelf + "; 72 hours, level 2 locked: " + Scene.Show(scene.GiftBox.gameObject));
		Engine.Click(scene.GiftBox.AnimationBehaviour.gameObject);
		// 1.5 seconds is longer than the box's 1-second AnimationLength, so any animation callback
		// has already fired when the screens are printed.
		Scene.Run(1.5f);
		Print("Gift box", "clicked while locked, " + Screens());
		LevelLineupManager.data.GetLevelFromButtonID("2").Locked = false;
		// Unlocking sets Available, which starts the unlock animation; 1.1 seconds covers its
		// 1-second wait before OnUnlockingCompleted.
		Scene.Run(1.1f);
		Print("Gift box", "level 2 unlocked: " + Scene.Show(scene.GiftBox.gameObject));
		Engine.Click(scene.GiftBox.AnimationBehaviour.gameObject);
		// Open works only on an available box and calls OnOpeningShown after one AnimationLength;
		// 66 frames cover that wait.
		Scene.Run(1.1f);
		Print("Claim", Screens() + ": " + Scene.Show(scene.Claim.gameObject) + ", coin shown: " + scene.Claim.CoinImage.gameObject.activeSelf);
		int coins = DataManager.Coins;
		Engine.Click(scene.Claim.ClaimButton.gameObject);
		Scene.Run(1.1f);
		// The usage record is loaded by the first field of the parameter string, here "gift".
		Print("Claim", "claimed, coins " + coins + " -> " + DataManager.Coins + ", gift used: " + GiftBoxUsageRecord.Load("gift").Usage + ", box shown: " + scene.GiftBox.AnimationBehaviour.gameObject.activeSelf);
		Print("Gift link", "path shown: " + scene.GiftBoxLink.Visuals.activeSelf);

		MultiplayerManager.CurrentOpponent = new OpponentRecord { BikeID = 3 };
		// Outcome 1 is printed as a player win; it is set before activation so the behaviour has
		// it when the post-game object wakes.
		scene.PostGame.GetComponent<MultiplayerPostGameBehaviour>().Outcome = 1;
		scene.PostGame.SetActive(true);
		Scene.Run(0.5f);
		// 30 frames is halfway through the post-game run; the next 60 frames finish it.
		Print("MP riders", "player won, halfway through: " + Rider(scene.PlayerRider) + "; " + Rider(scene.OpponentRider));
		Scene.Run(1f);
		Print("MP riders", "after the animation: " + Rider(scene.PlayerRider) + "; " + Rider(scene.OpponentRider));

		scene.Tricks.gameObject.SetActive(true);
		Scene.Run(0.1f);
		coins = DataManager.Coins;
		// Both flips start in the same frame, so the print shows what Splash2 ends up with when
		// two awards overlap.
		scene.Tricks.StartCoroutine(scene.Tricks.ShowManualTrickAward(TrickType.BackFlip, 2));
		scene.Tricks.StartCoroutine(scene.Tricks.ShowManualTrickAward(TrickType.FrontFlip, 1));
		Scene.Run(0.3f);
		Print("Trick awards", "two flips at once: " + Scene.Show(scene.Tricks.Splash2.gameObject) + ", coins +" + (DataManager.Coins - coins));
		// The trick animation ends with its event.
		scene.Tricks.Splash2.SendMessage("AnimationCompleted");
		// The stunt ID is set before the idle award starts; Scene gives the player rider the Skier
		// type, which the print refers to.
		GameManager.playerState.stuntID = 1;
		scene.Tricks.StartCoroutine(scene.Tricks.ShowIdleTrickAward());
		Scene.Run(1.2f);
		Print("Trick awards", "idle stunt 1 of a skier: " + Scene.Show(scene.Tricks.Splash2.gameObject));
		foreach (float angle in new[] { 90f, 3f, 12f })
		{
			coins = DataManager.Coins;
			// Scene gives Splash1 landing bands with MaxAngle 360, 5 and 20 and rewards 0, 100 and
			// 25. By those limits, 90 falls only in the widest band, 3 in the tightest and 12 in
			// the middle one.
			scene.Tricks.StartCoroutine(scene.Tricks.ShowLandingAward(angle));
			Scene.Run(0.2f);
			Print("Trick awards", "landing " + angle + " degrees off: " + Scene.Show(scene.Tricks.Splash1.gameObject) + ", coins +" + (DataManager.Coins - coins));
			// The completion event is sent after each landing so the splash is done before the
			// next angle.
			scene.Tricks.Splash1.SendMessage("AnimationCompleted");
		}
	}

	/// <summary>
	/// The rider's first child is the spawned rider prefab. Its Char child has the Animator that
	/// Scene puts on every registered rider prefab, and this reads that animator's parameters.
	/// </summary>
	static string Rider(MPPostCharacterBehaviour rider)
	{
		Transform spawned = rider.transform.GetChild(0);
		Animator animator = spawned.Find("Char").GetComponent<Animator>();
		return (rider.opponent ? "opponent " : "player ") + spawned.name + " rotated " + spawned.eulerAngles + ", animation " + animator.GetInteger("animation") + ", skiUser " + animator.GetBool("skiUser") + ", stayStill " + animator.GetBool("stayStill");
	}
}
