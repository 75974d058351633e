/*
 * Describes one sale offer: its prefab name, store item ID, tag text, a derived higher "worth"
 * price, and whether it should still be shown. Visibility comes from a PlayerPrefs flag keyed by
 * "promo" plus the type name. A value of 0, or no key, means show; a purchase or certain race and
 * bike conditions set it to 1. Buying an offer unlocks bikes and also flags the offers it overlaps
 * with.
 */
using UnityEngine;

public class PromoRecord
{
    private const string _promoPrefabFolder = "Prefabs/UI/Promos/";

    /// <summary>
    /// Race count above which the starter offer is retired.
    /// </summary>
    private const int StartedPackTill = 10;

    /// <summary>
    /// Refreshed from PlayerPrefs on each ShowPromo call and cleared directly by BuyPromo.
    /// </summary>
    private bool _needToShow = true;

    public bool IsOneTime = true;

    public PromoSubPopups Type = PromoSubPopups.None;

    private string _promoPrefab = string.Empty;

    private string _price = string.Empty;

    private string _promoID = string.Empty;
	
	public PromoRecord(PromoSubPopups type)
	{
		SetUp(type);
	}

	/// <summary>
	/// Order matters: the price lookup uses the item ID, so SetPromoID must run before
	/// GetPriceFromStore.
	/// </summary>
	private void SetUp(PromoSubPopups type)
	{
		Type = type;
		SetPrefab();
		SetPromoID();
		GetPriceFromStore();
		CheckIfPromoBought();
	}

	private void SetPrefab()
	{
		switch (Type)
		{
		case PromoSubPopups.None:
			break;
		case PromoSubPopups.SaleStarter:
			_promoPrefab = "SaleStarter";
			break;
		case PromoSubPopups.SaleAllChars:
			_promoPrefab = "SaleAllChars";
			break;
		case PromoSubPopups.SaleCoins:
			_promoPrefab = "SaleCoins";
			break;
		case PromoSubPopups.SaleAllCharNCoins:
			_promoPrefab = "SaleAllCharNCoins";
			break;
		}
	}

	public int GetCurrencyAmount()
	{
		return StoreManager.GetCurrencyAmount(_promoID);
	}

	public string GetSpecialTagText()
	{
		switch (Type)
		{
		case PromoSubPopups.None:
			return Lang.Get("UI:SpecialOffer!");
		case PromoSubPopups.SaleStarter:
			return Lang.Get("UI:4XValue!");
		case PromoSubPopups.SaleAllChars:
			return Lang.Get("UI:BestDeal!");
		case PromoSubPopups.SaleCoins:
			return Lang.Get("UI:SuperSale!");
		case PromoSubPopups.SaleAllCharNCoins:
			return Lang.Get("UI:SpecialOffer!");
		default:
			return Lang.Get("UI:SpecialOffer!");
		}
	}

	public string GetPrefabLocation()
	{
		if (Type == PromoSubPopups.None)
		{
			return string.Empty;
		}
		return _promoPrefabFolder + _promoPrefab;
	}

	public string GetName()
	{
		return _promoPrefab;
	}

	private void CheckIfPromoBought()
	{
		// GetInt returns 0 for a missing key, so an offer that was never flagged counts as not
		// bought.
		_needToShow = PlayerPrefs.GetInt("promo" + Type) == 0;
	}

	private void CheckForAdditionalConditions()
	{
		// The starter offer retires past the race limit or once bike 17 is unlocked. Both all-bike
		// offers retire when every bike is unlocked. The coin offer has no extra condition.
		switch (Type)
		{
		case PromoSubPopups.SaleStarter:
			if (DataManager.RaceCount > StartedPackTill)
			{
				PlayerPrefs.SetInt("promo" + Type, 1);
			}
			BikeRecord starterBike = BikeLineupManager.data.GetBikeByID(17);
			if (!starterBike.IsLocked())
			{
				PlayerPrefs.SetInt("promo" + Type, 1);
			}
			break;
		case PromoSubPopups.SaleAllChars:
			if (BikeLineupManager.data.CheckIfAllUnlocked())
			{
				PlayerPrefs.SetInt("promo" + Type, 1);
			}
			break;
		case PromoSubPopups.SaleCoins:
			break;
		case PromoSubPopups.SaleAllCharNCoins:
			if (BikeLineupManager.data.CheckIfAllUnlocked())
			{
				PlayerPrefs.SetInt("promo" + Type, 1);
			}
			break;
		}
	}

	public bool ShowPromo()
	{
		// The flag is read before the conditions run, so an offer the conditions retire still
		// shows on this call and disappears on the next.
		CheckIfPromoBought();
		CheckForAdditionalConditions();
		return _needToShow && Type != PromoSubPopups.None;
	}

	private void GetPriceFromStore()
	{
		if (_promoID == string.Empty)
		{
			_price = string.Empty;
		}
		_price = StoreManager.GetPromoPrice(_promoID);
	}

	public string GetPrice()
	{
		if (_promoID == string.Empty)
		{
			_price = string.Empty;
		}
		// An empty cached price is fetched again from the store on every call until the store
		// returns one.
		if (_price == string.Empty)
		{
			_price = StoreManager.GetPromoPrice(_promoID);
		}
		return _price;
	}

	private int GetMicroPrice()
	{
		return StoreManager.GetPromoMicroPrice(_promoID);
	}

	public string GetFakeWasPrice()
	{
		// Example for SaleStarter: 1990000 / 10000 = 199, divided by 1 - 0.5 gives 398, the last
		// digit 8 adds 1 to make 399, shown as 3.99 after "Worth".
		int microPrice = GetMicroPrice();
		// With no store price, no worth text is shown.
		if (microPrice == 0)
		{
			return string.Empty;
		}
		microPrice /= 10000;
		float discount = 0f;
		switch (Type)
		{
		case PromoSubPopups.None:
			discount = 0f;
			break;
		case PromoSubPopups.SaleStarter:
			discount = 0.5f;
			break;
		case PromoSubPopups.SaleAllChars:
			discount = 0.8f;
			break;
		case PromoSubPopups.SaleCoins:
			discount = 0.5f;
			break;
		case PromoSubPopups.SaleAllCharNCoins:
			discount = 0.9f;
			break;
		}
		int wasPrice = (int)(microPrice / (1f - discount));
		int lastDigit = wasPrice % 10;
		// Raises the value to the next number ending in 9; a value that already ends in 9 stays
		// the same.
		wasPrice += 9 - lastDigit;
		float wasPriceInUnits = wasPrice / 100f;
		return Lang.Get("UI:Worth") + " " + wasPriceInUnits.ToString("F2");
	}

	private void SetPromoID()
	{
		switch (Type)
		{
		case PromoSubPopups.None:
			_promoID = string.Empty;
			break;
		case PromoSubPopups.SaleStarter:
			_promoID = "offer_1";
			break;
		case PromoSubPopups.SaleAllChars:
			_promoID = "offer_2";
			break;
		case PromoSubPopups.SaleCoins:
			_promoID = "offer_3";
			break;
		case PromoSubPopups.SaleAllCharNCoins:
			_promoID = "offer_4";
			break;
		}
	}

	public string GetPromoID()
	{
		return _promoID;
	}

    public void BuyPromo(bool withCoins = true)
    {
        // The starter offer unlocks bikes 17 and 18 when they exist. Each all-bike offer unlocks
        // every bike and flags the starter and the other all-bike offer as bought. The coin offer
        // unlocks nothing here but still gets its own flag below.
        switch (Type)
        {
            case PromoSubPopups.None:
                return;
            case PromoSubPopups.SaleStarter:
                {
                    BikeRecord starterBike = BikeLineupManager.data.GetBikeByID(17);
                    if (starterBike != null)
                    {
                        starterBike.setLock(false);
                    }
                    starterBike = BikeLineupManager.data.GetBikeByID(18);
                    if (starterBike != null)
                    {
                        starterBike.setLock(false);
                    }
                    break;
                }
            case PromoSubPopups.SaleAllChars:
                {
                    BikeRecord[] bikeArray = BikeLineupManager.data.GetBikeArray();
                    foreach (BikeRecord bikeRecord in bikeArray)
                    {
                        bikeRecord.setLock(false);
                    }
                    PlayerPrefs.SetInt("promo" + PromoSubPopups.SaleAllCharNCoins, 1);
                    PlayerPrefs.SetInt("promo" + PromoSubPopups.SaleStarter, 1);
                    break;
                }
            case PromoSubPopups.SaleCoins:
                break;
            case PromoSubPopups.SaleAllCharNCoins:
                {
                    BikeRecord[] bikeArray = BikeLineupManager.data.GetBikeArray();
                    foreach (BikeRecord bikeRecord in bikeArray)
                    {
                        bikeRecord.setLock(false);
                    }
                    PlayerPrefs.SetInt("promo" + PromoSubPopups.SaleAllChars, 1);
                    PlayerPrefs.SetInt("promo" + PromoSubPopups.SaleStarter, 1);
                    break;
                }
            default:
                return;
        }
        // None and unknown types have already returned, so only the four real offers reach this
        // point and are marked bought and flagged for backup.
        _needToShow = false;
        PlayerPrefs.SetInt("promo" + Type, 1);
        DataBackupManager.backupData.ForceBackup = true;
    }
    
}
