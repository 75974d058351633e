/*
 * Runs the promo popup. When it is enabled, or told which offer goes on top, it destroys its offer
 * panels and builds one panel from a prefab for each record in PromoManager's list. It closes
 * itself when that list is empty. A buy click on a panel shows the loading screen and starts a
 * store purchase with the offer's item ID. The store's answer arrives while the popup is enabled,
 * closes it, and refreshes the garage or the shop.
 */
using System.Collections.Generic;
using UnityEngine;

public class PromoBehaviour : MonoBehaviour
{
	public Transform Container;

	private List<PromoRecord> _promos;

	private bool _isFromPopup;

	/// <summary>
	/// Read when the component is created, so the first rebuild puts the scheduler's latest top
	/// offer first until SetTopPromo replaces it.
	/// </summary>
	private int _promoID = PromoManager.Scheduler.LastScheduledPromoOnTop;

	public void SetTopPromo(string promoID)
	{
		// A string that does not parse leaves 0 here, and GetPromos then uses 0 as its rotation
		// index.
		int.TryParse(promoID, out _promoID);
		SetUpScreen();
	}

	private void SetUpScreen()
	{
		PromoSubBehaviour[] componentsInChildren = transform.GetComponentsInChildren<PromoSubBehaviour>();
		foreach (PromoSubBehaviour promoSub in componentsInChildren)
		{
			Object.Destroy(promoSub.gameObject);
		}
		_promos = PromoManager.GetPromosList(_promoID);
		if (_promos.Count == 0)
		{
			UIManager.ToggleScreen(GameScreenType.PopupPromo, false);
			return;
		}
		foreach (PromoRecord promo in _promos)
		{
			GameObject prefab = Resources.Load(promo.GetPrefabLocation()) as GameObject;
			if (prefab == null)
			{
				Debug.LogError("Wrong promo location " + promo.GetPrefabLocation());
				continue;
			}
			GameObject promoObject = Object.Instantiate(prefab);
			if (promoObject == null)
			{
				Debug.LogError("Wrong promo location " + promo.GetPrefabLocation());
				continue;
			}
			promoObject.name = promo.GetName();
			promoObject.layer = LayerMask.NameToLayer("UI");
			// SetParent keeps world placement by default, so scale and position are reset
			// afterwards to place the panel at the container's origin at its own size.
			promoObject.transform.SetParent(Container);
			promoObject.transform.localScale = Vector3.one;
			promoObject.transform.localPosition = Vector3.zero;
			PromoSubBehaviour promoSub = promoObject.GetComponent<PromoSubBehaviour>();
			if (promoSub != null)
			{
				promoSub.SetUp(promo);
				// The callbacks are set after SetUp has added its listener, which works because
				// the panel reads them only when clicked.
				promoSub.SetCallbacks(SuccessCallbackOnButton, ErrorCallbackOnButton);
			}
			Utils.Active(promoObject, true);
		}
	}

	private void OnEnable()
	{
		StoreManager.CallbackDelegateAction += SuccessCallbackFromStore;
		SetUpScreen();
	}

	private void OnDisable()
	{
		// Unsubscribing stops the static event from calling into this component once the popup is
		// hidden.
		StoreManager.CallbackDelegateAction -= SuccessCallbackFromStore;
	}

	private void SuccessCallbackFromStore(string value)
	{
		PromoSubPopups promoSubPopups = PromoManager.Data.StringToPromoEnum(value);
		UIManager.ToggleScreen(GameScreenType.PopupPromo, false);
		switch (UIManager.currentScreenType)
		{
		case GameScreenType.Garage:
		{
			Transform screen = UIManager.GetScreen(GameScreenType.Garage);
			GarageBehaviour2 garage = screen.GetComponent<GarageBehaviour2>();
			BikeRecord justUnlockedBike = BikeLineupManager.data.GetJustUnlockedBike();
			if (justUnlockedBike == null)
			{
				break;
			}
			garage.ShowBike(justUnlockedBike);
			garage.transform.Find("BikeCustomizePanel/BikePanel").GetComponent<StylePanelBehaviour2>().SetToggleByIndex(BikeLineupManager.data.GetBikeIndex(justUnlockedBike));
			garage.transform.Find("BikeCustomizePanel/BikePanel").GetComponent<StylePanelBehaviour2>().CenterOnActiveToggle();
			break;
		}
		case GameScreenType.PopupShop:
			UIManager.ToggleScreen(GameScreenType.PopupShop);
			break;
		}
	}

	private void SuccessCallbackOnButton(string value)
	{
		UIManager.ToggleScreen(GameScreenType.PopupLoading, true);
		Soomla.Store.StoreInventory.BuyItem(value);
	}

	private void ErrorCallbackOnButton(string value)
	{
		PopupGenericErrorBehaviour.ErrorMessage = "Error connecting to store";
		Debug.LogError("Error with buying item == " + value);
		UIManager.ToggleScreen(GameScreenType.PopupGenericError);
	}
}
