/*
 * Play tests activate single gameplay objects of the scene and advance time with Scene.Run or
 * Engine.Frame, then read transforms, animator parameters, coin balances and splash texts.
 * Input.acceleration, the selected bike, the rider type, the stunt id and the current opponent are
 * set directly before time runs, so the next updates read the new values.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
	[Fact]
	public void TiltSmoothsTheReadingAndIgnoresJitter()
	{
		Scene.Tilt.gameObject.SetActive(true);
		Scene.Run(0.1f);
		Input.acceleration = new Vector3(0.5f, 0f, 0f);
		// After half a second the angle has moved only part of the way, to between -15 and -20.
		Scene.Run(0.5f);
		Assert.InRange(Scene.Tilt.transform.localEulerAngles.z, -20f, -15f);
		Scene.Run(5f);
		// Five seconds later it settles between -44 and -45, so a reading of 0.5 on x ends near
		// -45 degrees.
		Assert.InRange(Scene.Tilt.transform.localEulerAngles.z, -45f, -44f);

		// A reading of -0.005 counts as no tilt: after 30 seconds the angle is exactly 0.
		Input.acceleration = new Vector3(-0.005f, 0f, 0f);
		Scene.Run(30f);
		Assert.Equal(0f, Scene.Tilt.transform.localEulerAngles.z);
	}

	[Fact]
	public void ActiveChildrenCollidersIgnoreEachOther()
	{
		Scene.Colliders.gameObject.SetActive(true);
		// One frame runs the lifecycle calls that set up the ignored pairs before they are read.
		Engine.Frame(0.1f);
		Collider2D[] colliders = Scene.Colliders.transform.Cast<Transform>().Select(child => child.GetComponent<Collider2D>()).ToArray();
		Assert.True(Physics2D.GetIgnoreCollision(colliders[0], colliders[2]));
		Assert.True(Physics2D.GetIgnoreCollision(colliders[1], colliders[2]));
		// Child 3 still collides with child 0, unlike both pairs with child 2.
		Assert.False(Physics2D.GetIgnoreCollision(colliders[0], colliders[3]));
	}

	[Fact]
	public void EditModeFlagReadsTheSceneSetting()
	{
		// Reflection sets the non-public isMakingLevel field on the scene's instance, and
		// IsMakingLevel returns it.
		typeof(InEditModeBehaviour).GetField("isMakingLevel", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Scene.EditMode, true);
		Assert.True(Scene.EditMode.IsMakingLevel());
	}

	[Fact]
	public void LevelButtonsShowNameModeAnimationsAndPointer()
	{
		LevelLineupManager.data.GetLevelFromButtonID("1").LevelCollected.BestTime = 61f;
		LevelLineupManager.data.LastSelectedButtonID = "1";
		LevelLineupManager.data.GetLevelFromButtonID("2").Locked = false;
		LevelLineupManager.data.NextLevels = new[] { "2" };
		LevelButtonRecord[] buttons = LevelLineupManager.data.Levels.Select(level =>
		{
			var button = new LevelButtonRecord();
			button.SetUp(level);
			return button;
		}).ToArray();
		// Each level gives one record, with B1 the halfpipe named without a number.
		Assert.Equal(new[] { "LevelButton_1", "LevelButton_2", "LevelButton_3", "LevelButton_B1" }, buttons.Select(button => button.ButtonName));
		Assert.Equal(new[] { "1 Meadow", "2 Forest", "3 Glacier", "Halfpipe" }, buttons.Select(button => button.DisplayName));
		// A level with a best time is finished, the unlocked next level is play and the rest are
		// locked.
		Assert.Equal(new[] { LevelButtonRecord.state.finished, LevelButtonRecord.state.play, LevelButtonRecord.state.locked, LevelButtonRecord.state.locked }, buttons.Select(button => button.Mode));
		Assert.Equal(new[] { true, false, false, false }, buttons.Select(button => button.HasToAnimateStars));
		Assert.Equal(new[] { false, true, false, false }, buttons.Select(button => button.HasToAnimateUnlock));
		// Only level 1 animates its stars, and only level 2 animates its unlock and holds the
		// pointer.
		Assert.Equal(new[] { false, true, false, false }, buttons.Select(button => button.IsActivePointer));

		LevelLineupManager.data.GetLevelFromButtonID("2").LevelCollected.Tried = true;
		LevelLineupManager.data.GetLevelFromButtonID("2").UnlockAnimationShown = true;
		// Reset reads the level again: tried and with its unlock animation shown, level 2 is
		// finished with no unlock animation and no pointer.
		buttons[1].Reset();
		Assert.Equal(LevelButtonRecord.state.finished, buttons[1].Mode);
		Assert.False(buttons[1].HasToAnimateUnlock);
		Assert.False(buttons[1].IsActivePointer);
	}

	/// <summary>
	/// Outcome 1 is a player win and -1 an opponent win; board riders race bike 3 and ski riders
	/// bike 1, each with its own expected x and y rotation.
	/// </summary>
	[Theory]
	[InlineData(1, false, "BoardIceman(Clone)", 350f, 48f)]
	[InlineData(-1, true, "BoardIceman(Clone)", 350f, 48f)]
	[InlineData(-1, true, "SkiRookie(Clone)", 5f, 175f)]
	public void PostGameRidersStandAndTheWinnerPlaysThenHoldsStill(int outcome, bool opponentWins, string opponentRider, float x, float y)
	{
		MultiplayerManager.CurrentOpponent = new OpponentRecord { BikeID = opponentRider.StartsWith("Board") ? 3 : 1 };
		Scene.PostGame.GetComponent<MultiplayerPostGameBehaviour>().Outcome = outcome;
		Scene.PostGame.SetActive(true);
		Scene.Run(0.5f);
		Transform opponent = Scene.OpponentRider.transform.GetChild(0);
		Assert.Equal(opponentRider, opponent.name);
		// The z angle is taken from the rider itself, so only x and y are compared.
		Assert.Equal(new Vector3(x, y, opponent.eulerAngles.z), opponent.eulerAngles);
		Assert.Equal(new Vector3(80f, 80f, 80f), opponent.localScale);
		// skiUser is on for a ski rider and off for a board rider.
		Assert.Equal(!opponentRider.StartsWith("Board"), opponent.Find("Char").GetComponent<Animator>().GetBool("skiUser"));
		Animator winner = (opponentWins ? opponent : Scene.PlayerRider.transform.GetChild(0)).Find("Char").GetComponent<Animator>();
		Animator loser = (opponentWins ? Scene.PlayerRider.transform.GetChild(0) : opponent).Find("Char").GetComponent<Animator>();
		// At first the winner plays animation 1 without stayStill and the loser plays 0; another
		// second sets stayStill on the winner.
		Assert.Equal(new object[] { 1, false, 0 }, new object[] { winner.GetInteger("animation"), winner.GetBool("stayStill"), loser.GetInteger("animation") });
		Scene.Run(1f);
		Assert.True(winner.GetBool("stayStill"));
	}

	[Fact]
	public void TrickAwardsAddCoinsAndPlayOneAtATime()
	{
		Scene.Tricks.gameObject.SetActive(true);
		Engine.Frame(0.1f);
		// Two awards started together show one at a time: a back flip of 2 pays 150 and holds the
		// splash.
		Scene.Tricks.StartCoroutine(Scene.Tricks.ShowManualTrickAward(TrickType.BackFlip, 2));
		Scene.Tricks.StartCoroutine(Scene.Tricks.ShowManualTrickAward(TrickType.FrontFlip, 1));
		Scene.Run(0.3f);
		Assert.Equal("Back flip\n+150", Scene.Tricks.Splash2.TrickTitle.text);
		Assert.Equal(150, DataManager.Coins);
		Assert.True(Scene.Tricks.Splash2.GetComponent<Animator>().GetBool("Trick"));

		// AnimationCompleted frees the splash; the balance then goes from 150 to 225, so of the
		// two front flips started only one pays 75.
		Scene.Tricks.Splash2.SendMessage("AnimationCompleted");
		BikeLineupManager.data.SelectedID = 3;
		Scene.Tricks.StartCoroutine(Scene.Tricks.ShowManualTrickAward(TrickType.FrontFlip, 1));
		Scene.Run(0.3f);
		Assert.Equal("Front flip\n+75", Scene.Tricks.Splash2.TrickTitle.text);
		Assert.Equal(225, DataManager.Coins);

		Scene.Tricks.Splash2.SendMessage("AnimationCompleted");
		// A boarder with stunt 7 shows the idle trick "Rockstar" with no coin image and no coins
		// paid.
		GameManager.playerRider.GetComponent<RiderAnimationControl>().Type = RiderType.Boarder;
		GameManager.playerState.stuntID = 7;
		Scene.Tricks.StartCoroutine(Scene.Tricks.ShowIdleTrickAward());
		Scene.Run(1.2f);
		Assert.Equal("Rockstar", Scene.Tricks.Splash2.TrickTitle.text);
		Assert.False(Scene.Tricks.Splash2.CoinImage.activeSelf);
		Assert.Equal(225, DataManager.Coins);
	}

	[Fact]
	public void LandingsPayByTheNarrowestBandAndAZeroBandFreesTheLock()
	{
		Scene.Tricks.gameObject.SetActive(true);
		Engine.Frame(0.1f);
		// Both angles leave a balance of 25, so the 90 degree landing pays nothing and does not
		// stop the 12 degree award from showing.
		foreach (float angle in new[] { 90f, 12f })
		{
			Scene.Tricks.StartCoroutine(Scene.Tricks.ShowLandingAward(angle));
			Scene.Run(0.2f);
		}
		Assert.Equal("Good landing\n+25", Scene.Tricks.Splash1.TrickTitle.text);
		Assert.Equal(25, DataManager.Coins);

		// A 3 degree landing while the splash is still busy pays nothing until AnimationCompleted
		// frees it.
		Scene.Tricks.StartCoroutine(Scene.Tricks.ShowLandingAward(3f));
		Scene.Run(0.2f);
		Assert.Equal(25, DataManager.Coins);
		Scene.Tricks.Splash1.SendMessage("AnimationCompleted");
		Scene.Tricks.StartCoroutine(Scene.Tricks.ShowLandingAward(3f));
		Scene.Run(0.2f);
		// The freed 3 degree landing is perfect: +100 with the title's green set to 0.8, bringing
		// the balance from 25 to 125.
		Assert.Equal("Perfect landing\n+100", Scene.Tricks.Splash1.TrickTitle.text);
		Assert.Equal(0.8f, Scene.Tricks.Splash1.TrickTitle.color.g);
		Assert.Equal(125, DataManager.Coins);
	}
}
