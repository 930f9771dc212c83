using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// The host's part of the engine: starts the game, turns typed commands into taps, and holds the
/// helpers the scene builders use to make objects, as a scene file and its Inspector values would.
/// </summary>
public static class Game
{
	static readonly Dictionary<Button, Action[]> holds = new Dictionary<Button, Action[]> ();

	/// <summary>Starts the program: registers the assets and scenes, loads Menu and runs its first frame.</summary>
	public static void Boot ()
	{
		Engine.Reset ();
		holds.Clear ();
		Clips.Register ();
		Scenes.Register ();
		Engine.Load (0);
		Engine.Frame ();
	}

	/// <summary>Carries out one typed command; false once the player quits.</summary>
	public static bool Command (string line)
	{
		string[] parts = line.Trim ().Split (' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (parts.Length == 0)
			return true;
		string argument = parts.Length > 1 ? parts[1].Trim () : "";
		try {
			switch (parts[0]) {
			case "click":
				Click (argument);
				break;
			case "hold":
				Hold (argument, 0);
				break;
			case "release":
				Hold (argument, 1);
				break;
			case "wait":
				Engine.Run (float.Parse (argument, CultureInfo.InvariantCulture));
				break;
			case "show":
				Console.Write (Show ());
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine ("Unknown command '" + parts[0] + "': click NAME, hold NAME, release NAME, wait SECONDS, show, quit");
				break;
			}
			Engine.Settle ();
		}
		catch (Exception e) {
			Console.WriteLine ("Error: " + e.Message);
		}
		return true;
	}

	/// <summary>Taps the first button of that name that can be tapped; else says it cannot.</summary>
	public static bool Click (string button_Name)
	{
		Button button = Tappable (button_Name);
		if (button == null)
			return false;
		button.onClick.Invoke ();
		return true;
	}

	static void Hold (string button_Name, int phase)
	{
		Button button = Tappable (button_Name);
		if (button != null && holds.TryGetValue (button, out Action[] calls))
			calls[phase] ();
	}

	static Button Tappable (string button_Name)
	{
		foreach (GameObject go in Engine.Scene_Objects ()) {
			Button button = go.GetComponent<Button> ();
			if (go.name == button_Name && button != null && button.enabled && Visible (go))
				return button;
		}
		Console.WriteLine (button_Name + " cannot be tapped");
		return null;
	}

	/// <summary>Active, and no canvas above it (or on it) is disabled.</summary>
	static bool Visible (GameObject go)
	{
		if (!go.activeInHierarchy)
			return false;
		for (Transform t = go.transform; t != null; t = t.parent) {
			Canvas canvas = t.gameObject.GetComponent<Canvas> ();
			if (canvas != null && !canvas.enabled)
				return false;
		}
		return true;
	}

	/// <summary>The scene, its enabled canvases, the buttons that can be tapped, and each visible text and slider.</summary>
	public static string Show ()
	{
		StringBuilder canvases = new StringBuilder (), buttons = new StringBuilder (), values = new StringBuilder ();
		foreach (GameObject go in Engine.Scene_Objects ()) {
			Canvas canvas = go.GetComponent<Canvas> ();
			if (canvas != null && canvas.enabled && go.activeInHierarchy)
				canvases.Append (" " + go.name);
			if (!Visible (go))
				continue;
			Button button = go.GetComponent<Button> ();
			if (button != null && button.enabled)
				buttons.Append (" " + go.name);
			Text text = go.GetComponent<Text> ();
			if (text != null && text.enabled)
				values.AppendLine ("  " + go.name + ": " + text.text);
			Slider slider = go.GetComponent<Slider> ();
			if (slider != null && slider.enabled)
				values.AppendLine ("  " + go.name + ": " + slider.value.ToString (CultureInfo.InvariantCulture) + " / " + slider.maxValue.ToString (CultureInfo.InvariantCulture));
		}
		return "scene: " + Engine.Scene_Name + "\ncanvases:" + canvases + "\nbuttons:" + buttons + "\n" + values;
	}

	//-------------------------------- lookups for the tests
	public static GameObject Find (string object_Name)
	{
		foreach (GameObject go in Engine.Scene_Objects ())
			if (go.name == object_Name)
				return go;
		return null;
	}

	public static T Find<T> (string object_Name)
	{
		GameObject go = Find (object_Name);
		return go == null ? default (T) : go.GetComponent<T> ();
	}

	//-------------------------------- helpers for the scene builders
	public static GameObject Make (string object_Name, Transform parent = null, string tag = null)
	{
		GameObject go = new GameObject (object_Name);
		if (parent != null)
			go.transform.SetParent (parent);
		if (tag != null)
			go.tag = tag;
		return go;
	}

	public static Canvas Canvas (string canvas_Name, bool enabled)
	{
		Canvas canvas = Make (canvas_Name).AddComponent<Canvas> ();
		canvas.enabled = enabled;
		return canvas;
	}

	/// <summary>A button with its image; a tap calls each of the calls in turn.</summary>
	public static Button Button (string button_Name, Component parent, params Action[] calls)
	{
		GameObject go = Make (button_Name, parent == null ? null : parent.transform);
		go.AddComponent<Image> ();
		Button button = go.AddComponent<Button> ();
		foreach (Action call in calls)
			button.onClick.AddListener (call);
		return button;
	}

	/// <summary>A move button: hold calls down, release calls up.</summary>
	public static Button Hold_Button (string button_Name, Component parent, Action down, Action up)
	{
		Button button = Button (button_Name, parent);
		holds[button] = new Action[] { down, up };
		return button;
	}

	public static T Add<T> (string object_Name, Component parent = null, string tag = null) where T : Component, new()
	{
		return Make (object_Name, parent == null ? null : parent.transform, tag).AddComponent<T> ();
	}

	public static GameObject Hidden (string object_Name, Component parent = null)
	{
		GameObject go = Make (object_Name, parent == null ? null : parent.transform);
		go.SetActive (false);
		return go;
	}

	public static Collider2D Box (GameObject go, float x, float y, float width, float height)
	{
		Collider2D box = go.AddComponent<Collider2D> ();
		box.offset = new Vector2 (x, y);
		box.size = new Vector2 (width, height);
		return box;
	}

	/// <summary>
	/// Fills a script's unset public fields of UI and art types with blank named objects, as the
	/// Inspector holds them; arrays get the lengths given as "field", length pairs. Components are
	/// made under parent.
	/// </summary>
	public static void Fill (MonoBehaviour script, Component parent, params object[] array_Lengths)
	{
		Dictionary<string, int> lengths = new Dictionary<string, int> ();
		for (int i = 0; i + 1 < array_Lengths.Length; i += 2)
			lengths[(string)array_Lengths[i]] = (int)array_Lengths[i + 1];
		foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
			if (field.GetValue (script) != null)
				continue;
			Type type = field.FieldType;
			if (type.IsArray && lengths.TryGetValue (field.Name, out int length)) {
				Array array = Array.CreateInstance (type.GetElementType (), length);
				for (int i = 0; i < length; i++)
					array.SetValue (Blank (type.GetElementType (), field.Name + "_" + i, parent), i);
				field.SetValue (script, array);
			}
			else if (!type.IsArray) {
				object blank = Blank (type, field.Name, parent);
				if (blank != null)
					field.SetValue (script, blank);
			}
		}
	}

	static object Blank (Type type, string blank_Name, Component parent)
	{
		if (type == typeof (Sprite) || type == typeof (AudioClip) || type == typeof (AudioMixerSnapshot)) {
			UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance (type);
			art.name = blank_Name;
			return art;
		}
		if (type == typeof (Text) || type == typeof (Image) || type == typeof (Slider) || type == typeof (SpriteRenderer)
			|| type == typeof (ParticleSystem) || type == typeof (Animator) || type == typeof (Canvas)) {
			GameObject go = Make (blank_Name, parent == null ? null : parent.transform);
			MethodInfo add = typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (type);
			return add.Invoke (go, null);
		}
		return null;
	}

	/// <summary>Blank named art.</summary>
	public static Sprite Sprite (string sprite_Name)
	{
		return new Sprite { name = sprite_Name };
	}
}
