/*
 * Lets a touch drag this stethoscope and shows ringToDeactive while dragging. Once that ring
 * overlaps sythoScopTop, it shows the heartbeat monitor and starts the line animation. Start
 * caches the Animator from linesanim, so linesanim must be assigned before the scene starts. A
 * touch end returns the tool to its Start position and hides the ring and the lines, but leaves
 * heartBeatMonitor active.
 */
using UnityEngine;

public class HearSythoScopDrag : MonoBehaviour {

    bool detected;
    bool insideshelfItem = false;
    Vector3 initialPosition;
    Vector2 offset;
    Animator linesAnimator;
    public GameObject sythoScopTop;
    public GameObject ringToDeactive;
    public GameObject heartBeatMonitor;
    public GameObject linesanim;

	// Use this for initialization
	void Start () 
    {
        initialPosition = transform.position;
        linesAnimator = linesanim.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (Utility.isTouched())
        {
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && collider2D == Physics2D.OverlapPoint (Utility.getPositionVector2()) && !insideshelfItem && !detected) 
            {
                detected = true;
                ringToDeactive.SetActive(true);
                // The offset from the touch to the tool keeps the grab point fixed while dragging:
                // a tool at (0,2) touched at (1,1) gives an offset of (-1,1).
                offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
            }
            if (detected)
            {
        		transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
        		sythoScopTop.collider2D.enabled = true;
        		
                // This tests the ring's collider, not this object's, against sythoScopTop, whose
                // collider is enabled just above.
                if (ringToDeactive.collider2D.bounds.Intersects(sythoScopTop.collider2D.bounds)) 
                {
                    detected = false;
                    insideshelfItem = true;
                    ringToDeactive.SetActive(false);
                    detected = false;
                    heartBeatMonitor.SetActive(true);
                    linesanim.SetActive(true);
                    linesAnimator.SetBool("lineAnim", true);

                                     
                }
            }
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
            {
                this.transform.position = initialPosition;
                detected = false;
                ringToDeactive.SetActive(false);
                insideshelfItem = false;
                linesanim.SetActive(false);

            }
        }
	}
}
