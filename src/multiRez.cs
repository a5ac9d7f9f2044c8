/*
 * Keeps the screen from sleeping and forces the main camera to a 0.5625 (9:16) aspect ratio at
 * startup.
 */
using UnityEngine;

public class multiRez : MonoBehaviour {
	
	// Use this for initialization
	void Awake () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	void Start () {
	
		Camera.main.aspect = 0.5625f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
