/*
 * On Awake, destroys any object named "GamePlayM" and clears SoundInit.AudioBegin so background
 * music may start again.
 */
using UnityEngine;

public class Audio : MonoBehaviour {
	
	void Awake () {
			GameObject g= GameObject.Find("GamePlayM");
			if(g)
			{
				SoundInit.AudioBegin = false;
				Destroy(g);
			}
	
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
