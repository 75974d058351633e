using UnityEngine;
using UnityEngine.UI;

public class RacePanelBehaviour : MonoBehaviour
{
	/// <summary>
	/// The original bg
	/// </summary>
	public Transform Background;
	/// <summary>
	/// The performance label
	/// </summary>
	public Text PerformanceText;

	/// <summary>
	/// Shows the performance text before the first race, hides the background otherwise.
	/// </summary>
	public void SetText(string text)
	{
		// The caption is written only before the first race; afterwards the panel is hidden and
		// the text is left unchanged.
		if (DataManager.RaceCount == 0)
		{
			this.Background.gameObject.SetActive(true);
			PerformanceText.text = text;
		}
		else
		{
			this.Background.gameObject.SetActive(false);
		}
	}
}
