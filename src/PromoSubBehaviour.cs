/*
 * Fills one offer panel from a PromoRecord and wires its buy button to the callbacks given by
 * SetCallbacks, passing the offer's store item ID.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class PromoSubBehaviour : MonoBehaviour
{
	public Text WorthText;

	public Button BuyButton;

	public Text TextPrice;

	public Text SideTag;

	public Text CoinsPromoText;
	
	private PromoRecord _promo;

	private System.Action<string> _success;

	private System.Action<string> _error;

	public void SetUp(PromoRecord promo)
	{
		_promo = promo;
		TextPrice.text = _promo.GetPrice();
		SetFakeWasPrice();
		SetTagText();
		SetCurrencyText();
		// A panel without a price gets the error handler instead of the purchase handler; each
		// SetUp call adds another listener.
		if (promo.GetPrice() == null || promo.GetPrice().Length == 0)
		{
			BuyButton.onClick.AddListener(OnClickShowError);
		}
		else
		{
			BuyButton.onClick.AddListener(OnClickCoinPack);
		}
	}

	private void SetCurrencyText()
	{
		if (CoinsPromoText == null)
		{
			return;
		}
		NumberFormatInfo numberFormatInfo = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
		// The invariant format is read-only, so it is cloned before the separator is changed;
		// 1500000 then shows as 1 500 000.
		numberFormatInfo.NumberGroupSeparator = " ";
		CoinsPromoText.text = _promo.GetCurrencyAmount().ToString("#,0", numberFormatInfo);
	}

	private void SetTagText()
	{
		SideTag.text = _promo.GetSpecialTagText();
	}

	private void SetFakeWasPrice()
	{
		WorthText.text = _promo.GetFakeWasPrice();
	}

	public void SetCallbacks(System.Action<string> successCall, System.Action<string> errorCall)
	{
		_success = successCall;
		_error = errorCall;
	}

	private void OnClickCoinPack()
	{
		// A click before SetCallbacks runs, or with null callbacks, does nothing.
		if (_success == null)
		{
			return;
		}
		_success(_promo.GetPromoID());
	}

	private void OnClickShowError()
	{
		if (_error == null)
		{
			return;
		}
		_error(_promo.GetPromoID());
	}
}
