/*
 * Tapping this object closes the big checklist. It plays sound 0 when sound is on, sets the
 * Animator bools for the reverse animation, and re-enables the two scene colliders that
 * smallListSc9 disables.
 */
using UnityEngine;

public class bigListSc9 : MonoBehaviour {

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
		checklistReverseAnim.SetBool ("AnimBack",true);
		checklistReverseAnim.SetBool ("ListAnimBool",false);
		sceneObj1.collider2D.enabled = true;
		sceneObj2.collider2D.enabled = true;
		}
	}
}
