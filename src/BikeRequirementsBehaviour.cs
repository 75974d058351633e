using UnityEngine;
using UnityEngine.UI;

public class BikeRequirementsBehaviour : MonoBehaviour
{
	public Text RequirementText;

	/// <summary>
	/// Shows what unlocks the bike besides its price.
	/// </summary>
	public void Init(BikeRequirements requirements)
	{
		RequirementText.text = string.Format(Lang.Get("UI:CupsToUnlock"), requirements.Cups);
	}
}
