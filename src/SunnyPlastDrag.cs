/*
 * Drag a plaster item onto two wound spots. Picking it up shows both plaster sprites. Overlapping
 * either one makes that sprite opaque, fires its animator trigger, hides its wound and ends the
 * drag. When both are placed, the check marks appear. Release snaps the item back, shows it again
 * and hides any plaster sprite not yet placed.
 */
using UnityEngine;

public class SunnyPlastDrag : MonoBehaviour {

	public GameObject sunnyplast1,sunnyplast2,WoundToDeactive1,WoundToDeactive2,checkMarkSmall,checkMarkBig;
	private bool detected, insideTableItem;
	private Vector3 initialPosition;
	private Vector2 offset;
	private Animator saniPlastAnimator1, saniPlastAnimator2;
	private SpriteRenderer saniPlastRenderer1,saniPlastRenderer2;
	private bool sunnyPlastBool1;
	private bool sunnyPlastBool2;
	private Color alpha;

	void Awake()
	{
		saniPlastAnimator1 = sunnyplast1.GetComponent<Animator>();
		saniPlastAnimator2 = sunnyplast2.GetComponent<Animator>();
		saniPlastRenderer1 = sunnyplast1.GetComponent<SpriteRenderer>();
		saniPlastRenderer2 = sunnyplast2.GetComponent<SpriteRenderer>();
		initialPosition = transform.position;
	}
	
	void Start () 
	{

	}
	
	void Update () 
	{
		if (Utility.isTouched ()) 
		{
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began)
			{
					if (collider2D==Physics2D.OverlapPoint(Utility.getPositionVector2())&& !insideTableItem && !detected) 
					{
						// Both target sprites are shown for the length of the drag; release hides
						// whichever ones were not placed.
						saniPlastRenderer2.renderer.enabled =true;
						saniPlastRenderer1.renderer.enabled =true;
						detected = true;
						offset = new Vector2 (transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
					}
			}
			if (detected) 
			{
					transform.position = new Vector3 (Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
					// The per-target flag makes each placement happen only once. Clearing detected
					// stops movement, and insideTableItem blocks a new grab until the current
					// touch ends.
					if (gameObject.collider2D.bounds.Intersects (sunnyplast1.collider2D.bounds) && !sunnyPlastBool1) 
					{
						saniPlastRenderer1.color = new Color(saniPlastRenderer1.color.r,saniPlastRenderer1.color.g,saniPlastRenderer1.color.b,1.0f);
						// The item is hidden once placed; the release branch turns its renderer
						// back on.
						gameObject.renderer.enabled = false;
						insideTableItem = true;
						saniPlastAnimator1.SetTrigger("Click1");
						WoundToDeactive1.SetActive(false);
						detected = false;
						sunnyPlastBool1 = true;	
					}
					if (gameObject.collider2D.bounds.Intersects (sunnyplast2.collider2D.bounds) && !sunnyPlastBool2) 
					 {
						saniPlastRenderer2.color = new Color(saniPlastRenderer2.color.r,saniPlastRenderer2.color.g,saniPlastRenderer2.color.b,1.0f);
						gameObject.renderer.enabled = false;						
						insideTableItem = true;
						saniPlastAnimator2.SetTrigger("Click2");
						WoundToDeactive2.SetActive(false);
						detected = false;
						sunnyPlastBool2 = true;
					 }
					// A placement clears detected but this block still finishes, so the check
					// marks appear on the same frame the second plaster is placed.
					if(sunnyPlastBool1 && sunnyPlastBool2)
					{
						checkMarkBig.SetActive(true);
						checkMarkSmall.SetActive(true);
				    }
			}
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended) 
			{
					detected = false;
					insideTableItem = false;
					transform.position = initialPosition;
					gameObject.renderer.enabled = true;
					if(!sunnyPlastBool2)
					{
						saniPlastRenderer2.renderer.enabled =false;
					}
					if(!sunnyPlastBool1)
					{
						saniPlastRenderer1.renderer.enabled =false;
					}
						
			}
		}
	}
}
