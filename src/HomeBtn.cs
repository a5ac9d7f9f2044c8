/*
 * On a click of its collider, sets AppController.chartBoostMainMenu, saves level progress if
 * needed and loads scene index 1.
 */
using UnityEngine;

public class HomeBtn : MonoBehaviour {

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	
	
		if (Utility.isClicked_2D(this.collider2D)) 
		{
			AppController.chartBoostMainMenu=true;
			    // Stored value 3 and currentLevel 3: currentLevel becomes 4, and 4 is saved.
			    if( PlayerPrefs.GetInt("levelunlocked") <=AppController.currentLevel) 
				{
					PlayerPrefs.SetInt("levelunlocked",(AppController.currentLevel += 1));
					PlayerPrefs.Save();
																
			     }
		
			Application.LoadLevel(1);
		}
	}
}
