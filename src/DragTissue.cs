/*
 * Wipes three sweat drops with a dragged tissue: each drop the tissue touches is hidden and its
 * flag set, and once all three flags are set both check marks appear. Dragging follows the usual
 * pattern of grab on touch start, follow with an offset and snap back on touch end. A guide arrow
 * shows only while the tissue sits in a narrow height band. The drop flags are public and never
 * cleared here, so progress carries across separate drags.
 */
using UnityEngine;

public class DragTissue : MonoBehaviour
{

    public GameObject sweatdrop1, sweatdrop2, sweatdrop3, arrow, smallCheckMark, bigCheckMark;
    Vector2 offset;
    bool detected;
    Vector3 initialPosition;
    SpriteRenderer arrowSprite;
    public bool drop1;
    public bool drop2;
    public bool drop3;

    // Use this for initialization
    void Start()
    {

        initialPosition = transform.position;
        arrowSprite = arrow.GetComponent<SpriteRenderer>();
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
                    arrow.renderer.enabled = true;
                    offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
                }
            }
            if (detected == true)
            {


                transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
                // Arrow band: at y = -2.50 the first test shows the arrow; at y = -2.445 it is
                // shown and then hidden by the next test in the same frame, so it ends up visible
                // only for -2.55 <= y < -2.45.
                if (transform.position.y >= -2.55f)
                {
                    if (transform.position.y <= -2.44f)
                    {
                        arrowSprite.renderer.enabled = true;

                    }
                }
                if (transform.position.y >= -2.45f)
                {
                    arrowSprite.renderer.enabled = false;
                }
                if (gameObject.collider2D.bounds.Intersects(sweatdrop1.collider2D.bounds))
                {
                    arrow.renderer.enabled = false;
                    sweatdrop1.SetActive(false);
                    sweatdrop1.collider2D.enabled = false;
                    drop1 = true;
                }
                if (gameObject.collider2D.bounds.Intersects(sweatdrop2.collider2D.bounds))
                {
                    arrow.renderer.enabled = false;
                    sweatdrop2.SetActive(false);
                    sweatdrop2.collider2D.enabled = false;
                    drop2 = true;
                }
                if (gameObject.collider2D.bounds.Intersects(sweatdrop3.collider2D.bounds))
                {
                    arrow.renderer.enabled = false;
                    sweatdrop3.SetActive(false);
                    sweatdrop3.collider2D.enabled = false;
                    drop3 = true;
                }
                // Tested on every dragging frame, so the marks appear in the same frame the last
                // drop is wiped, whichever order the drops were taken in.
                if (drop1 && drop2 && drop3)
                {
                    bigCheckMark.SetActive(true);
                    smallCheckMark.SetActive(true);
                }
            }

            // Unlike the grab and drag checks, this does not need detected, so any ended touch
            // resets the tissue and hides the arrow.
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
            {
                detected = false;
                transform.position = initialPosition;
                arrow.renderer.enabled = false;
            }
        }
    }
}
