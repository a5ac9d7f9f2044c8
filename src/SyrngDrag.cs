/*
 * Drags a syringe onto an injection object; on overlap the injection is shown, the syringe hidden
 * and the takeBlood trigger set on a separate Animator. Grab, follow and release use the same
 * offset pattern as the other drag scripts, and release restores only the position.
 */
using UnityEngine;

public class SyrngDrag : MonoBehaviour
{

    bool detected, insideTableItem;
    Vector3 initialPosition;
    Animator syringeAnim;
    SpriteRenderer injectionRenderer;
    Vector2 offset;
    public GameObject syrngeAnimObj;
    public GameObject injection;

    // Use this for initialization
    void Start()
    {

        injectionRenderer = injection.GetComponent<SpriteRenderer>();
        syringeAnim = syrngeAnimObj.GetComponent<Animator>();
        initialPosition = transform.position;
    }

    // Update is called once per frame
    void Update()
    {

        if (Utility.isTouched())
        {

            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began)
            {

                if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()) && !insideTableItem && !detected)
                {

                    Debug.Log("Inside");
                    detected = true;
                    offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
                    // The injection becomes visible as soon as the syringe is picked up, before
                    // any overlap.
                    injectionRenderer.renderer.enabled = true;
                }
            }
            if (detected == true)
            {
                transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);

                if (gameObject.collider2D.bounds.Intersects(injection.collider2D.bounds))
                {
                    injection.renderer.enabled = true;
                    gameObject.renderer.enabled = false;
                    // Set again on every overlapping frame of the drag, not just once.
                    syringeAnim.SetTrigger("takeBlood");
                }
            }

            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
            {
                detected = false;
                insideTableItem = false;
                // The syringe renderer stays hidden after a successful overlap; only the position
                // is restored.
                transform.position = initialPosition;
            }
        }
    }
}
