using UnityEngine;

/// <summary>
/// Marks a player's panel on the multiplayer post-game screen; its rider stands under it.
/// </summary>
public class MPInfoPanelPlayer : MonoBehaviour
{
}
