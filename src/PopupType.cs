/// <summary>
/// Kinds of queued popup; UIManager passes PopupPromo its promo parameter.
/// </summary>
public enum PopupType
{
	PopupPromo
}
