/*
 * A click on this collider plays sound 0 through SoundPoolInit.activity when sound is on. It then
 * opens the big checklist through its animator bools and disables four scene objects' colliders.
 */
using UnityEngine;

public class SListSc7: MonoBehaviour 
{
	public GameObject bigCheckList,sceneObj1,sceneObj2,sceneObj3,sceneObj4;
	private Animator bigCheckListAnim;

	void Start () 
	{
		 bigCheckListAnim = bigCheckList.GetComponent<Animator> ();					
	}
	
	void Update () 
	{
	    if (Utility.isClicked_2D(this.collider2D))
		         {
					if (AppController.isSound) 
                   {
						 SoundPoolInit.activity.Call<int>("playSound", 0, false); 
				   }
					bigCheckListAnim.SetBool ("ListAnimBool", true);
					bigCheckListAnim.SetBool ("AnimBack", false);
					// With their colliders off, these objects cannot be hit by touches while the
					// list is open.
					sceneObj1.collider2D.enabled = false;
					sceneObj2.collider2D.enabled = false;
					sceneObj3.collider2D.enabled = false;
					sceneObj4.collider2D.enabled = false;
		         }
	}
}
