/*
 * Heals two wounds by rubbing the cotton bud over them while this object is dragged: each frame of
 * overlap lowers that wound's sprite alpha by the frame time, and once both reach zero the wounds
 * are hidden and both check marks are shown. A drag starts when a touch begins on this object's
 * collider, follows the touch with a fixed offset and snaps back when the touch ends. The colour
 * copies made in Start hold the current fade, so Start must run before any rubbing.
 */
using UnityEngine;

public class DragWoundHealer : MonoBehaviour
{

    public GameObject wound1, wound2, cotonBud, arrow, arrow2;
    public GameObject biglistMark, smallListMark;
    Vector2 offset;
    bool detected;
    Vector3 initialPosition;
    SpriteRenderer wound1Sprite, wound2Sprite, arrowSprite;
    Color wound1Color, wound2Color;


    // Use this for initialization
    void Start()
    {

        initialPosition = transform.position;
        wound1Sprite = wound1.GetComponent<SpriteRenderer>();
        wound2Sprite = wound2.GetComponent<SpriteRenderer>();
        arrowSprite = arrow.GetComponent<SpriteRenderer>();
        // Working copies of each wound's colour; fading edits the copy and writes it back to the
        // sprite, so progress survives between drags.
        wound1Color = new Color(wound1Sprite.color.r, wound1Sprite.color.g, wound1Sprite.color.b, wound1Sprite.color.a);
        wound2Color = new Color(wound2Sprite.color.r, wound2Sprite.color.g, wound2Sprite.color.b, wound2Sprite.color.a);


    }

    // Update is called once per frame
    void Update()
    {
        if (Utility.isTouched()){
        if (Utility.getTouched_Phase2D(0) == TouchPhase.Began)
        {

            if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()) && !detected)
            {

                detected = true;
                offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
                arrowSprite.renderer.enabled = true;
                arrow2.renderer.enabled = true;
            }
        }
        if (detected == true)
        {

            transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);

            if (wound2Color.a <= 0)
            {
                arrow.SetActive(false);

            }
            if (wound1Color.a <= 0)
            {
                arrow2.SetActive(false);

            }
            // Overlap is tested with the cotonBud collider, not this object's. At one alpha unit
            // per second, a wound starting at alpha 1 fades after about a second of contact; the
            // last step can dip below zero, e.g. 0.01 - 0.016 = -0.006, which the <= 0 tests still
            // accept.
            if (cotonBud.collider2D.bounds.Intersects(wound1.collider2D.bounds) && wound1Color.a > 0)
            {

                wound1Color.a -= Time.deltaTime;
                wound1Sprite.color = wound1Color;
            }
            if (cotonBud.collider2D.bounds.Intersects(wound2.collider2D.bounds) && wound2Color.a > 0)
            {
                wound2Color.a -= Time.deltaTime;

                wound2Sprite.color = wound2Color;

            }
            if (wound1Color.a <= 0 && wound2Color.a <= 0)
            {
                biglistMark.SetActive(true);
                smallListMark.SetActive(true);
                wound1.SetActive(false);
                wound2.SetActive(false);
            }
        }

        if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected == true)
        {
            detected = false;
            arrow2.renderer.enabled = false;
            arrowSprite.renderer.enabled = false;
            transform.position = initialPosition;
        }
        }
    }
}
