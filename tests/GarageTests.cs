/*
 * Garage tests open the garage screen, show a bike by its id and read the panels back through
 * child paths under the upgrade panel and the buy panel. The race count set before a bike is shown
 * decides whether the race panel or the upgrade panel appears. The coin balance set through
 * DataManager is what the upgrade button spends, so each test sets both before its first click.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests : GameTest
{
	BuyPanelBehaviour Buy { get { return Scene.Garage.BuyPanel; } }

	/// <summary>
	/// Row0 is looked up anew on each use, so it reflects the row as the garage last drew it.
	/// </summary>
	GameObject Row0 { get { return Scene.Garage.UpgradePanel.transform.Find("ScrollView/Content/Row0").gameObject; } }

	/// <summary>
	/// The garage after a race, showing the first bike's upgrades; returns the first row's buy button.
	/// </summary>
	GameObject ShowUpgradesWithCoins(int coins)
	{
		// A race count of one makes ShowBike show the upgrade panel instead of the race panel, as
		// the race panel test checks.
		DataManager.RaceCount = 1;
		DataManager.Coins = coins;
		OpenGarage();
		Scene.Garage.ShowBike(BikeLineupManager.data.GetBikeByID(1));
		return Row0.transform.Find("Button").gameObject;
	}

	[Fact]
	public void LockedBikeShowsBuyPanelWithGroupedPriceAndRequirements()
	{
		OpenGarage();
		Scene.Garage.ShowBike(BikeLineupManager.data.GetBikeByID(18));
		Assert.True(Buy.gameObject.activeSelf);
		// The price is grouped in threes with spaces between the groups.
		Assert.Equal("1 250 000", Buy.MoneyText.text);
		Assert.Equal("0%", Buy.PerformanceText.text);
		Assert.True(Buy.Background.gameObject.activeSelf);
		Assert.False(Buy.BackgroundWR.gameObject.activeSelf);
		Assert.Equal("Win 500 cups to unlock", TextOf(Buy.Background, "Requirements/Text"));

		// Bike 2 is also locked but takes the other background, and only one of the two
		// backgrounds is shown at a time.
		Scene.Garage.ShowBike(BikeLineupManager.data.GetBikeByID(2));
		Assert.True(Buy.BackgroundWR.gameObject.activeSelf);
		Assert.False(Buy.Background.gameObject.activeSelf);

		// Bike 1 is owned from the start, so showing it hides the buy panel.
		Scene.Garage.ShowBike(BikeLineupManager.data.GetBikeByID(1));
		Assert.False(Buy.gameObject.activeSelf);
	}

	[Fact]
	public void UpgradeBuysNextLevelWithCoinsAndRefreshesRowAndPanel()
	{
		// The first level costs 100: 250 - 100 leaves 150, and the button then shows the next
		// level's price of 200.
		Engine.Click(ShowUpgradesWithCoins(250));
		Assert.Equal(150, DataManager.Coins);
		Assert.Equal("1/10", TextOf(Row0.transform, "LevelTxt"));
		Assert.Equal("200", TextOf(Row0.transform, "Button/Text"));
		Assert.Equal("Top speed", TextOf(Row0.transform, "TypeTxt"));
		// Counting bars by sprite name checks that exactly one level bar is drawn as reached.
		Assert.Equal(1, Row0.transform.Find("ScrollView/Content").GetComponentsInChildren<Image>().Count(bar => bar.sprite.name == "Reached"));
		Assert.Equal("2%", Scene.Garage.UpgradePanel.PerformanceText.text);
	}

	[Fact]
	public void UpgradeWithoutEnoughCoinsOrAtLevelTenChangesNothing()
	{
		// 99 is one coin short of the first level's 100, so the click leaves both balance and
		// level as they were.
		GameObject button = ShowUpgradesWithCoins(99);
		Engine.Click(button);
		Assert.Equal(99, DataManager.Coins);
		Assert.Equal("0/10", TextOf(Row0.transform, "LevelTxt"));

		// Ten levels cost exactly 5500 in all, so the balance ends at 0; this fits prices of 100,
		// 200 and so on up to 1000.
		DataManager.Coins = 5500;
		for (int i = 0; i < 10; i++)
		{
			Engine.Click(button);
		}
		Assert.Equal(0, DataManager.Coins);
		// At level ten the real button's price text is hidden and a separate FakeButton is shown
		// instead.
		Assert.True(Shown(Row0.transform, "FakeButton"));
		Assert.False(Shown(Row0.transform, "Button/Text"));
		DataManager.Coins = 1000;
		// A click at the top level spends nothing even with coins to spare.
		Engine.Click(button);
		Assert.Equal(1000, DataManager.Coins);
		Assert.Equal("10/10", TextOf(Row0.transform, "LevelTxt"));
		Assert.Equal("25%", Scene.Garage.UpgradePanel.PerformanceText.text);
	}

	[Fact]
	public void RacePanelShowsPerformanceBeforeTheFirstRaceOnly()
	{
		OpenGarage();
		Scene.Garage.ShowBike(BikeLineupManager.data.GetBikeByID(1));
		// Before the first race the race panel shows the bike's performance and the upgrade panel
		// stays hidden.
		Assert.True(Scene.Garage.RacePanel.Background.gameObject.activeSelf);
		Assert.Equal("0%", Scene.Garage.RacePanel.PerformanceText.text);
		Assert.False(Scene.Garage.UpgradePanel.gameObject.activeSelf);

		// ShowBike is called again after the race count changes so the panels are drawn for the
		// new count.
		DataManager.RaceCount = 1;
		Scene.Garage.ShowBike(BikeLineupManager.data.GetBikeByID(1));
		Assert.False(Scene.Garage.RacePanel.Background.gameObject.activeSelf);
		Assert.True(Scene.Garage.UpgradePanel.gameObject.activeSelf);
	}

	[Fact]
	public void TogglesTakeLabelsAndTheSelectedOneIsOnAndCentred()
	{
		OpenGarage();
		GarageToggleBehaviour[] toggles = Scene.StylePanel.GetComponentsInChildren<GarageToggleBehaviour>();
		// SetLabels writes the same label into both the off text and the on text.
		toggles[1].SetLabels("Rider 2");
		Assert.Equal("Rider 2", TextOf(toggles[1], "Off/Text"));
		Assert.Equal("Rider 2", TextOf(toggles[1], "Off/On/Text"));

		Scene.StylePanel.SetToggleByIndex(1);
		Scene.StylePanel.CenterOnActiveToggle();
		// After SetToggleByIndex(1) only the toggle at index 1 shows its on state.
		Assert.Equal(new[] { false, true, false, false, false }, toggles.Select(toggle => Shown(toggle, "Off/On")));
		// Centring puts the active toggle at x 0 and the others 200 apart, so index 0 lands at
		// -200 and index 4 at 600.
		Assert.Equal(new[] { -200f, 0f, 200f, 400f, 600f }, toggles.Select(toggle => toggle.transform.localPosition.x));
	}
}
