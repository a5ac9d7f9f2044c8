/*
 * Touch helpers for the drag, button and list scripts. They read the first touch; its position is
 * turned into world units through the main camera.
 */
using UnityEngine;

public static class Utility {

	public static bool isTouched () {
		return Input.touchCount > 0;
	}

	public static TouchPhase getTouched_Phase2D (int index) {
		return Input.GetTouch (index).phase;
	}

	public static Vector2 getPositionVector2 () {
		return Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
	}

	// True when a touch began this frame on the given collider.
	public static bool isClicked_2D (Collider2D collider) {
		return isTouched () && getTouched_Phase2D (0) == TouchPhase.Began && Physics2D.OverlapPoint (getPositionVector2 ()) == collider;
	}
}
