// Stand-in for the game engine's components (not the engine): Component, Behaviour,
// MonoBehaviour with its lifecycle calls and coroutines, and Transform without world space.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// Components of this object and its descendants, skipping inactive objects as the engine
		/// does.
		/// </summary>
		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}

		static void Collect<T>(Transform node, List<T> found)
		{
			if (!node.gameObject.activeSelf)
			{
				return;
			}
			found.AddRange(node.gameObject.components.OfType<T>());
			foreach (Transform child in node)
			{
				Collect(child, found);
			}
		}

		public void SendMessage(string methodName, object value = null)
		{
			gameObject.SendMessage(methodName, value);
		}

		internal virtual void Activate()
		{
		}

		internal virtual void Deactivate()
		{
		}

		/// <summary>
		/// Clears what a copy must not share with its original.
		/// </summary>
		internal virtual void Cloned()
		{
		}

		internal Component Copy(GameObject owner)
		{
			// Fields are copied shallowly, so a list or other non-engine object stays shared with
			// the original unless Cloned replaces it. Unity's Instantiate copies serialized data
			// into new objects instead.
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			copy.Cloned();
			return copy;
		}

		internal void Remap(Dictionary<Object, Object> map)
		{
			for (Type type = GetType(); type != typeof(Component); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(this);
					if (value is Object item && map.TryGetValue(item, out Object mapped))
					{
						field.SetValue(this, mapped);
					}
					else if (value is Object[] items)
					{
						var copies = (Object[])items.Clone();
						for (int i = 0; i < copies.Length; i++)
						{
							if (copies[i] != null && map.TryGetValue(copies[i], out mapped))
							{
								copies[i] = mapped;
							}
						}
						field.SetValue(this, copies);
					}
				}
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		bool _awake;
		bool _started;
		List<Routine> _routines = new List<Routine>();

		/// <summary>
		/// Runs the routine to its first yield now and the rest in later frames.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			// Unlike Unity, which refuses with an error on an inactive object and returns a
			// Coroutine, this stub starts the routine regardless and returns nothing.
			var started = new Routine(routine);
			_routines.Add(started);
			started.Step();
		}

		public void StopAllCoroutines()
		{
			_routines.Clear();
		}

		internal void Call(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
		}

		internal override void Cloned()
		{
			_awake = _started = false;
			_routines = new List<Routine>();
		}

		internal override void Activate()
		{
			if (!_awake)
			{
				_awake = true;
				Call("Awake");
			}
			if (enabled)
			{
				Call("OnEnable");
			}
		}

		internal override void Deactivate()
		{
			if (enabled)
			{
				Call("OnDisable");
			}
			StopAllCoroutines();
		}

		internal void Tick()
		{
			if (!_started)
			{
				_started = true;
				Call("Start");
			}
			Call("Update");
		}

		internal void StepRoutines()
		{
			foreach (Routine routine in _routines.ToArray())
			{
				if (_routines.Contains(routine) && routine.Due())
				{
					routine.Step();
				}
			}
			_routines.RemoveAll(routine => routine.Done);
		}

		/// <summary>
		/// A coroutine: a nested IEnumerator runs to its end before its caller goes on.
		/// </summary>
		class Routine
		{
			readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
			float _resumeAt;
			int _frame;

			public Routine(IEnumerator routine)
			{
				_stack.Push(routine);
			}

			public bool Done { get { return _stack.Count == 0; } }

			public bool Due()
			{
				return Engine.frame > _frame && Engine.time >= _resumeAt;
			}

			public void Step()
			{
				_frame = Engine.frame;
				while (_stack.Count > 0)
				{
					IEnumerator top = _stack.Peek();
					if (!top.MoveNext())
					{
						_stack.Pop();
						continue;
					}
					if (top.Current is IEnumerator nested)
					{
						_stack.Push(nested);
						continue;
					}
					var wait = top.Current as WaitForSeconds;
					_resumeAt = wait != null ? Engine.time + wait.seconds : 0f;
					return;
				}
			}
		}
	}

	public class Transform : Component, IEnumerable
	{
		List<Transform> _children = new List<Transform>();
		Transform _parent;

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;

		/// <summary>
		/// This stand-in keeps no world space: the rotation is the local one.
		/// </summary>
		public Vector3 eulerAngles { get { return localEulerAngles; } set { localEulerAngles = value; } }

		public Transform parent { get { return _parent; } set { SetParent(value); } }

		public int childCount { get { return _children.Count; } }

		public void SetParent(Transform value)
		{
			// Local position, rotation and scale stay as they were. Unity's SetParent keeps the
			// world placement by default and changes the local values instead.
			bool was = gameObject.activeInHierarchy;
			Link(value);
			if (was != gameObject.activeInHierarchy)
			{
				gameObject.Propagate(!was);
			}
		}

		internal void Link(Transform value)
		{
			if (_parent != null)
			{
				_parent._children.Remove(this);
			}
			_parent = value;
			if (value != null)
			{
				value._children.Add(this);
			}
		}

		public Transform GetChild(int index)
		{
			return _children[index];
		}

		/// <summary>
		/// Finds a descendant by a path of child names such as "a/b/c"; null when a step is missing.
		/// </summary>
		public Transform Find(string path)
		{
			Transform node = this;
			foreach (string step in path.Split('/'))
			{
				node = node._children.FirstOrDefault(child => child.name == step);
				if (node == null)
				{
					return null;
				}
			}
			return node;
		}

		public IEnumerator GetEnumerator()
		{
			// Enumerates a copy of the child list, so reparenting during a loop does not change
			// what the loop visits. Unity enumerates the live children by index.
			return _children.ToList().GetEnumerator();
		}

		internal override void Cloned()
		{
			_children = new List<Transform>();
			_parent = null;
		}
	}
}
