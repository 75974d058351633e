/*
 * Sets a game object's active state only when it actually differs.
 */
using UnityEngine;

public static class Utils
{
	public static void Active(GameObject gameObject, bool active)
	{
		if (gameObject.activeSelf != active)
		{
			gameObject.SetActive(active);
		}
	}
}
