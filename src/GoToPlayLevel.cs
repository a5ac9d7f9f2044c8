/*
 * Level select: isDialogShow is true while its dialog shows; closeDialog clears it.
 */
using UnityEngine;

public class GoToPlayLevel : MonoBehaviour {

	public static bool isDialogShow = false;
}
