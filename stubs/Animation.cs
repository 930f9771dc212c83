// Stand-in for the Unity engine's animation (UnityEngine): an Animator plays the clips of its
// controller; a clip has a length and timed keys that call a method by name on the animator's object
// (as animation events do) or switch a child object on or off. Written from what the scripts in src/
// call and what the host's clip tables need.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AnimationEvent
	{
		public float time;
		/// <summary>The method called on the animator's object, or null for a switch.</summary>
		public string functionName;
		/// <summary>The child switched on or off, when functionName is null.</summary>
		public string child;
		public bool active;
	}

	public class AnimationClip : Object
	{
		public float length;
		public AnimationEvent[] events;

		public AnimationClip (string name, float length, params AnimationEvent[] events)
		{
			this.name = name;
			this.length = length;
			this.events = events.OrderBy (e => e.time).ToArray ();
		}
	}

	/// <summary>Named clips; the entry clip plays when the object starts, and a clip that ends goes back to the idle clip.</summary>
	public class RuntimeAnimatorController : Object
	{
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip> ();
		public readonly string entry, idle;

		public RuntimeAnimatorController (string name, string entry, string idle, params AnimationClip[] clip_List)
		{
			this.name = name;
			this.entry = entry;
			this.idle = idle;
			foreach (AnimationClip clip in clip_List)
				clips[clip.name] = clip;
		}

		public AnimationClip Clip (string clip_Name)
		{
			return clip_Name != null && clips.TryGetValue (clip_Name, out AnimationClip clip) ? clip : null;
		}
	}

	public class Animator : Behaviour
	{
		RuntimeAnimatorController controller;
		[NonSerialized] AnimationClip playing;
		[NonSerialized] float clip_Time;
		[NonSerialized] int next_Event;
		[NonSerialized] int plays;
		[NonSerialized] bool started;
		[NonSerialized] readonly HashSet<string> kept_Triggers = new HashSet<string> ();

		/// <summary>Set before the object starts, its entry clip plays then; set later, its idle clip plays at once.</summary>
		public RuntimeAnimatorController runtimeAnimatorController
		{
			get { return controller; }
			set {
				controller = value;
				if (started)
					Play (controller == null ? null : controller.Clip (controller.idle));
			}
		}

		/// <summary>The clip playing now, by name.</summary>
		public string Playing { get { return playing == null ? null : playing.name; } }

		/// <summary>Starts the clip of that name at once; a trigger with no clip is kept and does nothing.</summary>
		public void SetTrigger (string name)
		{
			AnimationClip clip = controller == null ? null : controller.Clip (name);
			if (clip == null) {
				kept_Triggers.Add (name);
				return;
			}
			Play (clip);
		}

		/// <summary>The host's clip tables have no transitions on parameters, so a bool changes no clip.</summary>
		public void SetBool (string name, bool value)
		{
		}

		void Play (AnimationClip clip)
		{
			playing = clip;
			clip_Time = 0f;
			next_Event = 0;
			plays++;
		}

		/// <summary>Advances the clip on scaled time and fires the keys it reaches.</summary>
		internal void Step (float delta_Time)
		{
			if (controller == null)
				return;
			if (!started) {
				started = true;
				Play (controller.Clip (controller.entry) ?? controller.Clip (controller.idle));
			}
			if (playing == null)
				return;
			clip_Time += delta_Time;
			int play = plays;
			while (playing != null && next_Event < playing.events.Length && playing.events[next_Event].time <= clip_Time) {
				AnimationEvent key = playing.events[next_Event++];
				if (key.functionName != null)
					gameObject.SendMessage (key.functionName);
				else {
					Transform child = transform.Find_Deep (key.child);
					if (child != null)
						child.gameObject.SetActive (key.active);
				}
				if (play != plays)
					return;
			}
			if (playing != null && clip_Time >= playing.length && playing.name != controller.idle)
				Play (controller.Clip (controller.idle));
		}
	}
}
