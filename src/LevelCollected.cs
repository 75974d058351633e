/// <summary>
/// What the player got from a level: the best time (0 before a finish) and whether it was tried.
/// </summary>
public class LevelCollected
{
	public float BestTime;
	public bool Tried;
}
