using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A button that calls buttonDelegate when clicked.
/// </summary>
public class UIButtonSimpleDelegate : MonoBehaviour, IPointerClickHandler
{
	public Action buttonDelegate;

	public void OnPointerClick(PointerEventData eventData)
	{
		if (buttonDelegate != null)
		{
			buttonDelegate();
		}
	}
}
