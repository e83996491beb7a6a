// Stand-in for the Unity player loop, the engine's running part: it loads scenes, runs frames of
// 1/60 s and sends the scripts their messages, in Unity's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		const double frameTime = 1.0 / 60;
		public static List<GameObject> objects = new List<GameObject> ();
		public static KeyCode keyDown;
		public static int levelToLoad = -1;
		public static bool quit;
		static Action[] scenes;
		static List<Routine> routines = new List<Routine> ();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();

		class Routine
		{
			public IEnumerator body;
			public double wait;
		}

		/// <summary>
		/// A launch begins with time running, audio unpaused, nothing saved, and scene 0.
		/// </summary>
		public static void Launch (Action[] buildScenes)
		{
			scenes = buildScenes;
			Time.timeScale = 1;
			AudioListener.pause = false;
			PlayerPrefs.saved.Clear ();
			keyDown = KeyCode.None;
			quit = false;
			Load (0);
		}

		/// <summary>
		/// Replaces the scene's objects with scene index; the coroutines end with their objects.
		/// </summary>
		public static void Load (int index)
		{
			objects.Clear ();
			started.Clear ();
			routines.Clear ();
			levelToLoad = -1;
			scenes [index] ();
		}

		/// <summary>
		/// Runs one frame: Awake and Start on new scripts, then input, Update, coroutines, and last
		/// a level load that the frame asked for. Update runs also while timeScale is 0.
		/// </summary>
		public static void Frame (Action input)
		{
			foreach (Routine routine in routines)
				routine.wait -= frameTime * Time.timeScale;
			List<MonoBehaviour> starting = Scripts ().FindAll (script => !started.Contains (script));
			foreach (MonoBehaviour script in starting)
				Send (script, "Awake");
			foreach (MonoBehaviour script in starting)
			{
				started.Add (script);
				Send (script, "Start");
			}
			if (input != null)
				input ();
			foreach (MonoBehaviour script in Scripts ())
			{
				if (started.Contains (script))
					Send (script, "Update");
			}
			foreach (Routine routine in routines.ToArray ())
			{
				if (routine.wait <= 0)
					Step (routine);
			}
			keyDown = KeyCode.None;
			if (levelToLoad >= 0)
				Load (levelToLoad);
		}

		/// <summary>
		/// The enabled scripts of the active objects.
		/// </summary>
		public static List<MonoBehaviour> Scripts ()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject gameObject in objects.ToArray ())
			{
				foreach (Component component in gameObject.components)
				{
					MonoBehaviour script = component as MonoBehaviour;
					if (gameObject.activeSelf && script != null && script.enabled)
						scripts.Add (script);
				}
			}
			return scripts;
		}

		/// <summary>
		/// Calls the script's method of that name, if it has one; what it throws is printed, as
		/// Unity's console does, and the loop goes on.
		/// </summary>
		public static void Send (MonoBehaviour script, string message, params object[] args)
		{
			MethodInfo method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try
			{
				method.Invoke (script, args);
			}
			catch (TargetInvocationException e)
			{
				Print (e.InnerException);
			}
		}

		public static void StartCoroutine (IEnumerator body)
		{
			Routine routine = new Routine ();
			routine.body = body;
			routines.Add (routine);
			Step (routine);
		}

		/// <summary>
		/// Runs the coroutine to its next yield; a WaitForSeconds counts scaled time.
		/// </summary>
		static void Step (Routine routine)
		{
			try
			{
				if (routine.body.MoveNext ())
				{
					WaitForSeconds wait = routine.body.Current as WaitForSeconds;
					routine.wait = wait != null ? wait.seconds : 0;
					return;
				}
			}
			catch (Exception e)
			{
				Print (e);
			}
			routines.Remove (routine);
		}

		static void Print (Exception e)
		{
			Console.WriteLine (e.GetType ().Name + ": " + e.Message);
		}
	}
}
