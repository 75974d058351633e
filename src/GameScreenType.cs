/// <summary>
/// The screens under the UI canvas; each screen object is named after its value.
/// </summary>
public enum GameScreenType
{
	Garage,
	PopupShop,
	PopupPromo,
	PopupLoading,
	PopupGenericError,
	PopupClaimGift
}
