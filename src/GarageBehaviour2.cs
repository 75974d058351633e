using UnityEngine;

/// <summary>
/// The garage screen: shows one bike in its buy, upgrade and race panels.
/// </summary>
public class GarageBehaviour2 : MonoBehaviour
{
	public BuyPanelBehaviour BuyPanel;
	public UpgradePanelBehaviour UpgradePanel;
	public RacePanelBehaviour RacePanel;

	/// <summary>
	/// The buy panel shows for a locked bike only; the upgrade panel decides for itself.
	/// </summary>
	public void ShowBike(BikeRecord bike)
	{
		BuyPanel.gameObject.SetActive(bike.IsLocked());
		if (bike.IsLocked())
		{
			BuyPanel.SetUp(bike);
		}
		UpgradePanel.Set(bike);
		RacePanel.SetText(bike.Upgrades.GetPerformaceText());
	}
}
