/*
 * Keeps the Android activity on which the checklist scripts call playSound(index, loop).
 */
using UnityEngine;

public class SoundPoolInit : MonoBehaviour {

	public static AndroidJavaObject activity;

	void Awake () {
		activity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject> ("currentActivity");
	}
}
