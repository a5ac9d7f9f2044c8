/*
 * Drags this object; when the bpcough collider overlaps bpApratusObj, the drag ends, this object's
 * renderer is hidden and the vessel is shown with its BpPump Animator bool set. The guide arrow
 * appears on a grab only until the first success. Release hides the arrow, clears the drag state
 * and returns the object home.
 */
using UnityEngine;

public class bpApratus : MonoBehaviour
{

    bool detected, insideshelfItem;
    Vector3 initialPosition;
    Vector2 offset;
    public GameObject arrow, bpApratusLine1;
    Animator bpApratusVesselAnim;
    public GameObject bpcough, bpApratusObj;
    public GameObject bpApratusVessel;
    SpriteRenderer bpApratusVesselRenderer;
    SpriteRenderer bpApratusLine;
    SpriteRenderer draginjectionForAnim2;
    bool arrowAnim;

    // Use this for initialization
    void Start()
    {
        initialPosition = transform.position;
        bpApratusVesselAnim = bpApratusVessel.GetComponent<Animator>();
        bpApratusVesselRenderer = bpApratusVessel.GetComponent<SpriteRenderer>();
        bpApratusLine = bpApratusLine1.GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {

        if (Utility.isTouched())
        {
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began)
            {

                if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()) && !insideshelfItem && !detected)
                {
                    // arrowAnim is set on the first successful overlap and never cleared, so later
                    // grabs show no arrow.
                    if (!arrowAnim)
                    {
                        arrow.renderer.enabled = true;

                    }

                    detected = true;
                    offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
                }
            }
            if (detected == true)
            {

                transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
                // The test uses the bpcough and bpApratusObj colliders, not this object's own.
                if (bpcough.collider2D.bounds.Intersects(bpApratusObj.collider2D.bounds))
                {
                    detected = false;
                    insideshelfItem = true;
                    arrow.renderer.enabled = false;
                    arrowAnim = true;
                    bpApratusVessel.SetActive(true);
                    bpApratusVesselRenderer.renderer.enabled = true;
                    bpApratusLine.renderer.enabled = false;
                    // The renderer stays off after release, while the collider still accepts new
                    // grabs.
                    gameObject.renderer.enabled = false;
                    bpApratusVesselAnim.SetBool("BpPump", true);


                }

            }

            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
            {
                arrow.renderer.enabled = false;
                detected = false;
                // Clearing insideshelfItem lets a later touch grab the object again.
                insideshelfItem = false;
                transform.position = initialPosition;
            }
        }
    }
}
