using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one program-wide state, as the engine is: tests take turns.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts the game as the host does, on a save file of the test's own, and catches what it prints.</summary>
public abstract class Start : IDisposable
{
	protected readonly string save_File = Path.Combine (Path.GetTempPath (), "prefs_" + Guid.NewGuid ().ToString ("N") + ".txt");
	readonly StringWriter output = new StringWriter ();
	readonly TextWriter console = Console.Out;

	protected Start ()
	{
		Environment.SetEnvironmentVariable ("PLAYERPREFS_FILE", save_File);
		Console.SetOut (output);
		UnityEngine.Random.InitState (7);
	}

	public void Dispose ()
	{
		Console.SetOut (console);
		File.Delete (save_File);
	}

	protected string Printed { get { return output.ToString (); } }

	/// <summary>Writes a save file (after the first-start values) and starts the program on it.</summary>
	protected void Boot (params object[] saved)
	{
		if (saved.Length > 0) {
			Game.Boot ();
			for (int i = 0; i + 1 < saved.Length; i += 2)
				PlayerPrefs.SetInt ((string)saved[i], (int)saved[i + 1]);
			PlayerPrefs.Save ();
		}
		Game.Boot ();
	}

	protected Dictionary<string, int> Saved ()
	{
		return File.ReadAllLines (save_File).Select (l => l.Split ('=')).ToDictionary (p => p[0], p => int.Parse (p[1]));
	}

	protected static void Tap (string button_Name)
	{
		Assert.True (Game.Click (button_Name), button_Name + " could not be tapped");
		Engine.Settle ();
	}

	protected static void Wait (float seconds)
	{
		Engine.Run (seconds);
	}

	/// <summary>Runs frames until the condition holds; fails after the limit.</summary>
	protected static void Until (Func<bool> condition, float limit_Seconds = 20f)
	{
		for (int frame = 0; frame < limit_Seconds * 60f; frame++) {
			if (condition ())
				return;
			Engine.Frame ();
		}
		Assert.True (condition (), "not reached in " + limit_Seconds + " s");
	}

	protected static T Find<T> (string object_Name)
	{
		T found = Game.Find<T> (object_Name);
		Assert.NotNull (found);
		return found;
	}

	/// <summary>A private field of a script, read as the engine's Inspector would show it.</summary>
	protected static T Field<T> (object script, string field_Name)
	{
		return (T)script.GetType ().GetField (field_Name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue (script);
	}
}
