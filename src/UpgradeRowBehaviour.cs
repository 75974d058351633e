/*
 * Drives one upgrade row: its name, level text, level bar and buy button. Set stores the upgrade
 * and redraws. A click spends coins through PurchaseManager, raises the level, redraws, and then
 * invokes Delegate so the owning panel can update. At max level the price text is hidden and
 * FakeButton is shown instead. Awake must run before Set, because it looks up the child objects
 * that SetVisual writes to.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeRowBehaviour : MonoBehaviour {

	
	BikeUpgrade _upgrade;
	
	Button _buyBtn;
	GameObject _fakeBtn;
	Text _btnTxt;
	Text _typeTxt;
	Text _levelTxt;
	UpgradeLevelBarBehaviour _barPanel;

	public delegate void UpgradeDelegate();
	public UpgradeDelegate Delegate;
		
	/// <summary>
	/// The child paths are fixed, so each named child must exist under this row.
	/// </summary>
	void Awake() {
		_buyBtn=transform.Find("Button").GetComponent<Button>();
		_fakeBtn = transform.Find("FakeButton").gameObject;
		_btnTxt = transform.Find("Button/Text").GetComponent<Text>();
		_typeTxt=transform.Find("TypeTxt").GetComponent<Text>();
		_levelTxt=transform.Find("LevelTxt").GetComponent<Text>();
		_barPanel=transform.Find("ScrollView/Content").GetComponent<UpgradeLevelBarBehaviour>();
		
		_buyBtn.onClick.AddListener(() =>
		                           {
			BuyUpgrade();
		});
	}
	
	public void Set(BikeUpgrade upgrade) {
		_upgrade=upgrade;
		
		// A null upgrade leaves the previous visuals in place.
		if(_upgrade!=null)
			SetVisual();
	}
	
	
	void SetVisual() {
		_typeTxt.text=GetTypeText();
		_levelTxt.text=_upgrade.GetCurrentLevel()+"/10";
		_barPanel.Set(_upgrade.GetCurrentLevelInt());
		SetBuyBtn();
	}
	
	void SetBuyBtn() {
		if(_upgrade.HasMaxReached())
		{
			// The activeSelf checks call SetActive only when the state actually changes.
			if(_btnTxt.gameObject.activeSelf)
				_btnTxt.gameObject.SetActive(false);
			
			if(!_fakeBtn.activeSelf)
				_fakeBtn.SetActive(true);
		}
		else
		{
			if(!_btnTxt.gameObject.activeSelf)
				_btnTxt.gameObject.SetActive(true);
			
			if(_fakeBtn.activeSelf)
				_fakeBtn.SetActive(false);

			_btnTxt.text=_upgrade.GetNextLevelPrice();
		}
	}
	
	string GetTypeText() {
		switch (_upgrade.Type) {
		case BikeUpgradeType.TOP_SPEED:
			return Lang.Get("UI:TopSpeed");
		case BikeUpgradeType.ACCELERATION:
			return Lang.Get("UI:Acceleration");
		case BikeUpgradeType.BRAKES:
			return Lang.Get("UI:Brakes");
		case BikeUpgradeType.JUMPS:
			return Lang.Get("UI:Jumps");
		default:
			return string.Empty;
		}
	
	}
	
	void BuyUpgrade() {

		// The upgrade is applied and the callback invoked only when the coin purchase succeeds;
		// otherwise nothing changes.
		if(PurchaseManager.CoinPurchase(_upgrade.GetNextLevelPriceInt()))
		{
			_upgrade.BuyUpgrade();
			SetVisual();
			if(Delegate!=null)
				Delegate();
		}
	}
	
}
