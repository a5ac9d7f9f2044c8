/*
 * Drags a syringe until its needle touches a ring, then swaps the dragged pieces for an injection
 * object and fires its takeBlood trigger. The needle collider and the ring are switched on only
 * while dragging and off again when the touch ends. A hit ends the drag at once and sets
 * insideshelfItem, which blocks a new grab until the touch is released.
 */
using UnityEngine;

public class InjDrag : MonoBehaviour
{

    bool detected, insideshelfItem;
    Vector3 initialPosition;
    Vector2 offset;
    public GameObject syrngNeedle, ringToDeactive;
    public GameObject injectionPart1, injectionPart2, injectionPart3;
    public GameObject draginjectionPart1, draginjectionPart2, draginjectionPart3;
    public GameObject injection;
    Animator inj;
    SpriteRenderer draginjectionForAnim1, draginjectionForAnim3, draginjectionForAnim2;
    void Start()
    {                        
            initialPosition = transform.position;
        inj = injection.GetComponent<Animator>();
        draginjectionForAnim1 = draginjectionPart1.GetComponent<SpriteRenderer>();
        draginjectionForAnim2 = draginjectionPart2.GetComponent<SpriteRenderer>();
        draginjectionForAnim3 = draginjectionPart3.GetComponent<SpriteRenderer>();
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

                    detected = true;
                    offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
                }
            }
            if (detected == true)
            {

                transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
                // Enabled on every dragging frame so the ring test below can see the needle;
                // release turns both off again.
                syrngNeedle.collider2D.enabled = true;
                ringToDeactive.SetActive(true);

                if (ringToDeactive.collider2D.bounds.Intersects(syrngNeedle.collider2D.bounds))
                {
                    // Clearing detected stops the object following the touch; it stays where the
                    // hit happened until the touch ends and returns it home.
                    detected = false;
                    insideshelfItem = true;
                    ringToDeactive.SetActive(false);
                    detected = false;
                    injection.SetActive(true);
                    draginjectionForAnim1.renderer.enabled = false;
                    draginjectionForAnim2.renderer.enabled = false;
                    draginjectionForAnim3.renderer.enabled = false;
                    inj.SetTrigger("takeBlood");
                }

            }

            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
            {
                detected = false;
                // Release clears the block, so a later touch can drag the syringe again.
                insideshelfItem = false;
                syrngNeedle.collider2D.enabled = false;
                transform.position = initialPosition;
                ringToDeactive.SetActive(false);
            }
        }
    }
}
