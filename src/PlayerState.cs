/// <summary>
/// The state of the player's rider in a race: stuntID is the idle stunt it plays, 0 to 2.
/// </summary>
public class PlayerState
{
	public int stuntID;
}
