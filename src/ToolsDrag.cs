/*
 * Drags a tool onto the hand object: on contact the hand takes this tool's sprite, the surgeonBody
 * Animator gets its startOpp bool set, and release then deactivates the tool. Releasing before
 * contact resets the arrow and returns the tool. New grabs are refused while surgonAnimFunc.isAnim
 * is true.
 */
using UnityEngine;

public class ToolsDrag : MonoBehaviour
{

    public Sprite toolsSprite;
    public GameObject toolInHand, surgeonBody, arrow;
    bool detected, insideTableItem;
    Vector3 initialPosition;
    Vector2 offset;
    Animator surgeonBodyAnim, arrowAnim;
    SpriteRenderer toolInHandRenderer;

    // Use this for initialization
    void Start()
    {
        surgeonBodyAnim = surgeonBody.GetComponent<Animator>();
        arrowAnim = arrow.GetComponent<Animator>();
        toolInHandRenderer = toolInHand.GetComponent<SpriteRenderer>();

        // Saved and restored as a local position, while dragging writes the world position.
        initialPosition = transform.localPosition;
        // isAnim is static and keeps its value across scene loads, so it is cleared here to allow
        // the first grab.
        surgonAnimFunc.isAnim = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Utility.isTouched())
        {

            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began)
            {

                if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()) && !insideTableItem && !detected && !surgonAnimFunc.isAnim)
                {

                    detected = true;
                    offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
                    arrowAnim.SetBool("arrowAnim", true);



                }
            }
            if (detected == true)
            {
                transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
                if (gameObject.collider2D.bounds.Intersects(toolInHand.collider2D.bounds) && !insideTableItem)
                {
                    // Only an empty hand takes the sprite; surgonAnimFunc.SpriteDeactive empties
                    // it, so a sprite already in the hand is kept.
                    if (toolInHandRenderer.sprite == null)
                    {
                        toolInHandRenderer.sprite = toolsSprite;
                    }
                    gameObject.renderer.enabled = false;
                    surgeonBodyAnim.SetBool("stopOpp", false);
                    surgeonBodyAnim.SetBool("startOpp", true);
                    arrowAnim.SetBool("arrowAnim", false);
                    arrowAnim.SetBool("arrowBack", true);
                    // insideTableItem makes this block run once per placement and selects the
                    // release branch below.
                    insideTableItem = true;
                    audio.Play();
                    detected = true;
                }
            }
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected == true)
            {
                if (insideTableItem)
                {
                    surgeonBodyAnim.SetBool("startOpp", false);
                    arrowAnim.SetBool("arrowBack", false);
                    // Deactivating stops Update for this tool; detected stays true but is no
                    // longer read.
                    gameObject.SetActive(false);

                }
                else
                {

                    arrowAnim.SetBool("arrowAnim", false);
                    arrowAnim.SetBool("arrowBack", true);
                    detected = false;
                    insideTableItem = false;
                    transform.localPosition = initialPosition;
                }
            }
        }
    }
}
