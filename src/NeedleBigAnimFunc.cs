/*
 * Enableitems ends the stitching step: it hides the torn cloth and this object, shows the stitch,
 * the needle sprite and both check marks, and turns off the needle's collider.
 */
using UnityEngine;

public class NeedleBigAnimFunc : MonoBehaviour {

	public GameObject clothTored,stitch,needle,checkMarksmall,checkMarkBig;
	private SpriteRenderer needleRenderer;
	// Use this for initialization
	void Start () 
	{
		needleRenderer = needle.GetComponent<SpriteRenderer> ();
	}

	void Enableitems()
	{
			clothTored.SetActive (false);
			stitch.SetActive(true);
			gameObject.SetActive (false);
			needleRenderer.renderer.enabled = true;
			needle.collider2D.enabled = false;
			
			checkMarkBig.SetActive(true);
			checkMarksmall.SetActive(true);		
	}
}
