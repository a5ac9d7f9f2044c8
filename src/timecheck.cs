/*
 * Shows a hint arrow after 5 seconds with no finished touch. Any touch hides the arrow, and
 * lifting the finger restarts the count.
 */
using UnityEngine;

public class timecheck : MonoBehaviour {

	float timer = 0;
	public GameObject arrow;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		if(timer >= 5)
		{
			arrow.renderer.enabled=true;
		}
		if(Utility.isTouched())
		{
			arrow.renderer.enabled=false;
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began)
			{
			}
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
			{
				timer= 0;
			}
		}
	}
}
