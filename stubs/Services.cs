// Stand-in for the Unity engine's services (UnityEngine): saved values, loaded assets, the log and
// opening addresses. Written from what the scripts in src/ and the host in host/ call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Whole-number values saved as "KEY=value" lines in a plain text file: the path in the
	/// environment variable PLAYERPREFS_FILE, else ~/.game_saves/playerprefs.txt.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;

		public static string Path
		{
			get {
				string path = Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE");
				if (!string.IsNullOrEmpty (path))
					return path;
				return System.IO.Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.UserProfile), ".game_saves", "playerprefs.txt");
			}
		}

		static Dictionary<string, int> Values
		{
			get {
				if (values != null)
					return values;
				values = new Dictionary<string, int> ();
				if (File.Exists (Path)) {
					foreach (string line in File.ReadAllLines (Path)) {
						int split = line.IndexOf ('=');
						if (split > 0 && int.TryParse (line.Substring (split + 1), out int value))
							values[line.Substring (0, split)] = value;
					}
				}
				return values;
			}
		}

		/// <summary>A missing key reads 0.</summary>
		public static int GetInt (string key)
		{
			return Values.TryGetValue (key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			Values[key] = value;
		}

		public static void Save ()
		{
			string folder = System.IO.Path.GetDirectoryName (Path);
			if (!string.IsNullOrEmpty (folder))
				Directory.CreateDirectory (folder);
			File.WriteAllLines (Path, Values.OrderBy (v => v.Key, StringComparer.Ordinal).Select (v => v.Key + "=" + v.Value));
		}

		/// <summary>Forgets what was read, so the next read comes from the file again (a new start).</summary>
		internal static void Reload ()
		{
			values = null;
		}
	}

	/// <summary>Assets by path: what the host registered, else null.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object> ();

		public static Object Load (string path)
		{
			return assets.TryGetValue (path, out Object asset) ? asset : null;
		}

		public static void Register (string path, Object asset)
		{
			assets[path] = asset;
		}

		internal static void Clear ()
		{
			assets.Clear ();
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Application
	{
		/// <summary>No network here: the address is printed.</summary>
		public static void OpenURL (string url)
		{
			Console.WriteLine ("Open URL: " + url);
		}
	}
}
