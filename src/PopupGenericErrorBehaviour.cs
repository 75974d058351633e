using UnityEngine;
using UnityEngine.UI;

public class PopupGenericErrorBehaviour : MonoBehaviour
{
	/// <summary>
	/// Set before the popup opens; shown when it does.
	/// </summary>
	public static string ErrorMessage = string.Empty;

	public Text MessageText;

	private void OnEnable()
	{
		MessageText.text = ErrorMessage;
	}
}
