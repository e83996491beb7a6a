// The host's part of the engine: builds the three scenes, reads typed commands from standard input,
// one a line, and runs them through the player loop in stubs/.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	public static void Main ()
	{
		// Launch builds the menu scene first. The loop body is empty because Run does each line's
		// work, and the loop ends at end of input or when Run reports a quit.
		Launch ();
		string line;
		while ((line = Console.ReadLine ()) != null && Run (line))
		{
		}
	}

	/// <summary>
	/// A fresh launch: the static LevelSelected is 0 again, and the menu opens.
	/// </summary>
	public static void Launch ()
	{
		// MainMenu.LevelSelected is static, so without this reset it would carry over from an
		// earlier launch in the same process, as happens when each test launches again.
		MainMenu.LevelSelected = 0;
		// The array's order fixes the scene indices: 0 is the menu, 1 the gameplay and 2 the
		// loading scene, as used by the load command and Application.LoadLevel.
		PlayerLoop.Launch (new Action[] { Menu, Gameplay, Loading });
	}

	static void Menu ()
	{
		GameObject menuObject = new GameObject ("MainMenu");
		MainMenu menu = menuObject.AddComponent<MainMenu> ();
		menuObject.AddComponent<AudioSource> ();
		// The active flag gives each panel's starting state; of these, only MainPanel and SOundOn
		// start shown.
		menu.MainPanel = Make ("MainPanel", true);
		menu.LevelSelection = Make ("LevelSelection", false);
		menu.Quitpanel = Make ("Quitpanel", false);
		menu.Loading = Make ("Loading", false);
		menu.SOundOn = Make ("SOundOn", true);
		menu.SOundOff = Make ("SOundOff", false);
		menu.lockImages = new GameObject[12];
		for (int i = 0; i < 12; i++)
			menu.lockImages [i] = Make ("lockImages[" + i + "]", true);
		new GameObject ("AnimatioScript").AddComponent<AnimatioScript> ();
		new GameObject ("AnimatioScript22").AddComponent<AnimatioScript22> ();
	}

	static void Gameplay ()
	{
		Gameply_Menu levels = new GameObject ("Gameply_Menu").AddComponent<Gameply_Menu> ();
		for (int i = 1; i <= 12; i++)
			typeof (Gameply_Menu).GetField ("Lev_" + i).SetValue (levels, Make ("Lev_" + i, true));
		GameObject car1 = new GameObject ("car1");
		GameObject car2 = new GameObject ("car2");
		GameObject car3 = new GameObject ("car3");
		ParkingScrpt parking = car1.AddComponent<ParkingScrpt> ();
		parking.car1 = car1.AddComponent<RCCCarControllerV2> ();
		parking.car2 = car2.AddComponent<RCCCarControllerV2> ();
		parking.car3 = car3.AddComponent<RCCCarControllerV2> ();
		parking.GloCube = Route ("car1");
		car2.AddComponent<GlowCubeCar2> ().GloCube = Route ("car2");
		car3.AddComponent<GlowCubeCar3> ().GloCube = Route ("car3");
		parking.obj = new GameObject ("obj").AddComponent<RCCCarCamera> ();
		parking.obj.playerCar = car1.transform;
		// The three blocks get three different tags, and a tag also gives each block the collider
		// that Hit requires.
		parking.cube0 = Make ("cube0", true, "cube");
		parking.cube = Make ("cube", true, "cube1");
		parking.cub1 = Make ("cub1", true, "Cube2");
		parking.Levelcomp = Make ("Levelcomp", false);
		parking.GlassBreak = Make ("GlassBreak", false);
		parking.LevelFail = Make ("LevelFail", false);
		GameObject bar = new GameObject ("MySlider1");
		Slider slider = bar.AddComponent<Slider> ();
		// minValue stays 0, so the bar runs from 0 to 90; the tests expect 30 for each of the
		// three parkings.
		slider.maxValue = 90;
		parking.MySlider1 = bar.AddComponent<MySlider> ();
		parking.MySlider1.mySlider = slider;
	}

	static void Loading ()
	{
		new GameObject ("LoadingScript").AddComponent<LoadingScript> ().LoadingScreen = Make ("LoadingScreen", true);
	}

	/// <summary>
	/// Three markers on each car's route, lit one at a time.
	/// </summary>
	static GameObject[] Route (string car)
	{
		GameObject[] route = new GameObject[3];
		for (int i = 0; i < route.Length; i++)
			route [i] = Make (car + ".GloCube[" + i + "]", true, "GloCube");
		return route;
	}

	/// <summary>
	/// A tagged object is one that a car can hit, so it has a collider.
	/// </summary>
	static GameObject Make (string name, bool active, string tag = null)
	{
		GameObject gameObject = new GameObject (name);
		gameObject.SetActive (active);
		// Untagged objects keep the stub's default "Untagged" and get no collider, so Hit refuses
		// them as the other party.
		if (tag != null)
		{
			gameObject.tag = tag;
			gameObject.AddComponent<Collider> ();
		}
		return gameObject;
	}

	public static GameObject Find (string name)
	{
		// Searches only the current scene, since Load clears the list. The first match wins, and
		// an unknown name gives null.
		return PlayerLoop.objects.Find (gameObject => gameObject.name == name);
	}

	/// <summary>
	/// Runs one command; false once the game has quit.
	/// </summary>
	public static bool Run (string line)
	{
		// Empty entries are dropped, so a run of spaces acts as one. A blank line leaves command
		// empty and ends as an unknown command.
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words [0] : "";
		int count;
		KeyCode key;
		if (command == "quit" && words.Length == 1)
			return false;
		else if (command == "click" && words.Length == 2)
			Click (words [1]);
		else if (command == "key" && words.Length == 2 && Enum.TryParse (words [1], out key) && key != KeyCode.None)
		{
			PlayerLoop.keyDown = key;
			PlayerLoop.Frame (null);
		}
		else if (command == "frames" && words.Length == 2 && int.TryParse (words [1], out count) && count > 0)
		{
			for (int i = 0; i < count && !PlayerLoop.quit; i++)
				PlayerLoop.Frame (null);
		}
		else if ((command == "trigger" || command == "collide") && words.Length == 3)
			Hit (command == "trigger", words [1], words [2]);
		else if (command == "set" && words.Length == 4)
			Set (words [1], words [2], words [3]);
		else if (command == "load" && words.Length == 2 && int.TryParse (words [1], out count) && count >= 0 && count <= 2)
			PlayerLoop.Load (count);
		else if (command == "show" && words.Length == 1)
			Show ();
		else
			Console.WriteLine ("unknown command: " + line);
		// An unknown command returns this too, so a bad line never stops the loop.
		return !PlayerLoop.quit;
	}

	/// <summary>
	/// A UI button: calls the public method of that name on the scene's scripts, within a frame.
	/// </summary>
	static void Click (string button)
	{
		// DeclaredOnly and Type.EmptyTypes limit the match to a public parameterless method
		// declared by the script's own class. Where several scripts have one, the first in scene
		// order wins.
		MonoBehaviour script = PlayerLoop.Scripts ().Find (found => found.GetType ().GetMethod (button, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes) != null);
		if (script == null)
			Console.WriteLine ("unknown button: " + button);
		else
			PlayerLoop.Frame (() => PlayerLoop.Send (script, button));
	}

	/// <summary>
	/// The object's scripts get OnTriggerEnter or OnCollisionEnter from the other, within a frame.
	/// </summary>
	static void Hit (bool trigger, string name, string otherName)
	{
		GameObject gameObject = Find (name);
		GameObject other = Find (otherName);
		Collider collider = other == null ? null : other.GetComponent<Collider> ();
		// The hit object itself may be inactive; Scripts skips inactive objects, so its scripts
		// then get nothing.
		if (gameObject == null || other == null)
			Console.WriteLine ("unknown object: " + (gameObject == null ? name : otherName));
		else if (!other.activeSelf)
			Console.WriteLine (otherName + " is inactive");
		else if (collider == null)
			Console.WriteLine (otherName + " has no collider");
		else
		{
			Collision collision = new Collision ();
			collision.gameObject = other;
			PlayerLoop.Frame (() =>
			{
				// Every enabled script on the hit object gets the message, and Send skips those
				// without the method.
				foreach (MonoBehaviour script in PlayerLoop.Scripts ().FindAll (found => found.gameObject == gameObject))
				{
					if (trigger)
						PlayerLoop.Send (script, "OnTriggerEnter", collider);
					else
						PlayerLoop.Send (script, "OnCollisionEnter", collision);
				}
			});
		}
	}

	/// <summary>
	/// Sets a script's public field, as the inspector does.
	/// </summary>
	static void Set (string name, string field, string text)
	{
		GameObject gameObject = Find (name);
		MonoBehaviour script = gameObject == null ? null : PlayerLoop.Scripts ().Find (found => found.gameObject == gameObject && found.GetType ().GetField (field) != null);
		if (script == null)
		{
			Console.WriteLine ("unknown object or field: " + name + " " + field);
			return;
		}
		FieldInfo info = script.GetType ().GetField (field);
		try
		{
			// The invariant culture makes "0.5" read with a point on any machine, and "true" fills
			// a bool. Text that does not convert, or a field type that ChangeType cannot make,
			// throws and is reported below.
			info.SetValue (script, Convert.ChangeType (text, info.FieldType, CultureInfo.InvariantCulture));
		}
		catch (Exception)
		{
			Console.WriteLine ("not a value for " + field + ": " + text);
		}
	}

	static void Show ()
	{
		foreach (GameObject gameObject in PlayerLoop.objects)
		{
			string line = gameObject.name + (gameObject.activeSelf ? " on" : " off");
			RCCCarControllerV2 controller = gameObject.GetComponent<RCCCarControllerV2> ();
			RCCCarCamera camera = gameObject.GetComponent<RCCCarCamera> ();
			Slider slider = gameObject.GetComponent<Slider> ();
			if (controller != null)
				line += controller.enabled ? ", controller enabled" : ", controller disabled";
			if (camera != null)
				line += ", playerCar " + camera.playerCar.gameObject.name;
			if (slider != null)
				line += ", value " + slider.value.ToString (CultureInfo.InvariantCulture);
			if (gameObject.GetComponent<AnimatioScript> () != null || gameObject.GetComponent<AnimatioScript22> () != null)
				line += ", z " + gameObject.transform.eulerAngles.z.ToString ("0.##", CultureInfo.InvariantCulture);
			Console.WriteLine (line);
		}
		Console.WriteLine ("timeScale " + Time.timeScale.ToString (CultureInfo.InvariantCulture) + ", audio " + (AudioListener.pause ? "paused" : "on") + ", LevelSelected " + MainMenu.LevelSelected);
		string saved = "saved:";
		for (int i = 1; i <= 12; i++)
			saved += " level" + i + "=" + PlayerPrefs.GetInt ("level" + i);
		Console.WriteLine (saved);
	}
}
