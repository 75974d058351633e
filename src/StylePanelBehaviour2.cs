using UnityEngine;

/// <summary>
/// The garage's row of bike toggles, Spacing apart.
/// </summary>
public class StylePanelBehaviour2 : MonoBehaviour
{
	public float Spacing = 200f;

	private int _activeIndex;

	/// <summary>
	/// Turns on the On state of the toggle at index and off that of the others.
	/// </summary>
	public void SetToggleByIndex(int index)
	{
		_activeIndex = index;
		GarageToggleBehaviour[] toggles = GetComponentsInChildren<GarageToggleBehaviour>();
		for (int i = 0; i < toggles.Length; i++)
		{
			toggles[i].transform.Find("Off/On").gameObject.SetActive(i == index);
		}
	}

	/// <summary>
	/// Lays the toggles out so that the active one is in the middle, at x = 0.
	/// </summary>
	public void CenterOnActiveToggle()
	{
		GarageToggleBehaviour[] toggles = GetComponentsInChildren<GarageToggleBehaviour>();
		for (int i = 0; i < toggles.Length; i++)
		{
			toggles[i].transform.localPosition = new Vector3((i - _activeIndex) * Spacing, 0f, 0f);
		}
	}
}
