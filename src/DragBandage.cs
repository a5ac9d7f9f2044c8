/*
 * Lets the player drag this bandage by touch and, once it overlaps a target bandage, hides the
 * dragged copy and fires the expansion trigger on a separate Animator. A touch that begins on this
 * object's collider starts the drag and records an offset, later frames move the object with the
 * touch, and the end of the touch puts it back where it started. Start must cache the renderers
 * and the Animator before the first Update uses them.
 */
using UnityEngine;

public class DragBandage : MonoBehaviour
{

    public GameObject bandageForanim;
    public GameObject BandageanimObj;
    public GameObject arrow;
    Vector2 offset;
    bool detected;
    /// <summary>
    /// Position captured in Start; every release snaps the bandage back here.
    /// </summary>
    Vector3 initialPosition;
    SpriteRenderer bandageForAnimRenderer, bandageTodrag, arrowForAnim;
    Animator bandageAnim;

    // Use this for initialization
    void Start()
    {

        initialPosition = transform.position;
        bandageTodrag = GetComponent<SpriteRenderer>();
        bandageForAnimRenderer = bandageForanim.GetComponent<SpriteRenderer>();
        arrowForAnim = arrow.GetComponent<SpriteRenderer>();
        bandageAnim = BandageanimObj.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

        if (Utility.isTouched())
        {
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began)
            {

                if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()) && !detected)
                {
                    detected = true;
                    arrowForAnim.renderer.enabled = true;
                    bandageForAnimRenderer.renderer.enabled = true;
                    // The offset keeps the grab point under the finger: an object at (1, 2)
                    // touched at (0.5, 2.5) gives an offset of (0.5, -0.5).
                    offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
                }
            }
            if (detected == true)
            {

                transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
                if (gameObject.collider2D.bounds.Intersects(bandageForanim.collider2D.bounds))
                {

                    arrowForAnim.renderer.enabled = false;
                    bandageTodrag.renderer.enabled = false;
                    bandageAnim.SetTrigger("bandageExpansion");
                    // With its collider off, OverlapPoint can no longer return this object, so a
                    // new touch cannot start another drag.
                    gameObject.collider2D.enabled = false;
                }

            }
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected == true)
            {
                detected = false;
                arrowForAnim.renderer.enabled = false;
                transform.position = initialPosition;
            }
        }
    }
}
