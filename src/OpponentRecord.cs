/// <summary>
/// A multiplayer opponent, as far as the post-game screen needs it: the bike it rode.
/// </summary>
public class OpponentRecord
{
	public int BikeID;
}
