// A plain stand-in for the Unity engine, which can't run here: only what src/ and example/ call.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public enum KeyCode { Space }

	public class Object
	{
		public string name;
		/// <summary>
		/// Removes the object at once, unlike Unity, which destroys it only after the current
		/// frame's updates.
		/// </summary>
		public static void Destroy (GameObject obj) { GameObject.scene.Remove (obj); }
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new ();
		public Transform transform = new ();
		List<Component> components = new ();

		public GameObject (string name) { this.name = name; scene.Add (this); }

		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public void SendMessage (string methodName, object value = null)
		{
			foreach (var component in components)
				component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					?.Invoke (component, value == null ? null : new[] { value });
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component { }

	public class Transform { public Vector3 position; }

	public class Rigidbody2D : Component { public Vector2 velocity; }

	public class Animator : Component { public string trigger; public void SetTrigger (string name) { trigger = name; } }

	public class Collider2D : Component { }

	public class Collision2D { public GameObject gameObject; }

	public static class Input
	{
		public static bool space, click;
		public static int touchCount;
		/// <summary>
		/// The key argument is ignored here, so any key reports the space flag, while Unity checks
		/// the given key.
		/// </summary>
		public static bool GetKeyDown (KeyCode key) => space;
		public static bool GetMouseButtonDown (int button) => button == 0 && click;
	}

	public static class Time { public static float deltaTime; }

	public static class Debug { public static void Log (object message) { System.Console.Error.WriteLine (message); } }

	public static class Application
	{
		public static string levelToLoad;
		/// <summary>
		/// Only records the name, unlike Unity, which loads the scene.
		/// </summary>
		public static void LoadLevel (string name) { levelToLoad = name; }
	}

	public static class PlayerPrefs
	{
		const string file = "playerprefs.txt";
		static Dictionary<string, string> values = File.Exists (file)
			? File.ReadAllLines (file).Select (line => line.Split ('=', 2)).ToDictionary (pair => pair[0], pair => pair[1])
			: new ();

		public static float GetFloat (string key, float defaultValue) => values.TryGetValue (key, out var value) ? float.Parse (value) : defaultValue;
		public static void SetFloat (string key, float value) { values[key] = value.ToString (); }
		public static int GetInt (string key) => values.TryGetValue (key, out var value) ? int.Parse (value) : 0;
		public static void SetInt (string key, int value) { values[key] = value.ToString (); }
		public static void Save () { File.WriteAllLines (file, values.Select (pair => pair.Key + "=" + pair.Value)); }
		public static void DeleteAll () { values.Clear (); File.Delete (file); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
}
