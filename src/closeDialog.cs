/*
 * Tapping this object hides the parent dialog and clears GoToPlayLevel.isDialogShow.
 */
using UnityEngine;

public class closeDialog : MonoBehaviour {

	public GameObject parent;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D(collider2D))
		{
			GoToPlayLevel.isDialogShow = false;
			parent.SetActive(false);
		}
	}
}
