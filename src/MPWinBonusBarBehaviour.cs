using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One bar of a level meter.
/// </summary>
public class MPWinBonusBarBehaviour : MonoBehaviour
{
	public void SetImage(Sprite sprite)
	{
		GetComponent<Image>().sprite = sprite;
	}
}
