/*
 * Each frame, once the shared count equals this scene's counterValue, hides the gameplay object
 * and shows the object that leads to level selection.
 */
using UnityEngine;

public class SceneFinished : MonoBehaviour {

	public int counterValue;
	public GameObject GamePlayEnd,GoToSelcScene ;
	// Use this for initialization
	void Start () {}	
	// Update is called once per frame
	void Update () {
		
		if(AppController.count == counterValue)
		{
			GamePlayEnd.SetActive(false);
			GoToSelcScene.SetActive(true);
		}
	}
}
