/*
 * Tapping this object opens the big checklist. It plays sound 0 when sound is on, sets the
 * Animator bools for the forward animation, and disables the two scene colliders so touches don't
 * reach them; bigListSc9 reverses this.
 */
using UnityEngine;

public class smallListSc9 : MonoBehaviour {
	
	public GameObject bigCheckList,sceneObj1,sceneObj2;
	Animator checklistReverseAnim;
	
	
	// Use this for initialization
	void Start () {
		checklistReverseAnim = bigCheckList.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D(collider2D))
		{		
			if(AppController.isSound)
			{
				SoundPoolInit.activity.Call<int>("playSound",0,false);
			}
			checklistReverseAnim.SetBool ("AnimBack",false);
			checklistReverseAnim.SetBool ("ListAnimBool",true);
			sceneObj1.collider2D.enabled = false;
			sceneObj2.collider2D.enabled = false;
		}
	}
}
