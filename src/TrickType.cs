/// <summary>
/// Names the trick kinds: flips, then ski tricks, then board tricks.
/// </summary>
public enum TrickType
{
	FrontFlip,
	BackFlip,
	Ski360,
	SkiCross,
	SkiStailFish,
	Board720,
	BoardMethod,
	BoardRockstar
}
