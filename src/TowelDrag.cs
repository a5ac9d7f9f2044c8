/*
 * Drag a towel over three drops. Each drop is deactivated the first time this object's bounds
 * overlap it. Once all three are gone, both check marks are shown. There is no extra grab lock
 * beyond detected. On release the towel returns to its start and its renderer is re-enabled.
 */
using UnityEngine;

public class TowelDrag : MonoBehaviour {

	private bool detected;
	public GameObject drop1,drop2,drop3;
	private Vector3 initialPosition;
	private Vector2 offset;
	private bool dropBool1;
    private bool dropBool2;
    private bool dropBool3;
	public GameObject checkMarkSmall,checkMarkBig;

	void Awake () 
	{
	}
	void Start () 
	{
		 dropBool1 = false;
         dropBool2 = false;
         dropBool3 = false;
	     initialPosition = transform.position;
	}
	
	void Update () 
	{
		 Debug.Log(AppController.count);
		if (Utility.isTouched ()) 
		{
		    if(Utility.getTouched_Phase2D(0) == TouchPhase.Began)
		    {
					if (collider2D==Physics2D.OverlapPoint(Utility.getPositionVector2())&& !detected) 
					{
						 detected = true;
					     offset = new Vector2 (transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
					}
			}
			    if (detected) 
			{
					transform.position = new Vector3 (Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
					// Each flag makes its drop handled only once, even though the towel may
					// overlap it on many frames.
					if (gameObject.collider2D.bounds.Intersects (drop1.collider2D.bounds)&& !dropBool1) 
					{
						drop1.SetActive (false);
						detected = true;
						dropBool1 = true;
					}
					if (gameObject.collider2D.bounds.Intersects (drop2.collider2D.bounds)&& !dropBool2) 
					{
						drop2.SetActive (false);						
						detected = true;
              			dropBool2 = true;
					}
					if (gameObject.collider2D.bounds.Intersects (drop3.collider2D.bounds)&& !dropBool3) 
					{
						drop3.SetActive (false);
						detected = true;
                        dropBool3 = true;
					}
					// This is rechecked every drag frame, so once all three flags are set the
					// check marks are reactivated on each frame of any later drag.
					if((dropBool1 && dropBool2 && dropBool3))
					{
						checkMarkBig.SetActive(true);
						checkMarkSmall.SetActive(true);
					}
		    }
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended) 
			{
					detected = false;
					transform.position = initialPosition;
					gameObject.renderer.enabled = true;
			}
		}
	}
}
