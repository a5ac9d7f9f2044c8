/*
 * When this object's 2D collider is clicked, plays a sound if sound is on, sets the big
 * checklist's ListAnimBool and stops five scene objects from taking clicks.
 */
using UnityEngine;

public class smallList : MonoBehaviour
{

    Animator bigCheckListAnim;
    public GameObject bigCheckList, sceneObj1, sceneObj2, sceneObj3, sceneObj4, sceneObj5;

    // Use this for initialization
    void Start()
    {

        bigCheckListAnim = bigCheckList.GetComponent<Animator>();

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

            // The two bools are set the reverse way from BListSc7, so each script undoes the
            // other's Animator state.
            bigCheckListAnim.SetBool("ListAnimBool", true);
            bigCheckListAnim.SetBool("AnimBack", false);
            sceneObj1.collider2D.enabled = false;
            sceneObj2.collider2D.enabled = false;
            sceneObj3.collider2D.enabled = false;
            sceneObj4.collider2D.enabled = false;
            sceneObj5.collider2D.enabled = false;



        }


    }
}
