using UnityEngine;

/// <summary>
/// Drags this object with the first touch and shows sampleneedle while it is held. When it overlaps
/// the needle's collider, it hides both and fires the NeedlStiching trigger on the needle's
/// animator. On release it hides sampleneedle and snaps back to its start position.
/// </summary>
public class NeedleToDrag : MonoBehaviour {

	public GameObject needle,sampleneedle;
	private bool detected, insideTableItem;
	private Vector3 initialPosition;
	private Vector2 offset;
	private Animator needleAnim;
	private SpriteRenderer needleRenderer;

	// Use this for initialization
	void Awake () 
	{
		needleRenderer = needle.GetComponent<SpriteRenderer> ();
		needleAnim=needle.GetComponent<Animator>();	
		initialPosition = transform.position;
	}
	
	void Update () 
	{
		if (Utility.isTouched ()) 
		{
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began)
			{
					if (collider2D==Physics2D.OverlapPoint(Utility.getPositionVector2())&& !insideTableItem && !detected) 
					{
							sampleneedle.renderer.enabled =true;
							detected = true;
							offset = new Vector2 (transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
					}
			}
			if (detected) 
			{
					transform.position = new Vector3 (Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
					// The trigger is set on every frame the bounds overlap during the drag, not
					// just once.
					if (gameObject.collider2D.bounds.Intersects (needle.collider2D.bounds)) 
					{
						sampleneedle.renderer.enabled =false;
						gameObject.renderer.enabled = false;
						needleAnim.SetTrigger("NeedlStiching");
					}
			}
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended) 
			{
					sampleneedle.renderer.enabled =false;
					detected = false;
					insideTableItem = false;
					transform.position = initialPosition;
			}
		}
	}
}
