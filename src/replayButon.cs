/*
 * On tap, flags an ad for the main menu. If the saved unlocked level is not already above
 * currentLevel, it increments currentLevel and saves that value. It then loads scene index 2.
 */
using UnityEngine;
public class replayButon : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D(collider2D))
		{
			AppController.chartBoostMainMenu = true;
			
			if(PlayerPrefs.GetInt("levelunlocked") <= AppController.currentLevel)
			{
				PlayerPrefs.SetInt("levelunlocked" , ++AppController.currentLevel); 
				PlayerPrefs.Save();
			}
			Application.LoadLevel(2);
		}
	}
}
