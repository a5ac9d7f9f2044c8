/*
 * Counts time from when this object starts updating and draws it as mm:ss with IMGUI. The position
 * is given in 720 by 1280 reference units and scaled to the screen, and the font size is scaled
 * the same way.
 */
using UnityEngine;
public class TimeDisplay : MonoBehaviour {
	public GUIStyle bubbleStyle;
	public int fontSize;
	string _bubbleTxt;
	public Vector2 timerPosition;
	float Timer = 0;
	float Minutes;
	float Seconds;
	void Awake () {
		bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize)); 
	}
	
	// Update is called once per frame

	void Update () {
		Timer += Time.deltaTime;
		Minutes = Mathf.Floor(Timer / 60);
		// For example, 75.4 seconds gives 1 and 15, shown as "01:15". Past 99 minutes the minutes
		// field simply grows.
		Seconds = Mathf.FloorToInt(Timer % 60);
		string tempMin = Minutes.ToString();
		string tempSec = Seconds.ToString() ;
		if(tempMin.Length ==1)
		{
			tempMin = "0" + tempMin;
		}
		if(tempSec.Length ==1)
		{
			tempSec = "0" + tempSec;
		}
			_bubbleTxt = tempMin + ":" + tempSec;
		}
		
		void OnGUI () {
				GUI.Label(new Rect(AppController.getMWidth(timerPosition.x) ,AppController.getMHeight(timerPosition.y) , 0, 0), _bubbleTxt, bubbleStyle);
		}
}
