using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test begins with a fresh launch and plays through the host's commands, reading what the
/// game prints.
/// </summary>
public abstract class GameTest
{
	StringWriter console = new StringWriter ();

	protected GameTest ()
	{
		Console.SetOut (console);
		Host.Launch ();
	}

	protected string Run (params string[] commands)
	{
		console.GetStringBuilder ().Clear ();
		foreach (string command in commands)
			Host.Run (command);
		return console.ToString ();
	}

	protected static bool On (string name)
	{
		return Host.Find (name).activeSelf;
	}

	protected static T Get<T> (string name) where T : class
	{
		return Host.Find (name).GetComponent<T> ();
	}

	protected string FinishLevelThree ()
	{
		return Run ("click Play", "click LevelThree", "frames 1", "collide car1 cube0", "collide car1 cube", "collide car1 cub1");
	}
}
