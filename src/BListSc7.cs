/*
 * When this object's 2D collider is clicked, plays a sound if sound is on, sets the big
 * checklist's Animator to its AnimBack state and makes four scene objects clickable again.
 */
using UnityEngine;

public class BListSc7 : MonoBehaviour
{

    Animator checklistReverseAnim;
    public GameObject bigCheckList, sceneObj1, sceneObj2, sceneObj3, sceneObj4;

    // Use this for initialization
    void Start()
    {

        checklistReverseAnim = bigCheckList.GetComponent<Animator>();

    }

    // Update is called once per frame
    void Update()
    {
        if (Utility.isClicked_2D(collider2D))
        {
            if (AppController.isSound)
            {
                SoundPoolInit.activity.Call<int>("playSound", 0, false);

            }



            // AnimBack and ListAnimBool are set as opposites here and in smallList, so after
            // either click exactly one of the two is true.
            checklistReverseAnim.SetBool("AnimBack", true);
            checklistReverseAnim.SetBool("ListAnimBool", false);
            sceneObj1.collider2D.enabled = true;
            sceneObj2.collider2D.enabled = true;
            sceneObj3.collider2D.enabled = true;
            sceneObj4.collider2D.enabled = true;

        }


    }
}
