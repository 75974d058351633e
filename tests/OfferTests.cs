/*
 * Offer tests drive the promo scheduler race by race, the promo popup in the garage and the buying
 * of offers. Races sets the race count and runs one scheduler check per race; a new PromoScheduler
 * stands for a new launch and keeps the counters held in the promo cache file. A buy succeeds only
 * when StoreInventory.paidByTest is set; otherwise the loading popup closes after a frame with
 * nothing bought.
 */
using System.IO;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class OfferTests : GameTest
{
	static void Races(int from, int to)
	{
		// The range is inclusive, so Races(6, 6) runs exactly one check.
		for (int race = from; race <= to; race++)
		{
			DataManager.RaceCount = race;
			PromoManager.Scheduler.CheckToShowPromos();
		}
	}

	string[] Cards()
	{
		// Card names come back in the container's child order, which is the order the popup shows
		// them.
		return Scene.PromoPopup.Container.GetComponentsInChildren<PromoSubBehaviour>().Select(card => card.name).ToArray();
	}

	GameObject BuyButton(string card)
	{
		return Scene.PromoPopup.Container.Find(card + "/BuyButton").gameObject;
	}

	[Fact]
	public void OffersButtonShowsAfterSixRacesWhileAnOfferIsOpen()
	{
		// Five races are one short of the six the offers button needs.
		DataManager.RaceCount = 5;
		OpenGarage();
		Assert.False(Scene.PromoButton.activeSelf);

		foreach (bool open in new[] { true, false })
		{
			DataManager.RaceCount = 6;
			// Each pass resets the engine and builds a new scene as a relaunch, while
			// PromoManager.Data is kept, so the purchases at the end of the first pass count in
			// the second.
			Engine.Reset();
			var scene = new Scene();
			scene.Canvas.SetActive(true);
			UIManager.ToggleScreen(GameScreenType.Garage, true);
			// The first pass expects the button shown, the second, after both offers were bought,
			// hidden.
			Assert.Equal(open, scene.PromoButton.activeSelf);
			foreach (PromoSubPopups offer in new[] { PromoSubPopups.SaleAllChars, PromoSubPopups.SaleCoins })
			{
				PromoManager.Data.BuyPromo(offer);
			}
		}
	}

	[Fact]
	public void ScheduleQueuesTheOffersPopupForTheGarageAfterSixRaces()
	{
		Races(1, 5);
		Assert.False(UIManager.CheckIfPopupInTheList(GameScreenType.Garage, PopupType.PopupPromo));
		// Race 6 is the first to queue the offers popup for the garage.
		Races(6, 6);
		Assert.True(UIManager.CheckIfPopupInTheList(GameScreenType.Garage, PopupType.PopupPromo));
		// The cache records the scheduled top offer, the last one scheduled, the last race checked
		// and a counter at 0.
		Assert.Equal("{\"ScheduledPromoOnTop\":1,\"LastScheduledPromoOnTop\":1,\"LastRaceCheck\":6,\"RegularCounter\":0}", File.ReadAllText(DataManager.PromoCacheFilePath + "Promos.moto"));

		OpenGarage();
		Assert.True(IsOpen(GameScreenType.PopupPromo));
		// With no top offer set, all four cards appear in their default order with SaleStarter
		// first.
		Assert.Equal(new[] { "SaleStarter", "SaleAllChars", "SaleCoins", "SaleAllCharNCoins" }, Cards());
		// Opening the garage takes the popup off the queue, so it shows once per scheduling.
		Assert.False(UIManager.CheckIfPopupInTheList(GameScreenType.Garage, PopupType.PopupPromo));
	}

	[Fact]
	public void ScheduleCountsEachRaceOnceAndKeepsItsCountersAcrossLaunches()
	{
		Races(1, 5);
		// Checking race 5 a second time counts it once, so nothing is queued yet.
		Races(5, 5);
		Assert.False(UIManager.CheckIfPopupInTheList(GameScreenType.Garage, PopupType.PopupPromo));
		// A fresh scheduler still queues at race 6, because the counters from the first five races
		// were kept.
		PromoManager.Scheduler = new PromoScheduler();
		Races(6, 6);
		Assert.True(UIManager.CheckIfPopupInTheList(GameScreenType.Garage, PopupType.PopupPromo));

		// The second race of a later session shows the offers again, without moving the top offer.
		PromoManager.Scheduler = new PromoScheduler();
		Races(7, 8);
		Assert.True(UIManager.CheckIfPopupInTheList(GameScreenType.Garage, PopupType.PopupPromo));
		Assert.Equal(1, PromoManager.Scheduler.LastScheduledPromoOnTop);
	}

	[Fact]
	public void PopupListsCardsTopOfferFirstAndABuyWaitsForTheStore()
	{
		DataManager.RaceCount = 6;
		OpenGarage();
		UIManager.ToggleScreen(GameScreenType.PopupPromo, true);
		// With "7" as the top offer SaleCoins comes first and the other cards keep their default
		// order.
		Scene.PromoPopup.SetTopPromo("7");
		Assert.Equal(new[] { "SaleCoins", "SaleStarter", "SaleAllChars", "SaleAllCharNCoins" }, Cards());
		// The container holds no children besides the cards.
		Assert.Equal(Cards().Length, Scene.PromoPopup.Container.childCount);
		Assert.Equal("Price: $4.99 | Worth: Worth 9.99 | Tag: Super sale! | Coins: 25 000", Scene.Show(Scene.PromoPopup.Container.Find("SaleCoins").gameObject));

		// Without a paid store the buy only opens the loading popup, which closes after one frame,
		// leaving the promo popup open and no coins added.
		Engine.Click(BuyButton("SaleCoins"));
		Assert.True(IsOpen(GameScreenType.PopupLoading));
		Engine.Frame(0.1f);
		Assert.False(IsOpen(GameScreenType.PopupLoading));
		Assert.True(IsOpen(GameScreenType.PopupPromo));
		Assert.Equal(0, DataManager.Coins);
	}

	[Fact]
	public void CardWithoutAPriceReportsAnErrorInsteadOfBuying()
	{
		PromoSubBehaviour card = Object.Instantiate(Resources.Load<GameObject>("Prefabs/UI/Promos/SaleCoins")).GetComponent<PromoSubBehaviour>();
		card.gameObject.SetActive(true);
		string error = null;
		string bought = null;
		// A record of type None has no price: the click reports an empty error id, never calls the
		// buy callback and the worth text stays empty.
		card.SetUp(new PromoRecord(PromoSubPopups.None));
		card.SetCallbacks(id => bought = id, id => error = id);
		Engine.Click(card.BuyButton.gameObject);
		Assert.Equal(string.Empty, error);
		Assert.Null(bought);
		Assert.Equal(string.Empty, card.WorthText.text);
	}

	[Fact]
	public void PaidPurchaseAddsCoinsUnlocksBikesClosesThePopupAndShowsTheBike()
	{
		StoreInventory.paidByTest = true;
		DataManager.RaceCount = 6;
		OpenGarage();
		UIManager.ToggleScreen(GameScreenType.PopupPromo, true);
		Engine.Click(BuyButton("SaleStarter"));
		Engine.Frame(0.1f);
		// SaleStarter gives 5000 coins and unlocks bikes 17 and 18.
		Assert.Equal(5000, DataManager.Coins);
		Assert.False(BikeLineupManager.data.GetBikeByID(17).IsLocked());
		Assert.False(BikeLineupManager.data.GetBikeByID(18).IsLocked());
		Assert.False(IsOpen(GameScreenType.PopupPromo));
		Assert.False(IsOpen(GameScreenType.PopupLoading));
		// The bought offer leaves the list of offers.
		Assert.DoesNotContain(PromoManager.Data.GetPromos(0), promo => promo.Type == PromoSubPopups.SaleStarter);
		// The garage then shows the newly owned bike: upgrade panel shown, buy panel hidden,
		// toggle 3 on and no just-unlocked bike left pending.
		Assert.True(Scene.Garage.UpgradePanel.gameObject.activeSelf);
		Assert.False(Scene.Garage.BuyPanel.gameObject.activeSelf);
		Assert.True(Shown(Scene.StylePanel.GetComponentsInChildren<GarageToggleBehaviour>()[3], "Off/On"));
		Assert.Null(BikeLineupManager.data.GetJustUnlockedBike());
	}

	/// <summary>
	/// At race 11 the starter offer retires on its own; at race 10 it retires only because bike 17
	/// is owned.
	/// </summary>
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void StarterOfferRetiresAfterTenRacesOrOnceItsBikeIsOwned(bool byRaces)
	{
		Assert.True(PromoManager.Data.HasPromosToShow());
		DataManager.RaceCount = byRaces ? 11 : 10;
		if (!byRaces)
		{
			BikeLineupManager.data.GetBikeByID(17).setLock(false);
		}
		// The second call refreshes the offer list for the new race count and lock; its result is
		// not needed.
		PromoManager.Data.HasPromosToShow();
		Assert.Equal(new[] { PromoSubPopups.SaleAllChars, PromoSubPopups.SaleCoins, PromoSubPopups.SaleAllCharNCoins }, PromoManager.Data.GetPromos(0).Select(promo => promo.Type));
	}

	[Fact]
	public void PurchasesRetireTheOffersTheyCover()
	{
		Assert.True(PromoManager.Data.HasPromosToShow());

		// Buying SaleAllChars also retires the starter and the combined offer, leaving SaleCoins,
		// and unlocks every bike.
		PromoManager.Data.BuyPromo(PromoSubPopups.SaleAllChars);
		Assert.Equal(new[] { PromoSubPopups.SaleCoins }, PromoManager.Data.GetPromos(0).Select(promo => promo.Type));
		Assert.True(BikeLineupManager.data.CheckIfAllUnlocked());

		PromoManager.Data.BuyPromo(PromoSubPopups.SaleCoins);
		Assert.False(PromoManager.Data.HasPromosToShow());
		// With nothing left to offer, the popup closes itself.
		OpenGarage();
		UIManager.ToggleScreen(GameScreenType.PopupPromo, true);
		Assert.False(IsOpen(GameScreenType.PopupPromo));
	}

	[Fact]
	public void WorthPriceRoundsUpToEndInNine()
	{
		// Each worth price ends in 9.99; SaleCoins, sold at $4.99 in the popup test, shows 9.99.
		Assert.Equal(new[] { "Worth 3.99", "Worth 49.99", "Worth 9.99" }, new[] { PromoSubPopups.SaleStarter, PromoSubPopups.SaleAllChars, PromoSubPopups.SaleCoins }.Select(type => new PromoRecord(type).GetFakeWasPrice()));
	}
}
