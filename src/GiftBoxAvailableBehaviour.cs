/*
 * Relays pointer clicks to the OnOpenClicked callback, but only while the component is enabled and
 * a callback is set.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class GiftBoxAvailableBehaviour : MonoBehaviour, IPointerClickHandler
{
	public System.Action OnOpenClicked;
    public void OnPointerClick(PointerEventData eventData)
    {
		if(enabled && OnOpenClicked != null)
		{
			OnOpenClicked.Invoke();
		}
    }
}
