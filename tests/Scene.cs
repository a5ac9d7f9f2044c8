// The tests' host part: each test starts a fresh scene with Unity's default main camera at the origin
// (128 screen pixels a unit), builds objects as a scene would, and feeds touches a frame at a time.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Scene {
	protected Scene () { NewScene (); }

	protected static void NewScene () {
		Application.LoadLevel (0);
		Input.SetTouches ();
		Screen.width = 720;
		Screen.height = 1280;
		Time.deltaTime = 0.02f;
		AppController.count = 0;
		AppController.isMusic = true;
		AppController.isSound = false;
		new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<Camera> ();
	}

	// An object with a 1 by 1 BoxCollider2D and a SpriteRenderer at (x, y).
	protected static GameObject Obj (float x = 0, float y = 6, bool active = true) {
		GameObject g = new GameObject ("object");
		g.transform.position = new Vector3 (x, y, 0);
		g.AddComponent<BoxCollider2D> ();
		g.AddComponent<SpriteRenderer> ();
		g.SetActive (active);
		return g;
	}

	protected static GameObject Mark () { return Obj (active: false); }

	protected static void Frames (int n = 1) {
		while (n-- > 0) PlayerLoop.RunFrame ();
	}

	protected static void Touch (TouchPhase phase, Vector3 at, int frames = 1) {
		Input.SetTouches (new Touch { phase = phase, position = new Vector2 (at.x * 128 + 360, at.y * 128 + 640) });
		Frames (frames);
	}

	protected static void Touch (TouchPhase phase, GameObject at, int frames = 1) { Touch (phase, at.transform.position, frames); }

	// A finger put down on the tool, held on each stop for the given frames, and lifted at the last.
	protected static void Drag (GameObject tool, int hold, params GameObject[] stops) {
		GameObject last = tool;
		Touch (TouchPhase.Began, tool);
		foreach (GameObject stop in stops) Touch (TouchPhase.Moved, last = stop, hold);
		Touch (TouchPhase.Ended, last);
		Input.SetTouches ();
	}

	protected static void Tap (GameObject g) { Drag (g, 0); }
}
