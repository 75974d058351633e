using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Popup that lists the offers still open to the player, with the scheduled one first, and turns
/// store callbacks into screen changes.
/// </summary>
public class PromoBehaviour : MonoBehaviour
{
	public Transform Container;

	private List<PromoRecord> _promos;

	private bool _isFromPopup;

	/// <summary>
	/// Read once when the component is created; SetTopPromo overrides it with the popup's
	/// parameter.
	/// </summary>
	private int _promoID = PromoManager.Scheduler.LastScheduledPromoOnTop;

	public void SetTopPromo(string promoID)
	{
		// On a non-numeric id TryParse writes 0, so offer list rotation starts from 0 rather than
		// keeping the previous value.
		int.TryParse(promoID, out _promoID);
		SetUpScreen();
	}

	private void SetUpScreen()
	{
		// Clear the previous instances first, since OnEnable and SetTopPromo both rebuild the list
		// and would otherwise stack duplicates.
		PromoSubBehaviour[] componentsInChildren = transform.GetComponentsInChildren<PromoSubBehaviour>();
		foreach (PromoSubBehaviour promoSubpopupBehaviour in componentsInChildren)
		{
			Object.Destroy(promoSubpopupBehaviour.gameObject);
		}
		_promos = PromoManager.GetPromosList(_promoID);
		// Nothing left to offer, so the popup closes itself instead of showing empty.
		if (_promos.Count == 0)
		{
			UIManager.ToggleScreen(GameScreenType.PopupPromo, false);
			return;
		}
		foreach (PromoRecord promo in _promos)
		{
			GameObject gameObject = Resources.Load(promo.GetPrefabLocation()) as GameObject;
			if (gameObject == null)
			{
				Debug.LogError("Wrong promo location " + promo.GetPrefabLocation());
				continue;
			}
			GameObject gameObject2 = Object.Instantiate(gameObject);
			if (gameObject2 == null)
			{
				Debug.LogError("Wrong promo location " + promo.GetPrefabLocation());
				continue;
			}
			gameObject2.name = promo.GetName();
			gameObject2.layer = LayerMask.NameToLayer("UI");
			// Reset scale and position after parenting so the prefab's own transform does not
			// carry over into the container.
			gameObject2.transform.SetParent(Container);
			gameObject2.transform.localScale = Vector3.one;
			gameObject2.transform.localPosition = Vector3.zero;
			PromoSubBehaviour component = gameObject2.GetComponent<PromoSubBehaviour>();
			if (component != null)
			{
				component.SetUp(promo);
				component.SetCallbacks(SuccessCallbackOnButton, ErrorCallbackOnButton);
			}
			Utils.Active(gameObject2, true);
		}
	}

	private void OnEnable()
	{
		// Subscribed only while enabled, so purchases finishing while the popup is hidden do not
		// drive screen changes from here.
		StoreManager.CallbackDelegateAction += SuccessCallbackFromStore;
		SetUpScreen();
	}

	private void OnDisable()
	{
		StoreManager.CallbackDelegateAction -= SuccessCallbackFromStore;
	}

	private void SuccessCallbackFromStore(string value)
	{
		// Unknown product ids map to None; the result is not used further in this method.
		PromoSubPopups promoSubPopups = PromoManager.Data.StringToPromoEnum(value);
		UIManager.ToggleScreen(GameScreenType.PopupPromo, false);
		switch (UIManager.currentScreenType)
		{
		case GameScreenType.Garage:
		{
			Transform screen = UIManager.GetScreen(GameScreenType.Garage);
			GarageBehaviour2 component2 = screen.GetComponent<GarageBehaviour2>();
			// Only when a purchase just unlocked a bike does the garage jump to it and centre its
			// toggle.
			BikeRecord justUnlockedBike = BikeLineupManager.data.GetJustUnlockedBike();
			if (justUnlockedBike == null)
			{
				break;
			}
			component2.ShowBike(justUnlockedBike);
			((Transform)component2.transform.Find("BikeCustomizePanel/BikePanel")).GetComponent<StylePanelBehaviour2>().SetToggleByIndex(BikeLineupManager.data.GetBikeIndex(justUnlockedBike));
			((Transform)component2.transform.Find("BikeCustomizePanel/BikePanel")).GetComponent<StylePanelBehaviour2>().CenterOnActiveToggle();
			break;
		}
		case GameScreenType.PopupShop:
			UIManager.ToggleScreen(GameScreenType.PopupShop);
			break;
		}
	}

	private void SuccessCallbackOnButton(string value)
	{
		// The loading popup stays up until the store reports back through StoreManager.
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
