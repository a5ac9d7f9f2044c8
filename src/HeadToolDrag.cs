/*
 * Lets a touch drag this head tool and plays its headShock animation when it overlaps the
 * character. A drag starts only when a touch begins on the tool's own collider. When the touch
 * ends, both flags are cleared, the arrow is hidden, the character's collider is disabled and the
 * tool returns to its Start position.
 */
using UnityEngine;

public class HeadToolDrag : MonoBehaviour {

	bool detected;
	bool insideshelfItem = false;
	Vector3 initialPosition;
	Vector2 offset;
	Animator headTool;
	public GameObject character;
	public GameObject arrow;


	// Use this for initialization
	void Start () 
	{
		initialPosition = transform.position;	
		headTool = gameObject.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Utility.isTouched()) 
		{
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Began && collider2D == Physics2D.OverlapPoint (Utility.getPositionVector2 ()) && !insideshelfItem && !detected) {

				detected = true;
				// The offset keeps the grab point fixed, so the tool does not jump: a tool at
				// (2,1) touched at (1.5,0.5) gives an offset of (0.5,0.5), and a touch moved to
				// (3,3) places the tool at (3.5,3.5).
				offset = new Vector2 (transform.position.x - Utility.getPositionVector2 ().x, transform.position.y - Utility.getPositionVector2 ().y);
				arrow.renderer.enabled = true;
			}
			if (detected) 
			{
				transform.position = new Vector3 (Utility.getPositionVector2 ().x + offset.x, Utility.getPositionVector2 ().y + offset.y, transform.position.z);
				character.collider2D.enabled = true;
                if (gameObject.collider2D.bounds.Intersects(character.collider2D.bounds)) 
                {
					detected = false;
					// This blocks a new drag until the touch ends.
					insideshelfItem = true;
					arrow.renderer.enabled = false;
					detected = false;
					headTool.SetTrigger("headShock");

					if (Utility.isClicked_2D(collider2D)) 
					{
                        transform.position = initialPosition;
					}
                }
			}
		

			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended)
			{
				detected = false;
				insideshelfItem = false;
				character.collider2D.enabled = false;
				arrow.renderer.enabled = false;
				this.transform.position = initialPosition;
			}
        }
	}
}
