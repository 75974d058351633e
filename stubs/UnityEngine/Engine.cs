// Stand-in for the game engine's main loop (not the engine): the host calls that a scene's
// runner would make. Frame runs Start, Update and coroutines; Click is a tap on an object.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static float time;
		internal static int frame;
		internal static readonly List<System.Action> nextFrame = new List<System.Action>();

		/// <summary>
		/// Runs one frame of the given length: what was left for it, Start where due, Update, then
		/// the coroutines.
		/// </summary>
		public static void Frame(float seconds)
		{
			time += seconds;
			frame++;
			System.Action[] due = nextFrame.ToArray();
			nextFrame.Clear();
			foreach (System.Action action in due)
			{
				action();
			}
			List<MonoBehaviour> live = objects.Where(gameObject => gameObject.activeInHierarchy).SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour behaviour in live)
			{
				if (behaviour.enabled && behaviour.gameObject.activeInHierarchy)
				{
					behaviour.Tick();
				}
			}
			foreach (MonoBehaviour behaviour in live)
			{
				if (behaviour.gameObject.activeInHierarchy)
				{
					behaviour.StepRoutines();
				}
			}
		}

		/// <summary>
		/// A tap: an active object's button fires and its click handlers are called.
		/// </summary>
		public static void Click(GameObject target)
		{
			if (!target.activeInHierarchy)
			{
				return;
			}
			UI.Button button = target.GetComponent<UI.Button>();
			if (button != null)
			{
				button.onClick.Invoke();
			}
			foreach (IPointerClickHandler handler in target.components.OfType<IPointerClickHandler>().ToArray())
			{
				handler.OnPointerClick(new PointerEventData());
			}
		}

		/// <summary>
		/// Unloads the scene (its active objects are disabled first), the registered prefabs and
		/// the physics settings.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject root in objects.Where(gameObject => gameObject.transform.parent == null && gameObject.activeInHierarchy).ToList())
			{
				root.SetActive(false);
			}
			objects.Clear();
			Resources.prefabs.Clear();
			Physics2D.ignored.Clear();
			nextFrame.Clear();
			Input.acceleration = Vector3.zero;
			time = 0f;
			frame = 0;
		}
	}
}
