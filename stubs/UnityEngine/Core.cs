// Stand-in for the game engine's value types and services (not the engine): vectors, colours,
// input, logging, PlayerPrefs kept in a file, Resources, layers, animator, 2D physics pairs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public static Vector3 back { get { return new Vector3(0f, 0f, -1f); } }

		public static Vector3 operator *(Vector3 vector, float factor)
		{
			return new Vector3(vector.x * factor, vector.y * factor, vector.z * factor);
		}

		public override string ToString()
		{
			return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Bounds
	{
		public Vector3 center;
		public Vector3 size;
	}

	public static class Mathf
	{
		public static float Abs(float value)
		{
			return Math.Abs(value);
		}

		public static float Lerp(float from, float to, float t)
		{
			return from + (to - from) * Math.Clamp(t, 0f, 1f);
		}
	}

	/// <summary>
	/// The device's accelerometer: the host sets the reading.
	/// </summary>
	public static class Input
	{
		public static Vector3 acceleration { get; set; }
	}

	public static class Debug
	{
		/// <summary>
		/// Always false in this stub; Unity reports true in the editor and in development builds.
		/// </summary>
		public static bool isDebugBuild { get { return false; } }

		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("Error: " + message);
		}
	}

	public static class Application
	{
		/// <summary>
		/// Settable here and defaulting to a folder beside the program. In Unity it is read-only
		/// and set by the platform.
		/// </summary>
		public static string persistentDataPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "PersistentData");
	}

	/// <summary>
	/// Values kept in PlayerPrefs.json under persistentDataPath, written on every change.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> _values;
		static string _file;

		static Dictionary<string, string> Values
		{
			get
			{
				string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
				if (file != _file)
				{
					_file = file;
					_values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
				}
				return _values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return int.TryParse(GetString(key), out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Values.TryGetValue(key, out string value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			// Every set rewrites the whole file at once. Unity keeps changes in memory until
			// PlayerPrefs.Save or a normal quit.
			Values[key] = value;
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(_file, JsonSerializer.Serialize(_values));
		}
	}

	public class TextAsset : Object
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; private set; }
	}

	/// <summary>
	/// Prefabs are engine assets: the host registers them under their path. Any other path loads
	/// the data file Resources/path.json shipped beside the program.
	/// </summary>
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

		public static void Register(string path, GameObject prefab)
		{
			bool was = prefab.activeInHierarchy;
			prefab.asset = true;
			if (was)
			{
				prefab.Propagate(false);
			}
			prefabs[path] = prefab;
		}

		public static Object Load(string path)
		{
			if (prefabs.TryGetValue(path, out Object prefab))
			{
				return prefab;
			}
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
			return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) : null;
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path) as T;
		}
	}

	public static class LayerMask
	{
		public static int NameToLayer(string layerName)
		{
			// Only the built-in layer names are known. Any layer a project adds gives -1 here,
			// where Unity returns its index.
			return Array.IndexOf(new[] { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" }, layerName);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public class Sprite : Object
	{
	}

	public struct AnimatorStateInfo
	{
		public float normalizedTime;
	}

	/// <summary>
	/// Keeps the parameters the scripts set; every state lasts one second, counted from the last
	/// trigger or integer change.
	/// </summary>
	public class Animator : Behaviour
	{
		Dictionary<string, object> _parameters = new Dictionary<string, object>();
		float _stateStart;

		public void SetTrigger(string name)
		{
			_parameters[name] = true;
			_stateStart = Engine.time;
		}

		public void SetBool(string name, bool value)
		{
			_parameters[name] = value;
		}

		public void SetInteger(string name, int value)
		{
			_parameters[name] = value;
			_stateStart = Engine.time;
		}

		public bool GetBool(string name)
		{
			return _parameters.TryGetValue(name, out object value) && value is bool set && set;
		}

		public int GetInteger(string name)
		{
			return _parameters.TryGetValue(name, out object value) && value is int number ? number : 0;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { normalizedTime = Engine.time - _stateStart };
		}

		internal override void Cloned()
		{
			_parameters = new Dictionary<string, object>();
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public static class Physics2D
	{
		internal static readonly HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();

		public static void IgnoreCollision(Collider2D collider1, Collider2D collider2)
		{
			if (!GetIgnoreCollision(collider1, collider2))
			{
				ignored.Add((collider1, collider2));
			}
		}

		public static bool GetIgnoreCollision(Collider2D collider1, Collider2D collider2)
		{
			return ignored.Contains((collider1, collider2)) || ignored.Contains((collider2, collider1));
		}
	}
}
