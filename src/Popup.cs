/// <summary>
/// A popup queued for a screen: Prefab names the popup's screen, Param is handed to it.
/// </summary>
public class Popup
{
	public string Prefab;
	public PopupType Type;
	public GameScreenType ScreenType;
	public PopupPriority priority;
	public string Param;
}
