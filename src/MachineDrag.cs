/*
 * Drags a machine inside a fixed rectangle, playing its AudioSource while held, and shows both
 * check marks once it overlaps the detector. Release stops the sound, hides the arrow and returns
 * the machine to the spot stored in Awake.
 */
using UnityEngine;

public class MachineDrag : MonoBehaviour
{

    bool detected, insideshelfItem;
    Vector3 initialPosition;
    Vector2 offset;
    public GameObject detactor;
    public GameObject arrow;
    public GameObject checkMarkBig;
    public GameObject checkMarkSmall;

    // Use this for initialization
    void Awake()
    {
        initialPosition = transform.position;
    }


    void Start()
    {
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
                    arrow.renderer.enabled = true;
                    detected = true;
                    offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
                    audio.Play();
                }


            }
            if (detected == true)
            {

                // Both axes are clamped: x to [-2.75, 1] and y to [-6.89, 0.96]; a touch at x = 3
                // with zero offset puts the machine at x = 1.
                transform.position = new Vector3(Mathf.Clamp(Utility.getPositionVector2().x + offset.x, -2.75f, 1f), Mathf.Clamp(Utility.getPositionVector2().y + offset.y, -6.89f, 0.96f), transform.position.z);

                if (gameObject.collider2D.bounds.Intersects(detactor.collider2D.bounds) == true)
                {

                    arrow.renderer.enabled = false;
                    // The check marks stay on after release; nothing here turns them off.
                    checkMarkBig.SetActive(true);
                    checkMarkSmall.SetActive(true);
                }

            }

            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
            {
                arrow.renderer.enabled = false;
                detected = false;
                insideshelfItem = false;
                transform.position = initialPosition;
                audio.Stop();
            }
        }
    }
}
