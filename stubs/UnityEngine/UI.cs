// Stand-in for the game engine's UI and event system types (not the engine): texts, images,
// buttons and the click handler interface.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = string.Empty;
		public Color color;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		internal override void Cloned()
		{
			onClick = new ButtonClickedEvent();
		}

		public class ButtonClickedEvent
		{
			Action _listeners;

			public void AddListener(Action listener)
			{
				_listeners += listener;
			}

			public void Invoke()
			{
				if (_listeners != null)
				{
					_listeners();
				}
			}
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}

	public interface IPointerClickHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}
}
