/*
 * Gift tests activate the canvas and level map in the constructor so the gift box runs its
 * lifecycle, then drive it with Init strings of slash-separated fields and advance time with
 * Scene.Run. The hours in a gift are measured against a first launch set some hours back through
 * FirstLaunchedHoursAgo. A usage record, loaded by the id in the first field, carries the claimed
 * state shared by box, link and claim popup.
 */
using UnityEngine;
using Xunit;

public class GiftTests : GameTest
{
	GiftBoxBehaviour Gift { get { return Scene.GiftBox; } }

	/// <summary>
	/// The box counts as shown while its animation object is active.
	/// </summary>
	bool BoxShown { get { return Gift.AnimationBehaviour.gameObject.activeSelf; } }

	public GiftTests()
	{
		Scene.Canvas.SetActive(true);
		Scene.LevelMap.SetActive(true);
	}

	[Fact]
	public void GiftCountsDownWhileLockedThenOpensAndShowsTheClaimPopup()
	{
		FirstLaunchedHoursAgo(1);
		// The last field names the level the gift waits on; level 2 is still locked here, so the
		// box shows its countdown.
		Gift.Init("gift/48/coins/50/2");
		Scene.Run(0.1f);
		Assert.True(Shown(Gift.TitleBehaviour, "TimerShadow"));
		// Only the leading digits are compared, so the check holds while the seconds tick.
		Assert.StartsWith("1:22:5", Gift.TitleBehaviour.Timer.text);
		// Clicking the box while its level is locked does not open the claim popup.
		Engine.Click(Gift.AnimationBehaviour.gameObject);
		Scene.Run(1.5f);
		Assert.False(IsOpen(GameScreenType.PopupClaimGift));

		// Unlocking level 2 switches the title from the timer to the call to action on a later
		// update.
		LevelLineupManager.data.GetLevelFromButtonID("2").Locked = false;
		Scene.Run(1.1f);
		Assert.True(Shown(Gift.TitleBehaviour, "CallToActionShadow"));
		Assert.False(Shown(Gift.TitleBehaviour, "TimerShadow"));
		Engine.Click(Gift.TitleBehaviour.CallToActionShadow.gameObject);
		Scene.Run(1.1f);
		Assert.True(IsOpen(GameScreenType.PopupClaimGift));
		Assert.Equal("+50", Scene.Claim.CoinPanelText.text);
	}

	/// <summary>
	/// Each case changes one field of the valid "gift/48/coins/50/2": a missing field, a gems
	/// reward, a zero amount, 0.01 hours, level 99 or an empty id; each hides both box and timer.
	/// </summary>
	[Theory]
	[InlineData("gift/48/coins/50")]
	[InlineData("gift/48/gems/50/2")]
	[InlineData("gift/48/coins/0/2")]
	[InlineData("gift/0.01/coins/50/2")]
	[InlineData("gift/48/coins/50/99")]
	[InlineData("/48/coins/50/2")]
	public void BadParamsHideTheGift(string param)
	{
		Gift.Init(param);
		Assert.False(BoxShown);
		Assert.False(Shown(Gift.TitleBehaviour, "TimerShadow"));
	}

	[Fact]
	public void StateOrderIsCollectedThenExpiredWhileLockedThenAvailable()
	{
		FirstLaunchedHoursAgo(2);
		// The copy is made before either Init, so both boxes start from the scene's box but take
		// their own params.
		GiftBoxBehaviour expired = Object.Instantiate(Gift);
		// This one-hour gift has run out two hours after launch, yet waiting on level 1 it is
		// still available.
		Gift.Init("late/1/coins/50/1");
		Scene.Run(0.1f);
		Assert.True(Gift.AnimationBehaviour.Available);

		// The same expired gift waiting on the locked level 2 is hidden.
		expired.Init("late/1/coins/50/2");
		Scene.Run(0.1f);
		Assert.False(expired.AnimationBehaviour.gameObject.activeSelf);

		// Marking the id used hides the box that was available, so the collected state comes
		// first.
		GiftBoxUsageRecord.Load("late").MarkUsed();
		Scene.Run(1.1f);
		Assert.False(BoxShown);
	}

	[Fact]
	public void ClaimAddsTheRewardOnceAndMarksTheGiftUsed()
	{
		GiftBoxUsageRecord record = GiftBoxUsageRecord.Load("claim");
		int claimed = 0;
		UIManager.ShowClaimPopup(RewardType.Cups, 30, record, () => claimed++);
		Assert.Equal("+30", Scene.Claim.CoinPanelText.text);
		Assert.True(Scene.Claim.CupImage.gameObject.activeSelf);
		Assert.False(Scene.Claim.CoinImage.gameObject.activeSelf);
		// Claiming adds the cups, marks the record used, closes the popup and calls the callback
		// once.
		Engine.Click(Scene.Claim.ClaimButton.gameObject);
		Assert.Equal(30, MultiplayerManager.Cups);
		Assert.Equal(GiftBoxUsage.Used, GiftBoxUsageRecord.Load("claim").Usage);
		Assert.False(IsOpen(GameScreenType.PopupClaimGift));
		Assert.Equal(1, claimed);

		// With the record already used the popup does not open, and a direct click on the claim
		// button adds no coins and no more cups.
		UIManager.ShowClaimPopup(RewardType.Coins, 30, record, () => claimed++);
		Assert.False(IsOpen(GameScreenType.PopupClaimGift));
		Scene.Claim.ClaimButton.OnPointerClick(null);
		Assert.Equal(0, DataManager.Coins);
		Assert.Equal(30, MultiplayerManager.Cups);
	}

	[Fact]
	public void ClaimedGiftHidesTheBoxAndItsLink()
	{
		FirstLaunchedHoursAgo(1);
		Gift.Init("both/48/coins/50/1");
		// The link takes the same id and hours as the box, so claiming the box hides the link too.
		Scene.GiftBoxLink.Init("both/48");
		Scene.Run(0.3f);
		Assert.True(Scene.GiftBoxLink.Visuals.activeSelf);
		Engine.Click(Gift.AnimationBehaviour.gameObject);
		Scene.Run(1.1f);
		Engine.Click(Scene.Claim.ClaimButton.gameObject);
		Scene.Run(1.1f);
		Assert.Equal(50, DataManager.Coins);
		Assert.False(BoxShown);
		Assert.False(Scene.GiftBoxLink.Visuals.activeSelf);
	}

	/// <summary>
	/// "link/1" has run out two hours after launch and "link/48/x" has an extra field; both leave
	/// the link hidden.
	/// </summary>
	[Theory]
	[InlineData("link/1")]
	[InlineData("link/48/x")]
	public void LinkHidesOnceTheGiftExpiredOrWithBadParams(string param)
	{
		FirstLaunchedHoursAgo(2);
		Scene.GiftBoxLink.Init(param);
		Scene.Run(0.3f);
		Assert.False(Scene.GiftBoxLink.Visuals.activeSelf);
	}
}
