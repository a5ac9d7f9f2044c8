/*
 * Works with the Animator on its own object: it clears the hand tool's sprite, switches the
 * startOpp and stopOpp bools back to stopped, and raises or lowers the static isAnim flag that
 * ToolsDrag reads to refuse grabs.
 */
using UnityEngine;

public class surgonAnimFunc : MonoBehaviour
{

    public GameObject handtool;
    SpriteRenderer handtoolSprite;
    public static bool isAnim = false;
    Animator gameObjAnim;
    // Use this for initialization
    void Start()
    {
        handtoolSprite = handtool.GetComponent<SpriteRenderer>();
        gameObjAnim = GetComponent<Animator>();
    }

    void SpriteDeactive()
    {
        handtoolSprite.sprite = null;
    }

    void animationStop()
    {
        gameObjAnim.SetBool("startOpp", false);
        gameObjAnim.SetBool("stopOpp", true);

    }
    void AnimStart()
    {
        isAnim = true;
    }

    void AnimStop()
    {
        isAnim = false;
    }


}
