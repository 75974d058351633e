using UnityEngine;

public class MultiplayerPostGameBehaviour : MonoBehaviour
{
	/// <summary>
	/// -1 when the player lost, 1 when the player won.
	/// </summary>
	public int Outcome;
}
