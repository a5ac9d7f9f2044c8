/*
 * Taps on level buttons, a dialog's close button and paired checklist sprites, and switched-off
 * scene objects, are checked against what each script should change: PlayerPrefs,
 * Application.loadedLevel, static AppController flags, Animator parameters, collider flags and the
 * Android bridge's list of calls. Each tap is a Began frame and an Ended frame at the object's
 * centre. PlayerPrefs, SoundPoolInit.activity and most static fields keep their values across
 * tests and between calls in one test, because NewScene resets only the count and the music and
 * sound flags.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ButtonTests : Scene {
	/// <summary>
	/// NewScene comes first, so when one test calls this twice the first button is destroyed and
	/// cannot take the second tap. The button sits at the origin, which Tap reaches through the
	/// screen centre (360, 640).
	/// </summary>
	static void LevelButton<T> (int savedLevel, int scene) where T : MonoBehaviour, new() {
		NewScene ();
		AppController.currentLevel = 3;
		AppController.chartBoostMainMenu = false;
		PlayerPrefs.SetInt ("levelunlocked", savedLevel);
		GameObject button = Obj (0, 0);
		button.AddComponent<T> ();
		Tap (button);
		Assert.True (AppController.chartBoostMainMenu);
		Assert.Equal (scene, Application.loadedLevel);
	}

	[Fact]
	public void Home_SavesNextLevelAndLoadsScene1 () {
		// Saved level 3 with currentLevel 3 should become 4, one past the current level.
		LevelButton<HomeBtn> (3, 1);
		Assert.Equal (4, PlayerPrefs.GetInt ("levelunlocked"));
	}

	[Fact]
	public void Next_SavesNextLevelAndLoadsScene2 () {
		// A saved 2 that is below currentLevel 3 should also be raised to 4.
		LevelButton<replayButon> (2, 2);
		Assert.Equal (4, PlayerPrefs.GetInt ("levelunlocked"));
	}

	[Fact]
	public void LevelButtons_DoNotLowerAHigherSavedLevel () {
		// With 7 saved, neither button should lower it to 4, and currentLevel should keep its
		// value of 3.
		LevelButton<HomeBtn> (7, 1);
		LevelButton<replayButon> (7, 2);
		Assert.Equal (7, PlayerPrefs.GetInt ("levelunlocked"));
		Assert.Equal (3, AppController.currentLevel);
	}

	[Fact]
	public void Dialog_TapHidesParentAndClearsFlag () {
		GoToPlayLevel.isDialogShow = true;
		GameObject dialog = Obj (), close = Obj (0, 0);
		close.AddComponent<closeDialog> ().parent = dialog;
		Tap (close);
		Assert.False (dialog.activeSelf);
		Assert.False (GoToPlayLevel.isDialogShow);
	}

	// Sets the list's GameObject fields: bigCheckList to the animated list, sceneObj1.. to the scene's objects.
	static GameObject[] Fill (MonoBehaviour list, GameObject bigList, GameObject[] scene) {
		// Every public field other than bigCheckList must be named with an 8-character prefix and
		// a 1-based number: "sceneObj3" gives Substring(8) "3" and so scene[2]. Any other name
		// makes int.Parse throw. The count that is returned assumes the fields run from 1 with no
		// gaps, so 4 fields give scene[0..2].
		FieldInfo[] fields = list.GetType ().GetFields ();
		foreach (FieldInfo f in fields) f.SetValue (list, f.Name == "bigCheckList" ? bigList : scene [int.Parse (f.Name.Substring (8)) - 1]);
		return scene.Take (fields.Length - 1).ToArray ();
	}

	/// <summary>
	/// The small list is at (-2, 0) and the big one at (2, 0), while the scene objects sit at the
	/// default (0, 6), where no tap lands. Tapping the small list should set the open parameter,
	/// clear the back one and switch off its objects' colliders. Tapping the big list should do the
	/// reverse.
	/// </summary>
	static void Checklist<TSmall, TBig> (string open, string back) where TSmall : MonoBehaviour, new() where TBig : MonoBehaviour, new() {
		GameObject bigList = new GameObject ("big list"), small = Obj (-2, 0), big = Obj (2, 0);
		Animator anim = bigList.AddComponent<Animator> ();
		GameObject[] scene = { Obj (), Obj (), Obj (), Obj (), Obj () };
		GameObject[] opened = Fill (small.AddComponent<TSmall> (), bigList, scene), closed = Fill (big.AddComponent<TBig> (), bigList, scene);
		// The activity's call list is static and grows over the four Checklist calls, so only
		// calls made after this count are checked.
		int calls = SoundPoolInit.activity.calls.Count;
		Tap (small);
		Assert.True (anim.GetBool (open) && !anim.GetBool (back));
		Assert.DoesNotContain (opened, g => g.collider2D.enabled);
		Tap (big);
		Assert.True (anim.GetBool (back) && !anim.GetBool (open));
		Assert.All (closed, g => Assert.True (g.collider2D.enabled));
		Assert.Equal (calls + 2, SoundPoolInit.activity.calls.Count);
		// The method name is put in front of the arguments, so each new call must read
		// ("playSound", 0, false): one call per tap.
		Assert.All (SoundPoolInit.activity.calls.Skip (calls), c => Assert.Equal (new object[] { "playSound", 0, false }, c.args.Prepend (c.method)));
		// Each call builds new lists at the same points. OverlapPoint keeps the first object on
		// equal z, so old lists left in place would take the next taps.
		Object.Destroy (small);
		Object.Destroy (big);
	}

	[Fact]
	public void Checklist_TapsOpenAndCloseTheBigListWithSound () {
		// NewScene turns sound off, and the checklists are expected to call playSound. The frame
		// runs SoundPoolInit's Awake, so activity is set before Checklist reads it.
		AppController.isSound = true;
		new GameObject ("sound pool").AddComponent<SoundPoolInit> ();
		Frames ();
		Checklist<smallList, BListSc7> ("ListAnimBool", "AnimBack");
		Checklist<SListSc7, BListSc7> ("ListAnimBool", "AnimBack");
		Checklist<smallListSc9, bigListSc9> ("ListAnimBool", "AnimBack");
		Checklist<smallListSc8, bigListS8> ("BigListAppear", "BigListDisAppears");
	}

	[Fact]
	public void SceneProgress_CountsSwitchedOffObjectsAndEndsScene () {
		AppController.count = 5;
		GameObject play = new GameObject ("gameplay"), end = Mark (), play2 = new GameObject ("gameplay"), end2 = Mark ();
		GameObject a = new GameObject ("a"), b = new GameObject ("b");
		a.AddComponent<OnDisableFunc> ();
		b.AddComponent<CounterForNextScene> ();
		SceneFinished f = new GameObject ("finish").AddComponent<SceneFinished> ();
		f.counterValue = 2;
		f.GamePlayEnd = play;
		f.GoToSelcScene = end;
		LastSceneFinish l = new GameObject ("last").AddComponent<LastSceneFinish> ();
		l.counterValue = 2;
		l.GamePlay = play2;
		l.GoToSelcScene = end2;
		// The frame wakes the behaviours. Without it, SetActive(false) would call no OnDisable,
		// because only woken behaviours get one.
		Frames ();
		a.SetActive (false);
		Frames ();
		// One switched-off object out of counterValue 2 should leave both gameplay objects up and
		// the end object hidden.
		Assert.True (play.activeSelf && play2.activeSelf && !end.activeSelf);
		b.SetActive (false);
		Frames ();
		Assert.False (play.activeSelf || play2.activeSelf);
		Assert.True (end.activeSelf && end2.activeSelf);
		// The ResetcountVar behaviour, once run by a frame, is expected to bring
		// AppController.count back to 0.
		new GameObject ("reset").AddComponent<ResetcountVar> ();
		Frames ();
		Assert.Equal (0, AppController.count);
	}
}
