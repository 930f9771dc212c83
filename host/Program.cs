using System;
using UnityEngine;

/// <summary>The start: boots the game in Menu and reads one command a line until quit or end of input.</summary>
public static class Program
{
	public static void Main ()
	{
		Game.Boot ();
		Console.WriteLine ("Scene " + Engine.Scene_Name + ". Commands: click NAME, hold NAME, release NAME, wait SECONDS, show, quit");
		string line;
		while ((line = Console.ReadLine ()) != null && Game.Command (line)) {
		}
		Engine.Quit ();
	}
}
