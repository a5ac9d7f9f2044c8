/*
 * SpriteOnOff ends the inhaler step. It hides the inhaler sprite, shows the draggable inhaler's
 * sprite and both check marks, clears TimeCheck on this object's animator, and swaps the open
 * mouth back to the closed one.
 */
using UnityEngine;

public class clockFunc : MonoBehaviour {

	public GameObject inhalerObj,inhalerdragObj,smallCheckMark,bigCheckMark,openMouth,closeMouth;
	private SpriteRenderer inhalerObjrenderer,inhalerdragObjrenderer;
	private Animator clockanim;

	// Use this for initialization
	void Start () 
	{
		inhalerdragObjrenderer = inhalerdragObj.GetComponent<SpriteRenderer> ();
		inhalerObjrenderer = inhalerObj.GetComponent<SpriteRenderer> ();
		clockanim = gameObject.GetComponent<Animator> ();
	}
	
	void SpriteOnOff ()
	{
		inhalerObjrenderer.renderer.enabled = false;
		inhalerdragObjrenderer.renderer.enabled = true;
		bigCheckMark.SetActive (true);
		smallCheckMark.SetActive (true);
		clockanim.SetBool ("TimeCheck", false);
		openMouth.SetActive(false);
		closeMouth.SetActive(true);
	}
}
