/*
 * A click on this collider plays sound 0 when AppController.isSound is set. It sets
 * BigListDisAppears and clears BigListAppear on the big checklist animator, then re-enables five
 * scene objects' colliders.
 */
using UnityEngine;

public class bigListS8: MonoBehaviour {

	public GameObject bigCheckList,sceneObj1,sceneObj2,sceneObj3,sceneObj4,sceneObj5;
	private Animator checklistReverseAnim;
	
	void Start ()
	{				
		checklistReverseAnim = bigCheckList.GetComponent<Animator> ();
	}
	
	void Update () 
	{
		if (Utility.isClicked_2D(this.collider2D)) 
		         {
				   if (AppController.isSound)
                   {
						 SoundPoolInit.activity.Call<int>("playSound", 0, false); 
				   }
					checklistReverseAnim.SetBool ("BigListDisAppears", true);
					checklistReverseAnim.SetBool ("BigListAppear", false);
					// This sets these colliders back on, the reverse of smallListSc8, which turns
					// its same-named fields' colliders off.
					sceneObj1.collider2D.enabled = true;
					sceneObj2.collider2D.enabled = true;
					sceneObj3.collider2D.enabled = true;
					sceneObj4.collider2D.enabled = true;
					sceneObj5.collider2D.enabled = true;
		         }		
	}
}
