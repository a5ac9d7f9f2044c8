/*
 * Checks the start-up scripts against time, the screen, audio state and GUI labels: the splash
 * delay, background music kept across loads, muting, screen set-up, layout scaling, sound effects,
 * the timer label, the idle hint and the magnifier camera. Each frame lasts 0.02 s unless a test
 * changes Time.deltaTime. Time.time is never reset between tests, so any delay is checked over the
 * frames that a test itself runs.
 */
using UnityEngine;
using Xunit;

public class StartTests : Scene {
	[Fact]
	public void Splash_LoadsScene1After5Seconds () {
		new GameObject ("splash").AddComponent<LoadLevel> ();
		// 245 frames of 0.02 s come to 4.9 s, short of the 5 s splash. Ten more pass 5 s and leave
		// room for float rounding.
		Frames (245);
		Assert.Equal (0, Application.loadedLevel);
		Frames (10);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void BackgroundMusic_LoopsAcrossLoadsOnceUntilAudioDestroysIt () {
		// AudioBegin is static, so it is cleared here, otherwise a value left by an earlier test
		// could keep the music from starting.
		SoundInit.AudioBegin = false;
		GameObject music = new GameObject ("GamePlayM");
		AudioClip clip = new AudioClip ();
		music.AddComponent<SoundInit> ().SoundClip = clip;
		Frames ();
		// The music object should survive the load and play looped, with its clip and a volume of
		// 0.8.
		Application.LoadLevel (1);
		AudioSource source = music.audio;
		Assert.True (source.isPlaying && source.loop);
		Assert.Same (clip, source.clip);
		Assert.Equal (0.8f, source.volume);
		GameObject second = new GameObject ("second");
		second.AddComponent<SoundInit> ();
		// A second SoundInit should add no AudioSource. Audio should destroy the music object,
		// which Assert.False sees through the implicit bool, and should clear AudioBegin.
		new GameObject ("menu").AddComponent<Audio> ();
		Frames ();
		Assert.Null (second.audio);
		Assert.False (music);
		Assert.False (SoundInit.AudioBegin);
	}

	[Fact]
	public void MusicOff_NeitherMusicNorSoundEffectsPlay () {
		// With music off, neither SoundInit nor the static playClip should start the object's own
		// source.
		AppController.isMusic = false;
		SoundInit.AudioBegin = false;
		GameObject g = new GameObject ("music");
		AudioSource effects = g.AddComponent<AudioSource> ();
		g.AddComponent<SoundInit> ();
		g.AddComponent<soundHandLer> ().sound = new[] { new AudioClip () };
		Frames ();
		soundHandLer.playClip (0);
		Assert.Same (effects, g.audio);
		Assert.False (effects.isPlaying);
		Assert.False (SoundInit.AudioBegin);
	}

	[Fact]
	public void ScreenSetUp_NeverSleepsAndSetsAspect () {
		Camera.main.gameObject.AddComponent<multiRez> ();
		// One frame runs multiRez's Start. 0.5625 is 720 / 1280, the screen size that NewScene
		// sets.
		Frames ();
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal (0.5625f, Camera.main.aspect);
	}

	[Fact]
	public void LayoutScaling_ConvertsBetweenReferenceAndScreen () {
		// On a 1080 by 1920 screen the factor is 1.5 against 720 by 1280: 360 becomes 540, 640
		// becomes 960, and the R methods convert back.
		Screen.width = 1080;
		Screen.height = 1920;
		Assert.Equal (540f, AppController.getMWidth (360));
		Assert.Equal (960f, AppController.getMHeight (640));
		Assert.Equal (360f, AppController.getRWidth (540));
		Assert.Equal (640f, AppController.getRHeight (960));
	}

	[Fact]
	public void SoundEffects_PlayClipLoopsUnlessToldAndStops () {
		GameObject g = new GameObject ("sounds");
		AudioSource source = g.AddComponent<AudioSource> ();
		AudioClip[] clips = { new AudioClip (), new AudioClip () };
		g.AddComponent<soundHandLer> ().sound = clips;
		// The frame runs the handler's Awake and Start before the static calls use it. playClip
		// should loop unless passed false, and stopSound should stop the source.
		Frames ();
		soundHandLer.playClip (1);
		Assert.True (source.isPlaying && source.loop);
		Assert.Same (clips [1], source.clip);
		soundHandLer.playClip (0, false);
		Assert.False (source.loop);
		Assert.Same (clips [0], source.clip);
		soundHandLer.stopSound ();
		Assert.False (source.isPlaying);
	}

	[Fact]
	public void Timer_DrawsMinutesAndSecondsScaledToScreen () {
		Screen.width = 1080;
		Screen.height = 1920;
		TimeDisplay t = new GameObject ("timer").AddComponent<TimeDisplay> ();
		t.bubbleStyle = new GUIStyle ();
		t.fontSize = 36;
		t.timerPosition = new Vector2 (72, 128);
		// One frame of 75.4 s gives 1 minute 15.4 s, shown as "01:15". The 1.5 screen factor moves
		// (72, 128) to (108, 192) and turns size 36 into 54. GUI.labels is cleared each frame
		// before OnGUI runs, so only this frame's label is found.
		Time.deltaTime = 75.4f;
		Frames ();
		Assert.Equal ((new Rect (108, 192, 0, 0), "01:15"), Assert.Single (GUI.labels));
		Assert.Equal (54, t.bubbleStyle.fontSize);
	}

	[Fact]
	public void IdleHint_ShowsAfter5SecondsUntilTouched () {
		GameObject arrow = Obj ();
		arrow.renderer.enabled = false;
		new GameObject ("hint").AddComponent<timecheck> ().arrow = arrow;
		// The hidden arrow should appear between 4.9 s and 5.1 s of no touch, and should hide
		// again when the screen is touched.
		Frames (245);
		Assert.False (arrow.renderer.enabled);
		Frames (10);
		Assert.True (arrow.renderer.enabled);
		Touch (TouchPhase.Began, arrow);
		Assert.False (arrow.renderer.enabled);
		Touch (TouchPhase.Ended, arrow);
		Input.SetTouches ();
		// After the touch is lifted, 245 more frames (4.9 s) should not show the arrow again, so
		// the idle time has to restart at the touch.
		Frames (245);
		Assert.False (arrow.renderer.enabled);
	}

	[Fact]
	public void Magnifier_FollowsItsPosition () {
		GameObject g = new GameObject ("zoom");
		Camera cam = g.AddComponent<Camera> ();
		g.AddComponent<CameraZoom> ();
		Frames ();
		// At the origin the rect is centred on the screen: 0.4155 + 0.169 / 2 = 0.5, and 0.46 +
		// 0.08 / 2 = 0.5.
		Assert.Equal (0.4155, cam.rect.x, 4);
		Assert.Equal (0.46, cam.rect.y, 4);
		Assert.Equal (0.169f, cam.rect.width);
		Assert.Equal (0.08f, cam.rect.height);
		// Moving to (3.6, -6.4) should shift the rect by +0.5 and -0.5, that is 3.6 / 7.2 and -6.4
		// / 12.8, giving x 0.9155 and y -0.04.
		g.transform.position = new Vector3 (3.6f, -6.4f, 0);
		Frames ();
		Assert.Equal (0.9155, cam.rect.x, 4);
		Assert.Equal (-0.04, cam.rect.y, 4);
	}
}
