/*
 * Builds the game objects a scene would hold and wires up their fields, with every root created
 * inactive so no script wakes until the caller activates it. The UI canvas holds a UIManager and
 * one inactive child per screen, named after the GameScreenType values. Placeholder promo cards
 * and rider prefabs are registered with Resources under the paths the scripts load from. Root,
 * Child and Label are the building blocks for the whole tree. The static Run steps fixed
 * 1/60-second frames through Engine, and Show gathers the non-empty texts of active objects under
 * a root.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The objects the game's scenes would hold, built inactive with their fields set as a scene
/// sets them; blank placeholder prefabs are registered under their Resources paths. The caller
/// activates each root when the game would.
/// </summary>
public class Scene
{
	/// <summary>
	/// Root of the UI. Its screen children are named after GameScreenType values, which are the
	/// names UIManager screens are looked up by.
	/// </summary>
	public GameObject Canvas;
	public GarageBehaviour2 Garage;
	public StylePanelBehaviour2 StylePanel;
	public GameObject PromoButton;
	public PromoBehaviour PromoPopup;
	public Text ErrorText;
	public ClaimGiftPanelBehaviour Claim;
	public GameObject LevelMap;
	public GiftBoxBehaviour GiftBox;
	public GiftBoxLinkBehaviour GiftBoxLink;
	public LeaderboardTabBehaviour Leaderboard;
	public TrickAnimationManager Tricks;
	public GameObject PostGame;
	public MPPostCharacterBehaviour PlayerRider;
	public MPPostCharacterBehaviour OpponentRider;
	public AccelerometerInputTest Tilt;
	/// <summary>
	/// Holds four collider children, and only the last of them is built inactive.
	/// </summary>
	public IgnoreChildrenCollisions Colliders;
	public InEditModeBehaviour EditMode;

	public Scene()
	{
		Canvas = new GameObject("UI");
		// In Unity, components on an inactive object do not wake until it is activated, so the
		// UIManager waits for the caller's SetActive.
		Canvas.SetActive(false);
		Canvas.AddComponent<UIManager>();
		BuildGarage(Child("Garage", Canvas, false));
		Child("PopupShop", Canvas, false);
		PromoPopup = Child("PopupPromo", Canvas, false).AddComponent<PromoBehaviour>();
		PromoPopup.Container = Child("Container", PromoPopup.gameObject).transform;
		Label("Text", Child("PopupLoading", Canvas, false)).text = "Loading...";
		GameObject error = Child("PopupGenericError", Canvas, false);
		// The same label becomes both the error behaviour's MessageText and the scene's ErrorText.
		error.AddComponent<PopupGenericErrorBehaviour>().MessageText = ErrorText = Label("Message", error);
		BuildClaim(Child("PopupClaimGift", Canvas, false));
		// Each card becomes a prefab under Prefabs/UI/Promos/ with its own price, worth, tag,
		// coins and buy button.
		foreach (string promo in new[] { "SaleStarter", "SaleAllChars", "SaleCoins", "SaleAllCharNCoins" })
		{
			Resources.Register("Prefabs/UI/Promos/" + promo, PromoCard(promo));
		}
		// Rider prefabs go under Prefabs/Riders/, the path GarageCharacterManager builds from a
		// garage image name. Each prefab has a Char child with an Animator.
		foreach (string rider in new[] { "SkiRookie", "BoardRookie", "BoardIceman", "SkiIceman", "BoardStar" })
		{
			GameObject prefab = Root(rider);
			Child("Shadow", prefab);
			Child("Char", prefab).AddComponent<Animator>();
			Resources.Register("Prefabs/Riders/" + rider, prefab);
		}
		BuildLevelMap();
		BuildLeaderboard();
		BuildTricks();
		BuildPostGame();
		Tilt = Root("Tilt").AddComponent<AccelerometerInputTest>();
		Colliders = Root("Colliders").AddComponent<IgnoreChildrenCollisions>();
		for (int i = 0; i < 4; i++)
		{
			// i != 3 leaves Collider3 inactive and the other three active.
			Child("Collider" + i, Colliders.gameObject, i != 3).AddComponent<Collider2D>();
		}
		EditMode = Root("LevelEditor").AddComponent<InEditModeBehaviour>();
	}

	void BuildGarage(GameObject garage)
	{
		Garage = garage.AddComponent<GarageBehaviour2>();
		GameObject buy = Child("BuyPanel", garage);
		Garage.BuyPanel = buy.AddComponent<BuyPanelBehaviour>();
		Garage.BuyPanel.Background = Child("Background", buy).transform;
		Garage.BuyPanel.PerformanceText = Label("Performance", Garage.BuyPanel.Background.gameObject);
		Garage.BuyPanel.BackgroundWR = Child("BackgroundWR", buy).transform;
		Garage.BuyPanel.PerformanceTextWR = Label("Performance", Garage.BuyPanel.BackgroundWR.gameObject);
		// The requirements text sits under the buy panel's Background.
		GameObject requirements = Child("Requirements", Garage.BuyPanel.Background.gameObject);
		Garage.BuyPanel.BikeRequirementsBehaviour = requirements.AddComponent<BikeRequirementsBehaviour>();
		Garage.BuyPanel.BikeRequirementsBehaviour.RequirementText = Label("Text", requirements);
		Garage.BuyPanel.MoneyText = Label("Price", buy);
		GameObject upgrades = Child("UpgradePanel", garage);
		Garage.UpgradePanel = upgrades.AddComponent<UpgradePanelBehaviour>();
		Garage.UpgradePanel.PerformanceText = Label("Performance", upgrades);
		GameObject rows = Child("Content", Child("ScrollView", upgrades));
		// Four rows, one for each BikeUpgradeType value.
		for (int i = 0; i < 4; i++)
		{
			BuildUpgradeRow(Child("Row" + i, rows));
		}
		GameObject race = Child("RacePanel", garage);
		Garage.RacePanel = race.AddComponent<RacePanelBehaviour>();
		Garage.RacePanel.Background = Child("Background", race).transform;
		Garage.RacePanel.PerformanceText = Label("Performance", Garage.RacePanel.Background.gameObject);
		GameObject bikes = Child("BikePanel", Child("BikeCustomizePanel", garage));
		StylePanel = bikes.AddComponent<StylePanelBehaviour2>();
		// One toggle per bike in lineup order, which Program relies on to pair toggles with bikes.
		foreach (BikeRecord bike in BikeLineupManager.data.GetBikeArray())
		{
			GameObject toggle = Child("Toggle" + bike.ID, bikes);
			// Builds Off under the toggle and an inactive On under Off, and puts a Text labelled
			// "Off/On" under On.
			Label("Text", Child("On", Child("Off", toggle), false), "Off/On");
			// Off is found again by name because the previous line kept no reference to it.
			Label("Text", toggle.transform.Find("Off").gameObject, "Off");
			toggle.AddComponent<GarageToggleBehaviour>();
		}
		PromoButton = Child("PromoButton", garage);
		PromoButton.AddComponent<PromoButtonBehaviour>();
	}

	void BuildUpgradeRow(GameObject row)
	{
		Label("Text", Child("Button", row).AddComponent<Button>().gameObject);
		// The fake button starts hidden.
		Child("FakeButton", row, false);
		Label("TypeTxt", row);
		Label("LevelTxt", row);
		GameObject bars = Child("Content", Child("ScrollView", row));
		UpgradeLevelBarBehaviour meter = bars.AddComponent<UpgradeLevelBarBehaviour>();
		// Two sprites, "Empty" and "Reached"; Program counts lit bars by the "Reached" name.
		meter.levelType = new[] { new Sprite { name = "Empty" }, new Sprite { name = "Reached" } };
		// Ten bars, one per level up to BikeUpgrade.MaxLevel.
		for (int i = 0; i < 10; i++)
		{
			GameObject bar = Child("Bar" + i, bars);
			bar.AddComponent<Image>();
			bar.AddComponent<MPWinBonusBarBehaviour>();
		}
		row.AddComponent<UpgradeRowBehaviour>();
	}

	void BuildClaim(GameObject popup)
	{
		Claim = popup.AddComponent<ClaimGiftPanelBehaviour>();
		Claim.ClaimButton = Child("ClaimButton", popup).AddComponent<UIButtonSimpleDelegate>();
		// The reward container starts hidden.
		Claim.RewardContainer = Child("Reward", popup, false);
		Claim.CoinPanelText = Label("Count", Claim.RewardContainer);
		Claim.CoinImage = Child("Coin", Claim.RewardContainer).AddComponent<Image>();
		Claim.CupImage = Child("Cup", Claim.RewardContainer).AddComponent<Image>();
	}

	GameObject PromoCard(string name)
	{
		// Built as an inactive root, like the other registered prefabs.
		GameObject card = Root(name);
		PromoSubBehaviour offer = card.AddComponent<PromoSubBehaviour>();
		offer.TextPrice = Label("Price", card);
		offer.WorthText = Label("Worth", card);
		offer.SideTag = Label("Tag", card);
		offer.CoinsPromoText = Label("Coins", card);
		offer.BuyButton = Child("BuyButton", card).AddComponent<Button>();
		return card;
	}

	void BuildLevelMap()
	{
		LevelMap = Root("LevelMap");
		GameObject gift = Child("GiftBox", LevelMap);
		GiftBox = gift.AddComponent<GiftBoxBehaviour>();
		GameObject box = Child("Box", gift);
		// The Animator goes on the same object as GiftBoxAnimationBehaviour, whose Awake gets it
		// with GetComponent.
		box.AddComponent<Animator>();
		GiftBox.AnimationBehaviour = box.AddComponent<GiftBoxAnimationBehaviour>();
		GiftBox.AvailableBehaviour = box.AddComponent<GiftBoxAvailableBehaviour>();
		GameObject title = Child("Title", gift);
		GiftBox.TitleBehaviour = title.AddComponent<GiftBoxTitleBehaviour>();
		GiftBox.TitleBehaviour.TimerShadow = Label("TimerShadow", title);
		// Timer is a child of TimerShadow rather than of the title.
		GiftBox.TitleBehaviour.Timer = Label("Timer", GiftBox.TitleBehaviour.TimerShadow.gameObject);
		GiftBox.TitleBehaviour.CallToActionShadow = Label("CallToActionShadow", title, "Open me!");
		// The call-to-action label gets its own GiftBoxAvailableBehaviour as AvailableTitle.
		GiftBox.AvailableTitle = GiftBox.TitleBehaviour.CallToActionShadow.gameObject.AddComponent<GiftBoxAvailableBehaviour>();
		GiftBoxLink = Child("GiftBoxLink", LevelMap).AddComponent<GiftBoxLinkBehaviour>();
		GiftBoxLink.Visuals = Child("Path", GiftBoxLink.gameObject);
	}

	void BuildLeaderboard()
	{
		// An inactive cell template that the loop scroll rect uses as its cellPrefab.
		GameObject cell = Root("Cell");
		LeaderboardEntryBehaviour entry = cell.AddComponent<LeaderboardEntryBehaviour>();
		entry.RankText = Label("Rank", cell);
		entry.NameText = Label("Name", cell);
		entry.CupsText = Label("Cups", cell);
		cell.AddComponent<LeaderboardScrollIndexCallback>();
		Leaderboard = Root("LeaderboardTab").AddComponent<LeaderboardTabBehaviour>();
		Leaderboard.loopVerticalScrollRect = Leaderboard.gameObject.AddComponent<LoopVerticalScrollRect>();
		Leaderboard.loopVerticalScrollRect.cellPrefab = cell;
		Leaderboard.loopVerticalScrollRect.content = Child("Content", Leaderboard.gameObject).transform;
	}

	void BuildTricks()
	{
		Tricks = Root("Tricks").AddComponent<TrickAnimationManager>();
		Tricks.Splash1 = Splash("Splash1");
		// Only Splash1 gets landing bands. Splash2 keeps the empty array that Splash gives every
		// splash.
		Tricks.Splash1.Landings = new[]
		{
			new TrickAnimationBehaviour.LandingReward { MaxAngle = 360f, Title = "UI:Landing:Rough", Reward = 0 },
			new TrickAnimationBehaviour.LandingReward { MaxAngle = 5f, Title = "UI:Landing:Perfect", Reward = 100, Color = new Color(1f, 0.8f, 0f) },
			new TrickAnimationBehaviour.LandingReward { MaxAngle = 20f, Title = "UI:Landing:Good", Reward = 25 }
		};
		Tricks.Splash2 = Splash("Splash2");
		// The static player rider is a child of the tricks root, with the Skier type.
		GameManager.playerRider = Child("PlayerRider", Tricks.gameObject);
		GameManager.playerRider.AddComponent<RiderAnimationControl>().Type = RiderType.Skier;
	}

	TrickAnimationBehaviour Splash(string name)
	{
		GameObject splash = Child(name, Tricks.gameObject);
		splash.AddComponent<Animator>();
		TrickAnimationBehaviour behaviour = splash.AddComponent<TrickAnimationBehaviour>();
		behaviour.TrickTitle = Label("Title", splash);
		behaviour.CoinImage = Child("Coin", splash);
		behaviour.DefaultTextColor = new Color(1f, 1f, 1f);
		behaviour.Landings = new TrickAnimationBehaviour.LandingReward[0];
		return behaviour;
	}

	void BuildPostGame()
	{
		PostGame = Root("MultiplayerPostGame");
		PostGame.AddComponent<MultiplayerPostGameBehaviour>();
		PlayerRider = Rider("PlayerPanel", false);
		OpponentRider = Rider("OpponentPanel", true);
	}

	MPPostCharacterBehaviour Rider(string panelName, bool opponent)
	{
		GameObject panel = Child(panelName, PostGame);
		panel.AddComponent<MPInfoPanelPlayer>();
		MPPostCharacterBehaviour rider = Child("Rider", panel).AddComponent<MPPostCharacterBehaviour>();
		// This flag tells the two rider slots apart; Program reads it to label the printout.
		rider.opponent = opponent;
		return rider;
	}

	/// <summary>
	/// A scene root, built inactive.
	/// </summary>
	static GameObject Root(string name)
	{
		var root = new GameObject(name);
		root.SetActive(false);
		return root;
	}

	static GameObject Child(string name, GameObject parent, bool active = true)
	{
		var child = new GameObject(name);
		// The flag sets the child's own active state. The child stays hidden while its parent is
		// inactive.
		child.SetActive(active);
		child.transform.SetParent(parent.transform);
		return child;
	}

	static Text Label(string name, GameObject parent, string text = "")
	{
		Text label = Child(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Runs frames of 1/60 second for that long.
	/// </summary>
	public static void Run(float seconds)
	{
		// The frame count is seconds times 60, rounded; for example 0.1 gives 6 frames and 1.1
		// gives 66.
		for (int frame = 0; frame < System.Math.Round(seconds * 60f); frame++)
		{
			Engine.Frame(1f / 60f);
		}
	}

	/// <summary>
	/// The texts a player sees under root: those of active objects, as "name: text".
	/// </summary>
	public static string Show(GameObject root)
	{
		// GetComponentsInChildren skips inactive objects by default. Empty texts are dropped and
		// newlines become spaces, so each entry stays on one line.
		string shown = string.Join(" | ", root.transform.GetComponentsInChildren<Text>().Where(text => text.text != string.Empty).Select(text => text.name + ": " + text.text.Replace("\n", " ")));
		// A root with no visible text is shown as "nothing shown" rather than an empty string.
		return shown != string.Empty ? shown : "nothing shown";
	}
}
