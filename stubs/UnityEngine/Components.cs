/*
 * Plain stand-in of the Unity 4 engine, which can't run here: the components that the game's scripts
 * use. Nothing is drawn or heard; each keeps the state that Unity would show (enabled, sprite,
 * colour, animator parameters, whether a sound plays) for the scripts and the host part to read.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class Renderer : Component {
		public bool enabled { get; set; } = true;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> parameters = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) { parameters [name] = value; }
		public void SetTrigger (string name) { parameters [name] = true; }

		public bool GetBool (string name) {
			bool value;
			return parameters.TryGetValue (name, out value) && value;
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public abstract class Collider2D : Behaviour {
		public abstract Bounds bounds { get; }
	}

	// Its bounds are the box around the object's position, scaled by localScale, flat at z 0.
	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1, 1);

		public override Bounds bounds {
			get {
				Vector3 p = transform.position, s = transform.localScale;
				return new Bounds (new Vector3 (p.x, p.y, 0), new Vector3 (size.x * s.x, size.y * s.y, 0));
			}
		}
	}

	public static class Physics2D {
		// The enabled collider of an active object on the mask's layers whose bounds hold the point; the lowest z wins.
		public static Collider2D OverlapPoint (Vector2 point, int layerMask = -1) {
			Collider2D hit = null;
			foreach (GameObject g in GameObject.all) {
				Collider2D c = g.collider2D;
				if (c == null || !c.enabled || !g.activeInHierarchy || (layerMask & 1 << g.layer) == 0 || !c.bounds.Contains (point)) continue;
				if (hit == null || g.transform.position.z < hit.transform.position.z) hit = c;
			}
			return hit;
		}
	}

	// An orthographic camera: the screen's centre is the camera's position, and its height spans 2 × orthographicSize.
	public class Camera : Behaviour {
		float? aspectSet;
		public float orthographicSize = 5;
		public Rect rect = new Rect (0, 0, 1, 1);

		public static Camera main {
			get { return GameObject.all.Where (g => g.tag == "MainCamera").Select (g => g.camera).FirstOrDefault (c => c != null && c.enabled); }
		}

		public float aspect {
			get { return aspectSet ?? (float) Screen.width / Screen.height; }
			set { aspectSet = value; }
		}

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 p = transform.position;
			return new Vector3 (p.x + (position.x - Screen.width / 2f) * unit, p.y + (position.y - Screen.height / 2f) * unit, p.z + position.z);
		}
	}
}
