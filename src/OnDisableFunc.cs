using UnityEngine;

public class OnDisableFunc : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		AppController.count = 0;
	}
	
	void OnDisable()
	{
		AppController.count++;
	}
}
