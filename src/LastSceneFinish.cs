/*
 * Each frame, once AppController.count equals counterValue, hides GamePlay and shows
 * GoToSelcScene.
 */
using UnityEngine;

public class LastSceneFinish : MonoBehaviour {

	public int counterValue;	
	public GameObject GamePlay,GoToSelcScene;

	void Start () 
	{
	}
	
	void Update () 
	{
		if(AppController.count==counterValue)
		{
			GamePlay.SetActive(false);	
			GoToSelcScene.SetActive(true);		
		}
	}
}
