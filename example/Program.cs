// The game's start, with this program in Unity's place: it builds two scenes as Unity would load them
// and runs their scripts frame by frame on the engine stand-in (stubs/UnityEngine). It sets only what
// a scene and a finger would; everything it prints was set by the scripts.
using System;
using System.Linq;
using UnityEngine;

static class Program {
	static void Main () {
		// The splash scene: screen set-up, background music, the sound pool and the 5 s splash.
		GameObject camera = new GameObject ("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera> ();
		camera.AddComponent<multiRez> ();
		GameObject music = new GameObject ("GamePlayM");
		music.AddComponent<SoundInit> ().SoundClip = new AudioClip ();
		new GameObject ("SoundPool").AddComponent<SoundPoolInit> ();
		new GameObject ("Splash").AddComponent<LoadLevel> ();
		while (Time.time < 6) PlayerLoop.RunFrame ();
		Console.WriteLine ("Splash: scene " + Application.loadedLevel + " loaded, music playing: " + music.audio.isPlaying + ", GamePlayM kept: " + (GameObject.Find ("GamePlayM") == music));

		// A treatment scene: the tissue wipes three sweat drops; the scene ends when all three are gone.
		new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<Camera> ();
		GameObject gamePlay = new GameObject ("GamePlay"), end = new GameObject ("GoToSelcScene");
		end.SetActive (false);
		GameObject tissue = Sprite ("Tissue", -1.5f, -3, gamePlay), smallMark = Sprite ("SmallCheckMark", 2, 4, null), bigMark = Sprite ("BigCheckMark", 0, 4, null);
		GameObject[] drops = { Sprite ("SweatDrop1", -1.5f, 0, gamePlay), Sprite ("SweatDrop2", 0, 1, gamePlay), Sprite ("SweatDrop3", 1.5f, 0, gamePlay) };
		foreach (GameObject drop in drops) drop.AddComponent<OnDisableFunc> ();
		smallMark.SetActive (false);
		bigMark.SetActive (false);
		DragTissue drag = tissue.AddComponent<DragTissue> ();
		drag.sweatdrop1 = drops [0];
		drag.sweatdrop2 = drops [1];
		drag.sweatdrop3 = drops [2];
		drag.arrow = Sprite ("Arrow", -1.5f, -1.8f, gamePlay);
		drag.smallCheckMark = smallMark;
		drag.bigCheckMark = bigMark;
		SceneFinished finish = new GameObject ("SceneFinished").AddComponent<SceneFinished> ();
		finish.counterValue = 3;
		finish.GamePlayEnd = gamePlay;
		finish.GoToSelcScene = end;
		PlayerLoop.RunFrame ();
		Vector3 finger = tissue.transform.position;
		Touch (TouchPhase.Began, finger);
		foreach (GameObject drop in drops) Touch (TouchPhase.Moved, finger = drop.transform.position);
		Touch (TouchPhase.Ended, finger);
		Input.SetTouches ();
		PlayerLoop.RunFrame ();
		Console.WriteLine ("Treatment: sweat drops left: " + drops.Count (d => d.activeSelf) + ", check marks shown: " + (smallMark.activeSelf && bigMark.activeSelf) + ", end object shown: " + end.activeSelf);
	}

	// A sprite with its 1 by 1 box collider, as the scene places it.
	static GameObject Sprite (string name, float x, float y, GameObject parent) {
		GameObject g = new GameObject (name);
		g.transform.position = new Vector3 (x, y, 0);
		if (parent != null) g.transform.parent = parent.transform;
		g.AddComponent<SpriteRenderer> ();
		g.AddComponent<BoxCollider2D> ();
		return g;
	}

	// A finger at a world point for one frame: the main camera, of orthographic size 5 at the origin, shows 128 pixels a unit.
	static void Touch (TouchPhase phase, Vector3 at) {
		Input.SetTouches (new Touch { phase = phase, position = new Vector2 (at.x * 128 + Screen.width / 2, at.y * 128 + Screen.height / 2) });
		PlayerLoop.RunFrame ();
	}
}
