// Stand-in for the Unity engine, which is not rebuilt: only the members that src/ calls, kept plain.
// The engine's running part, its player loop, is in PlayerLoop.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			PlayerLoop.objects.Add (this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component component in components)
			{
				if (component is T)
					return component as T;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component
	{
		public Vector3 eulerAngles;

		public void Rotate (Vector3 angles)
		{
			// Unity's Rotate turns the object in its local space, and its eulerAngles read back
			// between 0 and 360. This stub only adds the angles, so z can go negative or past 360.
			eulerAngles = new Vector3 (eulerAngles.x + angles.x, eulerAngles.y + angles.y, eulerAngles.z + angles.z);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine (IEnumerator routine)
		{
			PlayerLoop.StartCoroutine (routine);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return key == PlayerLoop.keyDown;
		}
	}

	/// <summary>
	/// Kept in memory for the run; a missing key reads 0 or "".
	/// </summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> saved = new Dictionary<string, object> ();

		public static int GetInt (string key)
		{
			object value;
			return saved.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt (string key, int value)
		{
			saved [key] = value;
		}

		public static string GetString (string key)
		{
			object value;
			return saved.TryGetValue (key, out value) && value is string ? (string)value : "";
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		/// <summary>
		/// Play only sets a flag here and makes no sound. isPlaying is a writable field here, while
		/// Unity's is a read-only property.
		/// </summary>
		public void Play ()
		{
			isPlaying = true;
		}
	}

	public static class Application
	{
		public static void LoadLevel (int index)
		{
			PlayerLoop.levelToLoad = index;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
		}

		public static void Quit ()
		{
			PlayerLoop.quit = true;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine (message);
		}
	}
}

namespace UnityEngine.UI
{
	/// <summary>
	/// The value stays clamped between minValue and maxValue.
	/// </summary>
	public class Slider : MonoBehaviour
	{
		public float minValue;
		public float maxValue = 1;
		float current;

		public float value
		{
			get { return current; }
			set { current = Math.Clamp (value, minValue, maxValue); }
		}
	}
}
