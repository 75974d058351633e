// Stand-in for the game engine's scene objects (not the engine): objects, activation with the
// lifecycle calls the engine makes, Instantiate of a whole hierarchy, Destroy and SendMessage.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Copies the whole hierarchy with its components and points the copy's fields at the copy's
		/// own objects.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			var map = new Dictionary<Object, Object>();
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			var copy = new GameObject(source, null, map);
			foreach (Component component in map.Values.OfType<Component>())
			{
				component.Remap(map);
			}
			copy.name = source.name + "(Clone)";
			if (copy.activeInHierarchy)
			{
				copy.Propagate(true);
			}
			return (T)map[original];
		}

		public static void Destroy(Object target)
		{
			var gameObject = (GameObject)target;
			if (gameObject.activeInHierarchy)
			{
				gameObject.Propagate(false);
			}
			gameObject.transform.Link(null);
			gameObject.Forget();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool asset;
		public int layer;

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			activeSelf = true;
			transform = Attach(new Transform());
			Engine.objects.Add(this);
		}

		internal GameObject(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			name = source.name;
			layer = source.layer;
			activeSelf = source.activeSelf;
			map[source] = this;
			foreach (Component component in source.components)
			{
				Component copy = component.Copy(this);
				components.Add(copy);
				map[component] = copy;
			}
			transform = GetComponent<Transform>();
			transform.Link(parent);
			Engine.objects.Add(this);
			foreach (Transform child in source.transform)
			{
				new GameObject(child.gameObject, transform, map);
			}
		}

		public Transform transform { get; private set; }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get; private set; }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent != null ? transform.parent.gameObject.activeInHierarchy : !asset); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = Attach(new T());
			if (activeInHierarchy)
			{
				component.Activate();
			}
			return component;
		}

		T Attach<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Awake (once) and OnEnable run when the object becomes active in the hierarchy, OnDisable
		/// when it stops being active, which also stops its coroutines.
		/// </summary>
		public void SetActive(bool value)
		{
			if (activeSelf == value)
			{
				return;
			}
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy)
			{
				Propagate(!was);
			}
		}

		internal void Propagate(bool active)
		{
			foreach (Component component in components.ToArray())
			{
				// A lifecycle call may have switched the object again; it then owns the change.
				if (activeInHierarchy != active)
				{
					return;
				}
				if (active)
				{
					component.Activate();
				}
				else
				{
					component.Deactivate();
				}
			}
			foreach (Transform child in transform)
			{
				if (child.gameObject.activeSelf)
				{
					child.gameObject.Propagate(active);
				}
			}
		}

		internal void Forget()
		{
			Engine.objects.Remove(this);
			foreach (Transform child in transform)
			{
				child.gameObject.Forget();
			}
		}

		/// <summary>
		/// Calls the method of that name, public or not, on every script of this object.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
			{
				behaviour.Call(methodName, value);
			}
		}
	}
}
