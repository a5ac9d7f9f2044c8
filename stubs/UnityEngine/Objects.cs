/*
 * Plain stand-in of the Unity 4 engine, which can't run here: its objects, components, messages and
 * frame loop, with only the members that the game's scripts call. Beyond Unity's API it has only
 * PlayerLoop.RunFrame, which plays the engine's part of one frame for a host part.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;

		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }
		// As in Unity, a destroyed object is equal to null.
		public static bool operator == (Object x, Object y) { return ReferenceEquals (x, y) || !x && !y; }
		public static bool operator != (Object x, Object y) { return !(x == y); }
		public override bool Equals (object o) { return ReferenceEquals (this, o); }
		public override int GetHashCode () { return base.GetHashCode (); }

		/// <summary>
		/// Destroys at once and sends no OnDestroy; Unity finishes destruction after the current
		/// Update loop and calls OnDestroy.
		/// </summary>
		public static void Destroy (Object obj) {
			GameObject g = obj as GameObject;
			if (g) g.Destroy ();
			else obj.destroyed = true;
		}

		public static void DontDestroyOnLoad (Object target) { ((GameObject) target).keep = true; }
	}

	public sealed class GameObject : Object {
		internal static readonly List<GameObject> all = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		internal bool keep;
		public string name;
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		internal bool kept { get { return transform.parent == null ? keep : transform.parent.gameObject.kept; } }
		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }

		/// <summary>
		/// The behaviour is not woken here, so its Awake waits for the next RunFrame; Unity calls
		/// Awake inside AddComponent on an active object.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		public static GameObject Find (string name) { return all.FirstOrDefault (g => g.name == name && g.activeInHierarchy); }

		/// <summary>
		/// Inactive objects also get the message, and a missing method is passed over in silence;
		/// Unity sends nothing to inactive objects and by default logs an error when there is no
		/// receiver.
		/// </summary>
		public void SendMessage (string methodName) {
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToArray ()) b.Call (methodName);
		}

		/// <summary>
		/// Activation calls nothing, so Awake and Start come with the next RunFrame and there is no
		/// OnEnable; Unity calls Awake and OnEnable during SetActive(true).
		/// </summary>
		public void SetActive (bool value) {
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was && !value) Disable ();
		}

		void Disable () {
			// Goes to every woken behaviour, even a disabled one; Unity calls OnDisable only on
			// enabled ones.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToArray ()) if (b.awake) b.Call ("OnDisable");
			foreach (Transform c in transform.children.ToArray ()) if (c.gameObject.activeSelf) c.gameObject.Disable ();
		}

		internal void Destroy () {
			if (activeInHierarchy) Disable ();
			if (transform.parent) transform.parent.children.Remove (transform);
			Remove ();
		}

		void Remove () {
			foreach (Transform c in transform.children) c.gameObject.Remove ();
			destroyed = true;
			foreach (Component c in components) c.destroyed = true;
			all.Remove (this);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Camera camera { get { return gameObject.camera; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	// A position is the parent's position plus localPosition: there is no rotation, and scale moves nothing.
	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
				position = world;
			}
		}

		public Transform GetChild (int index) { return children [index]; }
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awake, started;

		public void StartCoroutine (IEnumerator routine) { PlayerLoop.Resume (this, routine); }

		// Messages are called by name, public or private, as Unity does; a behaviour without one is passed over.
		internal void Call (string method) {
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null) m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class PlayerLoop {
		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float due;
		}

		static readonly List<Routine> routines = new List<Routine> ();

		internal static void Resume (MonoBehaviour owner, IEnumerator steps) {
			if (!steps.MoveNext ()) return;
			WaitForSeconds wait = steps.Current as WaitForSeconds;
			routines.Add (new Routine { owner = owner, steps = steps, due = Time.time + (wait == null ? 0 : wait.seconds) });
		}

		// One frame as Unity runs it: Awake, Start, Update, the coroutines that are due, OnGUI; then time moves on.
		public static void RunFrame () {
			foreach (MonoBehaviour b in Behaviours ()) if (b && !b.awake && b.gameObject.activeInHierarchy) { b.awake = true; b.Call ("Awake"); }
			foreach (MonoBehaviour b in Behaviours ()) if (b.awake && !b.started && Runs (b)) { b.started = true; b.Call ("Start"); }
			foreach (MonoBehaviour b in Behaviours ()) if (b.started && Runs (b)) b.Call ("Update");
			foreach (Routine r in routines.ToArray ()) {
				if (r.owner && Time.time < r.due) continue;
				routines.Remove (r);
				if (r.owner) Resume (r.owner, r.steps);
			}
			GUI.labels.Clear ();
			foreach (MonoBehaviour b in Behaviours ()) if (b.started && Runs (b)) b.Call ("OnGUI");
			Time.time += Time.deltaTime;
		}

		static MonoBehaviour[] Behaviours () { return GameObject.all.SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToArray (); }

		static bool Runs (MonoBehaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }
	}
}
