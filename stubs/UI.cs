// Stand-in for the Unity engine's user interface (UnityEngine.UI): texts, images, sliders and buttons
// keep what the scripts set, with the engine's clamps. Written from what the scripts in src/ and the
// host in host/ call.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		float fill = 1f;

		/// <summary>Clamped to 0..1; starts full.</summary>
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp (value, 0f, 1f); } }
	}

	public class Slider : Behaviour
	{
		float max_Value = 1f;
		float current;

		public float maxValue { get { return max_Value; } set { max_Value = value; this.value = current; } }

		/// <summary>Clamped to 0..maxValue.</summary>
		public float value { get { return current; } set { current = Mathf.Clamp (value, 0f, max_Value); } }
	}

	public class Button : Behaviour
	{
		public class ButtonClickedEvent
		{
			readonly List<Action> listeners = new List<Action> ();

			public void AddListener (Action call) { listeners.Add (call); }

			public void Invoke ()
			{
				foreach (Action call in listeners.ToArray ())
					call ();
			}
		}

		public ButtonClickedEvent onClick = new ButtonClickedEvent ();
	}
}
