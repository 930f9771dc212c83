// Stand-in for the Unity engine (UnityEngine): objects, components, transforms and behaviours.
// Written from what the scripts in src/ and the host in host/ call; not the engine maker's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int next_Id;
		[NonSerialized] internal int id = ++next_Id;
		public string name;

		/// <summary>
		/// Clones a game object with its children and components, points references that lay inside
		/// the original at the clone's parts, puts the clone in the scene and calls Awake.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = Engine.Clone ((GameObject)original);
			clone.transform.position = position;
			Engine.Add_Root (clone);
			return clone;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active_Self = true;
		[NonSerialized] internal List<Component> components = new List<Component> ();
		[NonSerialized] Transform own_Transform;

		public GameObject (string name)
		{
			this.name = name;
			own_Transform = new Transform ();
			own_Transform.game_Object = this;
			components.Add (own_Transform);
			Engine.On_Created (this);
		}

		public Transform transform { get { return own_Transform; } }

		public bool activeSelf { get { return active_Self; } }

		public bool activeInHierarchy
		{
			get { return active_Self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			bool was_Active = activeInHierarchy;
			active_Self = value;
			if (!was_Active && activeInHierarchy)
				Engine.Awake_Tree (this);
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return default (T);
		}

		/// <summary>Searches this object, then its active children, depth first.</summary>
		public T GetComponentInChildren<T> ()
		{
			T found = GetComponent<T> ();
			if (found != null)
				return found;
			foreach (Transform child in transform.children) {
				if (!child.gameObject.activeInHierarchy)
					continue;
				found = child.gameObject.GetComponentInChildren<T> ();
				if (found != null)
					return found;
			}
			return default (T);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.game_Object = this;
			components.Add (c);
			if (activeInHierarchy)
				Engine.Awake_Tree (this);
			return c;
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.Find_Tag (tag);
		}

		/// <summary>Calls the method of that name, public or private, on every script of this object.</summary>
		public void SendMessage (string methodName)
		{
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour script)
					Engine.Call (script, methodName);
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject game_Object;

		public GameObject gameObject { get { return game_Object; } }
		public Transform transform { get { return game_Object.transform; } }
		public string tag { get { return game_Object.tag; } set { game_Object.tag = value; } }

		public T GetComponent<T> () { return game_Object.GetComponent<T> (); }
		public T GetComponentInChildren<T> () { return game_Object.GetComponentInChildren<T> (); }
	}

	public class Behaviour : Component
	{
		bool is_Enabled = true;
		public bool enabled { get { return is_Enabled; } set { is_Enabled = value; } }
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken, started;
		[NonSerialized] internal List<IEnumerator> coroutines = new List<IEnumerator> ();
		[NonSerialized] internal List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>> ();

		/// <summary>Runs the routine up to its first yield now, then one step a frame.</summary>
		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				coroutines.Add (routine);
		}

		/// <summary>Calls the method of that name after the delay, in scaled seconds.</summary>
		public void Invoke (string methodName, float time)
		{
			invokes.Add (new KeyValuePair<string, float> (methodName, time));
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	/// <summary>
	/// Position, scale and place in the hierarchy. A child's world position follows its parent's
	/// position and the sign of its parent's scale, so a hit box in front stays in front.
	/// </summary>
	public class Transform : Component
	{
		Vector3 local_Position;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
		[NonSerialized] Transform parent_Transform;
		[NonSerialized] internal List<Transform> children = new List<Transform> ();

		public Transform parent { get { return parent_Transform; } }

		public Vector3 localPosition { get { return local_Position; } set { local_Position = value; } }

		public Vector3 position
		{
			get {
				if (parent_Transform == null)
					return local_Position;
				Vector3 sign = parent_Transform.World_Sign ();
				Vector3 origin = parent_Transform.position;
				return new Vector3 (origin.x + local_Position.x * sign.x, origin.y + local_Position.y * sign.y, origin.z + local_Position.z);
			}
			set {
				if (parent_Transform == null) {
					local_Position = value;
					return;
				}
				Vector3 sign = parent_Transform.World_Sign ();
				Vector3 origin = parent_Transform.position;
				local_Position = new Vector3 ((value.x - origin.x) * sign.x, (value.y - origin.y) * sign.y, value.z - origin.z);
			}
		}

		public void SetParent (Transform new_Parent)
		{
			if (parent_Transform != null)
				parent_Transform.children.Remove (this);
			Engine.Remove_Root (gameObject);
			parent_Transform = new_Parent;
			new_Parent.children.Add (this);
		}

		internal Vector3 World_Sign ()
		{
			Vector3 sign = new Vector3 (localScale.x < 0f ? -1f : 1f, localScale.y < 0f ? -1f : 1f, 1f);
			if (parent_Transform == null)
				return sign;
			Vector3 up = parent_Transform.World_Sign ();
			return new Vector3 (sign.x * up.x, sign.y * up.y, 1f);
		}

		internal Transform Root ()
		{
			return parent_Transform == null ? this : parent_Transform.Root ();
		}

		/// <summary>Finds a descendant by name, at any depth.</summary>
		internal Transform Find_Deep (string child_Name)
		{
			foreach (Transform child in children) {
				if (child.gameObject.name == child_Name)
					return child;
				Transform found = child.Find_Deep (child_Name);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
