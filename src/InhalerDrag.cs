/*
 * Lets the player drag this object with the first touch inside a clamped rectangle. Touching the
 * nose collider does several things: it shows the tongue instead of the closed mouth, hides this
 * sprite and the arrow, shows the inhaler renderer, and sets the clock animator's TimeCheck. It
 * also disables this collider, so a later touch can no longer grab it. Lifting the touch hides the
 * arrow and returns the object to its start position.
 */
using UnityEngine;

public class InhalerDrag : MonoBehaviour {

	public GameObject clock,nose,mouthClosed,toungeOut,arrow,inhalerObj;
	private bool detected, insideshelfItem;
	private Vector3 initialPosition;
	private Vector2 offset;
	private Animator clockAnim;
	private SpriteRenderer inhalerRenderer;

	void Start () 
	{
		initialPosition = transform.position;
		inhalerRenderer = inhalerObj.GetComponent<SpriteRenderer> ();
		clockAnim = clock.GetComponent<Animator> ();
	}
	void Update () 
	{
		if (Utility.isTouched ()) 
		{
		    if(Utility.getTouched_Phase2D(0) == TouchPhase.Began)
		    {
					if (collider2D==Physics2D.OverlapPoint(Utility.getPositionVector2())&& !insideshelfItem && !detected) 
					{
						detected = true;
						// The offset keeps the grab point fixed relative to the object, so the
						// object does not jump to the finger.
						offset = new Vector2 (transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
						arrow.renderer.enabled = true;
					}
			}
			if (detected) 
			{
					// Each axis is clamped to fixed bounds, so the dragged object stays inside
					// that rectangle.
					transform.position = new Vector3 (Mathf.Clamp(Utility.getPositionVector2().x + offset.x,1.428408f,4.55729f), Mathf.Clamp(Utility.getPositionVector2().y + offset.y,-4.184701f,1.907199f), transform.position.z);
					if (gameObject.collider2D.bounds.Intersects (nose.collider2D.bounds)) 
					{
							toungeOut.SetActive (true);
							mouthClosed.SetActive (false);
							arrow.renderer.enabled = false;
							gameObject.renderer.enabled = false;
							inhalerRenderer.renderer.enabled = true;
							clockAnim.SetBool ("TimeCheck", true);
							gameObject.collider2D.enabled = false;
					}
			}
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended) 
			{
					arrow.renderer.enabled = false;
					transform.position = initialPosition;
					detected = false;
					insideshelfItem = false;
			}
		}
	}
}
