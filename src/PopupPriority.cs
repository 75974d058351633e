/// <summary>
/// NONE starts at 1, so MEDIUM is 2 and IMPORTANT is 3, leaving a default 0 value without a name.
/// </summary>
public enum PopupPriority
{
	NONE = 1, MEDIUM, IMPORTANT
}
