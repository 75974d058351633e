using System;
using fgl.SimpleJSON;
using Soomla.Store;
using UnityEngine;

/// <summary>
/// The offers' prices and coins from the game's store data (Resources/Store), and the store's
/// answers to purchases.
/// </summary>
public static class StoreManager
{
	/// <summary>
	/// Raised with the item id after a paid purchase is applied.
	/// </summary>
	public static event Action<string> CallbackDelegateAction;

	private static JSONNode _items = JSON.Parse(Resources.Load<TextAsset>("Store").text);

	static StoreManager()
	{
		StoreInventory.PurchaseAnswered += OnPurchaseAnswered;
	}

	public static string GetPromoPrice(string promoID)
	{
		return _items[promoID]["price"] ?? string.Empty;
	}

	/// <summary>
	/// The price in millionths, e.g. 4990000 for 4.99; 0 when unknown.
	/// </summary>
	public static int GetPromoMicroPrice(string promoID)
	{
		return _items[promoID]["microPrice"].AsInt;
	}

	public static int GetCurrencyAmount(string promoID)
	{
		return _items[promoID]["coins"].AsInt;
	}

	/// <summary>
	/// Closes the loading popup; a paid purchase adds the offer's coins and applies the offer.
	/// </summary>
	private static void OnPurchaseAnswered(string itemID, bool paid)
	{
		UIManager.ToggleScreen(GameScreenType.PopupLoading, false);
		if (!paid)
		{
			return;
		}
		DataManager.Coins += GetCurrencyAmount(itemID);
		PromoManager.Data.BuyPromo(PromoManager.Data.StringToPromoEnum(itemID));
		if (CallbackDelegateAction != null)
		{
			CallbackDelegateAction(itemID);
		}
	}
}
