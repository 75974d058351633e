/*
 * Hides the promo button before six races, then shows it only if some offer can be shown.
 */
using UnityEngine;

public class PromoButtonBehaviour : MonoBehaviour
{
	private void Awake()
	{
		if (DataManager.RaceCount < 6)
		{
			Utils.Active(gameObject, false);
		}
		else
		{
			Utils.Active(gameObject, PromoManager.Data.HasPromosToShow());
		}
	}
}
